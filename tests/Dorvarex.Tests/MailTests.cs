/*
 * Exercises ServiceManager's mail calls on a policy booked through Quotes.BookedPolicy. sendEmail
 * is tried with and without a recipient, and doSendChkData with the INSURED subject returns the
 * insured passengers through its ref parameters.
 */
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class MailTests
    {
        [Fact]
        public void PolicyMailIsAcceptedForARecipientOnly()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");
            var mail = new SendMail();
            // Fills the mail for the BOOKING notice of product MULTI for subscriber SMITH JOHN and
            // the booked policy number.
            Utilitaires.setEmailParameters(profile.LanguageCodeUsed, ref mail, "AAAFR", "MULTI", "Multirisk", profile.agencyCode, profile.AgencyName,
                "SMITH JOHN", voucher.ID, "", "BOOKING");
            // The copy address is emptied, so only the main recipient decides the result.
            mail.ccEmailAddress = "";

            mail.emailAddress = "john.smith@example.com";
            Assert.True(ServiceManager.sendEmail(authentication, mail));
            mail.emailAddress = "";
            // The same mail with an empty recipient is refused.
            Assert.False(ServiceManager.sendEmail(authentication, mail));
        }

        [Fact]
        public void InsuredCheckReturnsThePassengersOfThePolicy()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");
            var mail = new SendMail
            {
                emailAddress = Dico.GetValue<string>("contactBrasavan"),
                emailObject = "INSURED",
                companyProduct = "AAAFR",
                emailBody = voucher.ID,
            };
            string passengers = "";
            string phone = "";

            Assert.True(ServiceManager.doSendChkData(authentication, mail, ref passengers, ref phone));

            // Passengers come back as LAST/FIRST pairs joined by semicolons, in booking order.
            Assert.Equal("SMITH/JOHN;SMITH/JANE", passengers);
        }
    }
}
