/*
 * Fills in the subscriber's address and email and the second passenger's birth date on a checked
 * trip. It then writes them to the host booking through the delivery-address and passenger updates
 * and checks both the booking object and the host entries sent.
 */
using System;
using System.Linq;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class SaveTests
    {
        [Fact]
        public void SavingTheInformationsWritesSubscriberAndPassengersToTheBooking()
        {
            Engine.SignIn(out var profile, out var authentication);
            var booking = HostBooking.ReturnFlight();
            // Passing the booking makes the trip use this same object, so its delivery address and
            // emails can be read back after the updates.
            var pricing = Quotes.Trip(profile, authentication, booking);
            // The informations tab as saveICS reads it: the subscriber's form, the second passenger's birth date.
            pricing.Subscriber.Address = new subscriberAddress { Street = "8 AVENUE FOCH", ZipCode = "69006", City = "LYON", State = "ARA" };
            pricing.Subscriber.emailAddress = "john.smith@mail.example";
            pricing.PassengersList[1].Birthdate = "17/11/1982";
            // Clearing the list first means only entries from the two updates are compared; the
            // birth date 17/11/1982 is expected as 17NOV82 in the single entry.
            HostBooking.SentEntries.Clear();

            Assert.True(ServiceManager.updateDelivaryAddressInPNR(profile, pricing));
            Assert.True(ServiceManager.updatePassengers(profile, pricing.PassengersList));

            Assert.Equal("8 AVENUE FOCH", booking.DeliveryAddress.Street);
            Assert.Equal("69006", booking.DeliveryAddress.PostalCode);
            Assert.Equal("LYON*ARA", booking.DeliveryAddress.CityAndCountry);
            Assert.Equal("JOHN/SMITH", booking.DeliveryAddress.Name);
            Assert.Equal(new[] { "john.smith@mail.example" }, booking.EmailAddresses.Select(e => e.Address));
            Assert.Equal(new[] { "N.P2@*17NOV82" }, HostBooking.SentEntries, StringComparer.OrdinalIgnoreCase);
        }
    }
}
