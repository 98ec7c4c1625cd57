// Plays the host's part for the Dorvarex plug-in, on the Smartpoint stand-in (stubs/Travelport.Smartpoint):
// it loads the plug-in, signs an agency in, opens a booking, signals that Smartpoint is ready and types "#INS"
// in the terminal, which opens the insurance window on that booking. The program ends when that window is closed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Travelport.Smartpoint.Helpers.Core;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;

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
                SignIn();
                PnrHelper.Instance.CurrentBookingFile = ReturnFlight();
                CoreHelper.Instance.RaiseSmartpointReady();
                CoreHelper.Instance.TerminalCommunication.SendTerminalEntry("#INS");
            };

            app.Run();
        }

        // The agent's sign-in, as Smartpoint's settings hold it: pseudo city, city, sign-on, agency, country and currency.
        static void SignIn()
        {
            var settings = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings;
            settings.CurrentPcc = "7XK4";
            settings.LocalCity.CityCode = "PAR";
            settings.CurrentSession.ActiveArea.SignOnIdentifier = "ZZ1234";
            settings.CurrentAgencyInformation.IsoCountryCode = "FR";
            settings.CurrentAgencyInformation.Name = "VOYAGES ETOILE";
            settings.CurrentAgencyInformation.Country.Name = "France";
            settings.CurrentAgencyInformation.Country.Currency.Code = "EUR";
            settings.CurrentAgencyInformation.Country.Currency.Name = "Euro";
        }

        // The booking open in the terminal: two adults flying Paris - New York in 30 days and back two weeks later,
        // with a filed fare.
        static BookingFile ReturnFlight()
        {
            DateTime departure = DateTime.Today.AddDays(30);
            var outbound = new AirSegment { SegmentNumber = 1, Origin = new PlaceInformation { Code = "CDG", CountryCode = "FR" },
                Destination = new PlaceInformation { Code = "JFK", CountryCode = "US" }, StartDateTime = departure.AddHours(10), EndDateTime = departure.AddHours(13) };
            var inbound = new AirSegment { SegmentNumber = 2, Origin = new PlaceInformation { Code = "JFK", CountryCode = "US" },
                Destination = new PlaceInformation { Code = "CDG", CountryCode = "FR" }, StartDateTime = departure.AddDays(14).AddHours(18), EndDateTime = departure.AddDays(15).AddHours(7.5) };
            var passengers = new List<Person>
            {
                new Person { FirstName = "JOHNMR", LastName = "SMITH", PassengerType = PassengerType.Adult },
                new Person { FirstName = "JANEMRS", LastName = "SMITH", PassengerType = PassengerType.Adult },
            };
            var fare = new AirFiledFareQuote();
            fare.Segments.Add(outbound);
            fare.Fares.Add(new AirFare { Passengers = passengers, TotalAmount = 612.40 });

            var booking = new BookingFile
            {
                RecordLocator = "K7QX2P",
                IataNumber = "20212345",
                Passengers = new ReadOnlyCollection<Person>(passengers),
                FiledFares = new ReadOnlyCollection<AirFiledFareQuote>(new List<AirFiledFareQuote> { fare }),
                DeliveryAddress = new Address("PARIS", "JOHN/SMITH", "FR", "75001", "1 RUE DE RIVOLI", AddressType.Passenger),
            };
            booking.Segments.AddRange(new Segment[] { outbound, inbound });
            booking.AirSegments.AddRange(new[] { outbound, inbound });
            return booking;
        }
    }
}
