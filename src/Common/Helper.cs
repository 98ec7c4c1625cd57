using System.Collections.ObjectModel;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace Dorvarex.Common
{
    /// <summary>
    /// Reaches the booking file and the terminal of the host through its helpers.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The booking file the host currently shows, or null when none is loaded.
        /// </summary>
        public static BookingFile GetBookingFile()
        {
            return PnrHelper.Instance.CurrentBookingFile;
        }

        /// <summary>
        /// The factory that edits the booking file of the current terminal connection.
        /// </summary>
        public static GalileoDesktopFactory GetDesktopFactory()
        {
            return (GalileoDesktopFactory)UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory;
        }

        /// <summary>
        /// Sends an entry to the host terminal; with showInTE the booking view is refreshed afterwards.
        /// </summary>
        public static ReadOnlyCollection<string> SendTerminalCommand(string command, bool showInTE)
        {
            ReadOnlyCollection<string> response = UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory.SendTerminalCommand(command);
            if (showInTE)
                PnrHelper.Instance.RefreshCurrentBookingFile();
            return response;
        }
    }
}
