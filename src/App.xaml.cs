using Xamarin.Forms;

namespace AmazigConjugationApp
{
    public partial class App : Application
    {
        public App()
        {
            // Loads the resources, Primary among them, before the shell builds its pages.
            InitializeComponent();

            MainPage = new AppShell();
        }
    }
}
