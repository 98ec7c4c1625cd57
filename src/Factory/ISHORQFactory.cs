/*
 * Assembles the ISHO request as an XML string in this order: credentials; a header stamped with
 * the current date and time; the agency; the company; the travel block with airports,
 * destinations, trip types, subscriber and total price; the insurance block; then one passenger
 * element per traveller. Values come from the Profile, Authentication and PricingRequestData
 * arguments and from the explicit company, product type and token arguments; the only shared state
 * it reads is Dico's "version" entry. Amounts arrive as strings with comma or dot decimals and
 * leave as integers scaled by 1000, and dates are rewritten as yyyyMMdd. A null list, a null
 * Subscriber or Address, or an unparseable amount or date throws, so no XML is returned.
 */
namespace Dorvarex.Factory
{
    using System;
    using System.Globalization;
    using System.Security;
    using System.Text;
    using Dorvarex.Entity;

    public class ISHORQFactory
    {
        /// <summary>
        /// Creation of the ISHO Request
        /// </summary>
        /// <returns>String that contains the XML to validate the request</returns>
        public string CreateRequest(
            string companyCode,
            string companyCountry,
            string typeProduit,
            Profile myProfile,
            Dorvarex.Entity.Authentication paramAuthenitcation, 
            Dorvarex.Entity.PricingRequestData paramPricingREquestData,
            string token)
        {
            // Elements are appended line by line in document order, and each free-text value
            // passes through SecurityElement.Escape so that &, <, >, quotes and apostrophes become
            // entities.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("<brasavan>");
            stringBuilder.AppendLine("<transaction>");
            stringBuilder.AppendLine("<action function=\"ISHO\"/>");
            stringBuilder.AppendLine("<authentication>");
            stringBuilder.AppendLine($"<user>{SecurityElement.Escape(paramAuthenitcation.userID)}</user>");
            stringBuilder.AppendLine($"<password>{SecurityElement.Escape(paramAuthenitcation.pwd)}</password>");
            stringBuilder.AppendLine("</authentication>");
            stringBuilder.AppendLine("<parameters>");
            stringBuilder.AppendLine("<listElementISHO>");
            stringBuilder.AppendLine("<header>");
            stringBuilder.AppendLine($"<GDSOrigin>{SecurityElement.Escape(myProfile.codeGds)}</GDSOrigin>");
            // The Dico version is written unescaped; an unset entry yields null and an empty
            // element.
            stringBuilder.AppendLine($"<interface>{Dico.GetValue<string>("version")}</interface>");
            // Reading the clock once keeps sysdate and systime on the same instant, so a call near
            // midnight cannot mix two days.
            DateTime now = DateTime.Now;
            stringBuilder.AppendLine($"<sysdate>{now.ToString("yyyyMMdd")}</sysdate>");
            stringBuilder.AppendLine($"<systime>{now.ToString("HHmm")}</systime>");
            stringBuilder.AppendLine($"<mode>{SecurityElement.Escape(myProfile.Mode)}</mode>");
            // The group element appears only when Group is exactly "1"; any other value, null
            // included, omits it.
            if (myProfile.Group == "1") stringBuilder.AppendLine($"<group>{myProfile.Group}</group>");
            // The transaction id comes from the token argument, not from the request data's Token
            // property.
            stringBuilder.AppendLine($"<idTransaction>{SecurityElement.Escape(token)}</idTransaction>");
            stringBuilder.AppendLine("</header>");
            stringBuilder.AppendLine("<agency>");
            stringBuilder.AppendLine($"<idAgency>{SecurityElement.Escape(myProfile.agencyCode)}</idAgency>");
            stringBuilder.AppendLine($"<iataCode>{SecurityElement.Escape(myProfile.iataCode)}</iataCode>");
            stringBuilder.AppendLine($"<country>{SecurityElement.Escape(myProfile.CountryCode)}</country>");
            stringBuilder.AppendLine($"<travelAgentCode>{SecurityElement.Escape(myProfile.SignIN)}</travelAgentCode>");
            stringBuilder.AppendLine($"<currency>{SecurityElement.Escape(myProfile.CurrencyCode)}</currency>");
            stringBuilder.AppendLine($"<language>{SecurityElement.Escape(myProfile.LanguageCodeUsed)}</language>");
            // commissionPercentage is written as the literal 0, whatever the request data's
            // commissionPercentage holds.
            stringBuilder.AppendLine("<commissionPercentage>0</commissionPercentage>");
            stringBuilder.AppendLine("</agency>");
            // Company code and country go into attributes, where escaped quotes keep each
            // attribute value intact.
            stringBuilder.AppendLine($"<company code=\"{SecurityElement.Escape(companyCode)}\" country=\"{SecurityElement.Escape(companyCountry)}\"/>");
            stringBuilder.AppendLine("<travel>");
            stringBuilder.AppendLine($"<departureDate>{SecurityElement.Escape(paramPricingREquestData.DepartureDate)}</departureDate>");
            stringBuilder.AppendLine($"<arrivalDate>{SecurityElement.Escape(paramPricingREquestData.ArrivalDate)}</arrivalDate>");
            // oneWay is written only when non-empty; the departure and arrival dates above are
            // copied as given, with no reformatting.
            if (!String.IsNullOrEmpty(paramPricingREquestData.oneWay)) stringBuilder.AppendLine($"<oneWay>{SecurityElement.Escape(paramPricingREquestData.oneWay)}</oneWay>");
            stringBuilder.AppendLine("<airportList>");
            // An empty airportCodeList makes index 0 throw ArgumentOutOfRangeException, so at
            // least one airport is required.
            string departureAirport = paramPricingREquestData.airportCodeList[0];
            stringBuilder.AppendLine($"<departureAirport>{SecurityElement.Escape(departureAirport)}</departureAirport>");
            // The arrival airport is the last entry, so with [A, B, C] departure is A and arrival
            // is C, the middle entries are not written, and a one-entry list makes both airports
            // the same.
            int lastAirportIndex = (paramPricingREquestData.airportCodeList.Count - 1);
            string arrivalAirport = paramPricingREquestData.airportCodeList[lastAirportIndex];
            stringBuilder.AppendLine($"<arrivalAirport>{SecurityElement.Escape(arrivalAirport)}</arrivalAirport>");
            stringBuilder.AppendLine($"<itinerary>{SecurityElement.Escape(paramPricingREquestData.itinerary)}</itinerary>");
            stringBuilder.AppendLine("</airportList>");
            stringBuilder.AppendLine("<country>");

            // Each country code becomes its own destination element in list order; an empty list
            // yields an empty country element.
            foreach (string countryCode in paramPricingREquestData.CountryCodeList)
            {
                stringBuilder.AppendLine($"<destination>{SecurityElement.Escape(countryCode)}</destination>");
            }
            stringBuilder.AppendLine("</country>");

            stringBuilder.AppendLine("<travelType>");

            if (!String.IsNullOrEmpty(paramPricingREquestData.TravelPriceFLT))
            {
                // Collapses zero-looking amounts before comparing, so "0.00", "0,00" and "0000"
                // count as zero and add no FLT trip type.
                if (paramPricingREquestData.TravelPriceFLT.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    stringBuilder.AppendLine("<tripType>FLT</tripType>");
            }

            // Car and hotel amounts use the same zero-collapsing test as the flight amount; for
            // example "150.00" collapses to "150", which is not "0", so CAR is added.
            if (!String.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount))
            {
                if (paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    stringBuilder.AppendLine("<tripType>CAR</tripType>");
            }

            if (!String.IsNullOrEmpty(paramPricingREquestData.HTLamount))
            {
                if (paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
                    stringBuilder.AppendLine("<tripType>HTL</tripType>");
            }

            // The caller's TripTypeList supplies trip types only when the total travel price
            // parses to zero, and its entries follow any amount-derived types. "0,00" becomes
            // "0.00" and parses as 0; a non-numeric total throws FormatException.
            if (Double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), CultureInfo.InvariantCulture) == 0)
            {
                foreach (string tripType in paramPricingREquestData.TripTypeList)
                {
                    stringBuilder.AppendLine($"<tripType>{SecurityElement.Escape(tripType)}</tripType>");
                }
            }

            stringBuilder.AppendLine("</travelType>");

            // Subscriber first and last names are always written, while mail and phone appear only
            // when non-empty.
            stringBuilder.AppendLine("<subscriber>");
            stringBuilder.AppendLine($"<firstName>{SecurityElement.Escape(paramPricingREquestData.Subscriber.FirstName)}</firstName>");
            stringBuilder.AppendLine($"<lastName>{SecurityElement.Escape(paramPricingREquestData.Subscriber.LastName)}</lastName>");
            if (!String.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress)) stringBuilder.AppendLine($"<mail>{SecurityElement.Escape(paramPricingREquestData.Subscriber.emailAddress)}</mail>");
            if (!String.IsNullOrEmpty(paramPricingREquestData.Subscriber.phoneNumber)) stringBuilder.AppendLine($"<phone>{SecurityElement.Escape(paramPricingREquestData.Subscriber.phoneNumber)}</phone>");
            // Address must be non-null because Street is read unconditionally; an empty Street
            // drops the whole address block even when city or postal code are filled.
            if (!String.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.Street))
            {
                stringBuilder.AppendLine("<address>");
                stringBuilder.AppendLine($"<street>{SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.Street)}</street>");
                // Inside the block, city and postal code are always written, while country and
                // state appear only when non-empty.
                stringBuilder.AppendLine($"<city>{SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.City)}</city>");
                stringBuilder.AppendLine($"<postalCode>{SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.ZipCode)}</postalCode>");
                if (!String.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.CountryCode)) stringBuilder.AppendLine($"<country>{SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.CountryCode)}</country>");
                if (!String.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.State)) stringBuilder.AppendLine($"<state>{SecurityElement.Escape(paramPricingREquestData.Subscriber.Address.State)}</state>");
                stringBuilder.AppendLine("</address>");
            }
            stringBuilder.AppendLine("</subscriber>");
            stringBuilder.AppendLine("<travelPrice>");
            // The total is parsed as above, scaled by 1000 and formatted with "0", which rounds to
            // a whole number: "12,3456" becomes 12.3456, then 12345.6, then "12346".
            stringBuilder.AppendLine($"<TotalGrossTV currency=\"{SecurityElement.Escape(myProfile.CurrencyCode)}\">{(Double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), CultureInfo.InvariantCulture) * 1000).ToString("0", CultureInfo.InvariantCulture)}</TotalGrossTV>");
            stringBuilder.AppendLine("</travelPrice>");
            stringBuilder.AppendLine("</travel>");
            stringBuilder.AppendLine("<insurance>");
            // subscriptionDate uses today's local date from its own clock read, separate from the
            // header's sysdate reading.
            stringBuilder.AppendLine($"<subscriptionDate>{DateTime.Today.ToString("yyyyMMdd")}</subscriptionDate>");
            stringBuilder.AppendLine($"<productType>{SecurityElement.Escape(typeProduit)}</productType>");
            stringBuilder.AppendLine("</insurance>");
            // One passenger element is written per list entry, in order; an empty list writes
            // none.
            foreach (Dorvarex.Entity.Passenger passenger in paramPricingREquestData.PassengersList)
            {
                stringBuilder.AppendLine("<passenger>");
                stringBuilder.AppendLine($"<firstName>{SecurityElement.Escape(passenger.Firstname)}</firstName>");
                stringBuilder.AppendLine($"<lastName>{SecurityElement.Escape(passenger.Lastname)}</lastName>");
                // The unfilled "dd/mm/yyyy" mask is skipped; any other Birthdate must be in
                // dd/MM/yyyy form or ParseExact throws; 25/12/1980 becomes 19801225.
                if (!String.IsNullOrEmpty(passenger.Birthdate) && passenger.Birthdate != "dd/mm/yyyy") stringBuilder.AppendLine($"<birthdate>{DateTime.ParseExact(passenger.Birthdate, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyyMMdd")}</birthdate>");
                stringBuilder.AppendLine($"<type>{SecurityElement.Escape(passenger.Type)}</type>");
                stringBuilder.AppendLine($"<genre>{webServiceManager.ServiceManager.GetXmlGender(passenger.Gender)}</genre>");
                // Each passenger's TripPriceVAT gets the same comma-to-dot parse and ×1000
                // rounding as TotalGrossTV, for example "80,5" becomes 80500, and carries the
                // profile's CurrencyCode as its currency.
                stringBuilder.AppendLine($"<grossTripValue currency=\"{SecurityElement.Escape(myProfile.CurrencyCode)}\">{(Double.Parse(passenger.TripPriceVAT.Replace(",", "."), CultureInfo.InvariantCulture) * 1000).ToString("0", CultureInfo.InvariantCulture)}</grossTripValue>");
                // The identity block exists only when DocumentType is non-empty; NumeroDocument is
                // then written even if it is empty.
                if (!String.IsNullOrEmpty(passenger.DocumentType))
                {
                    stringBuilder.AppendLine("<identity>");
                    stringBuilder.AppendLine($"<type>{SecurityElement.Escape(passenger.DocumentType)}</type>");
                    stringBuilder.AppendLine($"<number>{SecurityElement.Escape(passenger.NumeroDocument)}</number>");
                    if (!String.IsNullOrEmpty(passenger.DeliveryCountry)) stringBuilder.AppendLine($"<country>{SecurityElement.Escape(passenger.DeliveryCountry)}</country>");
                    // Delivery and expiration dates use a two-digit year, unlike Birthdate:
                    // "05/03/24" parses as 5 March 2024 and is written 20240305, and any other
                    // layout throws FormatException.
                    if (!String.IsNullOrEmpty(passenger.DeliveryDate)) stringBuilder.AppendLine($"<deliveryDate>{DateTime.ParseExact(passenger.DeliveryDate, "dd/MM/yy", CultureInfo.InvariantCulture).ToString("yyyyMMdd")}</deliveryDate>");
                    if (!String.IsNullOrEmpty(passenger.ExpirationDate)) stringBuilder.AppendLine($"<expirationDate>{DateTime.ParseExact(passenger.ExpirationDate, "dd/MM/yy", CultureInfo.InvariantCulture).ToString("yyyyMMdd")}</expirationDate>");
                    stringBuilder.AppendLine("</identity>");
                }
                stringBuilder.AppendLine("</passenger>");
            }
            // Passenger elements sit directly in listElementISHO after the insurance block, not
            // inside travel.
            stringBuilder.AppendLine("</listElementISHO>");
            stringBuilder.AppendLine("</parameters>");
            stringBuilder.AppendLine("</transaction>");
            stringBuilder.AppendLine("</brasavan>");

            return stringBuilder.ToString();

        }
    }
}
