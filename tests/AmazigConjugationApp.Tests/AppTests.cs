/*
 * Drives the app through text commands and checks what it prints. xUnit builds a new instance for
 * each test, so every test gets a fresh App and Terminal on the host platform, writing to an
 * in-memory screen. Run clears that screen before each command, so assertions only see the output
 * of the last command. Results then picks the conjugation lines out of that output.
 */
using AmazigConjugationApp.Host;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace AmazigConjugationApp.Tests
{
    /// <summary>
    /// The app as a person uses it: new App() on the stand-in platform, its pages shown as text and
    /// worked through the same commands as the terminal.
    /// </summary>
    public class AppTests
    {
        private readonly StringWriter _screen = new StringWriter();
        private readonly Terminal _terminal;

        public AppTests()
        {
            HostPlatform.Init();
            _terminal = new Terminal(new App(), _screen);
        }

        /// <summary>
        /// Runs the commands and returns what the last one printed, line by line.
        /// </summary>
        private string[] Run(params string[] commands)
        {
            foreach (var command in commands)
            {
                // An alert raised while a command runs is printed before the page that Show prints
                // afterwards, so it lands at index 0 of the returned lines.
                _screen.GetStringBuilder().Clear();
                _terminal.Run(command);
            }
            return _screen.ToString().Split(Environment.NewLine);
        }

        private static string[] Results(string[] screen)
        {
            // Takes the lines after the first line reading Igemmaḍ, up to the blank line that ends
            // Show. If no such label is printed, the result is empty.
            return screen.SkipWhile(line => line != "Igemmaḍ").Skip(1).TakeWhile(line => line != "").ToArray();
        }

        [Fact]
        public void App_StartsOnTwoTabs()
        {
            _terminal.Show();
            var screen = _screen.ToString().Split(Environment.NewLine);

            Assert.Equal("*Sefti* | Tajerrumt", screen[0]);
            Assert.Equal("# Sefti", screen[1]);
        }

        [Fact]
        public void Sefti_ConjugatesTheTypedVerbInThePickedTense()
        {
            // Only the screen after tap Sefti is kept: ddu in Urmir gives ten lines, one per
            // pronoun, the first for nečč.
            var results = Results(Run("type ddu", "pick Urmir", "tap Sefti"));

            Assert.Equal(10, results.Length);
            Assert.Equal("nečč ad dduɣ ", results[0]);
        }

        [Fact]
        public void Sefti_WithoutVerbOrTense_ShowsTheAlert()
        {
            const string alert = "! Tamawt !: Ilaq ad tessidfed isefka-nnek [Ok]";

            Assert.Equal(alert, Run("pick Izri", "tap Sefti")[0]);
            Assert.Equal(alert, Run("tap clear.png", "type ddu", "tap Sefti")[0]);
        }

        [Fact]
        public void Clear_EmptiesTheEntryThePickerAndTheResults()
        {
            var screen = Run("type ddu", "pick Izri", "tap Sefti", "tap clear.png");

            Assert.Contains("[entry: ]", screen);
            Assert.Contains("[picker: Urmir | Izri | Izri ibaw] ", screen);
            Assert.Empty(Results(screen));
        }

        [Fact]
        public void Tajerrumt_ShowsTheGrammar()
        {
            var screen = Run("tab Tajerrumt");

            Assert.Equal("Sefti | *Tajerrumt*", screen[0]);
            Assert.Equal("# Tajerrumt", screen[1]);
            Assert.Equal("Asissen n leqdic", screen[2]);
        }
    }
}
