// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System.Collections.Generic;
using System.Windows;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;

namespace Travelport.Smartpoint.Helpers.UI
{
    public class UIHelper
    {
        public static UIHelper Instance { get; } = new UIHelper();

        // object and int rather than WPF types, so that this class loads without WPF.
        private object pnrViewerControl;
        private int messageBoxAnswer;

        public TEControl CurrentTEControl { get; } = new TEControl();

        public PnrViewerControl CurrentPnrViewerControl
        {
            get { return (PnrViewerControl)(pnrViewerControl ?? (pnrViewerControl = new PnrViewerControl())); }
        }

        public List<string> Messages { get; } = new List<string>();

        public MessageBoxResult MessageBoxAnswer
        {
            get { return (MessageBoxResult)messageBoxAnswer; }
            set { messageBoxAnswer = (int)value; }
        }

        // No window: the message is added to Messages and MessageBoxAnswer (None until set) is returned.
        public MessageBoxResult ShowMessageBox(string message, MessageBoxButton buttons = MessageBoxButton.OK)
        {
            Messages.Add(message);
            return MessageBoxAnswer;
        }

        public ISmartDialogWindow CreateNewSmartDialogWindow(string templateName)
        {
            return new SmartDialogWindow();
        }
    }

    public class SmartDialogWindow : Window, ISmartDialogWindow
    {
    }
}
