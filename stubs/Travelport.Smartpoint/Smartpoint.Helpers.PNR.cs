// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using Travelport.TravelData;

namespace Travelport.Smartpoint.Helpers.PNR
{
    public class PnrHelper
    {
        public static PnrHelper Instance { get; } = new PnrHelper();

        public BookingFile CurrentBookingFile { get; set; }

        public void RefreshCurrentBookingFile()
        {
        }
    }
}
