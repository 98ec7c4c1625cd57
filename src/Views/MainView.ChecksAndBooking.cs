/*
 * Validates booking inputs (dates, card number by card type, mandatory fields and combos), turning
 * each failing control's border red and filling lbl_messageSaisieObligatoire. It then confirms the
 * booking through Utilitaires.doIPBREQ and, on success, shows the voucher, fills paramPolicy and
 * updates the TUR and SUR segments. Shared fields of the partial class carry data between steps:
 * paramPricingREquestData is the request being built, myVoucher holds the booking result, and
 * parametresEmail is set in confirmBooking and later read by putEmailParameters for the
 * send-voucher popup. Grid handlers store the selected passenger in globalIpax, which imgBt_Click
 * needs, and can start a pricing request from a quotation row. Helpers enable, disable or resize
 * the header, body and footer sections around popups and searches.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Dorvarex.webServiceManager;
using Travelport.Smartpoint.Helpers.UI;
using System.Text.RegularExpressions;

namespace Dorvarex.Views
{
    /// <summary>
    /// Logique d'interaction pour MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Controle de cohérence pour les champs date
        /// </summary>
        private bool chkDate(string typeDate)
        {
            // Returns true unless the chosen field holds a date that fails to parse or falls on
            // the wrong side of the current moment; a typeDate outside the four cases returns true
            // and touches no control.
            bool returnValue = true;
            string dt = "";

            // Every case except the issue date treats an empty field as valid and leaves its
            // border as it was; only a non-empty field is reset to LightGray before being checked.
            switch (typeDate)
            {
                case "dateExpirationCC":
                    if (!string.IsNullOrEmpty(txt_expDate.Text.Trim()))
                    {
                        dt = txt_expDate.Text.Trim();
                        txt_expDate.BorderBrush = Brushes.LightGray;
                        try
                        {
                            // Card expiry is entered as MM/yy, so "01/" is prefixed to parse it as
                            // the first day of that month. For example "05/26" becomes 1 May 2026,
                            // and the card stays valid until the end of that month.
                            DateTime workdate = DateTime.ParseExact("01/" + dt, "dd/MM/yy", CultureInfo.InvariantCulture);
                            // The card is rejected once the first day of the following month is
                            // reached: for "05/26" that is 1 June 2026, so any moment in May 2026
                            // still passes.
                            if (workdate.AddMonths(1) <= DateTime.Now) returnValue = false;
                        }
                        catch (Exception) { returnValue = false; }
                    }
                    break;
                case "dateExpirationDoc":
                    if (!string.IsNullOrEmpty(txt_dateExpiration.Text.Trim()))
                    {
                        dt = txt_dateExpiration.Text.Trim();
                        txt_dateExpiration.BorderBrush = Brushes.LightGray;
                        try
                        {
                            DateTime workdate = DateTime.ParseExact(dt, "dd/MM/yy", CultureInfo.InvariantCulture);
                            // ParseExact gives midnight of the entered day while DateTime.Now
                            // carries the time of day, so a document expiring today already counts
                            // as expired: "15/03/25" entered on 15 March 2025 at 10:00 fails.
                            if (workdate < DateTime.Now) returnValue = false;
                        }
                        catch (Exception) { returnValue = false; }
                    }
                    break;
                case "dateEmissionDoc":
                    // There is no emptiness test here: an empty issue date fails ParseExact and
                    // lands in the catch, so it is reported as invalid.
                    dt = txt_dateEmission.Text.Trim();
                    txt_dateEmission.BorderBrush = Brushes.LightGray;
                    try
                    {
                        DateTime workdate = DateTime.ParseExact(dt, "dd/MM/yy", CultureInfo.InvariantCulture);
                        // Midnight of today is not later than now, so an issue date of today
                        // passes; only a future day fails.
                        if (workdate > DateTime.Now) returnValue = false;
                    }
                    catch (Exception) { returnValue = false; }
                    break;
                case "dateNaissance":
                    if (!string.IsNullOrEmpty(txt_dateNaissance.Text.Trim()))
                    {
                        dt = txt_dateNaissance.Text.Trim();
                        txt_dateNaissance.BorderBrush = Brushes.LightGray;
                        try
                        {
                            // Birth dates are the only field parsed with a four-digit year
                            // pattern.
                            DateTime workdate = DateTime.ParseExact(dt, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                            if (workdate > DateTime.Now) returnValue = false;
                        }
                        catch (Exception) { returnValue = false; }
                    }
                    break;
            }

            // The second switch paints only the field that was checked and runs after the first,
            // so a failure, including a parse exception, ends with a red border.
            if (!returnValue)
            {
                switch (typeDate)
                {
                    case "dateExpirationCC":
                        txt_expDate.BorderBrush = Brushes.Red;
                        break;
                    case "dateExpirationDoc":
                        txt_dateExpiration.BorderBrush = Brushes.Red;
                        break;
                    case "dateEmissionDoc":
                        txt_dateEmission.BorderBrush = Brushes.Red;
                        break;
                    case "dateNaissance":
                        txt_dateNaissance.BorderBrush = Brushes.Red;
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Controle de cohérence pour le numero de la carte de Crédit
        /// </summary>
        private bool chkNumCarteDeCrédit()
        {
            // The card number is matched against one pattern chosen by the code of the card type
            // selected in cb_typeDeCarte; the border is reset first, then turned red with a
            // localized message on a mismatch.
            bool returnValue = true;
            string regexValue = "";

            // Visa
            // ^4[0-9]{12}(?:[0-9]{3})?$ All Visa card numbers start with a 4. New cards have 16 digits. Old cards have 13.
            // Master Card
            // ^5[1-5][0-9]{14}$ All MasterCard numbers start with the numbers 51 through 55. All have 16 digits.
            // American Express
            // ^3[47][0-9]{13}$ American Express card numbers start with 34 or 37 and have 15 digits.
            // Diners Club
            // ^3(?:0[0-5]|[68][0-9])[0-9]{11}$ Diners Club card numbers begin with 300 through 305, 36 or 38. All have 14 digits. There are Diners Club cards that begin with 5 and have 16 digits. These are a joint venture between Diners Club and MasterCard, and should be processed like a MasterCard.
            // Discover
            // Discover card numbers begin with 6011, 644 through 649 or 65. All have 16 digits.

            Dorvarex.Entity.myComboBoxItem item = (Dorvarex.Entity.myComboBoxItem)cb_typeDeCarte.SelectedItem;

            // SelectedItem must be a non-null myComboBoxItem here, otherwise the cast or the Value
            // access throws, so the card-type combo needs a selection before this runs.
            string typeCC = item.Value.ToString();

            txt_numeroCarte.BorderBrush = Brushes.LightGray;
            switch (typeCC)
            {
                case "VI":
                    regexValue = "^4[0-9]{12}(?:[0-9]{3})?$";
                    break;
                case "CA":
                    regexValue = "^5[1-5][0-9]{14}$";
                    break;
                case "AX":
                    regexValue = "^3[47][0-9]{13}$";
                    break;
                case "DC":
                    regexValue = "^3(?:0[0-5]|[68][0-9])[0-9]{11}$";
                    break;
                case "DS":
                    // Each alternative after the leading 6 covers exactly five characters and ten
                    // more digits follow, so every accepted Discover number is 16 digits long, for
                    // example 65 followed by 14 digits.
                    regexValue = "^6(?:0110[0-9]|011[2-4][0-9]|01174|0117[7-9]|0118[6-9]|0119[0-9]|4[4-9][0-9]{3}|5[0-9]{4})[0-9]{10}$";
                    break;
            }

            Regex re= new Regex(regexValue ?? ""); 
            // The pattern is anchored at both ends and applied to the trimmed text, so spaces or
            // dashes inside the number make it fail: "4111 1111 1111 1111" is rejected while the
            // same 16 digits without spaces match the Visa pattern.
            returnValue = re.IsMatch(txt_numeroCarte.Text.Trim());
            if (!returnValue)
            {
                txt_numeroCarte.BorderBrush = Brushes.Red;
                // The message is prefixed with an asterisk, upper-cased, and replaces whatever the
                // label held.
                lbl_messageSaisieObligatoire.Text = "*" + Dico.GetValue<string>(codeLangue + "-INVALID_CREDIT_CARD_NUMBER").ToUpper();
            }
            return returnValue;
        }

        /// <summary>
        /// Controle de cohérence pour les informations saisie dynamiquement lors d'une opération de booking:
        /// - "CC" pour informations sur la carte de Crédit
        /// - "TypeDoc" pour type de Document
        /// - "relation" pour le lien de parenté entre le souscripteur et le PAX
        /// - "residence" pour le pays de résidence du PAX
        /// </summary>
        private bool chkValNull(string typeData)
        {
            // Fields are reset to LightGray before each test, so a field corrected since the last
            // call loses its red border; within "CC" every test runs, so all empty fields are
            // marked at once rather than only the first.
            bool returnValue = true;
            switch (typeData)
            {
                case "CC":
                    cb_formeDePaiement.BorderBrush = Brushes.LightGray;
                    // The combos use "-" as their unselected entry, so that text, not an empty
                    // string, means nothing was chosen.
                    if (cb_formeDePaiement.Text.Trim() == "-")
                    {
                        cb_formeDePaiement.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }

                    cb_typeDeCarte.BorderBrush = Brushes.LightGray;
                    if (cb_typeDeCarte.Text.Trim() == "-")
                    {
                        cb_typeDeCarte.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }

                    txt_expDate.BorderBrush = Brushes.LightGray;
                    if (txt_expDate.Text.Trim() == "")
                    {
                        txt_expDate.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }

                    txt_titulaireCarte.BorderBrush = Brushes.LightGray;
                    if (txt_titulaireCarte.Text.Trim() == "")
                    {
                        txt_titulaireCarte.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }

                    txt_numeroCarte.BorderBrush = Brushes.LightGray;
                    if (string.IsNullOrEmpty(txt_numeroCarte.Text.Trim()))
                    {
                        txt_numeroCarte.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }
                    break;
                case "TypeDoc":
                    txt_numDocument.BorderBrush = Brushes.LightGray;
                    if (string.IsNullOrEmpty(txt_numDocument.Text.Trim()))
                    {
                        txt_numDocument.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }
                    break;
                case "relation":
                    cb_relationPax.BorderBrush = Brushes.LightGray;
                    // The relation and residence combos show a localized prompt when nothing is
                    // chosen, so the test compares against the Dico text for the current
                    // codeLangue; the combo prompt and the Dico entry must be the same string.
                    if (cb_relationPax.Text.Trim() == Dico.GetValue<string>(codeLangue + "-RELATION"))
                    {
                        cb_relationPax.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }
                    break;
                case "residence":
                    cb_paysResidence.BorderBrush = Brushes.LightGray;
                    if (cb_paysResidence.Text.Trim() == Dico.GetValue<string>(codeLangue + "-COUNTRY_OF_RESIDENCE"))
                    {
                        cb_paysResidence.BorderBrush = Brushes.Red;
                        returnValue = false;
                    }
                    break;
            }
            // The mandatory-information message is written only when a test failed.
            if (!returnValue) lbl_messageSaisieObligatoire.Text = Dico.GetValue<string>(codeLangue + "-MANDATORY_INFORMATION").ToUpper();
            return returnValue;
        }

        /// <summary>
        /// Confirmation de la réservation et emission du voucher
        /// </summary>
        private void confirmBooking()
        {
            // The popup is closed and all three interface sections are re-enabled before the
            // request is sent, whatever its outcome.
            popupBookingConfirmation.IsOpen = false;
            isEnableInterfaceSection(true, true, true);

            // Company code and country are concatenated into one key, e.g. "ABC" and "FR" give
            // "ABCFR", the layout that dg_MouseLeftButtonUp splits back into 3 and 2 characters.
            string CompCodePays = paramPricingREquestData.CompanyCode + paramPricingREquestData.CompanyCountry;
            string prodCode = paramPricingREquestData.ProductCode;
            string prodName = globalNomProduit;
            string agencyCode = myProfile.agencyCode;
            string agencyName = myProfile.AgencyName;
            string subscriberName = Dico.GetValue<string>(codeLangue + "-SUBSCRIBER_NAME")
                + ": " + paramPricingREquestData.Subscriber.LastName + " "
                + paramPricingREquestData.Subscriber.FirstName;
            // Profiles whose Group contains "1" put the group name in the email instead of the
            // subscriber's name.
            if (myProfile.Group.Contains("1"))
                subscriberName = Dico.GetValue<string>(codeLangue + "-GROUP_NAME")
                    + ": " + paramPricingREquestData.groupName;

            bool chkCC = true;
            lbl_emailConfirmation.Text = "";

            // For commission type "V", amounts typed with a comma or a dot are parsed invariantly
            // and scaled by 1000 into strings, and the commission is gross minus net: "15,00" and
            // "12,50" give 15000 and 12500, so commissionValue becomes "2500".
            if (string.Compare(globalTypeCommssionProduit, "V") == 0)
            {
                paramPricingREquestData.premiumWithoutCom = (double.Parse(txt_grossPremiumWithoutCom.Text.Replace(",", "."),
                    CultureInfo.InvariantCulture) * 1000).ToString();
                paramPricingREquestData.grossPremiumWanted = (double.Parse(txt_grossPremium.Text.Replace(",", "."),
                    CultureInfo.InvariantCulture) * 1000).ToString();
                paramPricingREquestData.commissionValue = (int.Parse(paramPricingREquestData.grossPremiumWanted) - int.Parse(paramPricingREquestData.premiumWithoutCom)).ToString();
            }

            // When payment is not disabled but the card number is still masked with X or has no
            // holder, chkFOPdisabled is checked and the three card fields turn red; the booking
            // request below is still sent.
            if (chkFOPdisabled.IsChecked == false)
            {
                if (txt_numeroCarte.Text.Contains("X")
                    || string.IsNullOrEmpty(txt_titulaireCarte.Text.Trim()))
                {
                    chkFOPdisabled.IsChecked = true;
                    txt_numeroCarte.BorderBrush = Brushes.Red;
                    txt_titulaireCarte.BorderBrush = Brushes.Red;
                    txt_expDate.BorderBrush = Brushes.Red;
                }
            }
            
            if (chkCC) // si tous contrôles sont ok --> confirmation de la réservation (ipBREQ)
            {
                // The optional-guarantee parameters are prepared before doIPBREQ, which receives
                // myVoucher, ICSlist and PassengerPolicyList by ref; the code below reads the
                // voucher's ID, URLs, amounts and error fields after the call.
                doInitParamListOptGarantee();
                chkCC = Dorvarex.ViewModels.Utilitaires.doIPBREQ(myProfile
                    , paramAuthenitcation
                    , paramPricingREquestData
                    , ref myVoucher
                    , ref ICSlist
                    , ref PassengerPolicyList);
                if (chkCC)
                {
                    // The voucher ID replaces the $numPolice placeholder in the localized line.
                    lbl_message_line2.Text = Dico.GetValue<string>(codeLangue + "-MESSAGE_LINE_2").Replace("$numPolice", myVoucher.ID);
                    panel_MessageLastPolicySold.Visibility = Visibility.Visible;
                    SendVoucherTitle.Text = Dorvarex.Entity.Dico.GetValue<string>(codeLangue + "-ENVOYER_CONTRAT");

                    // parametresEmail is filled here with the BOOKING type; putEmailParameters
                    // reads it later to build the send-voucher popup.
                    Utilitaires.setEmailParameters(codeLangue, ref parametresEmail, CompCodePays, prodCode, prodName, agencyCode, agencyName, subscriberName, myVoucher.ID, "", "BOOKING");
                    // In MODIFY mode no voucher is displayed, so chkCC keeps the result of
                    // doIPBREQ.
                    if (myProfile.popupCancelModify != "MODIFY")
                        chkCC = doShowVoucher(agencyCode, CompCodePays, myVoucher.ID, "booking", myVoucher.UrlVoucher);
                }
                if (!chkCC)
                {
                    // These error codes are handled as input problems: checkICS runs and the user
                    // is sent back to tab index 2 to correct the data.
                    if (myVoucher.errorCode.Contains("2018")
                        || myVoucher.errorCode.Contains("2019")
                        || myVoucher.errorCode.Contains("2001")
                        || myVoucher.errorCode.Contains("2002")
                        || myVoucher.errorCode.Contains("2003")
                        || myVoucher.errorCode.Contains("2006")
                        || myVoucher.errorCode.Contains("2009")
                        )
                    {
                        checkICS();

                        // Codes 2002 and 2018 show the generic mandatory-information message; the
                        // others show the server message with colons spaced and upper-cased, so
                        // "field:bad" becomes "FIELD : BAD".
                        if (myVoucher.errorCode.Contains("2002")
                            || myVoucher.errorCode.Contains("2018")
                            )
                            lbl_messageSaisieObligatoire.Text = Dico.GetValue<string>(codeLangue + "-MANDATORY_INFORMATION").ToUpper();
                        else
                            lbl_messageSaisieObligatoire.Text = myVoucher.errorMessage.Replace(":", " : ").ToUpper();
                        tabOnglet.SelectedIndex = 2;
                    }
                    else
                    {
                        // Other failures go to a message box: a code containing "ERROR" gives the
                        // web-service failure text, exactly "2904" gives its own localized text,
                        // and anything else shows code and message.
                        if (myVoucher.errorCode.Contains("ERROR"))
                            UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-WEB_SERVICE_XBE_KO"));
                        else
                        {
                            if (string.Compare(myVoucher.errorCode, "2904") == 0)
                                UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-PRACTICE_TRAINING_ONLY"));
                            else
                                UIHelper.Instance.ShowMessageBox(myVoucher.errorCode + ": " + myVoucher.errorMessage);
                        }
                    }
                }
                else
                {
                    // On success the tab at index 3 is shown and paramPolicy is filled for the
                    // segment update.
                    tabOnglet.SelectedIndex = 3;

                    // paramètres de la police pour la mise à jour des segments
                    paramPolicy.companyCode = paramPricingREquestData.CompanyCode;
                    paramPolicy.InsuranceCopanyCodeName = paramPricingREquestData.CompanyName;
                    string productCodeWithOptions = paramPricingREquestData.ProductCode;
                    paramPolicy.productCode = paramPricingREquestData.ProductCode;
                    foreach (string optionalGuarantee in paramPricingREquestData.OptionalGuaranteeList)
                    {
                        // Options are appended with "*" separators: product "P1" with options "O1"
                        // and "O2" becomes "P1*O1*O2", while productCode keeps the plain code.
                        productCodeWithOptions = productCodeWithOptions + "*" + optionalGuarantee;
                    }
                    paramPolicy.InsuranceProductCodeName = productCodeWithOptions;
                    paramPolicy.CityCode = myProfile.AgencyCityCode;
                    paramPolicy.CurrencyUsed = myProfile.CurrencyCode;
                    paramPolicy.TotalPremiumAmount = myVoucher.totalPremiumAmount;
                    paramPolicy.TripPriceIncludingInsurance = myVoucher.TripPriceIncludingInsurance;
                    paramPolicy.SubscriptionDate = DateTime.Now.ToString("yyyyMMdd");
                    paramPolicy.ConfirmationNumber = myVoucher.ID;
                    // Departure and arrival come from the first and last entries of
                    // airportCodeList, which must hold at least one code; with a single entry both
                    // airports are the same.
                    paramPolicy.departureAirport = paramPricingREquestData.airportCodeList[0];
                    int lastAirportIndex = paramPricingREquestData.airportCodeList.Count - 1;
                    paramPolicy.arrivalAirport = paramPricingREquestData.airportCodeList[lastAirportIndex];
                    paramPolicy.departureDate = paramPricingREquestData.DepartureDate;
                    paramPolicy.arrivalDate = paramPricingREquestData.ArrivalDate;
                    // For per-passenger contracts the confirmation number holds the contract type
                    // instead of the voucher ID; sendVoucherAutomatic then takes its PER_PAX
                    // branch, which does not use the number.
                    if (myVoucher.typeContrat == "PER_PAX") paramPolicy.ConfirmationNumber = myVoucher.typeContrat;
                    paramPolicy.PolicyState = "VLD";
                    // A modification is recorded with state MDF instead of VLD.
                    if (myProfile.popupCancelModify == "MODIFY") paramPolicy.PolicyState = "MDF";
                    paramPolicy.SubscriberName = paramPricingREquestData.Subscriber.LastName + " " + paramPricingREquestData.Subscriber.FirstName;
                    paramPolicy.PassengersList = PassengerPolicyList;

                    // mise à jour des segments TUR et SUR
                    ServiceManager.removeSegment("TUR", 2, myProfile, paramPolicy);
                    ServiceManager.removeSegment("SUR", 7, myProfile, paramPolicy);
                    // The updates run only after both removals, and both read the paramPolicy
                    // filled above.
                    ServiceManager.updateTURsegment(myProfile, paramPolicy);
                    ServiceManager.updateSURsegment(myProfile, paramPolicy, true);

                    // The confirmation text is set before the confirm button and gross-premium
                    // panel are hidden, which stops a second confirmation from this screen.
                    sendVoucherAutomatic(myVoucher.typeContrat);
                    bt_Confirm.Visibility = Visibility.Hidden;
                    panel_grossPremium.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Remettre les input du taux de commission à leur valeur par défaut
        /// </summary>
        public void reinitTauxCom()
        {
            // Only commission type "V" uses these inputs: the rate returns to "0" in both the
            // textbox and the request data, and the free-rate combo takes the place of the textbox
            // and percent sign.
            if (string.Compare(globalTypeCommssionProduit, "V") == 0)
            {
                txt_tauxCommission.Text = "0";
                paramPricingREquestData.commissionPercentage = "0";
                yesBtApplyCommissionRate.IsChecked = true;
                cb_comLibre.SelectedIndex = 0;
                cb_comLibre.Visibility = Visibility.Visible;
                txt_tauxCommission.Visibility = Visibility.Hidden;
                lbl_symbolePourcentage.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// artefact iChoice
        /// </summary>
        public bool doShowVoucher(
            string vCodeAgence
            , string vCodeCompagnie
            , string numVoucher
            , string typeTransaction
            , string strImageSource
            )
        {
            // The result comes from showVoucher; on success the download link and button both
            // carry the voucher URL in their Tag, replaced by the provider URL when one exists.
            bool returnValue = true;
            returnValue = showVoucher(vCodeAgence, vCodeCompagnie, numVoucher, typeTransaction, strImageSource);

            if (returnValue)
            {
                hpLink_downloadVoucher.Tag = myVoucher.UrlVoucher;
                bt_downloadVoucher.Tag = myVoucher.UrlVoucher;
                if (!string.IsNullOrEmpty(myVoucher.UrlProviderVoucher))
                {
                    // "&amp;" is changed back to "&", which turns an HTML-escaped URL into one
                    // that can be used.
                    hpLink_downloadVoucher.Tag = myVoucher.UrlProviderVoucher.Replace("&amp;", "&");
                    bt_downloadVoucher.Tag = myVoucher.UrlProviderVoucher.Replace("&amp;", "&");
                }
                // Once a voucher is shown, confirming again and subscribing through ICS are both
                // blocked.
                bt_Confirm.Visibility = Visibility.Hidden;
                ICS_btSouscrire.IsEnabled = false;
            }
            else
            {
                // A failure is logged with the company key and voucher ID and reported with the
                // generic web-service message.
                Dorvarex.ViewModels.Utilitaires.writeLog("Impossible d'afficher le contrat [" + vCodeCompagnie + "/" + myVoucher.ID + "].");
                UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-WEB_SERVICE_XBE_KO"));
            }
            return returnValue;
        }

        /// <summary>
        /// affichage du message de confirmation à la signature du booking
        /// </summary>
        private void sendVoucherAutomatic(string typeContrat)
        {
            // The word VOUCHER is removed from the confirmation number and the rest trimmed, e.g.
            // "VOUCHER 12345" gives "12345".
            string numPolice = paramPolicy.ConfirmationNumber.Replace("VOUCHER", "").Trim();
            // Three messages are possible: per-passenger creation, email sent to the subscriber,
            // or plain creation; in MODIFY mode the last two are overwritten by the modification
            // message.
            if (typeContrat == "PER_PAX")
            {
                lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-POLICY_PER_PAX_CREATED");
            }
            else
            {
                if (!string.IsNullOrEmpty(txt_subscriberEmail.Text.Trim()))
                {
                    // $email takes the raw textbox text, while the emptiness test above used the
                    // trimmed text.
                    lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-EMAIL_AUTOMATICALY_SENT").Replace("$email", txt_subscriberEmail.Text).Replace("$numpolice", numPolice);
                    if (myProfile.popupCancelModify == "MODIFY")
                        lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-POLICY_SUCCESSFULLY_MODIFIED").Replace("$numpolice", numPolice);
                }
                else
                {
                    lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-POLICY_SUCCESSFULLY_CREATED").Replace("$numpolice", numPolice);
                    if (myProfile.popupCancelModify == "MODIFY")
                        lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-POLICY_SUCCESSFULLY_MODIFIED").Replace("$numpolice", numPolice);
                }
            }
        }

        /// <summary>
        /// Unlike doSendVoucherViaPopup, the recipient is left empty and the IF attachment is
        /// always hidden; subject, voucher number and body come from parametresEmail as set
        /// earlier.
        /// </summary>
        private void doSendSalesReportViaPopup()
        {
            // email TO, CC
            txt_recipient.Text = "";
            txt_CC.Text = "";
            lbl_emailVoucherStatus.Text = "";

            // email Object
            txt_emailVoucherObject.Text = parametresEmail.emailObject;

            // attachement - voucher
            lbl_emailVoucherAttachement.Text = parametresEmail.voucherNumber;

            // email Message
            txt_emailVoucherMessage.Text = parametresEmail.emailBody;

            // attachement - IF line
            lbl_emailIFAttachement.Text = "";
            lbl_emailIFAttachement.Visibility = Visibility.Hidden;
            imgIFAttached.Visibility = Visibility.Hidden;

            /* désactive le reste de l'interace*/
            isEnableInterfaceSection(false);

            // The other sections are disabled before the popup opens, so they have to be enabled
            // again when it closes.
            popupSendVoucher.IsOpen = true;
        }

        /// <summary>
        /// Construire le contenu de la boite "send voucher"
        /// </summary>
        private void doSendVoucherViaPopup()
        {
            // putEmailParameters fills every popup field first; only then is the rest of the
            // interface disabled and the popup opened.
            putEmailParameters();

            /* désactive le reste de l'interace*/
            isEnableInterfaceSection(false);

            popupSendVoucher.IsOpen = true;
        }

        /// <summary>
        /// The trimmed subscriber email becomes the recipient when present; copy and status are
        /// cleared.
        /// </summary>
        private void putEmailParameters()
        {
            // email TO, CC
            txt_recipient.Text = "";
            if (!string.IsNullOrEmpty(txt_subscriberEmail.Text.Trim()))
                txt_recipient.Text = txt_subscriberEmail.Text.Trim();

            txt_CC.Text = "";
            lbl_emailVoucherStatus.Text = "";

            // email Object
            txt_emailVoucherObject.Text = parametresEmail.emailObject;

            // attachement - voucher
            lbl_emailVoucherAttachement.Text = parametresEmail.voucherNumber;

            // email Message
            txt_emailVoucherMessage.Text = parametresEmail.emailBody;

            // attachement - IF line
            lbl_emailIFAttachement.Text = lbl_emailIFAttachement.Text.Replace("/", "") + ".pdf";
            // The attachment name is built from the label's current text with slashes removed and
            // ".pdf" added, e.g. "AB/123" becomes "AB123.pdf"; it stays hidden unless the checks
            // below pass.
            lbl_emailIFAttachement.Visibility = Visibility.Hidden;
            imgIFAttached.Visibility = Visibility.Hidden;
            // The IF attachment and the body that mentions it are used only for BOOKING emails
            // whose voucher has a UrlIF that isIFexist confirms.
            if (string.Compare(parametresEmail.type, "BOOKING") == 0)
            {
                if (!string.IsNullOrEmpty(myVoucher.UrlIF))
                {
                    if (Dorvarex.ViewModels.Utilitaires.isIFexist(myVoucher.UrlIF))
                    {
                        lbl_emailIFAttachement.Visibility = Visibility.Visible;
                        imgIFAttached.Visibility = Visibility.Visible;
                        txt_emailVoucherMessage.Text = parametresEmail.emailBodyWithIF;
                    }
                }
            }

            // The agency signature is appended after the body; the email line appears only when
            // the profile has an address.
            string agencyEmail = "";
            if (!string.IsNullOrEmpty(myProfile.EmailAddress))
                agencyEmail = "\nemail: " + myProfile.EmailAddress;
            txt_emailVoucherMessage.Text = txt_emailVoucherMessage.Text
                + "\n\n" + myProfile.AgencyName
                + "\n" + myProfile.AgencyAddress
                + "\n" + myProfile.AgencyZipCode + " " + myProfile.AgencyCity
                + "\n" + myProfile.CountryName
                + agencyEmail;
        }

        /// <summary>
        /// The body is always set; header and footer follow vState unless excluded, and both are
        /// included by default.
        /// </summary>
        private void isEnableInterfaceSection(bool vState, bool includingFooter = true, bool includingHeader = true)
        {
            if (includingHeader)
            {
                // modif header Section
                headerSecion.IsEnabled = vState;
            }

            // modif body Section
            bodySection.IsEnabled = vState;

            if (includingFooter)
            {
                // modif footer Section
                footerSection.IsEnabled = vState;
            }
        }

        /// <summary>
        /// Switches between the normal layout (header 40, body 490, footer 25) and the searching
        /// panel, which takes the body's 490 height while the other sections collapse to 0.
        /// </summary>
        private void isVisibleInterfaceSection(bool vState)
        {
            if (vState)
            {
                headerSecion.Height = 40;
                bodySection.Height = 490;
                performingSearchSection.Height = 0;
                footerSection.Height = 25;
            }
            else
            {
                headerSecion.Height = 0;
                bodySection.Height = 0;
                performingSearchSection.Height = 490;
                footerSection.Height = 0;
            }
        }

        /// <summary>
        /// changement de sélection dans une datagrid
        /// </summary>
        private void dg_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // One handler serves three grids, told apart by control Name; any other grid does
            // nothing.
            DataGrid vSender = sender as DataGrid;
            if (vSender != null)
            {
                switch (vSender.Name)
                {
                    case "dgPassengers":
                        if (dgPassengers.SelectedIndex > -1)
                        {
                            // globalIpax keeps the selected passenger row; imgBt_Click copies that
                            // passenger's trip price to everyone.
                            globalIpax = dgPassengers.SelectedIndex;

                            getDetailICSpax(dgPassengers.SelectedIndex);
                        }
                        break;
                    case "dgProduct":
                        // The Count test keeps an empty grid from being treated as a selection.
                        bool productSelected = (dgProduct.Items.Count > 0) ? dgProduct.SelectedIndex > -1 : false;
                        if (productSelected)
                        {
                            // Changing the product clears every passenger's relation, walking
                            // lvPassengers' count, so PassengersList must be at least that long.
                            for (int i = 0; i < lvPassengers.Count; i++)
                            {
                                // effacement de la relation
                                paramPricingREquestData.PassengersList[i].relation = "";
                            }

                            showOptionalGuarantee();
                        }
                        break;
                    case "dgPolicySearch":
                        string filePath = "";
                        // Only a selected policy row lets showButtonPolicySearch run, with
                        // myVoucher passed by ref.
                        if (dgPolicySearch.SelectedIndex > -1) showButtonPolicySearch(ref filePath, ref myVoucher);
                        break;
                }
            }
        }

        /// <summary>
        /// click gauche de sourie pour sélection cellule datagrid (voucher) et pour sélection achat datagrid iShopping
        /// </summary>
        private void dg_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            DataGrid vSender = sender as DataGrid;
            if (vSender != null)
            {
                string gridName = vSender.Name;
                string fileName = "";
                if (gridName.Contains("dgIshoping"))
                {
                    // Grid names containing "dgIshoping" may carry a suffix after "_", e.g.
                    // "dgIshoping_2" becomes "dgIshoping", so every such grid shares one case.
                    string[] workTab = Regex.Split(gridName, "_");
                    gridName = workTab[0];
                }
                switch (gridName)
                {
                    case "dgPassengers":
                        imbBtApplyTripPriceToAllPax.Visibility = Visibility.Hidden;
                        // The "apply trip price to all" button is shown only when the clicked cell
                        // is in display column 5. This grid is wired on PreviewMouseLeftButtonUp, as
                        // the trip-price TextBox marks MouseLeftButtonUp handled; a click on a header
                        // or the empty part of the grid may then find no current column.
                        if (dgPassengers.CurrentCell.Column != null && dgPassengers.CurrentCell.Column.DisplayIndex.ToString() == "5") imbBtApplyTripPriceToAllPax.Visibility = Visibility.Visible;
                        break;
                    case "dgIshoping":
                        // A release with no selected row, such as on a header or the empty
                        // part of the grid, does nothing.
                        if (vSender.SelectedItems.Count == 0) break;
                        // Only the first selected QuotationList row is used.
                        QuotationList listItemSelected = (QuotationList)vSender.SelectedItems[0];
                        string listCompanyCode = listItemSelected.companyCode;
                        string listProductCode = listItemSelected.productCode;
                        string listShow = listItemSelected.imageDownloadIFT;
                        fileName = listItemSelected.urlIFT;
                        globalISHOListExtensionCode = listItemSelected.listGuaranteeOptionalCode;

                        globIshoppingMode = "SELECTED";

                        // Display column 5 downloads the IF document when the row has a non-empty
                        // imageDownloadIFT; column 6 starts booking the quotation.
                        if (vSender.CurrentCell.Column.DisplayIndex.ToString() == "5")
                        {
                            if (listShow != "")
                            {
                                // telechargement IF line
                                Dorvarex.ViewModels.Utilitaires.showIF(fileName);
                            }
                        }

                        if (vSender.CurrentCell.Column.DisplayIndex.ToString() == "6")
                        {
                            paramPricingREquestData.isBookingFromIsho = true;
                            // For commission type "V" the net premium is scaled by 1000 as in
                            // confirmBooking, e.g. "12,50" gives 12500; otherwise both premium
                            // fields are cleared.
                            if (listItemSelected.commissionType == "V")
                            {
                                paramPricingREquestData.premiumWithoutCom = (double.Parse(listItemSelected.PremiumAmount.Replace(",", "."),
                                    CultureInfo.InvariantCulture) * 1000).ToString();
                            }
                            else
                            {
                                paramPricingREquestData.premiumWithoutCom = "";
                                paramPricingREquestData.grossPremiumWanted = "";
                            }

                            // passage Company/Product
                            // companyCode: c'est la concaténation companyCode (3 caractères), code pays (2 caractères)
                            globalCodeCompany = listCompanyCode.Substring(0, 3);
                            globalCodePays = listCompanyCode.Substring(3, 2);
                            globalCodeProduit = listProductCode;

                            // The full five-character key is kept as the previously selected
                            // company.
                            paramPricingREquestData.previousCompanySelected = listCompanyCode;
                            int indexSelected = getIndiceCompanyInListView(listCompanyCode);
                            // Setting SelectedIndex to the value it already has raises no
                            // selection change, so in that case doProductSelected is called
                            // directly.
                            if (lvCompany.SelectedIndex == indexSelected) doProductSelected();
                            else lvCompany.SelectedIndex = indexSelected;

                            // la valeur du chkbox chkFOPdisabled est (provisoirement) en contradiction avec la valeur de celui du chois de produit
                            // Il faut donc forcer sa valeur a true pour soumettre le paiemet comme requi par le produit sélectionné
                            chkFOPdisabled.IsChecked = true;
                            // Deep-link state, when the profile uses it, and the commission inputs
                            // are reset before pricing.
                            if (myProfile.deepLink) reinitDeepLink();
                            reinitTauxCom();
                            bool chkCC = true;
                            // For profiles whose Group is exactly "1", an empty group name stops
                            // the pricing request and marks the field red; otherwise the trimmed
                            // name is stored for the request.
                            if (string.Compare(myProfile.Group, "1") == 0
                                && string.IsNullOrEmpty(txt_groupName.Text.Trim())
                                )
                            {
                                UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(codeLangue + "-GROUP_NAME_EMPTY"));
                                txt_groupName.BorderBrush = Brushes.Red;
                                chkCC = false;
                            }
                            else
                            {
                                paramPricingREquestData.groupName = txt_groupName.Text.Trim();
                                txt_groupName.BorderBrush = Brushes.LightGray;
                            }
                            // doExecIPPREQ runs only when the group check passed.
                            if (chkCC) doExecIPPREQ();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the trip price of the passenger at globalIpax to every passenger and rebuilds the
        /// flight total and trip total from it.
        /// </summary>
        private void imgBt_Click(object sender, RoutedEventArgs e)
        {
            double totalTripPrice;

            double workAmount = 0;
            for (int i = 0; i < lvPassengers.Count; i++)
            {
                // globalIpax must point at a valid PassengersList row, as set by the dgPassengers
                // selection.
                lvPassengers[i].TripPriceVAT = paramPricingREquestData.PassengersList[globalIpax].TripPriceVAT;
                workAmount += double.Parse(lvPassengers[i].TripPriceVAT.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            // Resetting ItemsSource to null before assigning lvPassengers again makes the grid
            // rebuild its rows with the new prices.
            dgPassengers.ItemsSource = null;
            dgPassengers.ItemsSource = lvPassengers;
            // The sum is formatted with two decimals and any separator swapped for the profile's
            // DecimalPoint: three passengers at "100,50" give 301.5, shown as "301,50" when
            // DecimalPoint is ",".
            txt_amountFLT.Text = workAmount.ToString("0.00", CultureInfo.InvariantCulture)
                .Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
            totalTripPrice = 0;
            // The trip total reparses all four amount boxes with commas turned into dots, e.g.
            // 301,50 flight plus 200,00 hotel with zero car and cruise gives 501.50; each box must
            // hold a number or double.Parse throws.
            totalTripPrice = double.Parse(txt_amountFLT.Text.Replace(",", "."), CultureInfo.InvariantCulture)
                + double.Parse(txt_amountCAR.Text.Replace(",", "."), CultureInfo.InvariantCulture)
                + double.Parse(txt_amountHTL.Text.Replace(",", "."), CultureInfo.InvariantCulture)
                + double.Parse(txt_amountCRU.Text.Replace(",", "."), CultureInfo.InvariantCulture);

            txt_totalTripPrice.Text = totalTripPrice.ToString("0.00", CultureInfo.InvariantCulture)
                .Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);

            // The formatted total, with the profile's decimal separator, is what the pricing
            // request receives.
            paramPricingREquestData.TravelPriceAmountVAT = txt_totalTripPrice.Text;
        }
    }
}
