/*
 * Builds the app's tabbed shell, its items loaded from its XAML markup.
 */
using Xamarin.Forms;

namespace AmazigConjugationApp
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
        }
    }
}
