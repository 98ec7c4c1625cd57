/*
 * Quotation inputs for one pricing call; ISHORQFactory reads travel dates, airports, destinations,
 * amounts, subscriber and passengers from it, with money values held as strings.
 */
namespace Dorvarex.Entity
{
    using System.Collections.Generic;

    public class PricingRequestData
    {
        public string Token { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyCountry { get; set; }
        public string CompanyName { get; set; }
        public string DepartureDate { get; set; }
        public string ArrivalDate { get; set; }
        /// <summary>
        /// ISHORQFactory writes oneWay only when it is non-empty.
        /// </summary>
        public string oneWay { get; set; }
        public List<string> CountryCodeList { get; set; }
        /// <summary>
        /// Only the first and last airport codes are sent, and the list must hold at least one
        /// entry or the ISHO build throws.
        /// </summary>
        public List<string> airportCodeList { get; set; }
        public string itinerary { get; set; }
        /// <summary>
        /// Used only when TravelPriceAmountVAT parses to zero; its entries are then appended after
        /// any trip types derived from the amounts.
        /// </summary>
        public List<string> TripTypeList { get; set; }
        /// <summary>
        /// Subscriber and its Address must both be non-null, because the ISHO build dereferences
        /// them unconditionally.
        /// </summary>
        public Subscriber Subscriber { get; set; }
        /// <summary>
        /// Must parse as a number after commas become dots, so "0,00" counts as zero and "125,50"
        /// as 125.5.
        /// </summary>
        public string TravelPriceAmountVAT { get; set; }
        /// <summary>
        /// TravelPriceFLT, CARrentalAmount and HTLamount add FLT, CAR and HTL trip types when they
        /// are non-empty and not a zero form such as "0.00" or "0,00".
        /// </summary>
        public string TravelPriceFLT { get; set; }
        public string CARrentalAmount { get; set; }
        public string HTLamount { get; set; }
        public string CRUamount { get; set; }
        public string LocatorCode { get; set; }
        public string newPNRnumber { get; set; }
        public string ReductionCode { get; set; }
        public string referenceID { get; set; }
        public string policyNumber { get; set; }
        public string quotationNumber { get; set; }
        public string idQuotation { get; set; }
        public string ProductCode { get; set; }
        public string commissionPercentage { get; set; }
        public List<string> OptionalGuaranteeList { get; set; }
        public SupInformation SupplementaryInfo { get; set; }
        /// <summary>
        /// Each entry becomes one passenger element, in list order, in the ISHO request.
        /// </summary>
        public List<Passenger> PassengersList { get; set; }
        public string groupName { get; set; }
        public string isFOPdisabled { get; set; }
        public string geoZoneCode { get; set; }
        public string geoZoneName { get; set; }
        public string previousCompanySelected { get; set; }
        public string commissionValue { get; set; }
        public string grossPremium { get; set; }
        public string typeProduitISHO { get; set; }

        public string TASlink { get; set; }
        public bool sendTASlink { get; set; }
        public string ippRES { get; set; }

        public string premiumWithoutCom { get; set; }
        public string grossPremiumWanted { get; set; }

        public string grossPremiumWantedPerPax { get; set; }

        public bool isBookingFromIsho { get; set; } = false;

        public int nbPax { get; set; }
        public List<string> numPolicyList { get; set; }

    }
}
