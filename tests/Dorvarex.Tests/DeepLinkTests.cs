/*
 * Follows a deep-link quote for BBB in Italy through the policy search. The first search lists it
 * as PENDING. A CHK_PENDING request for its locator then yields a pending list, and a second
 * search given that list writes TUR and SUR entries to the host. The host's sent entries are
 * cleared between these steps, so only the second search's entries are checked.
 */
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class DeepLinkTests
    {
        [Fact]
        public void DeepLinkQuoteIsPendingUntilTheDashboardWritesItToTheBooking()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "BBB", "IT", "BAGAGLI", out _, comment: "DEEPLINK");
            Assert.True(profile.deepLink);
            // No type, company, policy number or date filter is set. The row is picked by
            // transaction id below.
            var search = new IPCRequestData { type = "", companyCode = "", companyCountryCode = "", numPolicy = "", subscriberName = "/", subscriptionDate = "" };

            // The predicate form of Assert.Single requires exactly one row with the quotation's
            // id.
            var row = Assert.Single(ServiceManager.GetSearchPolicy(profile, authentication, search, ""), r => r.idTransaction == pricing.idQuotation);
            Assert.Equal("PENDING", row.policyNumber);

            // buildLvPolicy: the pending check of the PNR, then the search with its answer.
            var mail = new SendMail { emailAddress = Dico.GetValue<string>("contactBrasavan"), emailObject = "CHK_PENDING", companyProduct = "AAAFR", emailBody = pricing.LocatorCode };
            string pendingList = "";
            string errorMessage = "";
            // pendingList starts empty and is filled through ref from the engine's answer.
            ServiceManager.doSendChkData(authentication, mail, ref pendingList, ref errorMessage);
            HostBooking.SentEntries.Clear();

            ServiceManager.GetSearchPolicy(profile, authentication, search, pendingList);

            // Both the TUR and SUR entries carry the DLK reference for BBB in Italy.
            Assert.Contains(HostBooking.SentEntries, e => e.StartsWith("0TUR") && e.Contains("/CF-DLK.BBBIT."));
            Assert.Contains(HostBooking.SentEntries, e => e.StartsWith("0SUR") && e.Contains("/CF-DLK.BBBIT."));
        }
    }
}
