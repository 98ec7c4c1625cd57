/*
 * Checks ServiceManager's catalogue calls against the engine fixture shared by the "engine"
 * collection. The calls covered are the company list, the product list with its reduction codes
 * and document types, the TAS link, group mode, the modify check, quotation lists and the
 * commission rate. Each test first signs the agency in through Engine.SignIn, so the profile and
 * authentication are loaded before any catalogue call. Most tests then build a pricing request
 * with Quotes.Trip. Results come back both as return values and through ref parameters, so the
 * tests check the profile and the pricing request after each call as well as the returned lists.
 */
using System.Collections.Generic;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Travelport.TravelData;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class CatalogueTests
    {
        [Fact]
        public void CompaniesOfTheAgencyAreListed()
        {
            Engine.SignIn(out var profile, out var authentication);
            // GetCompanies runs while the return flight is the host's current booking, although
            // only the profile and authentication are passed to it.
            HostBooking.ReturnFlight();

            var companies = ServiceManager.GetCompanies(ref profile, authentication);

            // Each company is reduced to code/country, so order and content are checked in one
            // assert: AAA in France, then BBB in Italy.
            Assert.Equal(new[] { "AAA/FR", "BBB/IT" }, companies.ConvertAll(c => c.Code + "/" + c.Country));
            // The ref profile is read back after the call and should show the agency as accredited
            // with an empty API provider.
            Assert.True(profile.isAccredited);
            Assert.Equal("", profile.APIprovider);
        }

        [Fact]
        public void ProductsOfACompanyAreListedWithTheirDiscountsAndDocuments()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.Trip(profile, authentication);
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();

            // Company code and country choose the catalogue. Both lists start empty and come back
            // filled through ref, and the pricing request is updated in place.
            var products = ServiceManager.GetProducts(ref profile, authentication, ref pricing, "AAA", "FR", ref reductionCodes, ref documentTypes);

            Assert.Equal(new[] { "ANNUL-Cancellation", "MULTI-Multirisk", "ASSIST-Assistance" }, products.ConvertAll(p => p.CodeName));
            // Index 1 is the multirisk product, whose optional guarantees are SPORT then CAPITAL
            // in that order.
            Assert.Equal(new[] { "SPORT", "CAPITAL" }, products[1].OptionalGurantee.ConvertAll(g => g.Code));
            // The product-type string holds five bracketed codes, more than the three products
            // returned. BAG and PKG match none of those three.
            Assert.Equal("[ANN][MUL][ASS][BAG][PKG]", pricing.typeProduitISHO);
            Assert.Equal(new[] { "SEN", "STU" }, reductionCodes.ConvertAll(r => r.Code));
            Assert.Equal(new[] { "PP", "ID" }, documentTypes.ConvertAll(d => d.Code));
        }

        [Fact]
        public void FailedPnrCheckGetsTheAgencyTasLink()
        {
            Engine.SignIn(out var profile, out var authentication);
            // A booking with only a record locator set, which makes checkPNR fail below.
            HostBooking.Use(new BookingFile { RecordLocator = "K7QX2P" });
            var pricing = new PricingRequestData();
            var passengers = new List<Passenger>();
            var subscriber = new Subscriber();
            var otherTripTypes = new List<OtherTripType>();
            // checkPNR must return false here. The pricing request it leaves behind is then passed
            // straight to GetProducts.
            Assert.False(ServiceManager.checkPNR(ref profile, authentication, ref pricing, ref passengers, ref subscriber, ref otherTripTypes));
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();

            ServiceManager.GetProducts(ref profile, authentication, ref pricing, "AAA", "FR", ref reductionCodes, ref documentTypes);

            // The port is matched with \d+ because Engine binds whatever free loopback port it
            // finds. The link ends with the signed-in agency's code.
            Assert.Matches(@"^http://127\.0\.0\.1:\d+/tas/" + profile.agencyCode + "$", pricing.TASlink);
            Assert.True(pricing.sendTASlink);
        }

        [Fact]
        public void GroupModeListsOnlyTheGroupProducts()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.Trip(profile, authentication);
            // Group mode is switched on after the trip is priced, directly on the profile that
            // GetProducts receives by ref.
            profile.Group = "1";
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();

            var products = ServiceManager.GetProducts(ref profile, authentication, ref pricing, "BBB", "IT", ref reductionCodes, ref documentTypes);

            // In group mode BBB in Italy lists its one group product and none of its others.
            Assert.Equal(new[] { "GRUPPO-Group cover" }, products.ConvertAll(p => p.CodeName));
        }

        [Fact]
        public void SixPartProductParameterGivesItsModifyCheck()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.Trip(profile, authentication);
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();

            // Only the effect on the profile is checked, and the returned product list is
            // discarded.
            ServiceManager.GetProducts(ref profile, authentication, ref pricing, "BBB", "IT", ref reductionCodes, ref documentTypes);

            // The profile keeps the parameter of the company's last product, GRUPPO.
            Assert.Equal("Y", profile.modifyCheck);
        }

        [Fact]
        public void AnUnaskedBirthDateStillListsProductsAndQuotes()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.Trip(profile, authentication);
            // A birth date left as its input mask, as when the date was never entered.
            pricing.PassengersList[0].Birthdate = "dd/mm/yyyy";
            var companies = ServiceManager.GetCompanies(ref profile, authentication);
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();
            int companiesQuoted = 0;

            var products = ServiceManager.GetProducts(ref profile, authentication, ref pricing, "AAA", "FR", ref reductionCodes, ref documentTypes);
            // MUL names the product family asked for. companiesQuoted starts at 0 and is counted
            // up through ref.
            var quotations = ServiceManager.GetQuotationlist("MUL", profile, authentication, pricing, companies, ref companiesQuoted);

            Assert.Equal(3, products.Count);
            // The three AAA products still come back, and one MUL quotation is keyed by company,
            // country and product code name.
            Assert.Equal("AAAFR/MULTI-Multirisk", Assert.Single(quotations).companyProductCode);
        }

        [Fact]
        public void QuotationsOfAFamilyArePricedFromTheTripValue()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.Trip(profile, authentication);
            var companies = ServiceManager.GetCompanies(ref profile, authentication);
            int companiesQuoted = 0;

            var quotations = ServiceManager.GetQuotationlist("MUL", profile, authentication, pricing, companies, ref companiesQuoted);

            var quotation = Assert.Single(quotations);
            Assert.Equal("AAAFR/MULTI-Multirisk", quotation.companyProductCode);
            Assert.Equal("67.36", quotation.PremiumAmount);
            // Both listed companies count as quoted, although only AAA in France returns a MUL
            // quotation.
            Assert.Equal(2, companiesQuoted);
        }

        [Fact]
        public void CommissionRateTakesTheNetPremiumToTheWantedPremium()
        {
            Engine.SignIn(out var profile, out var authentication);
            var pricing = Quotes.PricedQuote(profile, authentication, "AAA", "FR", "MULTI", out _);

            // The last two arguments are the net premium and the wanted premium 68710. Since 57259
            // × 1.20 ≈ 68711, the rate comes out as 20.00.
            string rate = ServiceManager.doGetCommissionRate(authentication, "1", pricing.PassengersList.Count.ToString(), pricing.premiumWithoutCom, "68710");

            // The net premium 57259 is the gross 67364 less the 10105 commission asserted in
            // PolicyTests.
            Assert.Equal("57259", pricing.premiumWithoutCom);
            Assert.Equal("20.00", rate);
        }
    }
}
