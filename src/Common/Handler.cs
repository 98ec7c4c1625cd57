using System;
using System.Security.Policy;
using System.Windows;
using System.Windows.Documents;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Helpers.UI;
using Dorvarex.ViewModels;
using Dorvarex.Views;

namespace Dorvarex.Common
{
    internal class Handler
    {
        #region Members
        private const string Trigger = "#CS";
        /// <summary>
        /// These fields are static, so every Handler instance shares one window reference, and both
        /// commands use this same slot.
        /// </summary>
        private static ISmartDialogWindow spWindow = null;
        private static RetrievePNRView csWindow = null;
        #endregion Members

        #region Constructors

        #region public Handler()

        public Handler()
        {
            Initialize();

        }

        #endregion public Handler()

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Manage when user hit controled entry
        /// </summary>
        /// <param name="e"></param>
        public void HandleInputCommand(TerminalEventArgs e)
        {

            // This prefix test is case- and culture-sensitive: "#ins" is ignored, while a longer
            // entry such as "#INSX" also opens the window.
            if (e.TerminalEntry.StartsWith("#INS"))
            {

                spWindow = UIHelper.Instance.CreateNewSmartDialogWindow("DORVAREX_MAINVIEW_TEMPLATE");
                var view = new MainView() { DataContext = new MainViewModel() };
              
                spWindow.Content = view;
                spWindow.Width = 820;
                spWindow.Height = 600;
                spWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                spWindow.Title = Dorvarex.Properties.Resources.WINDOW_TITLE;

                // SubscribeWindow to Closed event
                spWindow.Closed += SpWindow_Closed;

                // The process environment variable csWindow tracks the window state as Never
                // Opened, Open or Closed for any code in this process that reads it.
                Environment.SetEnvironmentVariable("csWindow", "Open");

                spWindow.Show();

                e.Handled = false;
                e.TerminalEntry = string.Empty;
            }
            else if (e.TerminalEntry.StartsWith(Trigger))
            {
                StartWindow();
                e.TerminalEntry = string.Empty;
            }
        }

        /// <summary>
        /// Manage when host sends the Last Transaction Entry or New Item Entry
        /// </summary>
        /// <param name="e"></param>
        internal void HandleOutputCommand(TerminalEventArgs e)
        {
       
        }
        
        /// <summary>
        /// Custom window starting point
        /// </summary>
        /// <returns></returns>
        public void StartWindow()
        {
            // A non-null spWindow means a window is open, so it is brought forward instead of
            // opening another, even when #INS opened it.
            if (spWindow == null)
            {
                // Create New Window
                spWindow = UIHelper.Instance.CreateNewSmartDialogWindow("SIMPLE_TEMPLATE_VIEW");

                //  Create RetrievePNRView
                csWindow = new RetrievePNRView() { DataContext = new RetrievePNRViewModel() };

                // Create The Window with SimplrTemplate as Dialog
                spWindow.Content = csWindow;
                spWindow.Width = csWindow.Width;
                spWindow.Height = csWindow.Height;
                spWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                spWindow.Title = Dorvarex.Properties.Resources.WINDOW_TITLE;

                // SubscribeWindow to Closed event
                spWindow.Closed += SpWindow_Closed;

                Environment.SetEnvironmentVariable("csWindow", "Open");

                spWindow.Show();

            }
            else
            {
                spWindow.Activate();
            }
        }

        /// <summary>
        /// Releasing resources
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpWindow_Closed(object sender, EventArgs e)
        {
            // The closed window is unsubscribed. When it is the one the fields hold, clearing both
            // fields makes the next StartWindow build a fresh window instead of activating a
            // closed one; a window that #INS opened since then is left in place.
            ISmartDialogWindow closedWindow = (ISmartDialogWindow)sender;
            closedWindow.Closed -= SpWindow_Closed;
            if (closedWindow != spWindow) return;
            csWindow = null;
            spWindow = null;
            Environment.SetEnvironmentVariable("csWindow", "Closed");
        }

        public Paragraph MakeFlowDocument()
        {
            // Each call builds a new view and view model, and the return type requires
            // FlowDocumentView to be a Paragraph.
            var view = new FlowDocumentView() { DataContext = new FlowDocumentViewModel() };
            return view;
        }

        private void Initialize()
        {
            Environment.SetEnvironmentVariable("csWindow", "Never Opened");
        }
        #endregion Methods
    }
}
