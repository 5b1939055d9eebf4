/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time; it adds no behaviour.
 */
using AmazigConjugationApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AmazigConjugationApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Builds the page's controls from its XAML; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
