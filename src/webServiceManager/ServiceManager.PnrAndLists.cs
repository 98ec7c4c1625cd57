/*
 * Records an insurance policy in the booking open in the current terminal and loads code/name
 * lists for the UI. updateSURsegment has buildCommandSUR build each segment entry, sends it
 * through the current terminal control's communication factory, then sends the follow-up commands
 * and refreshes the booking file. updateREMARQsegment and updateINVOICEremarks add general and
 * invoice remarks through the desktop factory. The literal confirmation value "PER_PAX" switches
 * each of them from one entry set per policy to one set per passenger. removeSegment cancels
 * matching other-service segments, the list loaders split semicolon-separated dictionary values,
 * and the last two methods call the SOAP client.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

using Dorvarex.Entity;
using Dorvarex.Factory;
using Dorvarex.webServiceManager;
using Dorvarex.Response;
using Dorvarex.Common;
using Dorvarex.ViewModels;
using Dorvarex.XBEsoapClient;


namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    {
        #region Fonctions publiques 
        /// <summary>
        /// Appends a passive tour entry to the caller's builder rather than replacing its content,
        /// so the builder should be empty on entry. On any exception it logs and returns false, and
        /// the builder may then hold a partial command.
        /// </summary>
        public static bool buildCommandTUR(string confirmationNumber, string premiumAmount, Profile myProfile, Policy paramPolicy, ref StringBuilder passiveTourCommand)
        {
            bool bService = true;

            try
            {
                passiveTourCommand.Append("0TUR");
                passiveTourCommand.Append("ZZ");
                passiveTourCommand.Append("BK1");
                passiveTourCommand.Append(paramPolicy.CityCode);
                // The day and month come from the local clock in invariant culture and are
                // uppercased, so the fifth of March gives "05MAR" whatever the UI language.
                passiveTourCommand.Append(DateTime.Now.ToString("ddMMM", System.Globalization.CultureInfo.InvariantCulture).ToUpper());

                // Replacement order matters for the product name: "X_Y+" becomes "X_Y PLUS" and
                // then "XY PLUS". The company name keeps underscores, and in both names each
                // apostrophe becomes a space.
                string insCompanyCodeName = paramPolicy.InsuranceCopanyCodeName.Replace("+", " PLUS").Replace("'", " ");
                string insProductCodeName = paramPolicy.InsuranceProductCodeName.Replace("+", " PLUS").Replace("'", " ").Replace("_", "");
                string currency = myProfile.CurrencyUsed;

                string subscriptionDate = paramPolicy.SubscriptionDate;

                // Currency and premium are joined with no separator, so "EUR" and "45.00" give
                // "EUR45.00".
                passiveTourCommand.Append("-/TN-" + insProductCodeName + "*" + currency + premiumAmount + "*" + subscriptionDate);
                passiveTourCommand.Append("/CF-" + confirmationNumber);  // Confirmation Number
                passiveTourCommand.Append("/CAT-INS");  // Status
                passiveTourCommand.Append("/AN-" + insCompanyCodeName);
            }
            catch (Exception ex)
            {
                bService = false;
                Utilitaires.writeLog("Erreur : [buildCommandTUR] - " + ex.Message);
            }

            return bService;
        }

        /// <summary>
        /// Returns false if any segment could not be built or an exception occurred. The host's
        /// answers to the commands are not inspected, so a rejected entry still returns true.
        /// </summary>
        public static bool updateSURsegment(Profile myProfile, Policy paramPolicy, bool doER = true)
        {
            bool bService = true;

            try
            {
                TEControl teControl = UIHelper.Instance.CurrentTEControl;
                Travelport.TravelData.Factory.SessionedCommunicationFactory comFactory = teControl.Connection.CommunicationFactory;

                string premiumAmount = paramPolicy.TotalPremiumAmount;
                // Underscores, hyphens and slashes all become dots, so "AB_12-3/4" becomes
                // "AB.12.3.4". The same normalisation is repeated in every method that writes or
                // matches a policy number.
                string confirmationNumber = paramPolicy.ConfirmationNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");

                // The test uses the raw ConfirmationNumber, not the normalised copy, because
                // normalisation would turn "PER_PAX" into "PER.PAX".
                if (paramPolicy.ConfirmationNumber == "PER_PAX")
                {
                    foreach(PassengerPolicy ppol in paramPolicy.PassengersList)
                    {
                        // A fresh builder is needed for each passenger because buildCommandSUR
                        // only appends. Reusing one builder would send each passenger's entry
                        // glued to the previous ones.
                        StringBuilder surCommand = new StringBuilder();

                        confirmationNumber = ppol.policyNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");
                        premiumAmount = ppol.premiumAmount;

                        // A segment that cannot be built is not sent, and its failure is kept
                        // whatever the later passengers give.
                        if (buildCommandSUR(confirmationNumber, premiumAmount, myProfile, paramPolicy, ref surCommand)) comFactory.SendTerminalCommand(surCommand.ToString());
                        else bService = false;

                    }
                }
                else
                {
                    StringBuilder surCommand = new StringBuilder();

                    bService = buildCommandSUR(confirmationNumber, premiumAmount, myProfile, paramPolicy, ref surCommand);

                    if (bService) comFactory.SendTerminalCommand(surCommand.ToString());
                }

                // "R.RF" is sent even when building a segment failed. If an exception occurs in
                // the loop, the entries already sent stay in the booking.
                ReadOnlyCollection<string> rfResult = comFactory.SendTerminalCommand("R.RF");

                // Passing doER as false stops after "R.RF", which leaves "ER" and "TKPDAD" to the
                // caller. The booking file is refreshed in either case.
                if (doER)
                {
                    ReadOnlyCollection<string> erResult = comFactory.SendTerminalCommand("ER");

                    // The factory is read again from the connection before the last command. It is
                    // not reused from before "ER".
                    comFactory = teControl.Connection.CommunicationFactory;
                    ReadOnlyCollection<string> slsResult = comFactory.SendTerminalCommand("TKPDAD");
                }

                PnrHelper.Instance.RefreshCurrentBookingFile();

            }
            catch (Exception ex)
            {
                bService = false;
                Utilitaires.writeLog("Erreur : [updateSURsegment] - " + ex.Message);
            }

            return bService;
        }

        /// <summary>
        /// Unlike buildCommandTUR, the city here comes from the agent profile, not from the policy.
        /// Any missing field raises an exception, which is caught, logged and returned as false.
        /// </summary>
        public static bool buildCommandSUR(string confirmationNumber, string premiumAmount, Profile myProfile, Policy paramPolicy, ref StringBuilder pHostCommand)
        {
            bool bService = true;

            try
            {
                pHostCommand.Append("0SUR");
                pHostCommand.Append("ZZ");
                pHostCommand.Append("BK1");
                pHostCommand.Append(myProfile.AgencyCityCode);
                pHostCommand.Append(DateTime.Now.ToString("ddMMM", System.Globalization.CultureInfo.InvariantCulture).ToUpper());

                pHostCommand.Append("-/TYP-INS");
                pHostCommand.Append("/SUC-" + paramPolicy.companyCode);
                pHostCommand.Append("/SC-" + paramPolicy.departureAirport);
                // Substring(4) drops the first four characters of the departure and arrival dates,
                // so "ABCD1234" gives "1234". A value shorter than four characters throws, and the
                // method then returns false.
                pHostCommand.Append("/SD-" + paramPolicy.departureDate.Substring(4));
                pHostCommand.Append("/EC-" + paramPolicy.arrivalAirport);
                pHostCommand.Append("/ED-" + paramPolicy.arrivalDate.Substring(4));
                pHostCommand.Append("/CF-" + confirmationNumber);  // Confirmation Number
                pHostCommand.Append("/TP-" + myProfile.CurrencyUsed + premiumAmount); // Total Premium Amount
                pHostCommand.Append("/PC-" + paramPolicy.productCode);
                pHostCommand.Append("/ST-HK");
            }
            catch (Exception ex)
            {
                bService = false;
                Utilitaires.writeLog("Erreur : [buildCommandSUR] - " + ex.Message);
            }

            return bService;
        }

        /// <summary>
        /// Sends one name entry per passenger, and when nbPax is zero it also sends the "T.T*" and
        /// phone entries. The closing "R.TT" is sent in both cases. The host's answers land in
        /// entryResult and are never checked.
        /// </summary>
        public static bool createPnr(Profile myProfile, string listPax, string numTel, int nbPax)
        {
            bool bService = true;

            try
            {
                TEControl teControl = UIHelper.Instance.CurrentTEControl;
                Travelport.TravelData.Factory.SessionedCommunicationFactory comFactory = teControl.Connection.CommunicationFactory;

                object entryResult;
                string hostCommand = "";

                if (nbPax == 0)
                {
                    ///Construction du nom à partir du string listPax
                    string[] paxName = Regex.Split(listPax, ";");
                    for (int i = 0; i < paxName.Length; i++)
                    {
                        hostCommand = "N." + paxName[i];///Construction de l'entrée du PNR
                        entryResult = comFactory.SendTerminalCommand(hostCommand);
                    }

                    hostCommand = "T.T*";///interligne
                    entryResult = comFactory.SendTerminalCommand(hostCommand);

                    // The phone entry joins the agency city code, the letter "B", an asterisk and
                    // the number, so city "PAR" with number "0102" gives "P.PARB*0102".
                    hostCommand = "P." + myProfile.AgencyCityCode + "B*" + numTel;///Telephone
                    entryResult = comFactory.SendTerminalCommand(hostCommand);
                }
                else
                {
                    ///Construction du nom à partir du string listPax
                    string[] paxName = Regex.Split(listPax, ";");
                    for (int i = 0; i < paxName.Length; i++)
                    {
                        hostCommand = "N." + paxName[i];///Construction de l'entrée du PNR
                        entryResult = comFactory.SendTerminalCommand(hostCommand);
                    }
                }

                hostCommand = "R.TT";///Construction de l'entrée du PNR
                entryResult = comFactory.SendTerminalCommand(hostCommand);
            }
            catch (Exception ex)
            {
                bService = false;
                Utilitaires.writeLog("Erreur : [createPnr] - " + ex.Message);
            }

            return bService;
        }

        /// <summary>
        /// Cancels each other-service segment whose subtype equals segName and whose policy field
        /// matches the policy's normalised confirmation number. Only "SUR" segments also trigger
        /// "ER", "TKPDAD" and a refresh after each cancel.
        /// </summary>
        public static bool removeSegment(string segName, int iNumpolice, Profile myProfile, Policy paramPolicy)
        {
            bool bService = true;

            try
            {
                // A null booking file throws when its segments are read, and the method then
                // returns false.
                BookingFile bk = Helper.GetBookingFile();

                string policyNumber = paramPolicy.ConfirmationNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");

                foreach (Segment seg in bk.Segments)
                {
                    if (seg.SegmentType == SegmentType.OtherService)
                    {
                        OtherSegment otSeg = (OtherSegment)seg;
                        if (otSeg.SegmentSubtype == segName)//insurance
                        {
                            int segNum = seg.SegmentNumber;
                            // The description is split on "/", field iNumpolice is taken, and its
                            // first three characters are dropped. With "X/CF-AB.12" and iNumpolice
                            // 1, "CF-AB.12" becomes "AB.12". A description with too few fields
                            // throws and ends the whole loop with false.
                            string[] nameTab = Regex.Split(otSeg.Description, "/");
                            string pNumber = nameTab[iNumpolice].Substring(3);

                            if (string.Compare(pNumber, policyNumber) == 0)
                            {
                                TEControl teControl = UIHelper.Instance.CurrentTEControl;
                                Travelport.TravelData.Factory.SessionedCommunicationFactory comFactory = teControl.Connection.CommunicationFactory;
                                // The cancel command is "X" followed by the segment number taken
                                // from the booking file read at the start, for example "X3".
                                ReadOnlyCollection<string> cancelResult = comFactory.SendTerminalCommand("X" + segNum);

                                if (segName == "SUR")
                                {
                                    ///suppression du segment dans le PNR courant
                                    cancelResult = comFactory.SendTerminalCommand("ER");
                                    cancelResult = comFactory.SendTerminalCommand("TKPDAD");

                                    PnrHelper.Instance.RefreshCurrentBookingFile();
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bService = false;
                Utilitaires.writeLog("Erreur : [removeSegment] - " + ex.Message);
            }

            return bService;
        }

        /// <summary>
        /// Adds two general remarks, or two per passenger when the policy is "PER_PAX". With no
        /// booking file it adds nothing and still returns true.
        /// </summary>
        public static bool updateREMARQsegment(Profile myProfile, Policy paramPolicy)
        {
            bool bAddRemark = true;

            BookingFile booking = Helper.GetBookingFile();
            if (booking != null)
            {
                GalileoDesktopFactory galileoFactory = Helper.GetDesktopFactory();
                try
                {
                    //Construction de la remarque

                    string value;
                    BookingFileRemark remark;

                    // Slashes in the subscriber name become spaces, so "DOE/JOHN" becomes "DOE
                    // JOHN".
                    string subscriberName = paramPolicy.SubscriberName.Replace("/", " ");

                    string serviceName = "INS";

                    string premiumAmount = paramPolicy.TotalPremiumAmount;
                    string currency = myProfile.CurrencyUsed;
                    string totalPremiumAmount = string.Format("{0}{1}", currency, premiumAmount);

                    string confirmationNumber = paramPolicy.ConfirmationNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");

                    string subscriptionDate = paramPolicy.SubscriptionDate;

                    // The trip price is the passenger's in the per-passenger branch and the
                    // policy's otherwise, giving for example "*TTII-EUR1200".
                    string ttii = "*TTII-" + string.Format("{0}{1}", currency, paramPolicy.TripPriceIncludingInsurance);

                    string simuOrTest = "";
                    // Only profile mode "0" marks the second remark with "*TST". Every other mode
                    // leaves it unmarked.
                    if (myProfile.Mode == "0") simuOrTest = "*TST";

                    // In the per-passenger branch the first remark always carries the total, even
                    // when the state is "CNC". That differs from the single-policy branch below.
                    if (paramPolicy.ConfirmationNumber == "PER_PAX")
                    {
                        string fullName;
                        foreach (PassengerPolicy pp in paramPolicy.PassengersList)
                        {
                            fullName = pp.Lastname + " " + pp.Firstname;
                            premiumAmount = pp.premiumAmount;
                            totalPremiumAmount = string.Format("{0}{1}", currency, premiumAmount);
                            confirmationNumber = pp.policyNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");
                            ttii = "*TTII-" + string.Format("{0}{1}", currency, pp.TripPriceIncludingInsurance);

                            // ligne 1
                            value = string.Format("{0}REF-{1}/PAX-{2}/DATE-{3}/TTL-{4}", serviceName, confirmationNumber, fullName, subscriptionDate, totalPremiumAmount);

                            remark = new BookingFileRemark(value);
                            galileoFactory.GeneralRemarkAdd(remark);

                            // ligne 2
                            value = paramPolicy.InsuranceCopanyCodeName + "*" + paramPolicy.InsuranceProductCodeName.Replace("+", " PLUS").Replace("_", "") + ttii + "*" + paramPolicy.PolicyState + simuOrTest;

                            remark = new BookingFileRemark(value);
                            galileoFactory.GeneralRemarkAdd(remark);

                        }
                    }
                    else
                    {
                        // ligne 1
                        if (paramPolicy.PolicyState == "CNC")
                        {
                            value = string.Format("{0}REF-{1}/PAX-{2}/DATE-{3}", serviceName, confirmationNumber, subscriberName, subscriptionDate);
                        }
                        else
                        {
                            value = string.Format("{0}REF-{1}/PAX-{2}/DATE-{3}/TTL-{4}", serviceName, confirmationNumber, subscriberName, subscriptionDate, totalPremiumAmount);
                        }

                        remark = new BookingFileRemark(value);
                        galileoFactory.GeneralRemarkAdd(remark);

                        // ligne 2
                        value = paramPolicy.InsuranceCopanyCodeName + "*" + paramPolicy.InsuranceProductCodeName.Replace("+", " PLUS").Replace("_", "") + ttii + "*" + paramPolicy.PolicyState + simuOrTest;

                        remark = new BookingFileRemark(value);
                        galileoFactory.GeneralRemarkAdd(remark);
                    }

                }
                catch (Exception ex)
                {
                    bAddRemark = false;
                    Utilitaires.writeLog("Erreur : [updateREMARQsegment] - " + ex.Message);
                }
            }

            return bAddRemark;
        }

        /// <summary>
        /// Delegates to addINVOICEremarks once per passenger for "PER_PAX" policies, or once for
        /// the whole policy. With no booking file it adds nothing and returns true.
        /// </summary>
        public static bool updateINVOICEremarks(Profile myProfile, Policy paramPolicy)
        {
            bool bInvoiceRemark = true;

            BookingFile booking = Helper.GetBookingFile();
            if (booking != null)
            {
                string confirmationNumber = paramPolicy.ConfirmationNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");   // Confirmation Number
                string premiumAmount = paramPolicy.TotalPremiumAmount;
                string subscriberName = paramPolicy.SubscriberName.Replace("/", " ");

                try
                {
                    if (paramPolicy.ConfirmationNumber == "PER_PAX")
                    {
                        // bInvoiceRemark is overwritten on each pass, so the returned value is the
                        // last passenger's call. An empty passenger list adds nothing and returns
                        // true.
                        foreach (PassengerPolicy pp in paramPolicy.PassengersList)
                        {
                            confirmationNumber = pp.policyNumber.Replace("_", ".").Replace("-", ".").Replace("/", ".");   // Confirmation Number
                            premiumAmount = pp.premiumAmount;
                            subscriberName = pp.Lastname + " " + pp.Firstname;

                            // The remark returned by reference is not used after the call.
                            BookingFileInvoiceRemark invoiceRemark = null;

                            bInvoiceRemark = ServiceManager.addINVOICEremarks(subscriberName, confirmationNumber, premiumAmount, myProfile, paramPolicy, ref invoiceRemark);
                        }
                    }
                    else
                    {
                        BookingFileInvoiceRemark invoiceRemark = null;

                        bInvoiceRemark = ServiceManager.addINVOICEremarks(subscriberName, confirmationNumber, premiumAmount, myProfile, paramPolicy, ref invoiceRemark);
                    }
                }
                catch (Exception ex)
                {
                    bInvoiceRemark = false;
                    Utilitaires.writeLog("Erreur : [updateINVOICEremarks] - " + ex.Message);
                }
            }

            return bInvoiceRemark;

        }

        /// <summary>
        /// Adds three invoice remarks in a fixed order: reference, insurer and product, then
        /// amount. The ref parameter ends up holding the last remark created. If an exception
        /// occurs partway, the remarks already added stay in place.
        /// </summary>
        public static bool addINVOICEremarks(string subscriberName, string confirmationNumber, string totalPremiumAmount, Profile myProfile, Policy paramPolicy, ref BookingFileInvoiceRemark remark)
        {
            bool bInvoiceRemark = true;

            string value = "";
            GalileoDesktopFactory galileoFactory = Helper.GetDesktopFactory();
            try
            {
                //Construction de la remarque

                string serviceName = "INS";

                string currency = myProfile.CurrencyUsed;
                string subscriptionDate = paramPolicy.SubscriptionDate;

                string policyState = "";
                // A policy in state "VLD" shows no state. Any other state is appended after the
                // reference, so "CNC" gives "#INS#REF-AB.12*CNC/PAX-DOE JOHN/DATE-<subscription
                // date>".
                if (paramPolicy.PolicyState != "VLD") policyState = "*" + paramPolicy.PolicyState;

                // ligne 1
                value = string.Format("#{0}#REF-{1}{2}/PAX-{3}/DATE-{4}", serviceName, confirmationNumber, policyState, subscriberName, subscriptionDate);

                remark = new BookingFileInvoiceRemark(Travelport.TravelData.InvoiceRemarksType.Invoice, value);
                galileoFactory.InvoiceRemarkAdd(remark);

                // ligne 2
                value = string.Format("#{0}#{1}*{2}", serviceName, paramPolicy.InsuranceCopanyCodeName, paramPolicy.InsuranceProductCodeName.Replace("+", " PLUS").Replace("_", ""));

                remark = new BookingFileInvoiceRemark(Travelport.TravelData.InvoiceRemarksType.Invoice, value);
                galileoFactory.InvoiceRemarkAdd(remark);

                // ligne 3
                value = string.Format("#{0}#{1}{2}", serviceName, currency, totalPremiumAmount);

                remark = new BookingFileInvoiceRemark(Travelport.TravelData.InvoiceRemarksType.Invoice, value);
                galileoFactory.InvoiceRemarkAdd(remark);

            }
            catch (Exception ex)
            {
                bInvoiceRemark = false;
                Utilitaires.writeLog("Erreur : [addINVOICEremarks] - " + ex.Message);
            }

            return bInvoiceRemark;

        }


        #endregion

        #region Fonctions privées

        /// <summary>
        /// Returns the booking's record locator, or an empty string when there is no booking or no
        /// locator. It never returns null.
        /// </summary>
        public static string getPNRnumber()
        {
            string pnrNumber = "";

            BookingFile booking = Helper.GetBookingFile();
            if (booking != null)
            {
                pnrNumber = string.IsNullOrEmpty(booking.RecordLocator) ? "" : booking.RecordLocator;
            }

            return pnrNumber;
        }

        #endregion

        #region Chargment des listes
        /// <summary>
        /// The dictionary key is prefixed with the language code, for example "FR-COUNTRY_LIST".
        /// Each ";" entry is "CODE-Name", and the name keeps any further hyphens:
        /// "GW-Guinea-Bissau" gives code "GW" and name "Guinea-Bissau".
        /// </summary>
        public static void getCountryList(string CodeLangue, ref List<dataList> pCountryList)
        {
            try
            {
                string[] tabCountry = Regex.Split(Dico.GetValue<string>(CodeLangue + "-COUNTRY_LIST"), ";");

                // The list is cleared only after the dictionary read and split succeed, so a
                // failure before this point keeps the old content. A failure inside the loop
                // leaves a partial list.
                pCountryList.Clear();
                for (int i = 0; i < tabCountry.Length; i++)
                {
                    string[] tabCountryDetail = Regex.Split(tabCountry[i], "-");
                    // Replace removes every occurrence of the trimmed code followed by "-" from
                    // the entry, not only the leading one. The name is not trimmed.
                    pCountryList.Add(new dataList() { Code = tabCountryDetail[0].Trim(), Name = tabCountry[i].Replace(tabCountryDetail[0].Trim() + "-", "") });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getCountryList] - " + ex.Message);
            }
        }

        /// <summary>
        /// This list uses a key with no language prefix.
        /// </summary>
        public static void getCurrencyList(ref List<dataList> pCurrencyList)
        {
            try
            {
                string[] tabCurrency = Regex.Split(Dico.GetValue<string>("CURRENCY_LIST"), ";");

                pCurrencyList.Clear();

                for (int i = 0; i < tabCurrency.Length; i++)
                {
                    string[] tabcurrencyDetail = Regex.Split(tabCurrency[i], "-");
                    // Only the second hyphen-separated part becomes the name, so "EUR-Euro-zone"
                    // gives the name "Euro". An entry with no hyphen, such as the empty one after
                    // a trailing ";", throws and leaves the list holding the entries before it.
                    pCurrencyList.Add(new dataList() { Code = tabcurrencyDetail[0].Trim(), Name = tabcurrencyDetail[1].Trim() });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getCurrencyList] - " + ex.Message);
            }

        }

        /// <summary>
        /// Same parsing as the currency list, but with the language-prefixed key
        /// "&lt;language&gt;-RELATION_CODE_LIST".
        /// </summary>
        public static void getRelationCodeList(string CodeLangue, ref List<dataList> pRelationCodeList)
        {
            try
            {
                string[] tabRelationCode = Regex.Split(Dico.GetValue<string>(CodeLangue + "-RELATION_CODE_LIST"), ";");

                pRelationCodeList.Clear();

                for (int i = 0; i < tabRelationCode.Length; i++)
                {
                    string[] tabRelationCodeDetail = Regex.Split(tabRelationCode[i], "-");
                    pRelationCodeList.Add(new dataList() { Code = tabRelationCodeDetail[0].Trim(), Name = tabRelationCodeDetail[1].Trim() });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getRelationCodeList] - " + ex.Message);
            }
        }

        /// <summary>
        /// Generic form of the two-part list loader. The key is the language code, a hyphen and
        /// dataListName, so "EN" and "LIST_X" read "EN-LIST_X".
        /// </summary>
        public static void buildDataList(string CodeLangue, ref List<dataList> myList, string dataListName)
        {
            try
            {
                string[] tabDataList = Regex.Split(Dico.GetValue<string>(CodeLangue + "-" + dataListName), ";");

                myList.Clear();

                for (int i = 0; i < tabDataList.Length; i++)
                {
                    string[] tabDataListDetail = Regex.Split(tabDataList[i], "-");
                    myList.Add(new dataList() { Code = tabDataListDetail[0].Trim(), Name = tabDataListDetail[1].Trim() });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [buildDataList] - " + ex.Message);
            }

        }

        /// <summary>
        /// Same parsing as the country list, so a form-of-payment name may itself contain hyphens.
        /// </summary>
        public static void getFopList(string CodeLangue, ref List<dataList> pFopList)
        {
            try
            {
                string[] tabFOP = Regex.Split(Dico.GetValue<string>(CodeLangue + "-LIST_FOP"), ";");

                pFopList.Clear();
                for (int i = 0; i < tabFOP.Length; i++)
                {
                    string[] tabFOPdetail = Regex.Split(tabFOP[i], "-");
                    pFopList.Add(new dataList() { Code = tabFOPdetail[0].Trim(), Name = tabFOP[i].Replace(tabFOPdetail[0].Trim() + "-", "") });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getFopList] - " + ex.Message);
            }
        }

        /// <summary>
        /// Same parsing as the country list, read from the language-prefixed card type key.
        /// </summary>
        public static void getCreditCardTypeList(string CodeLangue, ref List<dataList> pCreditCardTypeList)
        {
            try
            {
                string[] tabCreditCardType = Regex.Split(Dico.GetValue<string>(CodeLangue + "-LIST_TYPE_CARTE_CREDIT"), ";");

                pCreditCardTypeList.Clear();
                for (int i = 0; i < tabCreditCardType.Length; i++)
                {
                    string[] tabCreditCardTypeDetail = Regex.Split(tabCreditCardType[i], "-");
                    pCreditCardTypeList.Add(new dataList() { Code = tabCreditCardTypeDetail[0].Trim(), Name = tabCreditCardType[i].Replace(tabCreditCardTypeDetail[0].Trim() + "-", "") });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getCreditCardTypeList] - " + ex.Message);
            }
        }

        /// <summary>
        /// Same parsing as the country list, read from the language-prefixed document type key.
        /// </summary>
        public static void getDocumentTypeList(string CodeLangue, ref List<dataList> pDocumentTypeList)
        {
            try
            {
                string[] tabDocumentType = Regex.Split(Dico.GetValue<string>(CodeLangue + "-LIST_TYPE_DOCUMENT"), ";");

                pDocumentTypeList.Clear();
                for (int i = 0; i < tabDocumentType.Length; i++)
                {
                    string[] tabDocumentTypeDetail = Regex.Split(tabDocumentType[i], "-");
                    pDocumentTypeList.Add(new dataList() { Code = tabDocumentTypeDetail[0].Trim(), Name = tabDocumentType[i].Replace(tabDocumentTypeDetail[0].Trim() + "-", "") });
                }
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [getDocumentTypeList] - " + ex.Message);
            }
        }
        #endregion

        #region getCommissionRate
        /// <summary>
        /// Passes the credentials and the four string arguments unchanged to the SOAP service and
        /// returns its answer. There is no try block, so any client or service exception reaches
        /// the caller. The initial "0" is always overwritten when the call returns.
        /// </summary>
        public static string doGetCommissionRate(Authentication paramAuthenitcation,
                                                string typeCalcul,
                                                string nbPAx,
                                                string primeNette,
                                                string nouvellePrime)
        {
            string retValue = "0";

            BrasavanXmlEngineWsSoapClient clientBS = ServiceManager.GetClient();

            retValue = clientBS.getCommissionRate(paramAuthenitcation.userID, paramAuthenitcation.pwd, typeCalcul, nbPAx, primeNette, nouvellePrime);

            return retValue;
        }
        #endregion

        #region getSalesReport
        /// <summary>
        /// Builds the XML request with SalesReportFactory, sends it through Transaction and parses
        /// the reply into SalesReportRES. Parse or service exceptions are not caught here.
        /// </summary>
        public static bool getSalesReport(Authentication paramAuthenitcation, ref SalesReport paramSalesReport)
        {

            bool bService = true;

            BrasavanXmlEngineWsSoapClient clientBS = ServiceManager.GetClient();

            SalesReportFactory instance = new SalesReportFactory();
            string strXmlStream = instance.CreateRequest(paramAuthenitcation, paramSalesReport);

            string result = clientBS.Transaction(strXmlStream);

            /// Parse the XML to get the data object distribution list
            SalesReportRES res = XmlParser.ConvertXml<SalesReportRES>(result);

            string responseStatus = res.transaction.authentication.status;

            // Only the status "OK" copies the document URL and file name into the caller's report.
            // Any other status sets outputStatus to "KO" and leaves those two fields as they were.
            if (responseStatus == "OK")
            {
                paramSalesReport.urlDocument = res.transaction.parameters.listElementSalesReport.urlDocument;
                paramSalesReport.outputFileName = res.transaction.parameters.listElementSalesReport.outputFileName;

                paramSalesReport.outputStatus = "OK";
            }
            else
            {
                paramSalesReport.outputStatus = "KO";
                bService = false;
            }

            return bService;

        }
        #endregion


    }
}
