// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System;
using Travelport.Smartpoint.Common;

namespace Travelport.Smartpoint.Helpers.Core
{
    public class CoreHelper
    {
        public static CoreHelper Instance { get; } = new CoreHelper();

        public event EventHandler<CoreHelperEventArgs> OnSmartpointReady;

        public TerminalCommunication TerminalCommunication { get; } = new TerminalCommunication();

        public void RaiseSmartpointReady()
        {
            OnSmartpointReady?.Invoke(this, new CoreHelperEventArgs());
        }
    }

    public class CoreHelperEventArgs : EventArgs
    {
    }

    public class TerminalCommunication
    {
        public event EventHandler<TerminalEventArgs> OnTerminalPreSend;
        public event EventHandler<TerminalEventArgs> OnTerminalPreResponse;

        // Passes an entry typed in the terminal through the hooks: pre-send, then pre-response unless a hook set Handled.
        public TerminalEventArgs SendTerminalEntry(string entry)
        {
            TerminalEventArgs e = new TerminalEventArgs() { TerminalEntry = entry };
            OnTerminalPreSend?.Invoke(this, e);
            if (!e.Handled)
            {
                OnTerminalPreResponse?.Invoke(this, e);
            }
            return e;
        }
    }
}
