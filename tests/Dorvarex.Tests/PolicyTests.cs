/*
 * Covers a policy's life through ServiceManager and Utilitaires against the engine fixture. The
 * steps are pricing, booking, the dashboard search, plain and forced cancels, modifying, TUR and
 * SUR segments, and attaching a new PNR. Listed and Selected rebuild the dashboard's search and
 * cancel requests, so each cancel test searches once, turns the single row into a cancel request,
 * then searches again to read the new state. Most tests begin with Engine.SignIn and a quote or
 * policy from Quotes. The host's sent entries are cleared just before the step whose entries are
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Dorvarex.webServiceManager;
using Travelport.TravelData;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class PolicyTests
    {
        /// <summary>
        /// The dashboard's search for one policy number (buildLvPolicy).
        /// </summary>
        static Search Listed(Profile profile, Authentication authentication, string policyNumber)
        {
            // Only the policy number is set as a filter. The other fields are empty and subscriber
            // name is /.
            var search = new IPCRequestData { type = "", companyCode = "", companyCountryCode = "", numPolicy = policyNumber, subscriberName = "/", subscriptionDate = "" };
            // Assert.Single fails unless exactly one row comes back for that number.
            return Assert.Single(ServiceManager.GetSearchPolicy(profile, authentication, search, ""));
        }

        /// <summary>
        /// The cancel request that the dashboard prepares from the selected row (showButtonPolicySearch).
        /// </summary>
        static IPCRequestData Selected(Profile profile, Search row)
        {
            // The row's subscription date is in the language's FORMAT_DATE display format and is
            // parsed back to yyyyMMdd for the request.
            return new IPCRequestData
            {
                companyCode = row.companyCode,
                companyCountryCode = row.companyCountry,
                numPolicy = row.policyNumber,
                pnrNumber = row.pnrNumber,
                idTransaction = row.idTransaction,
                subscriptionDate = DateTime.ParseExact(row.subscriptionDate, Dico.GetValue<string>(profile.LanguageCodeUsed + "-FORMAT_DATE"), CultureInfo.InvariantCulture).ToString("yyyyMMdd"),
                subscriberName = "",
                type = "C",
            };
        }

        [Fact]
        public void PricingQuotesThePremiumOfTheTripValue()
        {
            Engine.SignIn(out var profile, out var authentication);

            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);

            // Amounts are in thousandths: 67364 is the 67.36 premium seen elsewhere, and 10105 is
            // 15% of it.
            Assert.Equal("67364", pricing.grossPremium);
            Assert.Equal("10105", pricing.commissionValue);
            Assert.Equal("WLD", pricing.geoZoneCode);
            Assert.StartsWith("Q", pricing.quotationNumber);
            // The voucher image URL is named after the quotation number.
            Assert.EndsWith("/voucher/" + pricing.quotationNumber + ".png", voucher.UrlVoucher);
        }

        [Fact]
        public void QuoteVoucherImageIsAPng()
        {
            Engine.SignIn(out var profile, out var authentication);
            Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);

            byte[] image = ServiceManager.GetClient().GetImageVoucher(profile.agencyCode, "AAAFR", voucher.ID, "pricing", voucher.UrlVoucher);

            // The first eight bytes of the returned image must equal a fixed signature.
            Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, image.Take(8).ToArray());
        }

        [Fact]
        public void BookingReturnsThePolicyNumberAndTheTotalWithInsurance()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);
            var ics = new List<ICS>();
            var passengersPolicy = new List<PassengerPolicy>();

            // doIPBREQ books the priced quote and fills the voucher, the ICS list and the
            // per-passenger policies through ref.
            Assert.True(Utilitaires.doIPBREQ(profile, authentication, pricing, ref voucher, ref ics, ref passengersPolicy));

            // A policy number is company and country, then eight digits, then six digits, joined
            // by hyphens.
            Assert.Matches(@"^AAAFR-\d{8}-\d{6}$", voucher.ID);
            Assert.Equal("GLOBAL", voucher.typeContrat);
            Assert.Equal("67.36", voucher.totalPremiumAmount);
            // Trip plus insurance: 2 × 612.40 + 67.36 = 1292.16.
            Assert.Equal("1292.16", voucher.TripPriceIncludingInsurance);
        }

        [Fact]
        public void SearchListsTheBookedPolicy()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");

            var row = Listed(profile, authentication, voucher.ID);

            Assert.Equal("MULTI", row.productCode);
            Assert.Equal("SMITH JOHN", row.subscriberName);
            Assert.Equal("K7QX2P", row.pnrNumber);
            Assert.Equal("C", row.state);
            Assert.Equal("67.36", row.grossPremium);
            Assert.Equal("CDG", row.departureAirport);
            Assert.Equal("JFK", row.arrivalAirport);
        }

        [Fact]
        public void CancelMarksThePolicyCancelled()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");
            var row = Listed(profile, authentication, voucher.ID);
            string errorCode = "";

            // The fourth argument is 0 here and 1 in the forced cancel test below. errorCode is
            // written back through ref.
            Assert.True(ServiceManager.CancelPolicy(profile, authentication, Selected(profile, row), "0", ref errorCode, new Policy { ConfirmationNumber = row.policyNumber }));

            Assert.Equal("0", errorCode);
            var cancelled = Listed(profile, authentication, voucher.ID);
            // After the cancel the state is Q, and the gross premium is the booked 67.36 negated.
            Assert.Equal("Q", cancelled.state);
            Assert.Equal("-67.36", cancelled.grossPremium);
        }

        [Fact]
        public void ForcedCancelRollsTheBookingBack()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");
            var row = Listed(profile, authentication, voucher.ID);
            string errorCode = "";

            // With flag 1 the call must reach the same end state as the plain cancel.
            Assert.True(ServiceManager.CancelPolicy(profile, authentication, Selected(profile, row), "1", ref errorCode, new Policy { ConfirmationNumber = row.policyNumber }));

            Assert.Equal("0", errorCode);
            Assert.Equal("Q", Listed(profile, authentication, voucher.ID).state);
        }

        [Fact]
        public void PricingSendsTheBirthDatesOfTheBooking()
        {
            Engine.SignIn(out var profile, out var authentication);

            // The name remarks 05MAR80 and 17NOV82 give the two adults their birth dates.
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher, HostBooking.ReturnFlight("05MAR80", "17NOV82"));

            // Day-month-year remarks reach the pricing answer as yyyyMMdd, so 05MAR80 becomes
            // 19800305.
            Assert.Contains("<birthdate>19800305</birthdate>", pricing.ippRES);
            Assert.Contains("<birthdate>19821117</birthdate>", pricing.ippRES);
        }

        [Fact]
        public void PerPassengerPolicyWritesOneTourSegmentPerPassenger()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "BBB", "IT", "INDIV", out var voucher);
            var ics = new List<ICS>();
            var passengersPolicy = new List<PassengerPolicy>();
            // Booking INDIV fills passengersPolicy with one entry per passenger, each with its own
            // policy number.
            Assert.True(Utilitaires.doIPBREQ(profile, authentication, pricing, ref voucher, ref ics, ref passengersPolicy));
            // The voucher's contract type is passed as the confirmation number.
            var policy = new Policy
            {
                InsuranceCopanyCodeName = "BBB",
                InsuranceProductCodeName = "INDIV",
                CityCode = profile.AgencyCityCode,
                SubscriptionDate = DateTime.Now.ToString("yyyyMMdd"),
                ConfirmationNumber = voucher.typeContrat,
                PassengersList = passengersPolicy,
            };
            // Cleared so that only entries from updateTURsegment are counted.
            HostBooking.SentEntries.Clear();

            Assert.True(ServiceManager.updateTURsegment(profile, policy));

            var tourEntries = HostBooking.SentEntries.Where(e => e.StartsWith("0TUR")).ToList();
            // Two passengers give two TUR entries.
            Assert.Equal(2, tourEntries.Count);
            for (int i = 0; i < 2; i++)
            {
                // Each entry names exactly one policy, with hyphens turned into dots, so a number
                // BBBIT-1 would appear as /CF-BBBIT.1/.
                Assert.Single(Regex.Matches(tourEntries[i], "/CF-").Cast<Match>());
                Assert.Contains("/CF-" + passengersPolicy[i].policyNumber.Replace("-", ".") + "/", tourEntries[i]);
            }
        }

        [Fact]
        public void PerPassengerSegmentThatCannotBeBuiltIsNotSent()
        {
            // No sign-in: updateSURsegment gets a hand-built profile and policy.
            var profile = new Profile { AgencyCityCode = "PAR", CurrencyUsed = "EUR" };
            // A policy whose departure date is missing.
            var policy = new Policy { ConfirmationNumber = "PER_PAX", companyCode = "BBB", productCode = "INDIV", departureDate = "", arrivalDate = "20270316",
                PassengersList = new List<PassengerPolicy> { new PassengerPolicy { policyNumber = "BBBIT-1", premiumAmount = "30.00" } } };
            HostBooking.SentEntries.Clear();

            // With the departure date empty the call returns false and no SUR entry is sent.
            Assert.False(ServiceManager.updateSURsegment(profile, policy, false));

            Assert.DoesNotContain(HostBooking.SentEntries, e => e.StartsWith("0SUR"));
        }

        [Fact]
        public void ModifyingRebooksThePolicyWithItsNewPremium()
        {
            Engine.SignIn(out var profile, out var authentication);
            string policyNumber = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI").ID;
            // A second quote on the same trip supplies the pricing request that is turned into a
            // modification of the booked policy.
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out var voucher);
            // bt_modifyPolicy and doModifyPolicy, then doExecIPPREQ with the winter sports guarantee ticked.
            profile.popupCancelModify = "MODIFY";
            pricing.ippRES = "";
            pricing.policyNumber = policyNumber;
            pricing.isFOPdisabled = "1";
            pricing.OptionalGuaranteeList = new List<string> { "SPORT" };
            var ics = new List<ICS>();
            var passengersPolicy = new List<PassengerPolicy>();

            // doIPPREQ prices again with SPORT, and doIPBREQ then books under the existing policy
            // number instead of a new one.
            Assert.True(Utilitaires.doIPPREQ(profile, authentication, pricing, ref voucher, ref ics));
            Assert.True(Utilitaires.doIPBREQ(profile, authentication, pricing, ref voucher, ref ics, ref passengersPolicy));

            Assert.Equal(policyNumber, voucher.ID);
            var row = Listed(profile, authentication, policyNumber);
            Assert.Equal("[SPORT]", row.extension);
            // The premium rises from 67.36 to 77.16 with SPORT, and the extension lists the
            // guarantee in brackets.
            Assert.Equal("77.16", row.grossPremium);
        }

        [Fact]
        public void BackOfficeSaveCreatesAPnrAndAttachesItToThePolicy()
        {
            Engine.SignIn(out var profile, out var authentication);
            string policyNumber = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI").ID;
            // The first company, AAA in France, gives the AAAFR code used in both requests.
            var company = ServiceManager.GetCompanies(ref profile, authentication)[0];
            string listPax = "", numTel = "", body = "", type = "";
            // The host's new booking, which the name entries fill.
            HostBooking.Use(new BookingFile { RecordLocator = "M3RT8W" });
            // Cleared so that the name entries checked below come only from createPnr.
            HostBooking.SentEntries.Clear();

            ServiceManager.doSendChkData(authentication, new SendMail { emailAddress = Dico.GetValue<string>("contactBrasavan"), emailObject = "INSURED",
                companyProduct = company.Code + company.Country, emailBody = policyNumber }, ref listPax, ref numTel);
            // listPax was filled by the INSURED check above. createPnr sends one N. name entry per
            // passenger in it.
            Assert.True(ServiceManager.createPnr(profile, listPax, numTel, 0));
            // getPNRnumber reads the locator of the host's new booking, M3RT8W, which
            // SAVE_PNR_NUMBER stores on the policy.
            ServiceManager.doSendChkData(authentication, new SendMail { emailAddress = Dico.GetValue<string>("contactBrasavan"), emailObject = "SAVE_PNR_NUMBER",
                type = ServiceManager.getPNRnumber(), companyProduct = company.Code + company.Country, emailBody = policyNumber }, ref body, ref type);

            Assert.Equal(new[] { "N.SMITH/JOHN", "N.SMITH/JANE" }, HostBooking.SentEntries.Where(e => e.StartsWith("N.")));
            // The search now shows the new PNR on the policy.
            Assert.Equal("M3RT8W", Listed(profile, authentication, policyNumber).pnrNumber);
        }
    }
}
