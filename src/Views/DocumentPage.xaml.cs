/*
 * Xamarin.Forms page whose whole layout comes from its compiled XAML, adding no behaviour.
 */
using AmazigConjugationApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AmazigConjugationApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentPage : ContentPage
    {
        public DocumentPage()
        {
            // Builds the XAML-declared controls; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
