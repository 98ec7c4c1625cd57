/*
 * Builds the XML request text for the IPD action and returns it as one string; nothing is sent
 * from here. The text opens with authentication, then a header stamped with the local clock and a
 * generated transaction id, then agency details from the profile and the company code and country
 * passed in by the caller. Only when the pricing data carries a departure date are the travel
 * block (dates, first and last airport, destination countries, trip types, subscriber, prices) and
 * one passenger block per passenger added. Most free-text values pass through XmlValue so markup
 * characters are escaped, and money amounts are multiplied by 1000 and written as whole numbers.
 * The class holds no fields, so calls share no state.
 */
using System;
using System.Security;
using System.Text;
using Dorvarex.Entity;

namespace Dorvarex.Factory
{
    public class IPDREQFactory
    {
        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, " and ' in the value's text so it can sit inside an element
        /// or a quoted attribute. A null value stays null, and string.Format then writes an empty
        /// element.
        /// </summary>
        private static string XmlValue(object value)
        {
            return value == null ? null : SecurityElement.Escape(value.ToString());
        }

        /// <summary>
        /// myProfile, paramAuthenitcation and paramPricingREquestData are read without null checks,
        /// so all three must be set. Inside the travel branch the same holds for the airport,
        /// country, trip-type and passenger lists and for Subscriber and Subscriber.Address.
        /// </summary>
        public string CreateRequest(Profile myProfile, Entity.Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, string codeCompany, string codePays)
        {

            StringBuilder sb = new StringBuilder();            
            // The id is "1G", then today's date as yyyyMMdd, then the time of day with colons and
            // the dot removed. For example, 14:05:09.1234567 gives 1405091234567. When the
            // fraction is zero, TimeOfDay prints no fractional digits, so the length of the id
            // varies.
            string id = "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");

            sb.AppendLine("<brasavan>");
            sb.AppendLine("<transaction>");
            sb.AppendLine("<action function=\"IPD\"/>");
            sb.AppendLine("<authentication>");
            sb.AppendLine(string.Format("<user>{0}</user>", XmlValue(paramAuthenitcation.userID)));
            sb.AppendLine(string.Format("<password>{0}</password>", XmlValue(paramAuthenitcation.pwd)));
            sb.AppendLine("</authentication>");
            sb.AppendLine("<parameters>");
            sb.AppendLine("<listElementIPD>");
            sb.AppendLine("<header>");
            sb.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", XmlValue(myProfile.codeGds)));
            // The interface version is read from Dico under the key "version" and is written
            // without escaping.
            sb.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
            // The clock is read once so that sysdate and systime describe the same instant.
            DateTime now = DateTime.Now;
            sb.AppendLine(string.Format("<sysdate>{0}</sysdate>", now.ToString("yyyyMMdd")));
            sb.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
            sb.AppendLine(string.Format("<mode>{0}</mode>", XmlValue(myProfile.Mode)));
            // The group element is written only for the value "1", so the literal needs no
            // escaping.
            if (myProfile.Group == "1")
                sb.AppendLine(string.Format("<group>{0}</group>", myProfile.Group));
            sb.AppendLine(string.Format("<idTransaction>{0}</idTransaction>",XmlValue(id)));
            sb.AppendLine("</header>");
            sb.AppendLine("<agency>");
            sb.AppendLine(string.Format("<idAgency>{0}</idAgency>", XmlValue(myProfile.agencyCode)));
            // The IATA code is a fixed literal here and is not taken from the profile.
            sb.AppendLine("          <iataCode>000000000</iataCode>");
            sb.AppendLine(string.Format("<country>{0}</country>", XmlValue(myProfile.CountryCode)));
            sb.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", XmlValue(myProfile.SignIN)));
            sb.AppendLine(string.Format("<currency>{0}</currency>", XmlValue(myProfile.CurrencyCode)));
            sb.AppendLine(string.Format("<language>{0}</language>", XmlValue(myProfile.LanguageCodeUsed)));
            sb.AppendLine("</agency>");
            // Code and country go into quoted attributes. XmlValue also escapes quotes, so a value
            // cannot close the attribute early.
            sb.AppendLine(string.Format("<company code=\"{0}\" country=\"{1}\"/>",XmlValue(codeCompany),XmlValue(codePays)));
            // With an empty or null departure date, the request holds only the header, agency and
            // company. The travel and passenger blocks are skipped, while the closing tags below
            // are still written.
            if (!string.IsNullOrEmpty(paramPricingREquestData.DepartureDate))
            {                
                sb.AppendLine("<travel>");
                sb.AppendLine(string.Format("<departureDate>{0}</departureDate>", XmlValue(paramPricingREquestData.DepartureDate)));
                sb.AppendLine(string.Format("<arrivalDate>{0}</arrivalDate>", XmlValue(paramPricingREquestData.ArrivalDate)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.oneWay))
					sb.AppendLine(string.Format("<oneWay>{0}</oneWay>", XmlValue(paramPricingREquestData.oneWay)));  

				sb.AppendLine("<airportList>");
                // Only the first and last airport codes are sent, as departure and arrival, and
                // the codes between them are dropped. The list needs at least one code; with a
                // single code both elements carry it.
                string firstAirport = paramPricingREquestData.airportCodeList[0];
                sb.AppendLine(string.Format("<departureAirport>{0}</departureAirport>", XmlValue(firstAirport)));
				int lastAirportIndex = paramPricingREquestData.airportCodeList.Count - 1;
				string lastAirport = paramPricingREquestData.airportCodeList[lastAirportIndex];
                sb.AppendLine(string.Format("<arrivalAirport>{0}</arrivalAirport>", XmlValue(lastAirport)));
                sb.AppendLine(string.Format("<itinerary>{0}</itinerary>", XmlValue(paramPricingREquestData.itinerary)));
                sb.AppendLine("</airportList>");
                sb.AppendLine("<country>");
                // Each country code gives one destination element. An empty list leaves an empty
                // country element.
                foreach (string item in paramPricingREquestData.CountryCodeList)
                {
                    sb.AppendLine(string.Format("<destination>{0}</destination>", XmlValue(item)));
                }

                sb.AppendLine("</country>");
                sb.AppendLine("<travelType>");
                // A trip type is added only when its amount, after folding "0000", "0.00" and
                // "0,00" to "0", is not exactly "0". For example, "0.00" folds to "0" and is left
                // out, while "150.00" folds to "150" and gives FLT.
                if (!string.IsNullOrEmpty(paramPricingREquestData.TravelPriceFLT))
                    if (paramPricingREquestData.TravelPriceFLT.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                        sb.AppendLine(string.Format("<tripType>{0}</tripType>", "FLT"));

                if (!string.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount))
                    if (paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                        sb.AppendLine(string.Format("<tripType>{0}</tripType>", "CAR"));

                if (!string.IsNullOrEmpty(paramPricingREquestData.HTLamount))
                    if (paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                        sb.AppendLine(string.Format("<tripType>{0}</tripType>", "HTL"));

                // The comma is turned into a dot so that "12,50" and "12.50" both parse under the
                // invariant culture. When the total is zero, the TripTypeList entries are appended
                // after any types found from the amounts. An empty or non-numeric total throws
                // here, and nothing in this method catches it.
                if (double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."),
                    System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    foreach (string item in paramPricingREquestData.TripTypeList)
                    {
                        sb.AppendLine(string.Format("<tripType>{0}</tripType>", XmlValue(item)));
                    }
                }
                sb.AppendLine("</travelType>");

                sb.AppendLine("<subscriber>");
                sb.AppendLine(string.Format("<firstName>{0}</firstName>", XmlValue(paramPricingREquestData.Subscriber.FirstName)));
                sb.AppendLine(string.Format("<lastName>{0}</lastName>", XmlValue(paramPricingREquestData.Subscriber.LastName)));
                // Mail and phone are written only when present.
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress))
                    sb.AppendLine(string.Format("<mail>{0}</mail>", XmlValue(paramPricingREquestData.Subscriber.emailAddress)));
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.phoneNumber))
                    sb.AppendLine(string.Format("<phone>{0}</phone>", XmlValue(paramPricingREquestData.Subscriber.phoneNumber)));

                // The street alone decides whether the address block is written, so Address itself
                // must be non-null. Inside the block, city and postal code are always written,
                // even when empty.
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.Street))
                {
                    sb.AppendLine("<address>");
                    sb.AppendLine(string.Format("<street>{0}</street>", XmlValue(paramPricingREquestData.Subscriber.Address.Street)));
                    sb.AppendLine(string.Format("<city>{0}</city>", XmlValue(paramPricingREquestData.Subscriber.Address.City)));
                    sb.AppendLine(string.Format("<postalCode>{0}</postalCode>", XmlValue(paramPricingREquestData.Subscriber.Address.ZipCode)));
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.CountryCode))
                        sb.AppendLine(string.Format("<country>{0}</country>", XmlValue(paramPricingREquestData.Subscriber.Address.CountryCode)));
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.State))
                        sb.AppendLine(string.Format("<state>{0}</state>", XmlValue(paramPricingREquestData.Subscriber.Address.State)));

                    sb.AppendLine("</address>");
                }
                sb.AppendLine("</subscriber>");
                sb.AppendLine("<travelPrice>");
                // Only an amount that is exactly the string "0" is left out. Any other value,
                // including null, produces the element.
                if (paramPricingREquestData.CARrentalAmount != "0")
                    sb.AppendLine(string.Format("<CARrentalAmount>{0}</CARrentalAmount>", XmlValue(paramPricingREquestData.CARrentalAmount)));

                if (paramPricingREquestData.HTLamount != "0")
                    sb.AppendLine(string.Format("<HTLamount>{0}</HTLamount>", XmlValue(paramPricingREquestData.HTLamount)));

                if (paramPricingREquestData.CRUamount != "0")
                    sb.AppendLine(string.Format("<CRUamount>{0}</CRUamount>", XmlValue(paramPricingREquestData.CRUamount)));

                // The total is multiplied by 1000 and formatted with "0", which rounds to a whole
                // number. For example, "12,5" becomes 12.5 and is written as 12500. The currency
                // attribute is inserted without escaping.
                sb.AppendLine(string.Format("<TotalGrossTV currency=\"{0}\">{1}</TotalGrossTV>", myProfile.CurrencyCode,
                    (double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."),
                    System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString("0", System.Globalization.CultureInfo.InvariantCulture)));
                sb.AppendLine("</travelPrice>");
                sb.AppendLine("</travel>");

                // Passenger blocks come after the closing travel tag but are still inside
                // listElementIPD.
                foreach (Passenger item in paramPricingREquestData.PassengersList)
                {
                    sb.AppendLine("<passenger>");
                    sb.AppendLine(string.Format("<firstName>{0}</firstName>", XmlValue(item.Firstname)));
                    sb.AppendLine(string.Format("<lastName>{0}</lastName>", XmlValue(item.Lastname)));
                    // As in the pricing request, the unfilled "dd/mm/yyyy" mask is skipped.
                    if (!string.IsNullOrEmpty(item.Birthdate) && item.Birthdate != "dd/mm/yyyy")
                        sb.AppendLine(string.Format("<birthdate>{0}</birthdate>", DateTime.ParseExact(item.Birthdate, "dd/MM/yyyy",
                            System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
                    sb.AppendLine(string.Format("<type>{0}</type>", XmlValue(item.Type)));
                    // The gender code is mapped by GetXmlGender and the result is escaped before
                    // it is written.
                    sb.AppendLine(string.Format("<genre>{0}</genre>", XmlValue(webServiceManager.ServiceManager.GetXmlGender(item.Gender))));
                    
                    // Each passenger's price uses the same comma-to-dot parse and ×1000 rounding
                    // as the total, so TripPriceVAT must be numeric.
                    sb.AppendLine(string.Format("<grossTripValue currency=\"{0}\">{1}</grossTripValue>", myProfile.CurrencyCode,
                        (double.Parse(item.TripPriceVAT.Replace(",", "."),
                        System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString("0", System.Globalization.CultureInfo.InvariantCulture)));
                    // The identity block depends on the document type alone. Inside it, the
                    // document number is always written.
                    if (!string.IsNullOrEmpty(item.DocumentType))
                    {
                        sb.AppendLine("<identity>");
                        sb.AppendLine(string.Format("<type>{0}</type>", XmlValue(item.DocumentType)));
                        sb.AppendLine(string.Format("<number>{0}</number>", XmlValue(item.NumeroDocument)));
                        if (!string.IsNullOrEmpty(item.DeliveryCountry))
                            sb.AppendLine(string.Format("<country>{0}</country>", XmlValue(item.DeliveryCountry)));
                        // Issue and expiry dates use a two-digit year (dd/MM/yy), which the
                        // invariant calendar's two-digit-year rule expands before the value is
                        // rewritten as yyyyMMdd. Text in another shape throws.
                        if (!string.IsNullOrEmpty(item.DeliveryDate))
                            sb.AppendLine(string.Format("<deliveryDate>{0}</deliveryDate>", DateTime.ParseExact(item.DeliveryDate, "dd/MM/yy",
                            System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd")));

                        if (!string.IsNullOrEmpty(item.ExpirationDate))
                            sb.AppendLine(string.Format("<expirationDate>{0}</expirationDate>", DateTime.ParseExact(item.ExpirationDate, "dd/MM/yy",
                            System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
                        sb.AppendLine("</identity>");
                    }
                    sb.AppendLine("</passenger>");
                }
            }
            // These closing tags are written whether or not the travel branch ran, so the XML
            // stays balanced either way.
            sb.AppendLine("</listElementIPD>");
            sb.AppendLine("</parameters>");
            sb.AppendLine("</transaction>");
            sb.AppendLine("</brasavan>");
            return sb.ToString();
        }

    }
}
