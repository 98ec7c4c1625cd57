using System.Collections.Generic;
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Dorvarex.webServiceManager;
using Travelport.TravelData;
using Xunit;

namespace Dorvarex.Tests
{
    /// <summary>
    /// The window's state on the way to a policy: the return flight checked, a quote priced, a policy booked.
    /// </summary>
    static class Quotes
    {
        /// <summary>
        /// The pricing request that checkPNR fills from the return flight, after the company list is loaded.
        /// </summary>
        public static PricingRequestData Trip(Profile profile, Authentication authentication, BookingFile booking = null)
        {
            HostBooking.Use(booking ?? HostBooking.ReturnFlight());
            var pricing = new PricingRequestData();
            var passengers = new List<Passenger>();
            var subscriber = new Subscriber();
            var otherTripTypes = new List<OtherTripType>();
            Assert.True(ServiceManager.checkPNR(ref profile, authentication, ref pricing, ref passengers, ref subscriber, ref otherTripTypes));
            ServiceManager.GetCompanies(ref profile, authentication);
            return pricing;
        }

        /// <summary>
        /// A quote priced through doIPPREQ for one product of one company, as doExecIPPREQ prepares it
        /// (sendDeepLink sets the comment "DEEPLINK").
        /// </summary>
        public static PricingRequestData PricedQuote(Profile profile, Authentication authentication, string company, string country, string product, out Voucher voucher, BookingFile booking = null, string comment = "")
        {
            var pricing = Trip(profile, authentication, booking);
            var reductionCodes = new List<dataList>();
            var documentTypes = new List<dataList>();
            ServiceManager.GetProducts(ref profile, authentication, ref pricing, company, country, ref reductionCodes, ref documentTypes);

            pricing.CompanyCode = company;
            pricing.CompanyCountry = country;
            pricing.ProductCode = product;
            pricing.OptionalGuaranteeList = new List<string>();
            pricing.SupplementaryInfo = new SupInformation { appraisalNumber = "", Beneficiary = "", Replacement = "", BabySitter = "", Comment = comment };
            pricing.isFOPdisabled = "0";
            pricing.ReductionCode = "";

            voucher = new Voucher();
            var ics = new List<ICS>();
            Assert.True(Utilitaires.doIPPREQ(profile, authentication, pricing, ref voucher, ref ics));
            return pricing;
        }

        /// <summary>
        /// A priced quote booked through doIPBREQ, as confirmBooking books it; the voucher carries the policy number.
        /// </summary>
        public static Voucher BookedPolicy(Profile profile, Authentication authentication, string company, string country, string product)
        {
            var pricing = PricedQuote(profile, authentication, company, country, product, out var voucher);
            var ics = new List<ICS>();
            var passengersPolicy = new List<PassengerPolicy>();
            Assert.True(Utilitaires.doIPBREQ(profile, authentication, pricing, ref voucher, ref ics, ref passengersPolicy));
            return voucher;
        }
    }
}
