using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Xunit;

// The host's current booking is one for the whole process, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvarex.Tests
{
    /// <summary>
    /// Bookings set as the host's current booking file, and the terminal entries the host was sent.
    /// </summary>
    static class HostBooking
    {
        static HostBooking()
        {
            // Mono has no WPF: the two WPF enums that the service layer's message-box calls name
            // are resolved from this assembly (see MessageBoxTypes.cs).
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                e.Name.StartsWith("PresentationFramework,") ? typeof(HostBooking).Assembly : null;
        }

        public static List<string> SentEntries
        {
            get { return UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory.SentEntries; }
        }

        /// <summary>
        /// Two adults on a Paris - New York return flight, 1 to 15 March 2027, with a filed fare.
        /// </summary>
        public static BookingFile ReturnFlight(string firstPassengerRemark = null, string secondPassengerRemark = null)
        {
            var outbound = Flight(1, "CDG", "FR", "JFK", "US", new DateTime(2027, 3, 1, 10, 0, 0), new DateTime(2027, 3, 1, 13, 0, 0));
            var inbound = Flight(2, "JFK", "US", "CDG", "FR", new DateTime(2027, 3, 15, 18, 0, 0), new DateTime(2027, 3, 16, 7, 30, 0));
            var passengers = new List<Person>
            {
                new Person { FirstName = "JOHNMR", LastName = "SMITH", PassengerType = PassengerType.Adult, NameRemark = firstPassengerRemark },
                new Person { FirstName = "JANEMRS", LastName = "SMITH", PassengerType = PassengerType.Adult, NameRemark = secondPassengerRemark },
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
            return Use(booking);
        }

        /// <summary>
        /// The return flight with a car rented at New York airport for the stay, 330.00 USD.
        /// </summary>
        public static BookingFile ReturnFlightAndCar()
        {
            var booking = ReturnFlight();
            var car = new CarRentalSegment
            {
                SegmentNumber = 3,
                Location = new PlaceInformation { Code = "JFK", CountryCode = "US" },
                StartDateTime = new DateTime(2027, 3, 1, 14, 0, 0),
                EndDateTime = new DateTime(2027, 3, 15, 16, 0, 0),
                ApproximateTotalAmount = 330.00,
                RateTotal = new MonetaryAmount { Currency = new CurrencyInformation { Code = "USD" } },
            };
            booking.Segments.Add(car);
            booking.CarRentalSegments.Add(car);
            return booking;
        }

        public static BookingFile Use(BookingFile booking)
        {
            PnrHelper.Instance.CurrentBookingFile = booking;
            return booking;
        }

        static AirSegment Flight(int number, string from, string fromCountry, string to, string toCountry, DateTime start, DateTime end)
        {
            return new AirSegment
            {
                SegmentNumber = number,
                Origin = new PlaceInformation { Code = from, CountryCode = fromCountry },
                Destination = new PlaceInformation { Code = to, CountryCode = toCountry },
                StartDateTime = start,
                EndDateTime = end,
            };
        }
    }
}
