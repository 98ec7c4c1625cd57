/*
 * Checks that checkPNR, with the agency signed in, reads a car rental from the booking, converts
 * its USD amount into the agency's euros and adds it to the trip value.
 */
using System.Collections.Generic;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class ConvertTests
    {
        [Fact]
        public void CarRentalAmountIsConvertedToTheAgencyCurrency()
        {
            Engine.SignIn(out var profile, out var authentication);
            HostBooking.ReturnFlightAndCar();
            var pricing = new PricingRequestData();
            var passengers = new List<Passenger>();
            var subscriber = new Subscriber();
            var otherTripTypes = new List<OtherTripType>();

            Assert.True(ServiceManager.checkPNR(ref profile, authentication, ref pricing, ref passengers, ref subscriber, ref otherTripTypes));

            Assert.Equal(new[] { "FLT", "CAR" }, pricing.TripTypeList);
            // The car's 330.00 USD comes out as 300.0 in euros. The pricing field holds the same
            // amount in thousandths, 300000.
            Assert.Equal("300000", pricing.CARrentalAmount);
            Assert.Equal(300.0, otherTripTypes.Find(t => t.TripTypeCode == "CAR").ApproximateTotal);
            // The trip value adds the car to both fares: 2 × 612.40 + 300.00 = 1524.80.
            Assert.Equal("1524.80", pricing.TravelPriceAmountVAT);
        }
    }
}
