// Plays the host's part for the Dorvarex plug-in, on the Smartpoint stand-in (stubs/Travelport.Smartpoint):
// it loads the plug-in, signals that Smartpoint is ready and types "#INS" in the terminal, which opens the
// insurance window. The program ends when that window is closed.
using System;
using System.Windows;
using Travelport.Smartpoint.Helpers.Core;

namespace SmartpointHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application app = new Application();

            // Like the host, this runs once the dispatcher is running, so that the plug-in's background
            // work reports back on the UI thread.
            app.Startup += (sender, e) =>
            {
                new Dorvarex.Plugin().Execute();
                CoreHelper.Instance.RaiseSmartpointReady();
                CoreHelper.Instance.TerminalCommunication.SendTerminalEntry("#INS");
            };

            app.Run();
        }
    }
}
