// Stands in for the Xamarin.Forms platform: shows the app's current page as text and works its
// controls as a user's touches would.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AmazigConjugationApp.Host
{
    public class Terminal
    {
        private readonly Shell _shell;
        private readonly TextWriter _output;

        public Terminal(Application app, TextWriter output)
        {
            _shell = (Shell)app.MainPage;
            _output = output;
            // A platform enables the page it shows; only then does DisplayAlert send its message.
            _shell.IsPlatformEnabled = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert, _shell);
        }

        private ContentPage CurrentPage
        {
            get
            {
                return (ContentPage)((IShellContentController)_shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            }
        }

        private void OnAlert(Page sender, AlertArguments alert)
        {
            _output.WriteLine("! " + alert.Title + ": " + alert.Message + " [" + alert.Cancel + "]");
            // Completes DisplayAlert at once as if cancel were chosen, where a real platform
            // leaves it pending until the user taps a button.
            alert.SetResult(false);
        }

        private static IEnumerable<Element> Flatten(Element element)
        {
            yield return element;
            if (element is ILayoutController layout)
            {
                foreach (var child in layout.Children)
                {
                    foreach (var descendant in Flatten(child))
                        yield return descendant;
                }
            }
        }

        public void Show()
        {
            var current = _shell.CurrentItem.CurrentItem;
            _output.WriteLine(string.Join(" | ", _shell.CurrentItem.Items.Select(s => s == current ? "*" + s.Title + "*" : s.Title)));
            var page = CurrentPage;
            _output.WriteLine("# " + page.Title);
            foreach (var item in page.ToolbarItems)
                _output.WriteLine("[toolbar: " + ((FileImageSource)item.IconImageSource).File + "]");

            foreach (var element in Flatten(page.Content))
            {
                if (element is Label label)
                    _output.WriteLine(label.Text);
                else if (element is Entry entry)
                    _output.WriteLine("[entry: " + entry.Text + "]");
                else if (element is Picker picker)
                    _output.WriteLine("[picker: " + string.Join(" | ", picker.Items) + "] " + picker.SelectedItem);
                else if (element is Button button)
                    _output.WriteLine("[button: " + button.Text + "]");
            }
            _output.WriteLine();
        }

        /// <summary>
        /// Runs one command (tab NAME, type TEXT, pick ITEM, tap NAME), then shows the page again.
        /// </summary>
        public void Run(string command)
        {
            int space = command.IndexOf(' ');
            string name = space < 0 ? command : command.Substring(0, space);
            string argument = space < 0 ? "" : command.Substring(space + 1);
            var page = CurrentPage;
            var views = Flatten(page.Content).ToList();

            if (name == "tab")
            {
                var section = _shell.CurrentItem.Items.FirstOrDefault(s => s.Title == argument);
                if (section == null)
                    _output.WriteLine("No tab named " + argument);
                else
                    _shell.CurrentItem.CurrentItem = section;
            }
            else if (name == "type")
            {
                var entry = views.OfType<Entry>().FirstOrDefault();
                if (entry == null)
                    _output.WriteLine("No entry on this page");
                else
                    entry.Text = argument;
            }
            else if (name == "pick")
            {
                var picker = views.OfType<Picker>().FirstOrDefault(p => p.Items.Contains(argument));
                if (picker == null)
                    _output.WriteLine("No item named " + argument);
                else
                    picker.SelectedItem = argument;
            }
            else if (name == "tap")
            {
                var button = views.OfType<Button>().FirstOrDefault(b => b.Text == argument);
                var item = page.ToolbarItems.FirstOrDefault(t => ((FileImageSource)t.IconImageSource).File == argument);
                if (button != null)
                    ((IButtonController)button).SendClicked();
                else if (item != null)
                    ((IMenuItemController)item).Activate();
                else
                    _output.WriteLine("Nothing to tap named " + argument);
            }
            else
            {
                _output.WriteLine("Unknown command: " + command);
            }
            Show();
        }
    }
}
