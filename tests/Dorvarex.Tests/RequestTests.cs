/*
 * Each test signs in and prices through the shared quote helpers, then changes one text or amount
 * before calling a request builder again. The changes are a subscriber name with an ampersand, a
 * password with an ampersand and a missing hotel amount.
 */
using System.Collections.Generic;
using System.Linq;
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    /// <summary>
    /// What the request builders write from the agency's and the booking's own texts and amounts.
    /// </summary>
    [Collection("engine")]
    public class RequestTests
    {
        [Fact]
        public void SubscriberNameWithAnAmpersandIsBookedAndFound()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);
            // The name changes after pricing, so only the booking request carries the ampersand,
            // and the search below must find the policy under that same name.
            pricing.Subscriber.LastName = "SMITH & SONS";
            var ics = new List<ICS>();
            var passengersPolicy = new List<PassengerPolicy>();

            Assert.True(Utilitaires.doIPBREQ(profile, authentication, pricing, ref voucher, ref ics, ref passengersPolicy));

            // Every criterion except the subscriber name is an empty string; the booked voucher's
            // ID is expected among the returned policy numbers.
            var search = new IPCRequestData { type = "", companyCode = "", companyCountryCode = "", numPolicy = "", subscriberName = "SMITH & SONS", subscriptionDate = "" };
            Assert.Contains(voucher.ID, ServiceManager.GetSearchPolicy(profile, authentication, search, "").Select(row => row.policyNumber));
        }

        [Fact]
        public void PasswordWithAnAmpersandListsCompaniesAndPricesTheQuote()
        {
            Engine.SignIn(out var profile, out var authentication);
            // The password is set after sign-in, so both the company list and the quote pricing
            // below are sent with it.
            authentication.pwd = "Tour&Voyage";
            HostBooking.ReturnFlight();

            Assert.NotEmpty(ServiceManager.GetCompanies(ref profile, authentication));
            Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);
        }

        [Fact]
        public void QuoteWithoutAHotelAmountIsPricedAgain()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);
            // The same voucher is priced again with the hotel amount set to null instead of
            // carrying a value.
            pricing.HTLamount = null;
            var ics = new List<ICS>();

            Assert.True(Utilitaires.doIPPREQ(profile, authentication, pricing, ref voucher, ref ics));
        }
    }
}
