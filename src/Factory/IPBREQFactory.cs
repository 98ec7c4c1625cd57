/*
 * Builds the XML text of an IPB request for the insurance pricing service by appending one element
 * per line to a StringBuilder and returning the result. Data comes from four inputs: the agency
 * Profile, the Authentication credentials, the PricingRequestData for the trip, subscriber and
 * passengers, and the caller's transaction token. Most values pass through SecurityElement.Escape,
 * and optional elements are written only when their source string is non-empty. Money amounts are
 * normalised to integers scaled by 1000, and dates are reformatted to yyyyMMdd. Any field that
 * cannot be parsed stops the whole build with an exception, so no partial request is returned.
 */
using System;
using System.Globalization;
using System.Security;
using System.Text;
using Dorvarex.Entity;

namespace Dorvarex.Factory
{
    /// <summary>
    /// Holds no fields, so each CreateRequest call is independent and one instance can be reused or
    /// shared.
    /// </summary>
    public class IPBREQFactory
    {
        /// <summary>
        /// Writes the sections in a fixed order: authentication, header, agency, company, travel,
        /// insurance, passengers and the optional payment block. Required string fields that are
        /// null come out as empty elements, because SecurityElement.Escape returns null and
        /// string.Format renders null as empty. These inputs throw: an empty airportCodeList, a
        /// TravelPriceAmountVAT or passenger TripPriceVAT that is not numeric, and dates that do
        /// not match their exact patterns.
        /// </summary>
        public string CreateRequest(Profile myProfile, Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, string token)
        {
            StringBuilder myRequest = new StringBuilder();

            // The wrapper elements opened here must be closed in reverse order at the end of the
            // method, after the passenger and payment blocks.
            myRequest.AppendLine("<brasavan>");
            myRequest.AppendLine("<transaction>");
            myRequest.AppendLine("<action function=\"IPB\"/>");
            myRequest.AppendLine("<authentication>");
            // Credentials are escaped like every other free-text value, so a password containing <
            // or & cannot break the XML structure.
            myRequest.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
            myRequest.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
            myRequest.AppendLine("</authentication>");
            myRequest.AppendLine("<parameters>");
            myRequest.AppendLine("<listElementIPB>");
            myRequest.AppendLine("<header>");
            myRequest.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", SecurityElement.Escape(myProfile.codeGds)));
            // The interface value is read from Dico under the key "version" and is inserted as it
            // is returned.
            myRequest.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
            // Reading the clock once keeps sysdate and systime from the same instant, so a request
            // built at midnight cannot pair one day's date with the next day's time.
            DateTime now = DateTime.Now;
            myRequest.AppendLine(string.Format("<sysdate>{0}</sysdate>", now.ToString("yyyyMMdd")));
            myRequest.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
            myRequest.AppendLine(string.Format("<mode>{0}</mode>", SecurityElement.Escape(myProfile.Mode)));
            // The group element is written only when Group is exactly "1". Any other value,
            // including null, leaves it out.
            if (myProfile.Group == "1")
                myRequest.AppendLine(string.Format("<group>{0}</group>", myProfile.Group));
            myRequest.AppendLine(string.Format("<idTransaction>{0}</idTransaction>", SecurityElement.Escape(token)));
            myRequest.AppendLine("</header>");
            myRequest.AppendLine("<agency>");
            myRequest.AppendLine(string.Format("<idAgency>{0}</idAgency>", SecurityElement.Escape(myProfile.agencyCode)));
            myRequest.AppendLine(string.Format("<iataCode>{0}</iataCode>", SecurityElement.Escape(myProfile.iataCode)));
            myRequest.AppendLine(string.Format("<country>{0}</country>", SecurityElement.Escape(myProfile.CountryCode)));
            myRequest.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", SecurityElement.Escape(myProfile.SignIN)));
            myRequest.AppendLine(string.Format("<currency>{0}</currency>", SecurityElement.Escape(myProfile.CurrencyCode)));
            myRequest.AppendLine(string.Format("<language>{0}</language>", SecurityElement.Escape(myProfile.LanguageCodeUsed)));
            // The three commission fields are optional children of agency. Each is written only
            // when its string is non-empty and is passed through as text, with no numeric parsing.
            if (!string.IsNullOrEmpty(paramPricingREquestData.commissionPercentage))
                myRequest.AppendLine(string.Format("<commissionPercentage>{0}</commissionPercentage>", SecurityElement.Escape(paramPricingREquestData.commissionPercentage)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.commissionValue))
                myRequest.AppendLine(string.Format("<commissionValue>{0}</commissionValue>", SecurityElement.Escape(paramPricingREquestData.commissionValue)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.grossPremiumWanted))
                myRequest.AppendLine(string.Format("<grossPremiumWanted>{0}</grossPremiumWanted>", SecurityElement.Escape(paramPricingREquestData.grossPremiumWanted)));
            myRequest.AppendLine("</agency>");
            // Company code and country are always written, as attributes of a self-closing
            // element. If either is null, its attribute is empty.
            myRequest.AppendLine(string.Format("<company code=\"{0}\" country=\"{1}\"/>", SecurityElement.Escape(paramPricingREquestData.CompanyCode), SecurityElement.Escape(paramPricingREquestData.CompanyCountry)));
            myRequest.AppendLine("<travel>");
            myRequest.AppendLine(string.Format("<departureDate>{0}</departureDate>", SecurityElement.Escape(paramPricingREquestData.DepartureDate)));
            myRequest.AppendLine(string.Format("<arrivalDate>{0}</arrivalDate>", SecurityElement.Escape(paramPricingREquestData.ArrivalDate)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.oneWay))
                myRequest.AppendLine(string.Format("<oneWay>{0}</oneWay>", SecurityElement.Escape(paramPricingREquestData.oneWay)));
            myRequest.AppendLine("<airportList>");
            // Only the first and last entries of airportCodeList are sent as departure and
            // arrival. Intermediate stops reach the service only through the itinerary string. A
            // one-entry list sends the same code twice.
            string departureAirport = paramPricingREquestData.airportCodeList[0];
            myRequest.AppendLine(string.Format("<departureAirport>{0}</departureAirport>", SecurityElement.Escape(departureAirport)));
            // For a list of A, B, C the last index is 2, so arrivalAirport is C.
            int lastAirportIndex = paramPricingREquestData.airportCodeList.Count - 1;
            string arrivalAirport = paramPricingREquestData.airportCodeList[lastAirportIndex];
            myRequest.AppendLine(string.Format("<arrivalAirport>{0}</arrivalAirport>", SecurityElement.Escape(arrivalAirport)));
            myRequest.AppendLine(string.Format("<itinerary>{0}</itinerary>", SecurityElement.Escape(paramPricingREquestData.itinerary)));
            myRequest.AppendLine("</airportList>");
            // One destination element is written per entry of CountryCodeList. An empty list still
            // produces an empty country element.
            myRequest.AppendLine("<country>");
            foreach (string myCountryCode in paramPricingREquestData.CountryCodeList)
            {
                myRequest.AppendLine(string.Format("<destination>{0}</destination>", SecurityElement.Escape(myCountryCode)));
            }
            if (!string.IsNullOrEmpty(paramPricingREquestData.geoZoneCode))
            {
                myRequest.AppendLine(string.Format("<geoZone>{0}</geoZone>", SecurityElement.Escape(paramPricingREquestData.geoZoneCode)));
                // geoZoneName is not escaped. Instead each & becomes the literal text [AND], and
                // geoZoneName is assumed non-null whenever geoZoneCode is set.
                myRequest.AppendLine(string.Format("<geoZoneName>{0}</geoZoneName>", paramPricingREquestData.geoZoneName.Replace("&","[AND]")));
            }
            myRequest.AppendLine("</country>");
            myRequest.AppendLine("<travelType>");
            // A tripType is emitted only for an amount that is not zero in any of the spellings
            // collapsed here. The check replaces "0000", then "0.00", then "0,00" with "0" and
            // compares the result to "0". For example "0,00" becomes "0" and is skipped. "150.00"
            // becomes "150" and emits FLT. The same test then runs for CAR and HTL.
            if (!string.IsNullOrEmpty(paramPricingREquestData.TravelPriceFLT))
                if (paramPricingREquestData.TravelPriceFLT.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    myRequest.AppendLine(string.Format("<tripType>{0}</tripType>", "FLT"));
            if (!string.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount))
                if (paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    myRequest.AppendLine(string.Format("<tripType>{0}</tripType>", "CAR"));
            if (!string.IsNullOrEmpty(paramPricingREquestData.HTLamount))
                if (paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    myRequest.AppendLine(string.Format("<tripType>{0}</tripType>", "HTL"));
            // The entries of TripTypeList are added only when the total VAT-inclusive price parses
            // to zero, after any amount-based FLT, CAR or HTL lines. A comma decimal separator is
            // first turned into a dot so invariant parsing accepts "0,00". A value with thousands
            // separators, such as "1.234,56", throws FormatException.
            if (Double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), CultureInfo.InvariantCulture) == 0)
            {
                foreach (string myTripType in paramPricingREquestData.TripTypeList)
                {
                    myRequest.AppendLine(string.Format("<tripType>{0}</tripType>", SecurityElement.Escape(myTripType)));
                }
            }
            myRequest.AppendLine("</travelType>");
            myRequest.AppendLine("<subscriber>");
            // First and last name are always written. Mail and phone appear only when they are
            // present.
            myRequest.AppendLine(string.Format("<firstName>{0}</firstName>", SecurityElement.Escape(paramPricingREquestData.Subscriber.FirstName)));
            myRequest.AppendLine(string.Format("<lastName>{0}</lastName>", SecurityElement.Escape(paramPricingREquestData.Subscriber.LastName)));

            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress))
                myRequest.AppendLine(string.Format("<mail>{0}</mail>", SecurityElement.Escape(paramPricingREquestData.Subscriber.emailAddress)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.phoneNumber))
                myRequest.AppendLine(string.Format("<phone>{0}</phone>", SecurityElement.Escape(paramPricingREquestData.Subscriber.phoneNumber)));
            // The whole address block depends on Street alone. When Street is set, city and postal
            // code are always written, and country and state are optional.
            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.Street))
            {
                myRequest.AppendLine("<address>");
                myRequest.AppendLine(string.Format("<street>{0}</street>", SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.Street)));
                myRequest.AppendLine(string.Format("<city>{0}</city>", SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.City)));
                myRequest.AppendLine(string.Format("<postalCode>{0}</postalCode>", SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.ZipCode)));
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.CountryCode))
                    myRequest.AppendLine(string.Format("<country>{0}</country>", SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.CountryCode)));
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.State))
                    myRequest.AppendLine(string.Format("<state>{0}</state>", SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.State)));
                myRequest.AppendLine("</address>");
            }
            myRequest.AppendLine("</subscriber>");
            myRequest.AppendLine("<travelPrice>");
            // This zero test collapses only "0000" and "0.00", so an amount spelled "0,00" is
            // still written here even though the travelType check above skipped it. CRUamount has
            // no matching tripType line.
            if (!string.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount) && paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0") != "0")
            {
                myRequest.AppendLine(string.Format("<CARrentalAmount>{0}</CARrentalAmount>", SecurityElement.Escape(paramPricingREquestData.CARrentalAmount)));
            }
            if (!string.IsNullOrEmpty(paramPricingREquestData.HTLamount) && paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0") != "0")
            {
                myRequest.AppendLine(string.Format("<HTLamount>{0}</HTLamount>", SecurityElement.Escape(paramPricingREquestData.HTLamount)));
            }
            if (!string.IsNullOrEmpty(paramPricingREquestData.CRUamount) && paramPricingREquestData.CRUamount.Replace("0000", "0").Replace("0.00", "0") != "0")
            {
                myRequest.AppendLine(string.Format("<CRUamount>{0}</CRUamount>", SecurityElement.Escape(paramPricingREquestData.CRUamount)));
            }
            // The total is scaled to thousandths and rounded to an integer. For example, "12,5"
            // becomes 12.5, then 12500, and is written as "12500". The currency attribute comes
            // from the profile, not from the request data.
            myRequest.AppendLine(string.Format("<TotalGrossTV currency=\"{0}\">{1}</TotalGrossTV>", SecurityElement.Escape(myProfile.CurrencyCode), (Double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), CultureInfo.InvariantCulture) * 1000).ToString("0", CultureInfo.InvariantCulture)));
            myRequest.AppendLine("</travelPrice>");
            myRequest.AppendLine("</travel>");
            myRequest.AppendLine("<insurance>");
            if (!string.IsNullOrEmpty(paramPricingREquestData.groupName))
                myRequest.AppendLine(string.Format("<groupName>{0}</groupName>", SecurityElement.Escape(paramPricingREquestData.groupName)));
            myRequest.AppendLine(string.Format("<pnrNumber>{0}</pnrNumber>", SecurityElement.Escape(paramPricingREquestData.LocatorCode)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.newPNRnumber))
                myRequest.AppendLine(string.Format("<newPnrNumber>{0}</newPnrNumber>", SecurityElement.Escape(paramPricingREquestData.newPNRnumber)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.policyNumber))
                myRequest.AppendLine(string.Format("<policyNumber>{0}</policyNumber>", SecurityElement.Escape(paramPricingREquestData.policyNumber)));
            myRequest.AppendLine(string.Format("<idQuotation>{0}</idQuotation>", SecurityElement.Escape(paramPricingREquestData.idQuotation)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.quotationNumber))
                myRequest.AppendLine(string.Format("<quotationNumber>{0}</quotationNumber>", SecurityElement.Escape(paramPricingREquestData.quotationNumber)));
            // subscriptionDate is always today's local date, read separately from the header clock
            // value above.
            myRequest.AppendLine(string.Format("<subscriptionDate>{0}</subscriptionDate>", DateTime.Today.ToString("yyyyMMdd")));
            if (!string.IsNullOrEmpty(paramPricingREquestData.premiumWithoutCom))
                myRequest.AppendLine(string.Format("<premiumWithoutCom>{0}</premiumWithoutCom>", SecurityElement.Escape(paramPricingREquestData.premiumWithoutCom)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.ReductionCode))
                myRequest.AppendLine(string.Format("<reductionCode>{0}</reductionCode>", SecurityElement.Escape(paramPricingREquestData.ReductionCode)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.referenceID))
                myRequest.AppendLine(string.Format("<reference>{0}</reference>", SecurityElement.Escape(paramPricingREquestData.referenceID)));
            myRequest.AppendLine(string.Format("<code>{0}</code>", SecurityElement.Escape(paramPricingREquestData.ProductCode)));

            // Each optional guarantee code gets its own wrapper element, written after the main
            // product code.
            foreach (string optionalGuarantee in paramPricingREquestData.OptionalGuaranteeList)
            {
                myRequest.AppendLine("<optionalGuarantee>");
                myRequest.AppendLine(string.Format("<code>{0}</code>", SecurityElement.Escape(optionalGuarantee)));
                myRequest.AppendLine("</optionalGuarantee>");
            }
            // supplementaryInfo is always emitted, even when all five optional children are empty.
            myRequest.AppendLine("<supplementaryInfo>");
            if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.appraisalNumber))
                myRequest.AppendLine(string.Format("<appraisalNumber>{0}</appraisalNumber>", SecurityElement.Escape(paramPricingREquestData.SupplementaryInfo.appraisalNumber)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Beneficiary))
                myRequest.AppendLine(string.Format("<beneficiary>{0}</beneficiary>", SecurityElement.Escape(paramPricingREquestData.SupplementaryInfo.Beneficiary)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Replacement))
                myRequest.AppendLine(string.Format("<replacement>{0}</replacement>", SecurityElement.Escape(paramPricingREquestData.SupplementaryInfo.Replacement)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Comment))
                myRequest.AppendLine(string.Format("<suppInfo>{0}</suppInfo>", SecurityElement.Escape(paramPricingREquestData.SupplementaryInfo.Comment)));
            if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.BabySitter))
                myRequest.AppendLine(string.Format("<nanny>{0}</nanny>", SecurityElement.Escape(paramPricingREquestData.SupplementaryInfo.BabySitter)));
            myRequest.AppendLine("</supplementaryInfo>");
            myRequest.AppendLine("</insurance>");

            // One passenger element is written per PassengersList entry, in list order. An empty
            // list writes none.
            foreach (Passenger passenger in paramPricingREquestData.PassengersList)
            {
                myRequest.AppendLine("<passenger>");
                myRequest.AppendLine(string.Format("<firstName>{0}</firstName>", SecurityElement.Escape(passenger.Firstname)));
                myRequest.AppendLine(string.Format("<lastName>{0}</lastName>", SecurityElement.Escape(passenger.Lastname)));
                // The birthdate is skipped when it is empty or still equals the placeholder
                // "dd/mm/yyyy". Otherwise it must match dd/MM/yyyy exactly, so "05/03/1980"
                // becomes "19800305". A value like "5/3/1980" throws FormatException.
                if (!string.IsNullOrEmpty(passenger.Birthdate) && passenger.Birthdate != "dd/mm/yyyy")
                    myRequest.AppendLine(string.Format("<birthdate>{0}</birthdate>", DateTime.ParseExact(passenger.Birthdate, "dd/MM/yyyy",CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
                myRequest.AppendLine(string.Format("<type>{0}</type>", SecurityElement.Escape(passenger.Type)));
                // The gender code comes from ServiceManager.GetXmlGender and is inserted as
                // returned.
                myRequest.AppendLine(string.Format("<genre>{0}</genre>", webServiceManager.ServiceManager.GetXmlGender(passenger.Gender)));
                if (!string.IsNullOrEmpty(passenger.phone))
                    myRequest.AppendLine(string.Format("<phone>{0}</phone>", SecurityElement.Escape(passenger.phone)));
                if (!string.IsNullOrEmpty(passenger.email))
                    myRequest.AppendLine(string.Format("<email>{0}</email>", SecurityElement.Escape(passenger.email)));
                if (!string.IsNullOrEmpty(passenger.relation))
                    myRequest.AppendLine(string.Format("<relation>{0}</relation>", SecurityElement.Escape(passenger.relation)));
                if (!string.IsNullOrEmpty(passenger.residence))
                    myRequest.AppendLine(string.Format("<residence>{0}</residence>", SecurityElement.Escape(passenger.residence)));
                // Each passenger's trip value is scaled the same way as TotalGrossTV: a comma
                // becomes a dot, the number is multiplied by 1000 and rounded. "99.99" becomes
                // "99990".
                myRequest.AppendLine(string.Format("<grossTripValue currency=\"{0}\">{1}</grossTripValue>", SecurityElement.Escape(myProfile.CurrencyCode), (Double.Parse(passenger.TripPriceVAT.Replace(",", "."), CultureInfo.InvariantCulture) * 1000).ToString("0", CultureInfo.InvariantCulture)));
                // The identity block opens only when DocumentType or DeliveryCountry is set. A
                // passenger with only a document number or dates gets no identity element, so
                // those values are not sent.
                if (!string.IsNullOrEmpty(passenger.DocumentType) || !string.IsNullOrEmpty(passenger.DeliveryCountry))
                {
                    myRequest.AppendLine("<identity>");
                    if (!string.IsNullOrEmpty(passenger.DocumentType))
                        myRequest.AppendLine(string.Format("<type>{0}</type>", SecurityElement.Escape(passenger.DocumentType)));
                    if (!string.IsNullOrEmpty(passenger.NumeroDocument))
                        myRequest.AppendLine(string.Format("<number>{0}</number>", SecurityElement.Escape(passenger.NumeroDocument)));
                    if (!string.IsNullOrEmpty(passenger.DeliveryCountry))
                        myRequest.AppendLine(string.Format("<country>{0}</country>", SecurityElement.Escape(passenger.DeliveryCountry)));
                    // Document dates use a two-digit year. "01/02/25" parses with the invariant
                    // calendar's century rule and is written as "20250201". A four-digit year
                    // throws FormatException.
                    if (!string.IsNullOrEmpty(passenger.DeliveryDate))
                        myRequest.AppendLine(string.Format("<deliveryDate>{0}</deliveryDate>", DateTime.ParseExact(passenger.DeliveryDate, "dd/MM/yy",CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
                    if (!string.IsNullOrEmpty(passenger.ExpirationDate))
                        myRequest.AppendLine(string.Format("<expirationDate>{0}</expirationDate>", DateTime.ParseExact(passenger.ExpirationDate, "dd/MM/yy", CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
                    myRequest.AppendLine("</identity>");
                }
               
                myRequest.AppendLine("</passenger>");

            }

            // The payment block is written only when isFOPdisabled is exactly "0" and a form of
            // payment is given. Any other flag value, null included, omits payment entirely.
            if (paramPricingREquestData.isFOPdisabled == "0")
            {
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                {
                    myRequest.AppendLine("<paiementMode>");
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                        myRequest.AppendLine(string.Format("<type>{0}</type>", SecurityElement.Escape(paramPricingREquestData.Subscriber.formOfPayment)));
                    // Card details are nested only when a card type is present. Holder, number and
                    // expiration are then always written, and CVV is optional.
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.creditCardType))
                    {
                        myRequest.AppendLine("<creditCard>");
                        myRequest.AppendLine(string.Format("<creditCompany>{0}</creditCompany>", SecurityElement.Escape(paramPricingREquestData.Subscriber.creditCardType)));
                        myRequest.AppendLine(string.Format("<cardHolder>{0}</cardHolder>", SecurityElement.Escape(paramPricingREquestData.Subscriber.cardHolder)));
                        myRequest.AppendLine(string.Format("<number>{0}</number>", SecurityElement.Escape(paramPricingREquestData.Subscriber.creditCardNumber)));
                        // Slashes are removed from the expiry, so "12/27" is sent as "1227". A
                        // null expirationDate throws here.
                        myRequest.AppendLine(string.Format("<expirationDate>{0}</expirationDate>", SecurityElement.Escape(paramPricingREquestData.Subscriber.expirationDate.Replace("/", ""))));
                        if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.secretCode))
                            myRequest.AppendLine(string.Format("<CVV>{0}</CVV>", SecurityElement.Escape(paramPricingREquestData.Subscriber.secretCode)));
                        myRequest.AppendLine("</creditCard>");
                    }
                    myRequest.AppendLine("</paiementMode>");
                }
            }

            // These closing tags mirror the opening wrapper elements written at the top of the
            // method.
            myRequest.AppendLine("</listElementIPB>");
            myRequest.AppendLine("</parameters>");
            myRequest.AppendLine("</transaction>");
            myRequest.AppendLine("</brasavan>");



            // Because every line is added with AppendLine, the returned text ends with a newline.
            return myRequest.ToString();
        }
    }
}
