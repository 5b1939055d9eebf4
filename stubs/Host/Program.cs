// Stands in for the Xamarin.Forms platform: starts the app as a phone's host would, and lets a
// person use it from a terminal, one command a line.
using System;

namespace AmazigConjugationApp.Host
{
    class Program
    {
        static void Main()
        {
            HostPlatform.Init();
            var terminal = new Terminal(new App(), Console.Out);
            terminal.Show();

            string command;
            while ((command = Console.ReadLine()) != null && command != "quit")
            {
                terminal.Run(command);
            }
        }
    }
}
