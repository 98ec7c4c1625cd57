/*
 * Sends insurance pricing, booking, cancellation, search and product-list requests to an XML web
 * service and maps the replies onto the app's entities. The service calls follow one path:
 * GetClient supplies a SOAP client, a factory builds the request XML, Transaction sends it,
 * XmlParser.ConvertXml deserializes the reply, and the header's error code is checked before any
 * field is copied out. execIPPREQ keeps the raw priced reply in PricingRequestData.ippRES, and
 * execIPBREQ reuses it as its request in MODIFY mode, so in that mode the pricing call must run
 * first. Results come back through ref parameters, return values and returned lists, and most
 * methods catch exceptions, log them, and return false or the list built so far. updateTURsegment
 * writes a policy into the current booking through terminal commands and then refreshes the
 * booking.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Dorvarex.Factory;
using Dorvarex.Entity;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.Smartpoint.Helpers.PNR;
using System.Text;
using Dorvarex.Common;
using Dorvarex.XBEsoapClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.ServiceModel;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using System.Web;
using Dorvarex.Response.IPP;
using Dorvarex.Response.IPB;
using Dorvarex.Response.IPCsearch;
using Dorvarex.Response.ISHO;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    {
        /// <summary>
        /// Execution de la requête IPPREQ
        /// </summary>
        /// <param name="myProfile"></param>
        /// <param name="paramAuthenitcation"></param>
        /// <param name="paramPricingREquestData"></param>
        /// <param name="myVoucher"></param>
        /// <param name="ICSlist"></param>
        /// <returns></returns>
        public static bool execIPPREQ(Profile myProfile, Authentication paramAuthenitcation,ref PricingRequestData paramPricingREquestData, ref Voucher myVoucher, ref List<ICS> ICSlist)
        {
            // Result stays true unless the service reports an error or an exception is thrown.
            bool Result = true;
            // Turns the profile group into a transaction prefix: each "1" becomes "GRP" and each
            // "0" is removed, so group "1" gives "GRP" and group "0" gives an empty prefix.
            string myGroup = myProfile.Group.Replace("1", "GRP").Replace("0", "");
            // Builds the transaction ID from the prefix, "1G", the date and the time of day with
            // ':' and '.' removed. For example, group "1" at 14:05:09.1234567 gives "GRP1G"
            // followed by the yyyyMMdd date and then "1405091234567".
            string myIDTransaction = myGroup + "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");
            // The voucher receives the transaction ID before the call, so it keeps that ID even
            // when pricing fails.
            myVoucher.ID = myIDTransaction;

            // The list is cleared first, so on return it holds only this call's warnings and
            // errors.
            ICSlist.Clear();
            try
            {


                BrasavanXmlEngineWsSoapClient wsClient = GetClient();


                IPPREQFactory myIPPFactory = new IPPREQFactory();
                // The factory builds the pricing request from the profile, the credentials, the
                // pricing data and the generated transaction ID.
                string requestIPP = myIPPFactory.CreateRequest(myProfile, paramAuthenitcation, paramPricingREquestData, myIDTransaction);

                // Every '&' in the reply is turned into "&amp;" before parsing. As a result, an
                // entity that is already escaped, such as "&amp;", becomes "&amp;amp;".
                string result = wsClient.Transaction(requestIPP).Replace("&", "&amp;");

                // The parsed reply is read through a deep property chain. A missing element raises
                // a NullReferenceException, and the catch block below turns it into a false
                // result.
                Dorvarex.Response.IPP.IPPRES myIPPRESData = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.IPP.IPPRES>(result);

                // The error code is kept as a string, and "0" means success in the test below.
                string nbError = myIPPRESData.transaction.parameters.listElementIPP.header.error.ToString();
                string msgError = myIPPRESData.transaction.parameters.listElementIPP.header.error_message.ToString();

                // Warnings are added to the list before the error check, so the list can hold both
                // warnings and an error entry.
                if (myIPPRESData.transaction.parameters.listElementIPP.header.warning != null)
                {

                    foreach (brasavanTransactionParametersListElementIPPHeaderWarning warning in myIPPRESData.transaction.parameters.listElementIPP.header.warning)
                    {
                        ICSlist.Add(new ICS() { code = warning.number, libelle = warning.message });

                    }

                }

                if (nbError != "0")
                {
                    // Only codes 2002, 2006, 2009 and 2018 add an error entry to the list. Code
                    // 2004 replaces the message with localized text, and any other code is
                    // reported only through the voucher.
                    switch (nbError)
                    {
                        case "2004":
                            // The dictionary key is the language code plus "-SELCECT_EXTENSION" as
                            // spelled, so language "FR" looks up "FR-SELCECT_EXTENSION".
                            msgError = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-SELCECT_EXTENSION");
                            break;

                        case "2002":
                            ICSlist.Add(new ICS() { code = nbError, libelle = msgError });
                            break;

                        case "2006":
                            ICSlist.Add(new ICS() { code = nbError, libelle = msgError });
                            break;

                        case "2009":
                            ICSlist.Add(new ICS() { code = nbError, libelle = msgError });
                            break;

                        case "2018":
                            ICSlist.Add(new ICS() { code = nbError, libelle = msgError });
                            break;


                    }

                    // The voucher gets the code and message for every non-zero error, including
                    // the replaced text for 2004.
                    myVoucher.errorCode = nbError;
                    myVoucher.errorMessage = msgError;
                    Result = false;

                }
                else
                {
                    // The escaped raw reply is stored so that execIPBREQ can turn it into a
                    // booking request in MODIFY mode.
                    paramPricingREquestData.ippRES = result;
                    myVoucher.UrlVoucher = myIPPRESData.transaction.parameters.listElementIPP.insurance.documentLink;
                    // Resetting to "" stops a provider URL from an earlier call from surviving
                    // when this reply has no urlVoucher.
                    myVoucher.UrlProviderVoucher = "";
                    if (myIPPRESData.transaction.parameters.listElementIPP.insurance.urlVoucher != null)
                        myVoucher.UrlProviderVoucher = myIPPRESData.transaction.parameters.listElementIPP.insurance.urlVoucher;
                    myVoucher.UrlIF = myIPPRESData.transaction.parameters.listElementIPP.insurance.ifLink;
                    // The quotation ID comes from the reply header's transaction ID, not from the
                    // ID generated above.
                    paramPricingREquestData.idQuotation = myIPPRESData.transaction.parameters.listElementIPP.header.idTransaction;

                    // Optional fields overwrite the pricing data only when they are non-empty, so
                    // earlier values are kept otherwise.
                    if (!string.IsNullOrEmpty(myIPPRESData.transaction.parameters.listElementIPP.insurance.reference))
                        paramPricingREquestData.referenceID = myIPPRESData.transaction.parameters.listElementIPP.insurance.reference;

                    if (!string.IsNullOrEmpty(myIPPRESData.transaction.parameters.listElementIPP.insurance.quotationNumber))
                        paramPricingREquestData.quotationNumber = myIPPRESData.transaction.parameters.listElementIPP.insurance.quotationNumber;

                    // The geo-zone name is copied only together with a non-empty geo-zone code.
                    if (!string.IsNullOrEmpty(myIPPRESData.transaction.parameters.listElementIPP.travel.country.geoZone))
                    {
                        paramPricingREquestData.geoZoneCode = myIPPRESData.transaction.parameters.listElementIPP.travel.country.geoZone;
                        paramPricingREquestData.geoZoneName = myIPPRESData.transaction.parameters.listElementIPP.travel.country.geoZoneName;
                    }

                    if (!string.IsNullOrEmpty(myIPPRESData.transaction.parameters.listElementIPP.agency.commissionValue))
                        paramPricingREquestData.commissionValue = myIPPRESData.transaction.parameters.listElementIPP.agency.commissionValue;

                    // The gross premium is copied even when it is empty, unlike the optional
                    // fields around it.
                    paramPricingREquestData.grossPremium = myIPPRESData.transaction.parameters.listElementIPP.insurance.grossPremium;

                    if (!string.IsNullOrEmpty(myIPPRESData.transaction.parameters.listElementIPP.insurance.premiumWithoutCom))
                        paramPricingREquestData.premiumWithoutCom = myIPPRESData.transaction.parameters.listElementIPP.insurance.premiumWithoutCom;
  

                }

            }
            catch (Exception ex)
            {
                // Unlike the error path above, an exception shows a localized message box and logs
                // the message, but sets no error code on the voucher.
                Result = false;
                //record execption
                UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-WEB_SERVICE_XBE_KO"));
                ViewModels.Utilitaires.writeLog("Erreur : [execIPPREQ] - " + ex.Message);

                // Returns false here, which is the same value the final return would give.
                return Result;


            }

            return Result;
        }



        /// <summary>
        /// Execution de la requête IPBREQ
        /// </summary>
        /// <param name="myProfile"></param>
        /// <param name="paramAuthenitcation"></param>
        /// <param name="paramPricingREquestData"></param>
        /// <param name="myVoucher"></param>
        /// <param name="ICSlist"></param>
        /// <param name="PassengerPolicyList"></param>
        /// <returns></returns>
        public static bool execIPBREQ(Profile myProfile, Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, ref Voucher myVoucher, ref List<ICS> ICSlist, ref List<PassengerPolicy> PassengerPolicyList)
        {
            // The transaction ID is built as in execIPPREQ but is not stored on the voucher. The
            // issue list is not cleared here, so new entries are added after whatever the caller
            // passed in.
            bool Result = true;
            string myGroup = myProfile.Group.Replace("1", "GRP").Replace("0", "");
            string myIDTransaction = myGroup + "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");
            try
            {

                BrasavanXmlEngineWsSoapClient wsClient = GetClient();

                IPBREQFactory myIPBFactory = new IPBREQFactory();
                // The factory request is built first and may be replaced by the stored pricing
                // reply below.
                string requestIPB = myIPBFactory.CreateRequest(myProfile, paramAuthenitcation, paramPricingREquestData, myIDTransaction);

                //test si FBP exist dans les sous-provider de l'agence
                bool commandeForcer = false;
                // Searches the provider list for the company code plus country in brackets, for
                // example "[ABFR]" for code "AB" and country "FR". A match keeps the factory-built
                // request even in MODIFY mode.
                if (myProfile.APIprovider.Contains("[" + paramPricingREquestData.CompanyCode + paramPricingREquestData.CompanyCountry + "]"))
                    commandeForcer = true;


                //Only change Modify QUOTE
                if ((myProfile.popupCancelModify == "MODIFY") && (!commandeForcer))
                {
                    // Rewrites the stored pricing reply into a booking request by swapping the
                    // quoted "IPP" marker and the element name, and by putting back the password.
                    // The password is restored only where the reply holds exactly
                    // "<password>*******</password>". A null ippRES throws, and the catch block
                    // below handles it.
                    requestIPB = paramPricingREquestData.ippRES.Replace("\"IPP\"", "\"IPB\"").Replace("listElementIPP", "listElementIPB")
                        .Replace("<password>*******</password>", "<password>" + paramAuthenitcation.pwd + "</password>");

                }

                // Escapes '&' in the same way as execIPPREQ before parsing.
                string result = wsClient.Transaction(requestIPB).Replace("&", "&amp;");

                Dorvarex.Response.IPB.IPBRES myIPBRESData = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.IPB.IPBRES>(result);

                // The code and message are copied before the check, so the voucher also holds "0"
                // and its message on success.
                myVoucher.errorCode = myIPBRESData.transaction.parameters.listElementIPB.header.error.ToString();
                myVoucher.errorMessage = myIPBRESData.transaction.parameters.listElementIPB.header.error_message.ToString();


                // Warnings are added whether or not the call succeeded.
                if (myIPBRESData.transaction.parameters.listElementIPB.header.warning != null)
                {

                    foreach (brasavanTransactionParametersListElementIPBHeaderWarning warning in myIPBRESData.transaction.parameters.listElementIPB.header.warning)
                    {
                        ICSlist.Add(new ICS() { code = warning.number, libelle = warning.message });

                    }

                }

                // Success is an exact string match on "0"; any other value, including one with
                // spaces, takes the error branch.
                if (myIPBRESData.transaction.parameters.listElementIPB.header.error == "0")
                {
                    // GLOBAL is the default contract type, and it changes only when the reply uses
                    // the per-passenger policy marker.
                    myVoucher.typeContrat = "GLOBAL";
                    // The value "NUMPOLICE_PER_PAX" in policyNumber means that each passenger has
                    // a separate policy number.
                    if (myIPBRESData.transaction.parameters.listElementIPB.insurance.policyNumber == "NUMPOLICE_PER_PAX")
                    {
                        //par pax
                        myVoucher.typeContrat = "PER_PAX";
                        // i is the zero-based passenger index. The totals add up raw integer
                        // amounts, which are shown after dividing by 1000.
                        int i = 0;
                        int totalPremium = 0;
                        int totalTripPriceIncludingInsurance = 0;
                        foreach (brasavanTransactionParametersListElementIPBPassenger myPaxIPB in myIPBRESData.transaction.parameters.listElementIPB.passenger)
                        {

                            // A passenger's trip price including insurance is grossTripValue plus
                            // grossPremium, each parsed with int.Parse. A value with decimals or
                            // left empty throws, and the catch block reports the whole call as
                            // failed.
                            int tripPriceIncludingInsurance = int.Parse(myPaxIPB.grossTripValue.Value) + int.Parse(myPaxIPB.grossPremium.Value);
                            totalPremium += int.Parse(myPaxIPB.grossPremium.Value);
                            totalTripPriceIncludingInsurance += tripPriceIncludingInsurance;
                            // The first passenger fills the voucher's header fields: document
                            // link and ID. The premium and trip price are the totals over all
                            // passengers.
                            if (i == 0)
                            {
                                myVoucher.UrlVoucher = myPaxIPB.documentLink;
                                myVoucher.UrlIF = myIPBRESData.transaction.parameters.listElementIPB.insurance.ifLink;
                                myVoucher.ID = myPaxIPB.policyNumber;
                            }
                            // The voucher totals are rewritten on every pass and hold the full
                            // sums after the last passenger. For example, premiums 12500 and 7500
                            // give totalPremium 20000, shown as "20.00".
                            myVoucher.totalPremiumAmount = (double.Parse(totalPremium.ToString(), CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture);
                            myVoucher.TripPriceIncludingInsurance = (double.Parse(totalTripPriceIncludingInsurance.ToString(), CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture);
                            // Adds one entry per passenger. TripPriceVAT keeps the raw value,
                            // while premiumAmount and TripPriceIncludingInsurance are divided by
                            // 1000. For example, grossTripValue 150000 and grossPremium 12500 give
                            // "150000", "12.50" and "162.50". The list is not cleared by this
                            // method.
                            PassengerPolicyList.Add(new PassengerPolicy() { NumPax = i.ToString(), policyNumber = myPaxIPB.policyNumber, Firstname = myPaxIPB.firstName, Lastname = myPaxIPB.lastName, TripPriceVAT = myPaxIPB.grossTripValue.Value, premiumAmount = (double.Parse(myPaxIPB.grossPremium.Value, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture), TripPriceIncludingInsurance = (double.Parse(tripPriceIncludingInsurance.ToString(), CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture) });

                            i++;

                        }


                    }
                    else
                    {

                        // In the single-policy case the voucher fields come from the insurance
                        // element rather than from the passengers.
                        myVoucher.UrlVoucher = myIPBRESData.transaction.parameters.listElementIPB.insurance.documentLink;
                        myVoucher.UrlProviderVoucher = "";
                        if (myIPBRESData.transaction.parameters.listElementIPB.insurance.urlVoucher != null)
                            myVoucher.UrlProviderVoucher = myIPBRESData.transaction.parameters.listElementIPB.insurance.urlVoucher.Replace("&","&amp;");
                        myVoucher.UrlIF = myIPBRESData.transaction.parameters.listElementIPB.insurance.ifLink;
                        // The voucher ID becomes the issued policy number, replacing the
                        // transaction ID that execIPPREQ set.
                        myVoucher.ID = myIPBRESData.transaction.parameters.listElementIPB.insurance.policyNumber;
                        // Amounts arrive in thousandths, so a gross premium of "45000" is stored
                        // as "45.00".
                        myVoucher.totalPremiumAmount = (double.Parse(myIPBRESData.transaction.parameters.listElementIPB.insurance.grossPremium.ToString(), CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture);
                        myVoucher.TripPriceIncludingInsurance = (double.Parse(myIPBRESData.transaction.parameters.listElementIPB.travel.travelPrice.TotalGrossTVwithInsurance.ToString(), CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture);

                        // premiumWithoutCom overwrites the pricing data only when the reply holds
                        // a non-empty value.
                        if (!string.IsNullOrEmpty(myIPBRESData.transaction.parameters.listElementIPB.insurance.premiumWithoutCom))
                            paramPricingREquestData.premiumWithoutCom = myIPBRESData.transaction.parameters.listElementIPB.insurance.premiumWithoutCom;

                    }

                }
                else
                {
                    // On a service error, the code and message already copied to the voucher are
                    // also added to the issue list.
                    ICSlist.Add(new ICS() { code = myVoucher.errorCode, libelle = myVoucher.errorMessage });

                    Result = false;


                }
            }
            catch (Exception ex)
            {
                // An exception sets the error code to "ERROR" and keeps whatever error message the
                // voucher already held. No message box is shown, unlike execIPPREQ.
                Result = false;

                myVoucher.errorCode = "ERROR";
                ViewModels.Utilitaires.writeLog("Erreur : [execIPBREQ] - " + ex.Message);

      
 

                return Result;


            }

            return Result;
        }



        /// <summary>
        /// Execution du CancelPolicy
        /// </summary>
        /// <param name="myProfile"></param>
        /// <param name="paramAuthenitcation"></param>
        /// <param name="paramIPCRequestData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CancelPolicy(Profile myProfile, Authentication paramAuthenitcation, IPCRequestData paramIPCRequestData, string ModeForcer, ref string errorCode,Policy paramPolicy)

        {
            bool Result = true;

            string languageCodeUsed = myProfile.LanguageCodeUsed;

            // The transaction ID has no group prefix here, so it starts directly with "1G".
            string myIDTransaction = "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");


            try
            {

                // A mode of "1" sends the request built by doSendIRO. Any other value only queries
                // the policy state through the search request.
                if (ModeForcer=="1")

                {
                    //force->envoi mail iro

                    if (myProfile.sendCancelByEmail == "Y")
                    {

                        // The confirmation text has $NUMPOLICE$ replaced by the policy's
                        // confirmation number and $COMPANY$ replaced by the insurer name, and the
                        // user answers Yes or No.
                        MessageBoxResult res = UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-CONFIRM_CANCEL_BY_EMAIL")
                        .Replace("$NUMPOLICE$",paramPolicy.ConfirmationNumber)
                        .Replace("$COMPANY$",paramPolicy.InsuranceCopanyCodeName), MessageBoxButton.YesNo);

                        if (res == MessageBoxResult.Yes)
                        {
                            // doSendIRO sets errorCode through its ref parameter, and its result
                            // becomes the result of this method.
                            Result = doSendIRO(myProfile, paramAuthenitcation, paramIPCRequestData, ref errorCode);
                        }
                        else
                        {

                            // "NO" marks that the user declined, which a caller can tell apart
                            // from a service error code.
                            Result = false;
                            errorCode = "NO";

                        }
                    }
                    else
                        Result = doSendIRO(myProfile, paramAuthenitcation, paramIPCRequestData, ref errorCode);


                }
                else
                {
                    //only search state policy
                    BrasavanXmlEngineWsSoapClient wsClient = GetClient();


                    string requesIPC = "";
                    string result = "";

                    IPCREQFactory myIPCFactory = new IPCREQFactory();
                    // The search request is built from the same request data and transaction ID
                    // that GetSearchPolicy uses.
                    requesIPC = myIPCFactory.CreateRequest(myProfile, paramAuthenitcation, paramIPCRequestData, myIDTransaction);

                     // This reply is parsed without the '&' escaping applied in the pricing and
                     // booking calls.
                     result = wsClient.Transaction(requesIPC);

                    Dorvarex.Response.IPCcancel.IPCREScancel myIPCREScancel = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.IPCcancel.IPCREScancel>(result);


                    string resultState = "";
                    // The state comes from header.searching.result. The error code is written to
                    // the caller's errorCode whatever the state is.
                    resultState = myIPCREScancel.transaction.parameters.listElementIPC.header.searching.result.ToString();
                    errorCode = myIPCREScancel.transaction.parameters.listElementIPC.header.error;



                    // Only a trimmed "N" gives false. Any other state, including an empty one,
                    // leaves the result true.
                    if (resultState.Trim() == "N")
                    {
                        Result = false;

                    }

                }
            }

            catch (Exception ex)
            {
                // On an exception the result is false, and errorCode keeps any value it received
                // before the failure.
                Result = false;
                ViewModels.Utilitaires.writeLog("Erreur : [CancelPolicy] - " + ex.Message);
      
                return Result;

            }

            return Result;

        }


        /// <summary>
        /// This method has no try/catch, so client, service or parsing exceptions pass up to the
        /// caller. When it is called from CancelPolicy, that method's catch block logs them.
        /// </summary>
        public static bool doSendIRO(Profile myProfile, Authentication paramAuthenitcation, IPCRequestData paramIPCRequestData, ref string errorCode)


        {
            bool Result = true;

                BrasavanXmlEngineWsSoapClient wsClient = GetClient();

                string requesIRO = "";
                string result = "";

                IROREQFactory myIROFactory = new IROREQFactory();
                // This factory call takes no transaction ID, unlike the other request factories in
                // this class.
                requesIRO = myIROFactory.CreateRequest(myProfile, paramAuthenitcation, paramIPCRequestData);

                result = wsClient.Transaction(requesIRO);

                Dorvarex.Response.IRO.IRORES myIROCancel = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.IRO.IRORES>(result);

                string resultState = "";
                // The header error code is both the outcome and the value returned through
                // errorCode.
                resultState = myIROCancel.transaction.parameters.listElementIRO.header.error.ToString();
                errorCode = resultState;



                // Only a trimmed "0" counts as success.
                if (resultState.Trim() != "0")
                {
                    Result = false;

                }

            return Result;

        }

        /// <summary>
        /// Execution du GetSearchPolicy
        /// </summary>
        /// <param name="myProfile"></param>
        /// <param name="paramAuthenitcation"></param>
        /// <param name="paramIPCRequestData"></param>
        /// <param name="pendingList"></param>
        /// <returns></returns>
        public static List<Search> GetSearchPolicy(Profile myProfile, Authentication paramAuthenitcation, IPCRequestData paramIPCRequestData,string pendingList="")
        {

            // The list is returned even after an exception, so it can hold the rows added before
            // the failure.
            List<Search> searchList = new List<Search>();

            string myIDTransaction = "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");

            try
            {
                BrasavanXmlEngineWsSoapClient wsClient = GetClient();


                IPCREQFactory myIPCFactory = new IPCREQFactory();
                string requesIPC = myIPCFactory.CreateRequest(myProfile, paramAuthenitcation, paramIPCRequestData, myIDTransaction);

                string result = wsClient.Transaction(requesIPC);

                Dorvarex.Response.IPCsearch.IPCRESsearch myIPCRESsearch = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.IPCsearch.IPCRESsearch>(result);

                string resultState = "";
                resultState = myIPCRESsearch.transaction.parameters.listElementIPC.header.error.ToString();

                // Rows are built only when the error code is "0" and the reply has a search
                // element. Otherwise the list stays empty.
                if (resultState.Trim() == "0" && myIPCRESsearch.transaction.parameters.listElementIPC.search != null)
                {

                    foreach (brasavanTransactionParametersListElementIPCSearch policySearch in myIPCRESsearch.transaction.parameters.listElementIPC.search)
                    {
                        // A new policy object is made for every row, but it is filled only for
                        // pending deep-link rows.
                        Policy pendingPolicy = new Policy();
                        string fontColor = "Black";
                        // The premium and commission arrive in thousandths. They are divided by
                        // 1000, formatted with two decimals, and get the profile's decimal point;
                        // for example, "12500" with DecimalPoint "," becomes "12,50".
                        string shownPremium = (double.Parse(policySearch.grossPremium, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);
                        string shownCommission = (double.Parse(policySearch.commissionValue, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);

                        // State "Q" shows both amounts as negative, for example "-12,50", and
                        // colors the row red.
                        if (policySearch.state == "Q")
                        {
                            shownPremium = "-" + shownPremium;
                            shownCommission = "-" + shownCommission;

                            fontColor = "Red";

                        }

                        string PNR = policySearch.pnrNumber;
                        // "NOPNR" or an empty PNR is shown as "-".
                        if (PNR == "NOPNR" || string.IsNullOrEmpty(PNR)) PNR = "-";

                        string msgStatePolicy = "";
                        if (PNR == "-") msgStatePolicy = "NOPNR";
                        // The state label key is the state, prefixed with "NOPNR" when there is no
                        // PNR. State "Q" with no PNR looks up "NOPNRQ", and with a PNR it looks up
                        // "Q". Unlike the other lookups, this key has no language prefix.
                        msgStatePolicy = Dorvarex.Entity.Dico.GetValue<string>(msgStatePolicy + policySearch.state);

                        string shownPolicyNumber = policySearch.policyNumber;

                        string shownState = policySearch.state;

                        // With deep link on, a policy number containing "DLK-" is shown as PENDING
                        // for its label, number and state.
                        if (myProfile.deepLink && shownPolicyNumber.Contains("DLK-"))
                        {

                            msgStatePolicy = Dorvarex.Entity.Dico.GetValue<string>("PENDING");
                            shownPolicyNumber = "PENDING";
                            shownState = "PENDING";

                        }


                        // A commission visibility of "HC" hides the commission and shows "-".
                        if (myProfile.commissionVisible == "HC") shownCommission = "-";

                        string departureAirport = "";
                        string arrivalAirport = "";
                        if (!string.IsNullOrEmpty(policySearch.airportList))
                        {
                            // '*' is treated as '-' before splitting on '-'. "CDG-JFK" gives
                            // departure CDG and arrival JFK, "CDG*JFK*CDG" uses only the first two
                            // parts, and a single code fills both airports.
                            string[] listAirport = Regex.Split(policySearch.airportList.Replace("*", "-"), "-");

                            if (listAirport.Length == 1)
                            {
                                departureAirport = listAirport[0];
                                arrivalAirport = listAirport[0];

                            }
                            else
                            {
                                departureAirport = listAirport[0];
                                arrivalAirport = listAirport[1];

                            }
                        }

                        // Group "0" adds every row, including hotel and car rental amounts. Group
                        // "1" adds only rows with a non-empty policy number and leaves those
                        // amounts out. Any other group adds no rows, but the pending update below
                        // still runs.
                        switch (myProfile.Group)
                        {

                            //nouvel extension client
                            case "0":

                                // subscriptionDate must match yyyyMMdd exactly, and it is shown in
                                // the format stored under the language's "-FORMAT_DATE" key. A bad
                                // date throws, which stops the loop and returns the rows collected
                                // so far.
                                searchList.Add(new Search()
                                {
                                    uriStateImage = msgStatePolicy,
                                    state = shownState,
                                    companyCode = policySearch.companyCode,
                                    companyCountry = policySearch.companyCountry,
                                    companyName = policySearch.companyName,
                                    productCode = policySearch.productCode,
                                    productName = policySearch.productName,
                                    extension = policySearch.extension,
                                    reductionCode = policySearch.reductionCode,
                                    modifyUntil = policySearch.modifyUntil,
                                    HTLAmount = policySearch.HTLAmount,
                                    carRentalAmount = policySearch.CARrentalAmount,
                                    subscriptionDate = DateTime.ParseExact(policySearch.subscriptionDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString(Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-FORMAT_DATE")),
                                    subscriberName = policySearch.subscriberName,
                                    pnrNumber = PNR,
                                    policyNumber = shownPolicyNumber,
                                    idTransaction = policySearch.idTransaction,
                                    urlGetVoucher = policySearch.documentLink,
                                    urlGetIF = policySearch.ifLink,
                                    defaultCurrency = policySearch.defaultCurrency,
                                    currencyUsed = policySearch.currencyUsed,
                                    grossPremium = shownPremium,
                                    commissionValue = shownCommission,
                                    fontColor = fontColor,
                                    departureDate = policySearch.departureDate,
                                    departureAirport = departureAirport,
                                    arrivalDate = policySearch.arrivalDate,
                                    arrivalAirport = arrivalAirport,
                                    nbPax = policySearch.nbPax
                                }
                                );

                                break;

                            //ancien coupon client
                            case "1":
                                if (!string.IsNullOrEmpty(policySearch.policyNumber))
                                {
                                    searchList.Add(new Search()
                                    {
                                        uriStateImage = msgStatePolicy,
                                        state = shownState,
                                        companyCode = policySearch.companyCode,
                                        companyCountry = policySearch.companyCountry,
                                        companyName = policySearch.companyName,
                                        productCode = policySearch.productCode,
                                        productName = policySearch.productName,
                                        extension = policySearch.extension,
                                        reductionCode = policySearch.reductionCode,
                                        modifyUntil = policySearch.modifyUntil,
                                        subscriptionDate = DateTime.ParseExact(policySearch.subscriptionDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString(Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-FORMAT_DATE")),
                                        subscriberName = policySearch.subscriberName,
                                        pnrNumber = PNR,
                                        policyNumber = shownPolicyNumber,
                                        idTransaction = policySearch.idTransaction,
                                        urlGetVoucher = policySearch.documentLink,
                                        urlGetIF = policySearch.ifLink,
                                        defaultCurrency = policySearch.defaultCurrency,
                                        currencyUsed = policySearch.currencyUsed,
                                        grossPremium = shownPremium,
                                        commissionValue = shownCommission,
                                        fontColor = fontColor,
                                        departureDate = policySearch.departureDate,
                                        departureAirport = departureAirport,
                                        arrivalDate = policySearch.arrivalDate,
                                        arrivalAirport = arrivalAirport,
                                        nbPax = policySearch.nbPax
                                    }
                                    );
                                }

                                break;
                        }



                        //deeplink =>mise a jour PNR
                        if (myProfile.deepLink && pendingList != "")
                        {

                            // pendingList is searched as plain text, so a transaction ID matches
                            // wherever it appears inside that string.
                            if (pendingList.Contains(policySearch.idTransaction))
                            {

                                // The pending policy is filled from the search row and from the
                                // profile's city, currency and decimal point, and it is marked
                                // with state "VLD".
                                pendingPolicy.companyCode = policySearch.companyCode;
                                pendingPolicy.productCode = policySearch.productCode;
                                pendingPolicy.departureDate = policySearch.departureDate;
                                pendingPolicy.departureAirport = departureAirport;
                                pendingPolicy.arrivalDate = policySearch.arrivalDate;
                                pendingPolicy.arrivalAirport = arrivalAirport;
                                pendingPolicy.InsuranceCopanyCodeName = policySearch.companyName;
                                pendingPolicy.InsuranceProductCodeName = policySearch.productCode;
                                pendingPolicy.CityCode = myProfile.AgencyCityCode;
                                pendingPolicy.CurrencyUsed = myProfile.CurrencyCode;
                                // The amounts use the same divide-by-1000 formatting as the rows
                                // above, with the profile's decimal point.
                                pendingPolicy.TotalPremiumAmount = (double.Parse(policySearch.grossPremium, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);
                                pendingPolicy.TripPriceIncludingInsurance = (double.Parse(policySearch.grossPremium, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);
                                // The subscription date is kept as the raw yyyyMMdd string, not
                                // the formatted one used in the rows.
                                pendingPolicy.SubscriptionDate = policySearch.subscriptionDate;
                                pendingPolicy.ConfirmationNumber = policySearch.policyNumber;
                                pendingPolicy.PolicyState = "VLD";
                                pendingPolicy.SubscriberName = policySearch.subscriberName;
                                // For each matched pending row, the booking is updated in this
                                // order: invoice remarks, then the TUR segment, then the SUR
                                // segment.
                                updateINVOICEremarks(myProfile, pendingPolicy);
                                


                                updateTURsegment(myProfile, pendingPolicy);
                                updateSURsegment(myProfile,pendingPolicy,true);


                            }


                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ViewModels.Utilitaires.writeLog("Erreur : [GetSearchPolicy] - " + ex.Message);
                return searchList;

            }

            return searchList;
        }

        /// <summary>
        /// Execution du GetQuotationlist
        /// </summary>
        /// <param name="typeProduit"></param>
        /// <param name="myProfile"></param>
        /// <param name="paramAuthenitcation"></param>
        /// <param name="paramPricingREquestData"></param>
        /// <param name="companyList"></param>
        /// <param name="compteur"></param>
        /// <returns></returns>
        public static List<QuotationList> GetQuotationlist(string typeProduit, Profile myProfile, Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, List<Company> companyList,ref int compteur)
        {

            // The list is returned even after an exception, holding the products gathered up to
            // that point.
            List<QuotationList> quotationList = new List<QuotationList>();

            // A single transaction ID is generated here and used for every company request in the
            // loop.
            string myIDTransaction = "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");

            string imageIF = "";

            string languageCodeUsed = myProfile.LanguageCodeUsed;
            double premiumBrutTTC=0;

            //défaut : reserver
            string libConfirm = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-CONFIRM");
            string toolConfirm = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-CONFIRM");
            // Deep-link profiles change the booking button's tooltip to "-SEND_DEEPLINK" and its
            // label to "-ENVOYER". Otherwise both use the "-CONFIRM" text.
            if (myProfile.deepLink)
            {
                toolConfirm = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-SEND_DEEPLINK");
                libConfirm = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-ENVOYER");

            }

            try
            {

                // One client and one factory are reused for all the companies.
                BrasavanXmlEngineWsSoapClient wsClient = GetClient();
                ISHORQFactory myISHOFactory = new ISHORQFactory();

                foreach (Company currentCpny in companyList)
                {
                    // The company code plus country, such as "ABFR" for "AB" and "FR", is used as
                    // the row's company code and as the prefix of its product key.
                    string companyCountry = currentCpny.Code + currentCpny.Country;

                    string requestProducts;
                        requestProducts = myISHOFactory.CreateRequest(currentCpny.Code, currentCpny.Country,
                                typeProduit, myProfile, paramAuthenitcation, paramPricingREquestData, myIDTransaction);


                    // Escapes '&' before parsing, as the pricing call does.
                    string result = wsClient.Transaction(requestProducts).Replace("&", "&amp;");
                    Dorvarex.Response.ISHO.ISHORES mydataResponse = Dorvarex.Common.XmlParser.ConvertXml<Dorvarex.Response.ISHO.ISHORES>(result);

                    // compteur counts the companies whose reply lists products. It is passed by
                    // ref and never reset here, so it keeps counting across calls.
                    if (mydataResponse.transaction.parameters.listElementISHO.product != null)
                    {
                        compteur = compteur + 1; 
                        
                        foreach (brasavanTransactionParametersListElementISHOProduct product in mydataResponse.transaction.parameters.listElementISHO.product)
                        {
                            //productLibDefault
                            string productLibClient = product.name;


                            // The preview image is reset for each product and is set only when the
                            // product has an IF link and the existence check on that link passes.
                            imageIF = "";
                            if (!string.IsNullOrEmpty(product.ifLink))
                            {
                                    //existing url tested
                                    if (Dorvarex.ViewModels.Utilitaires.isIFexist(product.ifLink))
                                    {
                                        imageIF = "/Dorvarex;component/images/aperçu-pdf.png";
                                    }

                            }


                            List<string> optionalGuaranteeCodes = new List<string>();
                            // The premium total is reset for each product, so amounts do not carry
                            // over from the previous product.
                            premiumBrutTTC = 0;
                            string guaranteeCodes = "";
                            string libGuarantee = "";

                            if (product.optionalGuarantee != null)
                            {
                                foreach (brasavanTransactionParametersListElementISHOProductOptionalGuarantee opt in product.optionalGuarantee)
                                {

                                    // Each optional guarantee adds "*" and its code, so codes "A"
                                    // and "B" give "*A*B". Its premium is added to the total, and
                                    // its name replaces the display label, so the last option's
                                    // name wins.
                                    guaranteeCodes = guaranteeCodes + "*" + opt.code;
                                    optionalGuaranteeCodes.Add(opt.code);
                                    // The option premium is parsed with the current culture,
                                    // unlike the invariant parsing used elsewhere in this class.
                                    premiumBrutTTC = premiumBrutTTC + double.Parse(opt.grossPremium.ToString());

                                    libGuarantee = opt.name;


                                }
                            }


                            // The base premium is added to the option premiums, and the amounts
                            // are not divided by 1000. For example, 30.5 plus options 5 and 2
                            // gives 37.5, shown as "37.50".
                            premiumBrutTTC = premiumBrutTTC + double.Parse(product.grossPremium.ToString());

                            if (!string.IsNullOrEmpty(libGuarantee)) productLibClient = libGuarantee;

                            // Products whose total premium is zero or less are left out.
                            if (premiumBrutTTC>0)
                            {

                                // The parameter field is split on '-', with the product type first
                                // and the commission type second; "G-V" gives type "G" and
                                // commission "V". Fewer than two parts throws, and the whole list
                                // returns as built so far.
                                string[] splittedDATA = Regex.Split(product.parameter, "-");
                                string productType = splittedDATA[0].Trim();
                                string commissType = splittedDATA[1].Trim();
                                // The placeholder stays unless the commission visibility and value
                                // tests below replace it.
                                string commissAmount = "-      ";

                                string visibilityTxtPremiumAmount = "hidden";

                                //marquage
                                if (commissType == "V") visibilityTxtPremiumAmount = "visible";
                                // With visibility "SC" and a positive commission, the value is
                                // shown with two decimals, and both ',' and '.' are replaced by
                                // the profile's decimal point.
                                if (myProfile.commissionVisible == "SC")
                                    if (product.commissionValue > 0)
                                    {
                                        commissAmount = product.commissionValue.ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                    }
                                // Group "0" keeps only products whose type is not "G", group "1"
                                // keeps only type "G", and other groups keep none.
                                switch (myProfile.Group)
                                {
                                    //COUPON CLIENT
                                    case "0":

                                        if (String.Compare(productType, "G") != 0)
                                        {
                                            // The product key joins company, product code, option
                                            // codes and label, for example "ABFR/P1*A*B-Option
                                            // name".
                                            quotationList.Add(new QuotationList
                                            {

                                                companyCode = companyCountry,

                                                productCode = product.code,
                                                productName = product.name,
                                                productType = productType,
                                                commissionType = commissType,
                                                companyProductCode = companyCountry + "/" + product.code + guaranteeCodes + "-" + productLibClient,
                                                listGuaranteeOptionalCode = optionalGuaranteeCodes,
                                                SortedCommissionAmount = Math.Round(product.commissionValue, 2),



                                                CommissionAmount = commissAmount,
                                                PremiumAmount = premiumBrutTTC.ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint),
                                                imageDownloadIFT = imageIF,
                                                urlIFT = product.ifLink,
                                                premiuemToolTip = "",
                                                ifToolTip = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-IFT"),
                                                commissionToolTip = "",
                                                btBookingToolTip = toolConfirm,
                                                libBtBooking = libConfirm,
                                                visibilityTxtPremiumAmount = visibilityTxtPremiumAmount,



                                            });


                                        }


                                        break;



                                    //COUPON Adhoc
                                    case "1":

                                        if (String.Compare(productType, "G") == 0)
                                        {
                                            quotationList.Add(new QuotationList
                                            {

                                                companyCode = companyCountry,

                                                productCode = product.code,
                                                productName = product.name,
                                                productType = productType,
                                                commissionType = commissType,
                                                companyProductCode = companyCountry + "/" + product.code + guaranteeCodes + "-" + productLibClient,
                                                listGuaranteeOptionalCode = optionalGuaranteeCodes,
                                                SortedCommissionAmount = Math.Round(product.commissionValue, 2),
                                                CommissionAmount = commissAmount,
                                                PremiumAmount = premiumBrutTTC.ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint),
                                                imageDownloadIFT = imageIF,
                                                urlIFT = product.ifLink,
                                                premiuemToolTip = "",
                                                ifToolTip = Dorvarex.Entity.Dico.GetValue<string>(languageCodeUsed + "-IFT"),
                                                commissionToolTip = "",
                                                btBookingToolTip = toolConfirm,
                                                libBtBooking = libConfirm,
                                                visibilityTxtPremiumAmount = visibilityTxtPremiumAmount


                                            });

                                        }


                                        break;


                                    // An unknown group adds no row for the product.
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error and returns the products gathered before it.
                ViewModels.Utilitaires.writeLog("Erreur : [GetQuotationlist] - " + ex.Message);


                return quotationList;

            }

            return quotationList;
        }




        /// <summary>
        /// Sends a TUR command for the policy, or one command per passenger for per-passenger
        /// policies, and then refreshes the booking.
        /// </summary>
        public static bool updateTURsegment(Profile myProfile, Policy paramPolicy)
        {
            bool Result = true;
            try
            {

                // The commands go through the connection of the terminal control that is currently
                // active.
                TEControl myTE = UIHelper.Instance.CurrentTEControl;
                StringBuilder strCommand = new System.Text.StringBuilder();

                string TotalPremiumAmount = paramPolicy.TotalPremiumAmount;
                // Policy-number separators are normalized to dots, so "AB-12/3_4" becomes
                // "AB.12.3.4".
                string ConfirmationNumber = paramPolicy.ConfirmationNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");

                // A confirmation number of "PER_PAX" switches to one command per passenger, using
                // each passenger's policy number and premium.
                if (paramPolicy.ConfirmationNumber == "PER_PAX")
                {
                    foreach (PassengerPolicy currentPax in paramPolicy.PassengersList)
                    {
                        Travelport.TravelData.Factory.SessionedCommunicationFactory factory = myTE.Connection.CommunicationFactory;

                        ConfirmationNumber = currentPax.policyNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");
                        TotalPremiumAmount = currentPax.premiumAmount;

                        // The builder is cleared before each passenger so that each command starts
                        // empty.
                        strCommand.Clear();
                        // Result holds the outcome of the last buildCommandTUR call only. The
                        // command is sent whatever that outcome is.
                        Result = buildCommandTUR(ConfirmationNumber, TotalPremiumAmount, myProfile, paramPolicy, ref strCommand);

                        // The terminal response is not checked.
                        System.Collections.ObjectModel.ReadOnlyCollection<string> response = factory.SendTerminalCommand(strCommand.ToString());



                    }



                }
                else
                {

                    Travelport.TravelData.Factory.SessionedCommunicationFactory factory = myTE.Connection.CommunicationFactory;
                    Result = buildCommandTUR(ConfirmationNumber, TotalPremiumAmount, myProfile, paramPolicy, ref strCommand);
                    System.Collections.ObjectModel.ReadOnlyCollection<string> response = factory.SendTerminalCommand(strCommand.ToString());

                }


                // The booking is refreshed once, after all commands are sent.
                PnrHelper.Instance.RefreshCurrentBookingFile();


            }
            catch (Exception ex)
            {

                // Any exception, from the terminal or the command builder, makes the method return
                // false after logging.
                Result = false;

                ViewModels.Utilitaires.writeLog("Erreur : [updateTURsegment] - " + ex.Message);

                return Result;
            }
            return Result;
        }

    }
}
