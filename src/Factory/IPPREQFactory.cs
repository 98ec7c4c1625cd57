/*
 * Builds the XML request text for the IPP action, following the same layout as the IPD request and
 * adding more content. The additions are the commission and wanted-premium fields in the agency
 * block, an insurance block (PNR, policy, quotation, product and optional guarantee codes,
 * supplementary info) and, when the form of payment is enabled, a payment block with card details.
 * The transaction id is the token passed in by the caller, and the company code and country are
 * read from the pricing data. Travel and passenger blocks are always written here. Any exception
 * during building is logged and rethrown, so the caller gets either the complete text or the
 * original exception.
 */
using System;
using System.Security;
using System.Text;
using Dorvarex.Entity;
using Dorvarex.ViewModels;

namespace Dorvarex.Factory
{
	public class IPPREQFactory
	{
		/// <summary>
		/// Escapes markup characters in the value's text. Null stays null, and string.Format turns
		/// it into an empty element.
		/// </summary>
		private static string XmlValue(object value)
		{
			return value == null ? null : SecurityElement.Escape(value.ToString());
		}

		/// <summary>
		/// Besides the three objects, the code reads Subscriber, Subscriber.Address,
		/// SupplementaryInfo, airportCodeList, CountryCodeList, OptionalGuaranteeList and
		/// PassengersList without null checks. TripTypeList is read only when the total is zero.
		/// </summary>
		public string CreateRequest(Profile myProfile, Entity.Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, string token)
		{

			StringBuilder sb = new StringBuilder();
			// The whole build sits inside the try, so a parse or null failure anywhere reaches the
			// logging catch.
			try
			{
				sb.AppendLine("<brasavan>");
				sb.AppendLine("<transaction>");
				sb.AppendLine("<action function=\"IPP\"/>");
				sb.AppendLine("<authentication>");
				sb.AppendLine(string.Format("<user>{0}</user>", XmlValue(paramAuthenitcation.userID)));
				sb.AppendLine(string.Format("<password>{0}</password>", XmlValue(paramAuthenitcation.pwd)));
				sb.AppendLine("</authentication>");
				sb.AppendLine("<parameters>");
				sb.AppendLine("<listElementIPP>");

				sb.AppendLine("<header>");
				sb.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", XmlValue(myProfile.codeGds)));
				sb.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
				DateTime now = DateTime.Now;
				sb.AppendLine(string.Format("<sysdate>{0}</sysdate>", now.ToString("yyyyMMdd")));
				sb.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
				sb.AppendLine(string.Format("<mode>{0}</mode>", XmlValue(myProfile.Mode)));
                // The group element is written only for the value "1".
                if (myProfile.Group == "1")
                    sb.AppendLine(string.Format("<group>{0}</group>", myProfile.Group));
				// The caller's token becomes the transaction id, so uniqueness is up to the
				// caller.
				sb.AppendLine(string.Format("<idTransaction>{0}</idTransaction>", XmlValue(token)));
				sb.AppendLine("</header>");

				sb.AppendLine("<agency>");
				sb.AppendLine(string.Format("<idAgency>{0}</idAgency>", XmlValue(myProfile.agencyCode)));
				// Here the IATA code comes from the profile.
				sb.AppendLine(string.Format("<iataCode>{0}</iataCode>", XmlValue(myProfile.iataCode)));
				sb.AppendLine(string.Format("<country>{0}</country>", XmlValue(myProfile.CountryCode)));
				sb.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", XmlValue(myProfile.SignIN)));
				sb.AppendLine(string.Format("<currency>{0}</currency>", XmlValue(myProfile.CurrencyCode)));
				sb.AppendLine(string.Format("<language>{0}</language>", XmlValue(myProfile.LanguageCodeUsed)));
				// Each of the three pricing hints is written only when non-empty. The
				// per-passenger field is sent under the element name grossPremiumPerPaxWanted.
				if (!string.IsNullOrEmpty(paramPricingREquestData.commissionPercentage))
					sb.AppendLine(string.Format("<commissionPercentage>{0}</commissionPercentage>", XmlValue(paramPricingREquestData.commissionPercentage)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.grossPremiumWanted))
					sb.AppendLine(string.Format("<grossPremiumWanted>{0}</grossPremiumWanted>", XmlValue(paramPricingREquestData.grossPremiumWanted)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.grossPremiumWantedPerPax))
					sb.AppendLine(string.Format("<grossPremiumPerPaxWanted>{0}</grossPremiumPerPaxWanted>", XmlValue(paramPricingREquestData.grossPremiumWantedPerPax)));
				sb.AppendLine("</agency>");
				// Company code and country come from the pricing data, not from arguments.
				sb.AppendLine(string.Format("<company code=\"{0}\" country=\"{1}\"/>", XmlValue(paramPricingREquestData.CompanyCode), XmlValue(paramPricingREquestData.CompanyCountry)));
				// The travel block is written unconditionally; an empty departure date gives an
				// empty element.
				sb.AppendLine("<travel>");
				sb.AppendLine(string.Format("<departureDate>{0}</departureDate>", XmlValue(paramPricingREquestData.DepartureDate)));
				sb.AppendLine(string.Format("<arrivalDate>{0}</arrivalDate>", XmlValue(paramPricingREquestData.ArrivalDate)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.oneWay))
					sb.AppendLine(string.Format("<oneWay>{0}</oneWay>", XmlValue(paramPricingREquestData.oneWay)));

				sb.AppendLine("<airportList>");
				// Only the first and last codes are sent. At least one code is needed, and a
				// single code fills both elements.
				string firstAirport = paramPricingREquestData.airportCodeList[0];
				sb.AppendLine(string.Format("<departureAirport>{0}</departureAirport>", XmlValue(firstAirport)));
				int lastAirportIndex = paramPricingREquestData.airportCodeList.Count - 1;
				string lastAirport = paramPricingREquestData.airportCodeList[lastAirportIndex];
				sb.AppendLine(string.Format("<arrivalAirport>{0}</arrivalAirport>", XmlValue(lastAirport)));
                sb.AppendLine(string.Format("<itinerary>{0}</itinerary>", XmlValue(paramPricingREquestData.itinerary)));
                sb.AppendLine("</airportList>");
				sb.AppendLine("<country>");
				foreach (string item in paramPricingREquestData.CountryCodeList)
				{
					sb.AppendLine(string.Format("<destination>{0}</destination>", XmlValue(item)));
				}

				sb.AppendLine("</country>");
                sb.AppendLine("<travelType>");
                // A trip type is emitted only for a non-zero amount. The Replace calls fold "0000",
                // "0.00" and "0,00" to "0" so those count as zero.
                if (!string.IsNullOrEmpty(paramPricingREquestData.TravelPriceFLT))
                    if (paramPricingREquestData.TravelPriceFLT.Replace("0000","0").Replace("0.00","0").Replace("0,00","0") != "0")
				        sb.AppendLine(string.Format("<tripType>{0}</tripType>", "FLT"));

				// For example, "0000" folds to "0" and gives no CAR, while "250.00" folds to "250"
				// and adds CAR.
				if (!string.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount))
					if (paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
						sb.AppendLine(string.Format("<tripType>{0}</tripType>", "CAR"));

				if (!string.IsNullOrEmpty(paramPricingREquestData.HTLamount))
                    if (paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0").Replace("0,00", "0") != "0")
						sb.AppendLine(string.Format("<tripType>{0}</tripType>", "HTL"));

				// A total of zero means no priced segments were found, so the trip types come from
				// TripTypeList instead. This parse throws on an empty or non-numeric total, and
				// the catch then passes the failure on to the caller.
				if (double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."),
					System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					// Fallback trip types are escaped and appended after any derived from amounts.
					foreach (string item in paramPricingREquestData.TripTypeList)
					{
						sb.AppendLine(string.Format("<tripType>{0}</tripType>", XmlValue(item)));
					}
				}
				sb.AppendLine("</travelType>");

				sb.AppendLine("<subscriber>");
				sb.AppendLine(string.Format("<firstName>{0}</firstName>", XmlValue(paramPricingREquestData.Subscriber.FirstName)));
				sb.AppendLine(string.Format("<lastName>{0}</lastName>", XmlValue(paramPricingREquestData.Subscriber.LastName)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress))
					sb.AppendLine(string.Format("<mail>{0}</mail>", XmlValue(paramPricingREquestData.Subscriber.emailAddress)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.phoneNumber))
					sb.AppendLine(string.Format("<phone>{0}</phone>", XmlValue(paramPricingREquestData.Subscriber.phoneNumber)));

				// The street decides whether the address block appears, so Address must be
				// non-null. City and postal code are always written inside it.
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
				// An amount is sent only when it is given and not zero.
				if (!string.IsNullOrEmpty(paramPricingREquestData.CARrentalAmount) && paramPricingREquestData.CARrentalAmount.Replace("0000", "0").Replace("0.00", "0") != "0")                    
					sb.AppendLine(string.Format("<CARrentalAmount>{0}</CARrentalAmount>", XmlValue(paramPricingREquestData.CARrentalAmount)));				

				if (!string.IsNullOrEmpty(paramPricingREquestData.HTLamount) && paramPricingREquestData.HTLamount.Replace("0000", "0").Replace("0.00", "0") != "0")                    
					sb.AppendLine(string.Format("<HTLamount>{0}</HTLamount>", XmlValue(paramPricingREquestData.HTLamount)));
				
				if (!string.IsNullOrEmpty(paramPricingREquestData.CRUamount) && paramPricingREquestData.CRUamount.Replace("0000", "0").Replace("0.00", "0") != "0")                    
					sb.AppendLine(string.Format("<CRUamount>{0}</CRUamount>", XmlValue(paramPricingREquestData.CRUamount)));

				// The total is parsed a second time and multiplied by 1000 and rounded. For
				// example, "12,5" is written as 12500.
				sb.AppendLine(string.Format("<TotalGrossTV currency=\"{0}\">{1}</TotalGrossTV>", myProfile.CurrencyCode,
					(double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."),
					System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString("0", System.Globalization.CultureInfo.InvariantCulture)));
				sb.AppendLine("</travelPrice>");
				sb.AppendLine("</travel>");

				// The insurance block follows the travel block. Only the PNR number, subscription
				// date, product code and supplementaryInfo wrapper are written unconditionally.
				sb.AppendLine("<insurance>");
                if (!string.IsNullOrEmpty(paramPricingREquestData.groupName))
                    sb.AppendLine(string.Format("<groupName>{0}</groupName>", XmlValue(paramPricingREquestData.groupName)));
				sb.AppendLine(string.Format("<pnrNumber>{0}</pnrNumber>", XmlValue(paramPricingREquestData.LocatorCode)));

				if (!string.IsNullOrEmpty(paramPricingREquestData.newPNRnumber))
					sb.AppendLine(string.Format("<newPnrNumber>{0}</newPnrNumber>", XmlValue(paramPricingREquestData.newPNRnumber)));

				if (!string.IsNullOrEmpty(paramPricingREquestData.policyNumber))
					sb.AppendLine(string.Format("<policyNumber>{0}</policyNumber>", XmlValue(paramPricingREquestData.policyNumber)));

				if (!string.IsNullOrEmpty(paramPricingREquestData.quotationNumber))
					sb.AppendLine(string.Format("<quotationNumber>{0}</quotationNumber>", XmlValue(paramPricingREquestData.quotationNumber)));

				// The subscription date is the local date when the request is built, not a value
				// from the request data.
				sb.AppendLine(string.Format("<subscriptionDate>{0}</subscriptionDate>", DateTime.Today.ToString("yyyyMMdd")));

				if (!string.IsNullOrEmpty(paramPricingREquestData.ReductionCode))
					sb.AppendLine(string.Format("<reductionCode>{0}</reductionCode>", XmlValue(paramPricingREquestData.ReductionCode)));

				// The product code is sent as code, then each optional guarantee code gets its own
				// optionalGuarantee wrapper. An empty list adds none.
				sb.AppendLine(string.Format("<code>{0}</code>", XmlValue(paramPricingREquestData.ProductCode)));
				foreach (string item in paramPricingREquestData.OptionalGuaranteeList)
				{
					sb.AppendLine("<optionalGuarantee>");
					sb.AppendLine(string.Format("<code>{0}</code>", XmlValue(item)));
					sb.AppendLine("</optionalGuarantee>");
				}

				// The supplementaryInfo wrapper is always written, possibly empty. Comment is sent
				// as suppInfo and BabySitter as nanny.
				sb.AppendLine("<supplementaryInfo>");
				if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.appraisalNumber))
					sb.AppendLine(string.Format("<appraisalNumber>{0}</appraisalNumber>", XmlValue(paramPricingREquestData.SupplementaryInfo.appraisalNumber)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Beneficiary))
					sb.AppendLine(string.Format("<beneficiary>{0}</beneficiary>", XmlValue(paramPricingREquestData.SupplementaryInfo.Beneficiary)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Replacement))
					sb.AppendLine(string.Format("<replacement>{0}</replacement>", XmlValue(paramPricingREquestData.SupplementaryInfo.Replacement)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.Comment))
					sb.AppendLine(string.Format("<suppInfo>{0}</suppInfo>", XmlValue(paramPricingREquestData.SupplementaryInfo.Comment)));
				if (!string.IsNullOrEmpty(paramPricingREquestData.SupplementaryInfo.BabySitter))
					sb.AppendLine(string.Format("<nanny>{0}</nanny>", XmlValue(paramPricingREquestData.SupplementaryInfo.BabySitter)));

				sb.AppendLine("</supplementaryInfo>");
				sb.AppendLine("</insurance>");




				// Each passenger's block comes after the insurance block.
				foreach (Passenger item in paramPricingREquestData.PassengersList)
				{
					sb.AppendLine("<passenger>");
					sb.AppendLine(string.Format("<firstName>{0}</firstName>", XmlValue(item.Firstname)));
					sb.AppendLine(string.Format("<lastName>{0}</lastName>", XmlValue(item.Lastname)));
					// The "dd/mm/yyyy" mask is skipped; any other value must match dd/MM/yyyy and
					// is rewritten as yyyyMMdd. A mismatch throws, and the catch logs it and
					// rethrows.
					if (!string.IsNullOrEmpty(item.Birthdate) && item.Birthdate != "dd/mm/yyyy")
						sb.AppendLine(string.Format("<birthdate>{0}</birthdate>", DateTime.ParseExact(item.Birthdate, "dd/MM/yyyy",
							System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd")));
					sb.AppendLine(string.Format("<type>{0}</type>", XmlValue(item.Type)));
					sb.AppendLine(string.Format("<genre>{0}</genre>", XmlValue(webServiceManager.ServiceManager.GetXmlGender(item.Gender))));
					// Phone, email, relation and residence are each written only when non-empty.
					if (!string.IsNullOrEmpty(item.phone))
						sb.AppendLine(string.Format("<phone>{0}</phone>", XmlValue(item.phone)));
					if (!string.IsNullOrEmpty(item.email))
						sb.AppendLine(string.Format("<email>{0}</email>", XmlValue(item.email)));
                    if (!string.IsNullOrEmpty(item.relation))
                        sb.AppendLine(string.Format("<relation>{0}</relation>", XmlValue(item.relation)));
                    if (!string.IsNullOrEmpty(item.residence))
                        sb.AppendLine(string.Format("<residence>{0}</residence>", XmlValue(item.residence)));

					// TripPriceVAT is parsed with comma-to-dot and scaled ×1000 like the total, so
					// an empty value throws.
					sb.AppendLine(string.Format("<grossTripValue currency=\"{0}\">{1}</grossTripValue>", myProfile.CurrencyCode,
						(double.Parse(item.TripPriceVAT.Replace(",", "."),
						System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString("0", System.Globalization.CultureInfo.InvariantCulture)));
					// The identity block appears when either the document type or the issuing
					// country is set, and every child inside it is optional.
					if (!string.IsNullOrEmpty(item.DocumentType) || !string.IsNullOrEmpty(item.DeliveryCountry))
					{
						sb.AppendLine("<identity>");
						if (!string.IsNullOrEmpty(item.DocumentType))
							sb.AppendLine(string.Format("<type>{0}</type>", XmlValue(item.DocumentType)));
						if (!string.IsNullOrEmpty(item.NumeroDocument))
							sb.AppendLine(string.Format("<number>{0}</number>", XmlValue(item.NumeroDocument)));
						if (!string.IsNullOrEmpty(item.DeliveryCountry))
							sb.AppendLine(string.Format("<country>{0}</country>", XmlValue(item.DeliveryCountry)));
						// Dates use a two-digit year, expanded by the invariant calendar's rule,
						// and are rewritten as yyyyMMdd.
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



                // The payment block is considered only when isFOPdisabled is exactly "0"; any
                // other value, including null or empty, leaves it out.
                if (paramPricingREquestData.isFOPdisabled == "0")
                {
                    // Without a form of payment there is no paiementMode element at all. The
                    // creditCard sub-block further needs a card type.
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                    {
                        sb.AppendLine("<paiementMode>");
                        if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                            sb.AppendLine(string.Format("<type>{0}</type>", XmlValue(paramPricingREquestData.Subscriber.formOfPayment)));
                        if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.creditCardType))
                        {
                            sb.AppendLine("<creditCard>");
                            sb.AppendLine(string.Format("<creditCompany>{0}</creditCompany>", XmlValue(paramPricingREquestData.Subscriber.creditCardType)));
                            sb.AppendLine(string.Format("<cardHolder>{0}</cardHolder>", XmlValue(paramPricingREquestData.Subscriber.cardHolder)));
                            sb.AppendLine(string.Format("<number>{0}</number>", XmlValue(paramPricingREquestData.Subscriber.creditCardNumber)));
                            // Slashes are stripped from the expiry, so MM/YY becomes MMYY. When a
                            // card type is given, expirationDate must be non-null.
                            sb.AppendLine(string.Format("<expirationDate>{0}</expirationDate>", XmlValue(paramPricingREquestData.Subscriber.expirationDate.Replace("/", ""))));
                            // CVV is written only when a code is present.
                            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.secretCode))
                                sb.AppendLine(string.Format("<CVV>{0}</CVV>", XmlValue(paramPricingREquestData.Subscriber.secretCode)));
                            sb.AppendLine("</creditCard>");
                        }
                        sb.AppendLine("</paiementMode>");
                    }
                }
                
				sb.AppendLine("</listElementIPP>");
				sb.AppendLine("</parameters>");
				sb.AppendLine("</transaction>");
				sb.AppendLine("</brasavan>");


			}
			catch (Exception ex)
			{
				// Only the message is logged, with a class tag; the bare throw keeps the original
				// exception and its stack trace for the caller.
				Utilitaires.writeLog("Erreur [IPPREQFactory] : " + ex.Message);
				throw;
			}
			// This is reached only when the build finished without an exception.
			return sb.ToString();
		}
	}
}
