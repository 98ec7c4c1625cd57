/*
 * Drives ServiceManager.checkPNR over bookings built by HostBooking and checks how the pricing
 * request, passengers and subscriber are filled from them. Each test sets or edits the host's
 * current booking first and then calls CheckPnr. CheckPnr runs the check with a hand-built
 * profile, with no sign-in.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Travelport.TravelData;
using Xunit;

namespace Dorvarex.Tests
{
    public class CheckPnrTests
    {
        /// <summary>
        /// Runs checkPNR with fresh output objects and returns its result. The profile carries only
        /// language, decimal point and currency, and the authentication is new and empty.
        /// </summary>
        static bool CheckPnr(out PricingRequestData pricing, out List<Passenger> passengers, out Subscriber subscriber)
        {
            var profile = new Profile { LanguageCodeUsed = "EN", DecimalPoint = ".", CurrencyCode = "EUR" };
            pricing = new PricingRequestData();
            passengers = new List<Passenger>();
            subscriber = new Subscriber();
            var otherTripTypes = new List<OtherTripType>();
            return ServiceManager.checkPNR(ref profile, new Authentication(), ref pricing, ref passengers, ref subscriber, ref otherTripTypes);
        }

        [Fact]
        public void ReturnFlightForTwoPassengersFillsThePricingRequest()
        {
            HostBooking.ReturnFlight();

            Assert.True(CheckPnr(out var pricing, out var passengers, out var subscriber));

            Assert.Equal("K7QX2P", pricing.LocatorCode);
            // Departure is the outbound start on 1 March. Arrival is the inbound landing on 16
            // March, not its departure on the 15th.
            Assert.Equal("20270301", pricing.DepartureDate);
            Assert.Equal("20270316", pricing.ArrivalDate);
            Assert.Equal(new[] { "FLT" }, pricing.TripTypeList);
            // An empty oneWay marks a return trip, since the journey ends at CDG where it began.
            Assert.Equal("", pricing.oneWay);
            Assert.Equal(new[] { "FR", "US" }, pricing.CountryCodeList);
            Assert.Equal("CDG*JFK", pricing.itinerary);
            // The booking's first names JOHNMR and JANEMRS come out as JOHN and JANE, with MR and
            // MRS as their genders.
            Assert.Equal(new[] { "JOHN", "JANE" }, passengers.ConvertAll(p => p.Firstname));
            Assert.Equal(new[] { "MR", "MRS" }, passengers.ConvertAll(p => p.Gender));
            // Both adults are on the one filed fare with a total of 612.40, so each gets that
            // price.
            Assert.All(passengers, p => Assert.Equal("612.40", p.TripPriceVAT));
            Assert.Equal("SMITH", subscriber.LastName);
        }

        [Fact]
        public void OneWayAndReturnTripsAreToldApart()
        {
            // Paris - New York connecting to Los Angeles.
            var booking = HostBooking.ReturnFlight();
            // Marking the outbound as a connection and sending the second leg on to LAX makes the
            // trip end away from where it started, so it counts as one way.
            booking.AirSegments[0].Connection = true;
            booking.AirSegments[1].Destination = new PlaceInformation { Code = "LAX", CountryCode = "US" };
            Assert.True(CheckPnr(out var pricing, out _, out _));
            Assert.Equal("1", pricing.oneWay);

            // Paris - Nice.
            booking.Segments.RemoveAt(1);
            // With both segment lists cut down to the outbound and its destination moved to Nice,
            // a single domestic leg is also one way.
            booking.AirSegments.RemoveAt(1);
            booking.AirSegments[0].Destination = new PlaceInformation { Code = "NCE", CountryCode = "FR" };
            Assert.True(CheckPnr(out pricing, out _, out _));
            Assert.Equal("1", pricing.oneWay);

            // Lyon - Nice and back.
            booking = HostBooking.ReturnFlight();
            // The outbound origin and return destination share one Lyon place, and the outbound
            // destination and return origin share one Nice place, so the trip closes on itself.
            booking.AirSegments[0].Origin = booking.AirSegments[1].Destination = new PlaceInformation { Code = "LYS", CountryCode = "FR" };
            booking.AirSegments[0].Destination = booking.AirSegments[1].Origin = new PlaceInformation { Code = "NCE", CountryCode = "FR" };
            Assert.True(CheckPnr(out pricing, out _, out _));
            Assert.Equal("", pricing.oneWay);
        }

        [Fact]
        public void PassengerWithoutAFiledFareGetsNoTripPrice()
        {
            var booking = HostBooking.ReturnFlight();
            // The infant is added to the booking's passengers but not to the filed fare's
            // passenger list.
            var infant = new Person { FirstName = "LEOMSTR", LastName = "SMITH", PassengerType = PassengerType.Infant };
            booking.Passengers = new ReadOnlyCollection<Person>(booking.Passengers.Concat(new[] { infant }).ToList());

            Assert.True(CheckPnr(out _, out var passengers, out _));

            // A passenger with no filed fare is kept in the list with a price of 0.
            Assert.Equal(new[] { "612.40", "612.40", "0" }, passengers.ConvertAll(p => p.TripPriceVAT));
        }

        [Fact]
        public void EmailAddressesBeyondThePassengersDoNotFailTheCheck()
        {
            var booking = HostBooking.ReturnFlight();
            // Four addresses for three people: the subscriber and the two passengers.
            foreach (string address in new[] { "smith@example.com", "john@example.com", "jane@example.com", "office@example.com" })
                booking.EmailAddresses.Add(new BookingFileEmailAddress(address, true));

            Assert.True(CheckPnr(out _, out var passengers, out var subscriber));

            // The first address goes to the subscriber and the next two go to the passengers in
            // order. The fourth is left unused, and the check still succeeds.
            Assert.Equal("smith@example.com", subscriber.emailAddress);
            Assert.Equal(new[] { "john@example.com", "jane@example.com" }, passengers.ConvertAll(p => p.email));
        }
    }
}
