/*
 * Sends XML requests to a remote transaction service for currency conversion, email sending,
 * company lists, product lists and agent code lists, and parses each response into typed results.
 * It also writes customer emails, a delivery address, a form of payment and passenger birthdates
 * into the current booking file through the desktop session. Every web call follows the same path:
 * GetClient gives a client, a request factory builds the request from credentials and parameters,
 * Transaction returns a string, and XmlParser.ConvertXml turns it into a response object. The
 * booking-file writers call RefreshCurrentBookingFile after writing so later reads see the
 * changes. GetProducts retries through callWsXBE, then fills the caller's ref lists and several
 * profile flags from the response.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorvarex.Common;
using Dorvarex.Entity;
using Dorvarex.Factory;
using Dorvarex.Response;
using Dorvarex.Response.IPD;
using Dorvarex.ViewModels;
using Dorvarex.XBEsoapClient;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace Dorvarex.webServiceManager
{
    internal partial class ServiceManager
    {
        /// <summary>
        /// Maps the enum to a three-letter passenger code, so Adult gives "ADT". Any value other
        /// than Adult, Child or Infant falls through to "OTH".
        /// </summary>
        private static string GetPassengerType(PassengerType passengerType)
        {
            switch (passengerType)
            {
                case PassengerType.Adult: return "ADT";
                case PassengerType.Child: return "CHD";
                case PassengerType.Infant: return "INF";
            }
            return "OTH";
        }

        /// <summary>
        /// Maps the segment kind to a three-letter trip code, so Hotel gives "HTL". Any segment
        /// type other than the four listed falls through to "OTH".
        /// </summary>
        private static string GetTripType(SegmentType segmentType)
        {
            switch (segmentType)
            {
                case SegmentType.Air: return "FLT";
                case SegmentType.Car: return "CAR";
                case SegmentType.Cruise: return "CRU";
                case SegmentType.Hotel: return "HTL";
            }
            return "OTH";
        }

        /// <summary>
        /// Sends the amount and the source and target currency codes, with the user's credentials,
        /// as string parameters. It returns the service's converted amount only when the
        /// authentication status is exactly "OK", and the string "0" otherwise. Transport and
        /// parsing exceptions are not caught here, so they reach the caller.
        /// </summary>
        private static string getAmountConverted(Authentication paramAuthentication, string ApproximateTotalAmount, string CurrencySource, string CurrencyCible)
        {
            string amountConverted = "0";
            BrasavanXmlEngineWsSoapClient client = GetClient();
            amountConverter myAmountConverter = new amountConverter();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "Username", paramAuthentication.userID },
                { "Password", paramAuthentication.pwd },
                { "amountTOconvert", ApproximateTotalAmount },
                { "currencySource", CurrencySource },
                { "CurrencyCible", CurrencyCible }
            };
            var amountConvertedRequest = myAmountConverter.CreateRequest(param);
            var amountConvertedResponse = client.Transaction(amountConvertedRequest);
            amountConverterResponse amountRes = Dorvarex.Common.XmlParser.ConvertXml<amountConverterResponse>(amountConvertedResponse);
            var status = amountRes.transaction.authentication.status;

            if (status == "OK")
            {
                amountConverted = amountRes.transaction.parameters.listElementConvert.amountConverted;
            }
            return amountConverted;
        }

        /// <summary>
        /// Writes contact data from the pricing request into the open booking in three steps:
        /// emails, then the delivery address, then the form of payment. It returns true unless any
        /// step throws. Steps that already ran stay in the booking when a later step fails.
        /// </summary>
        public static bool updateDelivaryAddressInPNR(Profile myProfile, PricingRequestData paramPricingREquestData)
        {
            bool result = true;
            try
            {
                GalileoDesktopFactory session = Dorvarex.Common.Helper.GetDesktopFactory();
                BookingFile bookingFile = Dorvarex.Common.Helper.GetBookingFile();
                int nbEmail = 0;

                // The block runs when either the subscriber email or the first passenger's email
                // is filled. Reading PassengersList[0] needs at least one passenger, otherwise the
                // index throws and the catch returns false.
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress) || !string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].email))
                {
                    if (bookingFile.EmailAddresses != null)
                    {
                        // The number of emails already in the booking is passed on so that
                        // CreateCustomerEmails can decide whether to add the main address and the
                        // passenger addresses.
                        nbEmail = bookingFile.EmailAddresses.Count();
                    }
                    session.CustomerEmailAddressesAdd(CreateCustomerEmails(paramPricingREquestData, nbEmail));
                }

                string state = "";
                // The state is appended to the city with a "*" separator, so City "Lyon" and State
                // "ARA" give "Lyon*ARA". An empty state leaves the city alone.
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.State)) state = "*" + paramPricingREquestData.Subscriber.Address.State;

                // The name is built as first name, "/", last name, so "Anne" and "Martin" give
                // "Anne/Martin".
                Address deliveryAddress = new Address(paramPricingREquestData.Subscriber.Address.City + state,
                            paramPricingREquestData.Subscriber.FirstName + "/" + paramPricingREquestData.Subscriber.LastName, "",
                            paramPricingREquestData.Subscriber.Address.ZipCode,
                            paramPricingREquestData.Subscriber.Address.Street,
                            AddressType.Passenger);

                // The address, the payment and the refresh happen only when a street is given. The
                // emails added above are not followed by a refresh when the street is empty.
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.Street))
                {
                    // Adds a delivery address when the booking has none, and modifies the existing
                    // one otherwise, so the booking never gets a second address from this method.
                    if (bookingFile.DeliveryAddress == null)
                    {
                        session.CustomerDeliveryAddressAdd(deliveryAddress);
                    }
                    else
                    {
                        session.CustomerDeliveryAddressModify(deliveryAddress);/* mise a jour adresse */
                    }

                    // A form of payment is added only when both the payment type and a card number
                    // are filled. With an empty card number nothing is added, whatever the payment
                    // type.
                    if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                    {
                        if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.creditCardNumber)) session.CustomerFormOfPaymentAdd(CreateFormOfPayment(paramPricingREquestData.Subscriber.formOfPayment,
                                                                                                                                                             paramPricingREquestData.Subscriber.creditCardType,
                                                                                                                                                             paramPricingREquestData.Subscriber.creditCardNumber,
                                                                                                                                                             paramPricingREquestData.Subscriber.expirationDate,
                                                                                                                                                             paramPricingREquestData.Subscriber.cardHolder,
                                                                                                                                                             paramPricingREquestData.Subscriber.secretCode));
                    }
                    PnrHelper.Instance.RefreshCurrentBookingFile();
                }
            }
            catch (Exception ex)
            {
                // On any exception the user sees the localized message keyed by language code plus
                // "-UPDATE_PNR_FAILED", the error is logged, and the method returns false.
                UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-UPDATE_PNR_FAILED"));
                Utilitaires.writeLog("Erreur : [updateDelivaryAddressInPNR] - " + ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends one terminal command for each passenger that has a birthdate and skips passengers
        /// without one. The passenger number in the command is the 1-based list position, so the
        /// list order must match the passenger numbering in the booking.
        /// </summary>
        public static bool updatePassengers(Profile myProfile, List<Passenger> lvPassengers)
        {
            bool result = true;
            GalileoDesktopFactory session = Dorvarex.Common.Helper.GetDesktopFactory();
            int nbid = 0;
            string vstrBirthdate = "";
            try
            {
                for (int i = 0; i < lvPassengers.Count; i++)
                {
                    nbid = i + 1;
                    if (!string.IsNullOrEmpty(lvPassengers[i].Birthdate))
                    {
                        vstrBirthdate = putBirthDate(lvPassengers[i].Birthdate);
                        // For the third passenger in the list the command is "N.P3@*" followed by
                        // the date text from putBirthDate.
                        session.SendTerminalCommand("N.P" + nbid + "@*" + vstrBirthdate);
                    }
                }
                // The booking is refreshed once, after all commands. If a command throws partway
                // through, the earlier commands have already been sent, and the method returns
                // false without refreshing.
                PnrHelper.Instance.RefreshCurrentBookingFile();
            }
            catch (Exception ex)
            {
                UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-UPDATE_PNR_FAILED"));
                Utilitaires.writeLog("Erreur : [updatePassengers] - " + ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns a cash payment with no card unless the type string contains "CC". The match is
        /// case-sensitive and may be anywhere in the string. A null type throws from Contains.
        /// </summary>
        public static FormOfPayment CreateFormOfPayment(string strTypeFOP, string strCreditCardIssuer, string strCreditCardNumber, string expirationDate, string strCardholder, string secretCode)
        {
            CreditCard creditcard = null;
            FormOfPayment fop = new FormOfPayment(TypeOfPayment.Cash, creditcard);
            if (strTypeFOP.Contains("CC"))
            {
                CreditCardIssuer ccIssuer = CreditCardIssuer.Invalid;
                // Only the four codes below are mapped. Any other issuer code leaves
                // CreditCardIssuer.Invalid on the card.
                switch (strCreditCardIssuer)
                {
                    case "CA":
                        ccIssuer = CreditCardIssuer.MasterCard;
                        break;
                    case "AX":
                        ccIssuer = CreditCardIssuer.AmericanExpress;
                        break;
                    case "DC":
                        ccIssuer = CreditCardIssuer.DinersClub;
                        break;
                    case "DS":
                        ccIssuer = CreditCardIssuer.Discover;
                        break;
                }

                // The expiration text needs at least five characters: the month in positions 0-1
                // and the year in positions 3-4. The character at position 2 is skipped, so
                // "07/26" gives month 7 and year 26. Shorter text or non-digits throw.
                int creditCardExpMonth = int.Parse(expirationDate.Substring(0, 2));
                int creditCardExpYear = int.Parse(expirationDate.Substring(3, 2));

                creditcard = new CreditCard(ccIssuer, strCreditCardNumber, creditCardExpMonth, creditCardExpYear, strCardholder, secretCode);

                fop = new FormOfPayment(TypeOfPayment.CreditCard, creditcard);
            }
            return fop;
        }

        /// <summary>
        /// Builds the emails to add to the booking and adds nothing itself. The main address is the
        /// subscriber's email, or the first passenger's email when the subscriber has none. When
        /// neither is set, the returned collection is empty.
        /// </summary>
        public static Collection<BookingFileEmailAddress> CreateCustomerEmails(PricingRequestData paramPricingREquestData, int nbEmailPnr)
        {
            Collection<BookingFileEmailAddress> emails = new Collection<BookingFileEmailAddress>();
            BookingFileEmailAddress bookingFileEmailAddress;
            string strEmailMainPax = "";
            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress)) strEmailMainPax = paramPricingREquestData.Subscriber.emailAddress;
            if (string.IsNullOrEmpty(strEmailMainPax)) if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].email)) strEmailMainPax = paramPricingREquestData.PassengersList[0].email;

            if (!string.IsNullOrEmpty(strEmailMainPax))
            {
                // The main address goes in only when the booking has no emails yet. Otherwise the
                // booking is taken to already hold it.
                if (nbEmailPnr == 0)
                {
                    bookingFileEmailAddress = new BookingFileEmailAddress(strEmailMainPax, false);
                    emails.Add(bookingFileEmailAddress);
                }

                // Passenger emails are added unless the booking already holds exactly one more
                // email than there are passengers. For example, with two passengers and three
                // existing emails they are skipped. With zero existing emails the main address and
                // the passenger addresses are all returned.
                if ((nbEmailPnr - 1) != paramPricingREquestData.PassengersList.Count())
                {
                    // Passenger addresses are not compared with the main address. When the main
                    // address came from the first passenger, that address can appear twice.
                    foreach (Passenger myPassenger in paramPricingREquestData.PassengersList)
                    {
                        if (!string.IsNullOrEmpty(myPassenger.email))
                        {
                            bookingFileEmailAddress = new BookingFileEmailAddress(myPassenger.email, false);
                            emails.Add(bookingFileEmailAddress);
                        }
                        else
                        {
                            // The loop stops at the first passenger without an email, so later
                            // passengers are skipped even if they have one.
                            break;
                        }
                    }
                }
            }

            return emails;
        }

        #region mail
        /// <summary>
        /// Sends one email through the service and returns true only when the first authentication
        /// entry reports "OK". Angle brackets are removed from the subject and the body before
        /// sending. Exceptions, including an empty Items or authentication list in First(), reach
        /// the caller.
        /// </summary>
        public static bool sendEmail(Authentication paramAuthenitcation, SendMail listParameters)
        {
            bool result = false;
            var client = GetClient();

            var sendEmailRequestFactory = new sendEmailRequestFactory();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "Username", paramAuthenitcation.userID },
                { "Password", paramAuthenitcation.pwd },
                { "emailAddress", listParameters.emailAddress },
                { "ccEmailAddress", listParameters.ccEmailAddress },
                { "emailObject", listParameters.emailObject.Replace("<", "").Replace(">", "") },
                { "emailBody", listParameters.emailBody.Replace("<", "").Replace(">", "") },
                { "companyProduct", listParameters.companyProduct },
                { "language", listParameters.language },
                { "type", listParameters.type },
                { "attachement", listParameters.attachement },
                { "urlProviderVoucher", listParameters.urlProviderVoucher }
            };
            var sendEmailRequest = sendEmailRequestFactory.CreateRequest(param);
            var resp = client.Transaction(sendEmailRequest);
            // Every "&" becomes "&amp;" before parsing, so bare ampersands in the returned text do
            // not break the XML conversion.
            resp = resp.Replace("&", "&amp;"); /* Probleme de caractère speciaux detecté dans le nom d'une compagnie d'assistance, je rajoute ce replace en attendant que le webservice gere ceci */
            sendMailResponse sendEmail = Common.XmlParser.ConvertXml<sendMailResponse>(resp);

            var status = sendEmail.Items.First().authentication.First().status;
            var message = sendEmail.Items.First().authentication.First().message;
            if (status == "OK")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Sends the same request as sendEmail but parses the reply as a pending-check response. It
        /// hands back the body and type through the ref parameters. The return value is true
        /// whenever the method returns, and failures surface only as exceptions.
        /// </summary>
        public static bool doSendChkData(Authentication paramAuthenitcation, SendMail listParameters, ref string pBody, ref string pType)
        {
            bool result = true;
            var client = GetClient();

            var sendEmailRequestFactory = new sendEmailRequestFactory();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "Username", paramAuthenitcation.userID },
                { "Password", paramAuthenitcation.pwd },
                { "emailAddress", listParameters.emailAddress },
                { "ccEmailAddress", listParameters.ccEmailAddress },
                { "emailObject", listParameters.emailObject.Replace("<", "").Replace(">", "") },
                { "emailBody", listParameters.emailBody.Replace("<", "").Replace(">", "") },
                { "companyProduct", listParameters.companyProduct },
                { "language", listParameters.language },
                { "type", listParameters.type },
                { "attachement", listParameters.attachement },
                { "urlProviderVoucher", listParameters.urlProviderVoucher }
            };
            var sendEmailRequest = sendEmailRequestFactory.CreateRequest(param);
            var resp = client.Transaction(sendEmailRequest);
            resp = resp.Replace("&", "&amp;"); /* Probleme de caractère speciaux detecté dans le nom d'une compagnie d'assistance, je rajoute ce replace en attendant que le webservice gere ceci */
            // The "&" escaping above is needed for this parse. The body and type are read without
            // a status check, so a reply without those elements throws.
            chkPendingRes sendChkData = Common.XmlParser.ConvertXml<chkPendingRes>(resp);

            pBody = sendChkData.transaction.parameters.listElementSendEmail.body;
            pType = sendChkData.transaction.parameters.listElementSendEmail.type;

            return result;
        }

        /// <summary>
        /// Asks the service for the insurance companies open to this profile. The reply also sets
        /// isAccredited and APIprovider on the profile passed by ref.
        /// </summary>
        public static List<Company> GetCompanies(ref Profile myProfile, Authentication paramAuthenitcation)
        {
            string languageCodeUsed = myProfile.LanguageCodeUsed;
            List<Company> companyList = new List<Company>();
            try
            {
                var client = GetClient();
                var companyListRequestFactory = new IPVREQFactory();
                var companyListRequest = companyListRequestFactory.CreateRequest(myProfile, paramAuthenitcation);
                var resp = client.Transaction(companyListRequest);
                resp = resp.Replace("&", "&amp;");
                brasavan myCompanyList = Dorvarex.Common.XmlParser.ConvertXml<brasavan>(resp);
                // The header error code "0" means the agency is accredited. Any other value takes
                // the else branch.
                string errorCode = myCompanyList.Items[0].parameters.First().header.First().error;
                // APIprovider is reset and then rebuilt from companies whose apiProvider is "1".
                // Code "AB" with country "FR" gives "[ABFR]", and a second one appends "[CDDE]".
                myProfile.APIprovider = "";
                if (myCompanyList != null && errorCode.Trim() == "0")
                {
                    myProfile.isAccredited = true;
                    foreach (brasavanTransactionParametersListElementIPVCompany company in myCompanyList.Items[0].parameters.First().company)
                    {
                        companyList.Add(new Company { Code = company.code, Country = company.country, Name = company.name, Link = company.aisLink, apiProvider = company.apiProvider });
                        if (company.apiProvider == "1") myProfile.APIprovider += "[" + company.code + company.country + "]";
                    }
                }
                else
                {
                    myProfile.isAccredited = false;
                    // When not accredited, the list holds one placeholder entry whose Code carries
                    // the localized not-accredited text, and errorCode on the profile is set to
                    // "2103".
                    companyList.Add(new Company { Code = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-AGENCY_NOT_ACCREDITED"), Country = "", Name = "", Link = "" });
                    myProfile.errorCode = "2103";
                }
            }
            catch (Exception ex)
            {
                // After an exception the list is returned as built so far, possibly empty.
                // isAccredited is left unchanged if the failure came before it was set.
                UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-WEB_SERVICE_XBE_KO"));
                Utilitaires.writeLog("Erreur : [GetCompanies] - " + ex.Message);
            }
            return companyList;
        }

        /// <summary>
        /// Sends up to two messages. The first goes to the contact address from the dictionary and
        /// carries the agency's profile details. The second goes to the agent's own address, when
        /// there is one, with the contact in copy. A failed send is only logged and never stops the
        /// second message.
        /// </summary>
        public static void sendEmailNotification(Profile myProfile, Authentication paramAuthenitcation, string companyCode = "", string companyName = "", bool fromProductList = false)
        {
            bool isEmailSent;
            string sCompany = "";
            // The company line is appended to the body only when a company code is given, for
            // example "\nCompagnie : AB-Name".
            if (companyCode.Trim() != "") sCompany = "\nCompagnie : " + companyCode + "-" + companyName;

            SendMail listParameters = new SendMail();
            listParameters.emailAddress = Dorvarex.Entity.Dico.GetValue<string>("contactBrasavan");
            listParameters.emailObject = "[" + myProfile.agencyCode + "-" + myProfile.CountryCode + "/" + myProfile.SignIN + "] : AGENCY NOT ACCREDITED ON TRAVELPORT";
            listParameters.emailBody = "Agency code: " + myProfile.agencyCode +
                                       "\nAgent code: " + myProfile.SignIN +
                                       "\nCountry code: " + myProfile.CountryCode +
                                       "\nCountry name: " + myProfile.CountryName +
                                       "\nName: " + myProfile.AgencyName +
                                       "\nAddress: " + myProfile.AgencyAddress +
                                       "\nZipcode: " + myProfile.AgencyZipCode +
                                       "\nCity: " + myProfile.AgencyCity +
                                       "\nEmail : " + myProfile.EmailAddress + sCompany;
            isEmailSent = sendEmail(paramAuthenitcation, listParameters);
            if (!isEmailSent)
            {
                Utilitaires.writeLog("Echec lors de l'envoi du mail [Objet : " + listParameters.emailObject + "]");
            }
            if (!string.IsNullOrEmpty(myProfile.EmailAddress))
            {
                // The same SendMail object is reused, so every field the second message needs is
                // overwritten here. The cc address is set only for this second message.
                listParameters.emailAddress = myProfile.EmailAddress;
                listParameters.ccEmailAddress = Dorvarex.Entity.Dico.GetValue<string>("contactBrasavan");
                listParameters.emailObject = "DORVAREX Smartpoint Pluggin " + Dorvarex.Entity.Dico.GetValue<string>("version") +
                        ": [" + myProfile.agencyCode + "][" + myProfile.CountryCode + "] " +
                        Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-EMAIL_OBJECT_AGENTCY_NOT_ACCREDITED");
                // The localized body template has its "$insuranceProvider$" marker replaced by the
                // company name. An empty name leaves the marker replaced by nothing.
                listParameters.emailBody = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-EMAIL_API_AGENT_NOT_ACCREDITED").Replace("$insuranceProvider$", companyName);
                isEmailSent = sendEmail(paramAuthenitcation, listParameters);
                if (!isEmailSent)
                {
                    Utilitaires.writeLog("Echec lors de l'envoi du mail [Objet : " + listParameters.emailObject + "]");
                }
            }
        }
        #endregion
        /// <summary>
        /// Asks the service for the agent's profile code list. On "OK" it writes the list text into
        /// listValeur and returns true. Otherwise it logs the service message and leaves listValeur
        /// as the caller passed it.
        /// </summary>
        public static bool getListCodeAgent(Profile myProfile, Authentication paramAuthenitcation, ref string listValeur)
        {
            bool result = false;
            var client = GetClient();

            var listCodeProfileRequestFactory = new listCodeProfileRequestFactory();
            var listCodeProfileRequest = listCodeProfileRequestFactory.CreateRequest(myProfile, paramAuthenitcation);
            var listCodeProfileResponse = client.Transaction(listCodeProfileRequest);
            listProfileResponse myListProfileResponse = Common.XmlParser.ConvertXml<listProfileResponse>(listCodeProfileResponse);
            var status = myListProfileResponse.transaction.authentication.status;
            var message = myListProfileResponse.transaction.authentication.message;
            if (status == "OK")
            {
                result = true;
                listValeur = myListProfileResponse.transaction.parameters.listElementListProfile.List;
            }
            else Utilitaires.writeLog("Erreur : [getListCodeAgent] - " + message);

            return result;
        }

        /// <summary>
        /// Fetches the products of one company for one country and keeps those that match the
        /// profile's Group. Along the way it fills the reduction-code and document-type lists, the
        /// ISHO product types, the link settings and the sales-help text, and it overwrites several
        /// profile fields. Any exception shows a localized message and returns the list built so
        /// far.
        /// </summary>
        public static List<Product> GetProducts(ref Profile myProfile, Authentication paramAuthenitcation, ref PricingRequestData paramPricingREquestData, string codeCompany, string codePays, ref List<dataList> globalReductionCodeList, ref List<dataList> globalDocumentTypeList)
        {
            string languageCodeUsed = myProfile.LanguageCodeUsed;
            List<Product> productList = new List<Product>();
            try
            {
                var productListRequestFactory = new IPDREQFactory();
                var productListRequest = productListRequestFactory.CreateRequest(myProfile, paramAuthenitcation, paramPricingREquestData, codeCompany, codePays);
                string Response = "";
                myProfile.errorCode = "";
                // The first attempt is numbered 0, and the loop retries with numbers 1 to 4,
                // stopping at the first success. That makes at most five calls in all.
                bool callSuccess = callWsXBE(ref Response, productListRequest, 0);
                for (int i = 0; i < 4; i++)
                {
                    if (callSuccess == false)
                    {
                        callSuccess = callWsXBE(ref Response, productListRequest, (i + 1));
                    }
                    else
                    {
                        break;
                    }
                }

                // If all five calls fail, the method returns an empty list with the profile's
                // errorCode left empty from the reset above.
                if (callSuccess)
                {
                    IPDRES myProductList = Dorvarex.Common.XmlParser.ConvertXml<IPDRES>(Response);
                    string errorCode = myProductList.transaction.parameters.listElementIPD.header.error;
                    string errorMessage = myProductList.transaction.parameters.listElementIPD.header.error_message;
                    // The error code and message are copied to the profile even when they report a
                    // failure, so callers can read why the list is empty.
                    myProfile.errorCode = errorCode;
                    myProfile.errorMessage = errorMessage;
                    if (myProductList != null && errorCode.Trim() == "0")
                    {
                        /* Recupeation des codes reductions et documentType */
                        globalReductionCodeList.Clear();
                        // The reduction list is cleared on every parsed reply. The document list
                        // below is cleared only when the reply carries a document list, so
                        // otherwise its old entries remain.
                        if (myProductList.transaction.parameters.listElementIPD.discounts != null)
                        {
                            foreach (brasavanTransactionParametersListElementIPDDiscount discount in myProductList.transaction.parameters.listElementIPD.discounts)
                            {
                                globalReductionCodeList.Add(new dataList { Code = discount.@ref, Name = discount.Value });
                            }
                        }

                        if (myProductList.transaction.parameters.listElementIPD.documentIdList != null)
                        {
                            globalDocumentTypeList.Clear();
                            // The text is split on ";" and the last part is skipped, which expects
                            // a trailing ";". "P-Passport;I-Card;" gives two entries, P/Passport
                            // and I/Card.
                            string[] documentValues = Regex.Split(myProductList.transaction.parameters.listElementIPD.documentIdList.Value, ";");
                            for (int i = 0; i < documentValues.Length - 1; i++)
                            {
                                string[] documentTypeValues = Regex.Split(documentValues[i], "-");
                                // Each entry needs a "-", or index 1 throws into the outer catch.
                                // Only the first two "-" parts are kept.
                                globalDocumentTypeList.Add(new dataList { Code = documentTypeValues[0], Name = documentTypeValues[1] });
                            }

                        }

                        /* Produits ISHO */
                        paramPricingREquestData.typeProduitISHO = "";
                        if (myProductList.transaction.parameters.listElementIPD.productISHO != null)
                        {
                            foreach (brasavanTransactionParametersListElementIPDProductISHO productISHO in myProductList.transaction.parameters.listElementIPD.productISHO)
                            {
                                // Each ISHO value is bracketed and appended, so values A and B
                                // give "[A][B]". With no values the field stays empty.
                                paramPricingREquestData.typeProduitISHO += "["+productISHO.Value+"]";
                            }
                        }

                        /* lien */
                        if (myProductList.transaction.parameters.listElementIPD.TASlink != null && myProfile.checkPNRstatus.Trim() != "") { /* Uniquement pendant process */
                            // The link is taken only while checkPNRstatus is non-blank. The help
                            // text below is taken only while it is blank, so one reply never sets
                            // both.
                            paramPricingREquestData.TASlink = myProductList.transaction.parameters.listElementIPD.TASlink.Value;
                            paramPricingREquestData.sendTASlink = false;
                            if (myProductList.transaction.parameters.listElementIPD.TASlink.email == "Y") paramPricingREquestData.sendTASlink = true;
                        }

                        myProfile.deepLink = false;
                        // deepLink becomes true only for the exact value "1" and is false
                        // otherwise.
                        if (myProductList.transaction.parameters.listElementIPD.deepLink != null) if (myProductList.transaction.parameters.listElementIPD.deepLink.Value == "1") myProfile.deepLink = true;

                        /* Aide a la vente */
                        myProfile.titreAideAlaVente = "";
                        myProfile.texteAideAlaVente = "";
                        if (myProductList.transaction.parameters.listElementIPD.help != null && myProfile.checkPNRstatus.Trim() == "")
                        {
                            myProfile.titreAideAlaVente = myProductList.transaction.parameters.listElementIPD.help.@ref;
                            // The markers "/cr1", "/cr2" and "/cr3" in the help text each become a
                            // line break.
                            myProfile.texteAideAlaVente = myProductList.transaction.parameters.listElementIPD.help.Value.Replace("/cr1", "\n").Replace("/cr2", "\n").Replace("/cr3", "\n");
                        }

                        myProfile.CurrencyUsed = myProfile.CurrencyCode;
                        /* Parcours des produits de l'assurance */
                        foreach (brasavanTransactionParametersListElementIPDProduct product in myProductList.transaction.parameters.listElementIPD.product)
                        {
                            // The parameter string is split on "-" into: product type, commission
                            // type, email sender (default "I"), commission visibility (default
                            // "HC"), modify check and cancel-by-email (both default "N"). For
                            // example "G-P-A-SC-Y-Y" fills all six. Fewer than two parts throws.
                            string[] paramList = Regex.Split(product.parameter, "-");

                            /* on enleve les espaces */
                            string productType = paramList[0].Trim();
                            string commissionType = paramList[1].Trim();
                            string automaticEmailSender = "I";
                            string commissionVisible = "HC";
                            string commission = "-    ";
                            string modifCheck = "N";
                            string sendCancelByEmail = "N";
                            // These profile fields are overwritten for each product, so after the
                            // loop they hold the values of the last product in the reply.
                            myProfile.commissionType = commissionType;

                            if (paramList.Length >= 3) automaticEmailSender = paramList[2].Trim();
                            myProfile.automaticEmailSender = automaticEmailSender;

                            if (paramList.Length >= 4) commissionVisible = paramList[3].Trim();
                            myProfile.commissionVisible = commissionVisible;

                            // modifCheck is read from five parts on and sendCancelByEmail only
                            // when there are exactly six.
                            if (paramList.Length >= 5) modifCheck = paramList[4].Trim();
                            myProfile.modifyCheck = modifCheck;

                            if (paramList.Length == 6) sendCancelByEmail = paramList[5].Trim();
                            myProfile.sendCancelByEmail = sendCancelByEmail;

                            // The commission is shown only when visibility is "SC" and the rate is
                            // positive. Otherwise the placeholder "-    " is kept.
                            if (myProfile.commissionVisible == "SC") if (product.commission > 0)
                                {
                                    // The rate is formatted with two decimals in invariant
                                    // culture, and then the "." is swapped for the profile's
                                    // decimal point, so 12.5 with "," gives "12,50%".
                                    commission = product.commission.ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint) + "%";
                                }

                            // Group "0" keeps every product whose type is not "G", and group "1"
                            // keeps only type "G". Any other group value yields an empty list.
                            switch (myProfile.Group)
                            {
                                case "0":
                                    if (string.Compare(productType, "G") != 0)/*Remboursement*/
                                    {
                                        productList.Add(new Product { CodeName = product.code + "-" + product.name, Commission = commission, productType = productType, commissionType = commissionType, ifLink = product.ifLink, OptionalGurantee = CreateOptionalGurantee(product.optionalGuarantee) });
                                    }
                                    break;
                                case "1":
                                    if (string.Compare(productType, "G") == 0)/*Assistance*/
                                    {
                                        // Only in group "1" is ifLink trimmed, and a null ifLink
                                        // there would throw into the outer catch.
                                        productList.Add(new Product { CodeName = product.code + "-" + product.name, Commission = commission, productType = productType, commissionType = commissionType, ifLink = product.ifLink.Trim(), OptionalGurantee = CreateOptionalGurantee(product.optionalGuarantee) });
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is returned as built up to the failure, and profile fields set before
                // it keep their new values.
                UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-WEB_SERVICE_XBE_KO"));
                Utilitaires.writeLog("Erreur : [GetProducts] - " + ex.Message);
            }

            return productList;
        }

        /// <summary>
        /// Makes one service call and reports success as the return value, passing the reply text
        /// through Response. A failure is logged with its attempt number out of five and returns
        /// false. Response keeps its previous value when Transaction throws.
        /// </summary>
        public static bool callWsXBE(ref string Response, string request, int attempt)
        {
            bool callSuccess = true;
            try
            {
                var client = GetClient();
                Response = client.Transaction(request);
                // The escaping lets the later XML conversion in GetProducts accept bare
                // ampersands.
                Response = Response.Replace("&", "&amp;"); /* Probleme de caractère speciaux detecté dans le nom d'une compagnie d'assistance, je rajoute ce replace en attendant que le webservice gere ceci */
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [callWsXBE] - tentative N°[" + attempt + "/5] : " + ex.Message);
                callSuccess = false;
            }
            return callSuccess;
        }

        /// <summary>
        /// Copies each optional guarantee's name and code into a new list. A null array gives an
        /// empty list rather than null.
        /// </summary>
        public static List<OptionalGurantee> CreateOptionalGurantee(brasavanTransactionParametersListElementIPDProductOptionalGuarantee[] optionalGuarantee)
        {
            List<OptionalGurantee> optionalGuranteeList = new List<OptionalGurantee>();

            if (optionalGuarantee != null)
            {
                foreach (brasavanTransactionParametersListElementIPDProductOptionalGuarantee optGuar in optionalGuarantee)
                {
                    optionalGuranteeList.Add(new OptionalGurantee { Name = optGuar.name, Code = optGuar.code });
                }
            }
            return optionalGuranteeList;
        }
    }
}
