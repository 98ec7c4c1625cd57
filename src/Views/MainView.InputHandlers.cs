/*
 * Handles the main view's button clicks, text-block links and text-box input and focus events. A
 * single click handler reads the sender's Name to choose an action: saving and pricing the entry
 * form, sending mails, opening or closing popups, or preparing the shared cancel/modify popup.
 * Text-box handlers block disallowed characters according to each box's Tag. On focus loss they
 * normalise amounts and copy them into paramPricingREquestData, often multiplied by 1000. GotFocus
 * and LostFocus share gOldPricePerPax, which holds the text a box had on entry so that a rejected
 * edit can be rolled back. Opening and closing a popup is paired with isEnableInterfaceSection,
 * which switches the interface sections off and on again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dorvarex.Entity;
using Dorvarex.ViewModels;

namespace Dorvarex.Views
{
    ///<summary>
    /// Logique d'interaction pour MainView.xaml
    ///</summary> 
    public partial class MainView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {

        /// <summary>
        /// Only Button senders are handled. The button's Name selects the case, and its Tag, read
        /// through Convert.ToString, is the argument that several cases pass on. Any name not
        /// listed goes to the default case, which hands the Tag to Utilitaires.showIF. _bRet holds
        /// the outcome of validation or of a web-service call within one case only.
        /// </summary>
        void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Button _btn = sender as Button;
            bool _bRet = true;
            if (_btn != null)
            {
                String _name = _btn.Name;
                String paramTag = Convert.ToString(_btn.Tag);
                switch (_name)
                {
                    #region iframe loading - OK
                    // doSaveICS validates and saves first, and doExecIPPREQ runs only if that
                    // succeeded. isBookingFromIsho is cleared before the request, so this path
                    // always sends it with the flag false.
                    case "bt_saveICS":
                        _bRet = doSaveICS();
                        paramPricingREquestData.isBookingFromIsho = false;
                        if (_bRet) doExecIPPREQ();
                        break;
                    // Same sequence as bt_saveICS. In deep-link mode reinitDeepLink runs before
                    // the request, so the "DEEPLINK" comment left by an earlier sendDeepLink is
                    // cleared and not sent again, and the send button reappears.
                    case "btWriteDeeplink":
                        _bRet = doSaveICS();
                        if (myProfile.deepLink) reinitDeepLink();
                        paramPricingREquestData.isBookingFromIsho = false;
                        if (_bRet) doExecIPPREQ();
                        break;
                    #endregion iframe loading - OK
                    #region saisie ICS - OK
                    case "bt_Confirm":
                        doConfirmBooking(paramTag);
                        break;
                    // Unlike the two cases above, isBookingFromIsho is set to true, and only after
                    // a successful save. If the save fails, the flag keeps whatever value it had
                    // before.
                    case "ICS_btSouscrire":
                        _bRet = doSaveICS();
                        if (_bRet)
                        {
                            paramPricingREquestData.isBookingFromIsho = true;
                            doExecIPPREQ();
                        }
                        break;
                    #endregion saisie ICS - OK
                    #region confirmation - ok
                    // The first argument is the localised WEB_STIE dictionary entry for the
                    // current language; the button's Tag is passed as the second.
                    case "bt_downloadVoucher":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), paramTag);
                        break;
                    // In deep-link mode the voucher goes out through sendDeepLink, but only once a
                    // LocatorCode exists; an empty one shows the MISSING_PNR_NUMBER message
                    // instead. Without deep-link mode the e-mail popup path is used.
                    case "bt_sendVoucher":
                        if (myProfile.deepLink)
                        {
                            if (paramPricingREquestData.LocatorCode == "")
                            {
                                Travelport.Smartpoint.Helpers.UI.UIHelper.Instance.ShowMessageBox(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-SEND_DEEPLINK_MISSING_PNR_NUMBER"));
                            }
                            else sendDeepLink();
                        }
                        else doSendVoucherViaPopup();
                        break;
                    // The status label is cleared first. A blank recipient makes the click do
                    // nothing and show no message. A badly formed address or a failed send shows
                    // STATUS_EMAIL. The validation uses the trimmed text, while the untrimmed text
                    // is what gets stored. The same message text fills both body fields.
                    case "bt_sendVoucherViaPopup":
                        lbl_emailVoucherStatus.Text = "";
                        _bRet = false;
                        if (!String.IsNullOrEmpty(txt_recipient.Text.Trim()))
                        {
                            _bRet = Utilitaires.IsEmail(txt_recipient.Text.Trim());
                            if (_bRet)
                            {
                                parametresEmail.language = myProfile.LanguageCodeUsed;
                                parametresEmail.emailAddress = txt_recipient.Text;
                                parametresEmail.ccEmailAddress = txt_CC.Text;
                                parametresEmail.emailObject = txt_emailVoucherObject.Text;
                                parametresEmail.emailBodyWithIF = txt_emailVoucherMessage.Text;
                                parametresEmail.emailBody = txt_emailVoucherMessage.Text;
                                _bRet = webServiceManager.ServiceManager.sendEmail(paramAuthenitcation, parametresEmail);
                                if (_bRet)
                                {
                                    popupSendVoucher.IsOpen = false;
                                    isEnableInterfaceSection(true, true, true);
                                    lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-EMAIL_SUCCESSFULLY_SENT").Replace("$email", txt_recipient.Text.ToUpper());
                                }

                            }
                            // Reached both when the address format is rejected and when sendEmail
                            // returns false; either way the popup stays open.
                            if (!_bRet)
                            {
                                lbl_emailVoucherStatus.Text = "* " + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-STATUS_EMAIL");
                            }
                        }
                        break;
                    case "bt_closePopupSendVoucher":
                        popupSendVoucher.IsOpen = false;
                        isEnableInterfaceSection(true, true, true);
                        break;
                    #endregion confirmation - ok
                    #region Nous Contacter - OK
                    case "bt_SendEmailContactUs":
                        // A blank reply address does nothing. A badly formed one, or a failed
                        // send, keeps the popup open and shows STATUS_EMAIL. The status label is
                        // cleared only once the address has passed validation.
                        _bRet = false;
                        if (!String.IsNullOrEmpty(txt_yourEmailAddress.Text.Trim()))
                        {
                            _bRet = Utilitaires.IsEmail(txt_yourEmailAddress.Text.Trim());
                            if (_bRet)
                            {
                                lbl_emailStatusContactUs.Text = "";
                                // The contact request goes to the address stored in the
                                // dictionary, not to the agent. The subject is prefixed with
                                // "[agencyCode-CountryCode]" and the body starts with the agency
                                // details and the agent's reply address, so the receiver can tell
                                // who wrote. Example subject: "[AB12-FR] : Question". The CC
                                // left by a voucher mail is cleared.
                                parametresEmail.emailAddress = Dorvarex.Entity.Dico.GetValue<String>("contactBrasavan");
                                parametresEmail.ccEmailAddress = "";
                                parametresEmail.emailObject = "[" + myProfile.agencyCode + "-" + myProfile.CountryCode + "] : " + txt_emailObject.Text;
                                parametresEmail.emailBody = "[" + myProfile.AgencyName + " " + myProfile.AgencyAddress + " " + myProfile.AgencyZipCode + " " + myProfile.AgencyCity + " - Email : " + txt_yourEmailAddress.Text + "]\n\n" + txt_emailMessage.Text;
                                _bRet = webServiceManager.ServiceManager.sendEmail(paramAuthenitcation, parametresEmail);
                            }
                            if (_bRet)
                            {
                                popupContactUs.IsOpen = false;
                                isEnableInterfaceSection(true, true, true);
                            }
                            else
                            {
                                lbl_emailStatusContactUs.Text = "* " + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-STATUS_EMAIL");
                            }
                        }
                        break;
                    // Closing resets lvCompany to its first entry and reads that entry's value. If
                    // the value contains the localised AGENCY_NOT_ACCREDITED text, only the header
                    // and footer are re-enabled and the other section stays disabled; otherwise
                    // all three sections are enabled.
                    case "bt_closePopupContactUs":
                        lvCompany.SelectedIndex = 0;
                        String _selectedItemPopupContactUs = Convert.ToString(lvCompany.SelectedValue);
                        if (_selectedItemPopupContactUs.Contains(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-AGENCY_NOT_ACCREDITED")))
                        {
                            headerSecion.IsEnabled = true;
                            footerSection.IsEnabled = true;
                        }
                        else
                        {
                            isEnableInterfaceSection(true, true, true);
                        }
                        popupContactUs.IsOpen = false;
                        break;
                    #endregion Nous Contacter - OK

                    #region Menu USER - OK
                    // Mirrors the contact popup's close. For an agency that is not accredited only
                    // the header and footer come back; for an accredited one all sections do.
                    case "bt_closeProfilePopup":
                        if (!myProfile.isAccredited)
                        {
                            headerSecion.IsEnabled = true;
                            footerSection.IsEnabled = true;
                        }
                        else
                        {
                            isEnableInterfaceSection(true, true, true);
                        }
                        popupProfile.IsOpen = false;
                        break;
                    // The language is the first two characters of the combo text and the currency
                    // the first three, prefixed with "[UPDATE]". For example, "FR - French" gives
                    // "FR" and "EUR - Euro" gives "[UPDATE]EUR". Shorter texts make Substring
                    // throw. Mode is "1" unless training mode is checked, in which case it is "0".
                    // updateProfile takes myProfile by ref, so the profile object may be replaced.
                    case "bt_saveProfile":
                        myProfile.LanguageCodeUsed = cbb_agencyCodeLangueUsed.Text.Substring(0, 2);
                        myProfile.CurrencyCode = "[UPDATE]" + cb_agencyCurrency.Text.Substring(0, 3);
                        myProfile.Mode = "1";
                        if (chkTrainingMode.IsChecked.Value) myProfile.Mode = "0";
                        myProfile.DecimalPoint = decimalSeparator.Text;

                        if (webServiceManager.ServiceManager.updateProfile(ref myProfile, paramAuthenitcation))
                        {
                            lbl_profilStatus.Text = "* " + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-STATUS_PROFILE_OK");
                        }
                        else
                        {
                            lbl_profilStatus.Text = "* " + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-STATUS_PROFILE_ERROR");
                        }
                        break;
                    #endregion Menu USER - OK


                    #region Query & Cancel (Police) - OK
                    // The download panel is collapsed and the error label hidden before every
                    // search. No selection means nothing happens. For the CUSTOMIZE period, both
                    // date fields must be filled, otherwise nothing happens and no message
                    // appears. The progress bar is given a height of 40 before ExecSalesReport
                    // runs.
                    case "bt_searchSales":

                        _bRet = true;
                        panel_FileToDownload.Height = 0;
                        lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
                        myComboBoxItem cbbItem = (myComboBoxItem)cbSalesReport.SelectedItem;
                        if (cbbItem != null)
                        {
                            String _val = cbbItem.Value.ToString();

                            if (String.Compare(_val, "CUSTOMIZE") == 0)
                            {
                                if (cal_DateDebut.Text.Trim() == "" || cal_DateFin.Text.Trim() == "") _bRet = false;
                            }
                            if (_bRet)
                            {
                                panel_ProgressBar.Height = 40;
                                ExecSalesReport(_val);
                            }
                        }
                        break;
                    case "bt_refresh":
                        buildLvPolicy();
                        break;
                    // bt_cancelPolicy, bt_modifyPolicy and bt_saveBackoffice all open the same
                    // popupCancelPolicy. Each one first writes its own mode string (CANCEL,
                    // MODIFY, saveBackoffice) into myProfile.popupCancelModify and relabels the
                    // popup. Here the force checkbox is shown unchecked. The message differs
                    // depending on whether the service's current PNR number matches the policy's,
                    // using String.Compare, which is case-sensitive.
                    case "bt_cancelPolicy":
                        myProfile.popupCancelModify = "CANCEL";
                        cancelPolicyPopupTitle.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-POPUP_CANCEL_POLICY");
                        chkModeForcer.Visibility = Visibility.Visible;
                        chkModeForcer.Content = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-FORCER_ANNULATION");
                        chkModeForcer.IsChecked = false;

                        String _tmpPNRnumber = webServiceManager.ServiceManager.getPNRnumber();
                        if (String.Compare(_tmpPNRnumber, paramPolicy.PNRnumber) != 0)
                        {
                            lbl_messageCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-MESSAGE_CANCEL_PNR_DISMATCHED")
                                                            .Replace("$numPolice", paramIPCRequestData.numPolicy)
                                                            .Replace("$numPNR", paramPolicy.PNRnumber);
                        }
                        else
                        {
                            lbl_messageCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-MESSAGE_CANCEL_POLICY").Replace("$numPolice", paramIPCRequestData.numPolicy);
                        }
                        isEnableInterfaceSection(false, true, true);
                        popupCancelPolicy.IsOpen = true;
                        break;
                    // _tmpPNRnumber is the variable declared in the bt_cancelPolicy case. All
                    // cases of a switch share one scope, so it is reassigned here before use. On a
                    // mismatch the current number becomes newPNRnumber and the policy's own number
                    // becomes LocatorCode, and all three placeholders are filled. The policy is
                    // identified by ConfirmationNumber here, whereas the cancel case uses
                    // paramIPCRequestData.numPolicy.
                    case "bt_modifyPolicy":
                        myProfile.popupCancelModify = "MODIFY";
                        cancelPolicyPopupTitle.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-POPUP_MODIFY_POLICY");
                        chkModeForcer.Visibility = Visibility.Hidden;
                        _tmpPNRnumber = webServiceManager.ServiceManager.getPNRnumber();
                        if (String.Compare(_tmpPNRnumber, paramPolicy.PNRnumber) != 0)
                        {
                            paramPricingREquestData.newPNRnumber = _tmpPNRnumber;
                            paramPricingREquestData.LocatorCode = paramPolicy.PNRnumber;
                            lbl_messageCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-MESSAGE_MODIFY_PNR_DISMATCHED")
                                                            .Replace("$numPNR", paramPolicy.PNRnumber)
                                                            .Replace("$numPolice", paramPolicy.ConfirmationNumber)
                                                            .Replace("$newPNR", paramPricingREquestData.newPNRnumber);
                        }
                        else
                        {
                            lbl_messageCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-MESSAGE_MODIFY_POLICY").Replace("$numPolice", paramPolicy.ConfirmationNumber);
                        }
                        isEnableInterfaceSection(false, true, true);
                        popupCancelPolicy.IsOpen = true;
                        break;
                    // The checkbox is relabelled with the CLSOE_PNR text. When idTransaction
                    // contains "-" the user may tick it, since it is shown unchecked. Otherwise it
                    // is hidden but set to checked. This placeholder is "$NUM_POLICE$", which has
                    // a different form from "$numPolice" used above.
                    case "bt_saveBackoffice":
                        myProfile.popupCancelModify = "saveBackoffice";
                        cancelPolicyPopupTitle.Text = "Backoffice";
                        chkModeForcer.Content = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-CLSOE_PNR");
                        if (paramPolicy.idTransaction.Contains("-"))
                        {
                            chkModeForcer.Visibility = Visibility.Visible;
                            chkModeForcer.IsChecked = false;
                        }
                        else
                        {
                            chkModeForcer.Visibility = Visibility.Hidden;
                            chkModeForcer.IsChecked = true;
                        }
                        lbl_messageCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-UPDATEPNR").Replace("$NUM_POLICE$", paramPolicy.ConfirmationNumber);
                        isEnableInterfaceSection(false, true, true);
                        popupCancelPolicy.IsOpen = true;
                        break;
                    #endregion Query & Cancel (Police) - OK
                    case "bt_closePopupDownloadDorvaRex":
                        popupDownloadDorvaRex.IsOpen = false;
                        isEnableInterfaceSection(true, true, true);
                        break;

                    default:
                        Utilitaires.showIF(paramTag);
                        break;
                }
            }
        }

        /// <summary>
        /// Undoes sendDeepLink: the send button becomes visible again and the DEEPLINK marker is
        /// removed from paramSupInformation.Comment.
        /// </summary>
        private void reinitDeepLink()
        {
            bt_sendVoucher.Visibility = Visibility.Visible;
            paramSupInformation.Comment = "";
        }

        /// <summary>
        /// The button is hidden before the request, so it cannot be clicked again while the
        /// DEEPLINK comment is set. The comment stays set until reinitDeepLink clears it. If
        /// doExecIPPREQ fails, the button stays hidden and no confirmation appears.
        /// </summary>
        private void sendDeepLink()
        {
            bt_sendVoucher.Visibility = Visibility.Hidden;

            paramSupInformation.Comment = "DEEPLINK";
            var _bRet = doExecIPPREQ();
            if (_bRet) lbl_emailConfirmation.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-DEEPLINK_SENT").ToUpper();
        }
        /// <summary>
        /// The card checks run only while the FOP line-3 panel has a height above zero and
        /// chkFOPdisabled is explicitly false. They run in order (value present, card number,
        /// expiry date) and stop at the first failure. The subscriber e-mail is optional: it is
        /// checked only when the box is not empty, and a bad one turns the border red. saveICS is
        /// called only if every earlier check passed, and its result is returned.
        /// </summary>
        private bool doSaveICS()
        {
            bool _bRet = true;
            if (_bRet)
            {
                if (panel_FOP_line3.Height > 0)
                {
                    if (chkFOPdisabled.IsChecked == false)
                    {
                        if (_bRet) _bRet = chkValNull("CC");
                        if (_bRet) _bRet = chkNumCarteDeCrédit();
                        if (_bRet) _bRet = chkDate("dateExpirationCC");
                    }
                }
            }
            if (_bRet)
            {
                if (!String.IsNullOrEmpty(txt_subscriberEmail.Text))
                {
                    if (_bRet)
                    {
                        _bRet = Utilitaires.IsEmail(txt_subscriberEmail.Text.Trim());
                        if (!_bRet)
                        {
                            txt_subscriberEmail.BorderBrush = System.Windows.Media.Brushes.Red;
                            lbl_messageSaisieObligatoire.Text = "*" + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-INVALID_EMAIL_ADDRESS").ToUpper();
                        }
                    }
                }
            }
            if (_bRet)
            {
                _bRet = saveICS();
            }
            return _bRet;
        }

        #region sur les textBox
        /// <summary>
        /// Each keystroke resets the border to light grey, which clears the red left by a failed
        /// check. The box's Tag picks a negated character class, and e.Handled = true cancels the
        /// insertion when the typed text contains any character outside the class. For "N" the
        /// profile's decimal point is added: with "," the pattern is "[^0-9,]+", so "5" passes and
        /// "a" is dropped. A Tag not listed leaves the pattern empty. An empty regex matches every
        /// string, so such a box accepts no typed text. The Tag must not be null.
        /// </summary>
        private void txtBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox _txtBox = sender as TextBox;
            if (_txtBox != null)
            {
                _txtBox.BorderBrush = System.Windows.Media.Brushes.LightGray;

                String tag = _txtBox.Tag.ToString();
                String regexMatchContent = "";
                // The birth-date placeholder is removed on the first keystroke, so the typed
                // character replaces it instead of being appended.
                if (_txtBox.Name == "txt_dateNaissance" && _txtBox.Text == "dd/mm/yyyy") _txtBox.Text = "";
                switch (tag)
                {
                    case "N":
                        regexMatchContent = "[^0-9" + myProfile.DecimalPoint + "]+";
                        break;
                    case "ADR":
                        regexMatchContent = "[^a-zA-Z0-9/.'-]+";
                        break;
                    case "CP":
                        regexMatchContent = "[^a-zA-Z0-9/.-]+";
                        break;
                    case "A":
                        regexMatchContent = "[^a-zA-Z'.-]+";
                        break;
                    case "AN":
                        regexMatchContent = "[^a-zA-Z0-9]+";
                        break;
                    case "Date":
                        regexMatchContent = "[^0-9/]+";
                        break;
                    case "EMAIL":
                        regexMatchContent = "[^a-zA-Z0-9._@-]+";
                        break;
                    case "PHONENUMBER":
                        regexMatchContent = "[^0-9/.+()]+";
                        break;
                    case "A/A":
                        regexMatchContent = "[^a-zA-Z'/.-]+";
                        break;
                    case "NUMDOC":
                        regexMatchContent = "[^a-zA-Z0-9/._-]+";
                        break;
                    case "EMAILMSG":
                        regexMatchContent = "[^a-zA-Z0-9/:,°()'._+*\\[\\]-]+";
                        break;
                }
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(regexMatchContent); //regex that matches disallowed text
                e.Handled = regex.IsMatch(e.Text);
            }
        }
        /// <summary>
        /// Every box except the birth date stores its entry text in gOldPricePerPax. This single
        /// field is shared by all boxes, so it always holds the value of the box most recently
        /// focused, which is the one LostFocus then validates.
        /// </summary>
        private void txtBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox _txtBox = sender as TextBox;
            if (_txtBox != null)
            {
                switch (_txtBox.Name)
                {
                    case "txt_dateNaissance":
                        if (txt_dateNaissance.Text == "dd/mm/yyyy") txt_dateNaissance.Text = "";
                        break;
                    default:
                        gOldPricePerPax = _txtBox.Text;
                        break;
                }
            }
        }

        /// <summary>
        /// The sender's Name selects the rule. The birth date gets a placeholder or a chkDate
        /// check. The state field gets a format check for PH profiles. Commission and premium boxes
        /// feed the pricing data. Every other box is treated as a price and rolled back to
        /// gOldPricePerPax when the entry is rejected.
        /// </summary>
        private void txtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox _txtBox = sender as TextBox;
            Boolean _bRet = true;
            Int32 cptDecSeparator = 0;
            String testChar = "";

            if (_txtBox != null)
            {
                myComboBoxItem _selectedItem;
                switch (_txtBox.Name)
                {
                    // An empty box gets the "dd/mm/yyyy" placeholder back. A date rejected by
                    // chkDate is also replaced by the placeholder, and focus is returned to the
                    // box.
                    case "txt_dateNaissance":
                        if (_txtBox.Text.Trim() == "") _txtBox.Text = "dd/mm/yyyy";
                        else
                        {
                            if (!chkDate("dateNaissance"))
                            {
                                _txtBox.Text = "dd/mm/yyyy";
                                _txtBox.Focus();
                            }
                        }
                        break;
                    // Only for profiles whose country is "PH": a non-empty entry must contain
                    // exactly one "/", giving two parts. "Cebu/Lahug" is kept, while "Cebu" or
                    // "a/b/c" is cleared, refocused and flagged as a bad format.
                    case "txt_subscriberState":
                        if (myProfile.CountryCode == "PH")
                        {
                            if (_txtBox.Text.Trim() != "")
                            {
                                if (System.Text.RegularExpressions.Regex.Split(_txtBox.Text, "/").Length != 2)
                                {
                                    _txtBox.Text = "";
                                    _txtBox.Focus();
                                    lbl_messageSaisieObligatoire.Text = "*PROVINCE/BRGY:" + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-BAD_FORMAT").ToUpper();
                                }
                            }
                        }
                        break;
                    // Empty input becomes "0". When the selected option's value contains "0", the
                    // text is a percentage capped at 100: "12,5" gives 12500, which is kept, while
                    // "150" gives 150000 > 100000 and is reset to "0". It is then stored with a
                    // dot. Otherwise the value times 1000 goes to grossPremiumWanted (option
                    // contains "1") or to the per-passenger variant (option contains "2"), and
                    // getCommissionRate asks the service. Example: "25.5" becomes "25500".
                    case "txt_tauxCommission":
                        _selectedItem = (myComboBoxItem)cb_comLibre.SelectedItem;
                        if (txt_tauxCommission.Text.Trim() == "")
                        {
                            txt_tauxCommission.Text = "0";
                            paramPricingREquestData.commissionPercentage = "0";
                        }
                        else
                        {
                            if (_selectedItem.Value.ToString().Contains("0"))
                            {
                                if (double.Parse(txt_tauxCommission.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000 > 100000) txt_tauxCommission.Text = "0";
                                paramPricingREquestData.commissionPercentage = txt_tauxCommission.Text.Replace(",", ".");
                            }
                            else
                            {
                                String _value = (double.Parse(txt_tauxCommission.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();

                                paramPricingREquestData.grossPremiumWanted = "";
                                if (_selectedItem.Value.ToString().Contains("1")) paramPricingREquestData.grossPremiumWanted = _value;
                                paramPricingREquestData.grossPremiumWantedPerPax = "";
                                if (_selectedItem.Value.ToString().Contains("2")) paramPricingREquestData.grossPremiumWantedPerPax = _value;

                                if (!String.IsNullOrEmpty(_selectedItem.Value.ToString())) getCommissionRate();
                            }
                        }
                        break;
                    case "txt_grossPremium":
                        if (txt_grossPremium.Text.Trim() == "")
                        {
                            // A blank box gets the stored premium back. grossPremium is an integer
                            // in thousandths: "45500" / 1000 gives 45.5, formatted as "45.50",
                            // then both separators are turned into DecimalPoint, giving "45,50"
                            // when it is ",".
                            txt_grossPremium.Text = (int.Parse(paramPricingREquestData.grossPremium) / 1000d).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                        }

                        cptDecSeparator = 0;
                        testChar = "";
                        // A second separator restores the stored premium.
                        for (int i = 0; i < txt_grossPremium.Text.Trim().Length; i++)
                        {
                            testChar = txt_grossPremium.Text.Substring(i, 1).Trim();
                            if (testChar == myProfile.DecimalPoint) cptDecSeparator++;
                            if (cptDecSeparator > 1)
                            {
                                txt_grossPremium.Text = (int.Parse(paramPricingREquestData.grossPremium) / 1000d).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                break;
                            }
                        }
                        break;
                    // All other boxes are treated as prices. The first character must parse as a
                    // digit. At most one separator is allowed in all but the last character, and
                    // the last character may not be a separator, so "12,,5" and "12," are both
                    // rolled back. An empty box takes gOldPricePerPax, and _bRet stays true, so
                    // the restored value is reformatted and totals are recomputed.
                    default:
                        if (_txtBox.Text.Trim() != "")
                        {
                            try
                            {
                                int.Parse(_txtBox.Text.Substring(0, 1).Trim());
                            }
                            catch
                            {
                                _txtBox.Text = gOldPricePerPax;
                                _bRet = false;
                            }

                            if (_bRet)
                            {
                                if (_txtBox.Text.Contains(myProfile.DecimalPoint))
                                {
                                    cptDecSeparator = 0;
                                    testChar = "";
                                    for (int i = 0; i < _txtBox.Text.Trim().Length - 1; i++)
                                    {
                                        testChar = _txtBox.Text.Substring(i, 1).Trim();
                                        if (testChar == myProfile.DecimalPoint) cptDecSeparator++;
                                        if (cptDecSeparator > 1)
                                        {
                                            _txtBox.Text = gOldPricePerPax;
                                            _bRet = false;
                                            break;
                                        }
                                    }
                                    if (_bRet)
                                    {
                                        testChar = _txtBox.Text.Substring(_txtBox.Text.Length - 1, 1).Trim();
                                        if (testChar == myProfile.DecimalPoint)
                                        {
                                            _txtBox.Text = gOldPricePerPax;
                                            _bRet = false;
                                        }
                                    }
                                }
                            }
                        }
                        else _txtBox.Text = gOldPricePerPax;

                        if (_bRet)
                        {
                            // The value is normalised to two decimals through the invariant
                            // culture: a comma becomes a dot for parsing, the number is formatted
                            // as "0.00", and the dot is swapped back to DecimalPoint. With ",",
                            // "7,5" becomes "7.5", then 7.5, then "7.50", then "7,50".
                            _txtBox.Text = double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint); // '.' pour double.parse '00.00' pour double.ToString()
                            switch (_txtBox.Name)
                            {
                                // Removing the separators and parsing as an integer checks for a
                                // non-zero amount: "0,00" gives 0, so the amount stays "0", while
                                // "12,50" gives 1250 > 0, so 12.5 * 1000 stores "12500". The same
                                // rule applies to the hotel and cruise boxes.
                                case "txt_amountCAR":
                                    paramPricingREquestData.CARrentalAmount = "0";
                                    if (int.Parse(_txtBox.Text.Replace(",", "").Replace(".", "")) > 0) paramPricingREquestData.CARrentalAmount = (double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();
                                    break;
                                case "txt_amountHTL":
                                    paramPricingREquestData.HTLamount = "0";
                                    if (int.Parse(_txtBox.Text.Replace(",", "").Replace(".", "")) > 0) paramPricingREquestData.HTLamount = (double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();
                                    break;
                                case "txt_amountCRU":
                                    paramPricingREquestData.CRUamount = "0";
                                    if (int.Parse(_txtBox.Text.Replace(",", "").Replace(".", "")) > 0) paramPricingREquestData.CRUamount = (double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();
                                    break;
                                // This box is only reformatted here; its pricing value is set
                                // after the switch.
                                case "txtGrossPremiumWanted":
                                    break;
                                // Any other box is the price of passenger globalIpax. The flight
                                // total moves by the difference between the new and old price. For
                                // example, flight 300,00 with the passenger going from 100,00 to
                                // 120,00 gives 320,00. If the price is unchanged, the stored
                                // TravelPriceFLT is written back to the box.
                                default:
                                    paramPricingREquestData.PassengersList[globalIpax].TripPriceVAT = _txtBox.Text;

                                    double flightTotal = double.Parse(paramPricingREquestData.TravelPriceFLT.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                                    if (double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) != double.Parse(gOldPricePerPax.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) flightTotal = double.Parse(txt_amountFLT.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) + double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) - double.Parse(gOldPricePerPax.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                                    txt_amountFLT.Text = flightTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                    paramPricingREquestData.TravelPriceFLT = txt_amountFLT.Text;
                                    break;
                            }

                            // The trip total is the sum of the flight, car, hotel and cruise
                            // boxes: for example 320,00 + 50,00 + 0,00 + 0,00 = 370,00. It is
                            // shown in the view's separator and mirrored into
                            // TravelPriceAmountVAT.
                            double total = double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                            total = double.Parse(txt_amountFLT.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) + double.Parse(txt_amountCAR.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) + double.Parse(txt_amountHTL.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) + double.Parse(txt_amountCRU.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                            txt_totalTripPrice.Text = total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                            paramPricingREquestData.TravelPriceAmountVAT = txt_totalTripPrice.Text;
                        }
                        else _txtBox.Text = gOldPricePerPax;
                        break;
                }

                // Runs after the switch, so the value is taken from the reformatted text. For
                // example, "80,00" becomes 80 * 1000 = "80000".
                if (_txtBox.Name == "txtGrossPremiumWanted") paramPricingREquestData.grossPremiumWanted = (double.Parse(_txtBox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();
            }
        }

        /// <summary>
        /// Sends the selected option's value, the passenger count, premiumWithoutCom and the
        /// entered figure times 1000 (for example "10" becomes "10000") to the service. A reply of
        /// "-1" resets the commission to "0" and shows INCORRECT_VALUE; any other reply is stored
        /// unchanged as commissionPercentage. A selected item is required.
        /// </summary>
        private void getCommissionRate()
        {
            myComboBoxItem _cbb = (myComboBoxItem)cb_comLibre.SelectedItem;
            String parametre = _cbb.Value.ToString();
            String param_nombrePax = paramPricingREquestData.PassengersList.Count.ToString();
            String param_premiumWithoutCom = paramPricingREquestData.premiumWithoutCom;
            String param_input = (double.Parse(txt_tauxCommission.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000).ToString();
            String agentComission = webServiceManager.ServiceManager.doGetCommissionRate(paramAuthenitcation, parametre, param_nombrePax, param_premiumWithoutCom, param_input);
            if (agentComission == "-1")
            {
                txt_tauxCommission.Text = "0";
                paramPricingREquestData.commissionPercentage = "0";
                lbl_errorMessage.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-INCORRECT_VALUE");
            }
            else paramPricingREquestData.commissionPercentage = agentComission;
        }
        #endregion
        #region TextBlock
        /// <summary>
        /// Hover handlers underline the sender and clear the decoration again with an empty
        /// collection. They assume the sender is a TextBlock.
        /// </summary>
        private void on_MouseEnter(object sender, RoutedEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            tb.TextDecorations = TextDecorations.Underline;
        }
        private void on_MouseLeave(object sender, RoutedEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            tb.TextDecorations = new TextDecorationCollection();
        }

        /// <summary>
        /// Dispatches on the TextBlock's Name like Hyperlink_Click, but a name not listed does
        /// nothing because there is no default case. Link cases open a browser window with the
        /// localised WEB_STIE entry as the first argument.
        /// </summary>
        private void textBlock_Click(object sender, RoutedEventArgs e)
        {

            //récupérer le click du textblock urlWeb
            TextBlock _textBlock = sender as TextBlock;
            if (_textBlock != null)
            {
                String _name = _textBlock.Name;
                String paramTag = Convert.ToString(_textBlock.Tag);
                switch (_name)
                {
                    case "textBlockLink_brasavan":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), "https://webtest01.vendor.example/extranet");
                        break;
                    // Prefills the reply address with the profile's e-mail and clears any old
                    // status before disabling the first section and opening the popup. This is the
                    // counterpart of the popup's close case.
                    case "textBlockLink_contactUS":
                        txt_yourEmailAddress.Text = myProfile.EmailAddress;
                        lbl_emailStatusContactUs.Text = "";
                        isEnableInterfaceSection(false, true, true);
                        popupContactUs.IsOpen = true;
                        break;
                    case "textBlockLink_userGuide":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-USERGUIDE"));
                        break;
                    case "textBlockLink_FAQ":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-FAQ"));
                        break;
                    case "textBlockLink_PrivacyNotice":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), "https://www.vendor.example/pro/aide/mentions.php?lan=EN");
                        break;
                    case "textBlockLink_LatestUpdates":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), "https://www.vendor.example/tibitravelport/");
                        break;
                    #region retour ISHO PAX pour mise à jour
                    case "lbl_bt_saveICSpax":
                        doUpdateDetailICSpax();
                        break;
                    #endregion retour ISHO PAX pour mise à jour
                    case "textBlockLink_TASlink":
                        Utilitaires.CreateNewBrowserWindow(Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-WEB_STIE"), paramPricingREquestData.TASlink);
                        break;
                    case "textBlockLink_sendTASlink":
                        doSendTASlink();
                        break;
                }
            }
        }
        /// <summary>
        /// Builds a fresh SendMail rather than reusing parametresEmail, so CC and body left by
        /// other mails are not carried over. The message goes to the agent's own profile address,
        /// with a fixed English subject and a body containing TASlink. Only a successful send shows
        /// CHECK_YOUR_MAILBOX; a failure shows nothing.
        /// </summary>
        private void doSendTASlink()
        {
            Entity.SendMail _mail = new Entity.SendMail();
            _mail.emailAddress = myProfile.EmailAddress;
            _mail.emailObject = "DorvaRex Travelport Smartpoint plugin: book an insurance without PNR";
            _mail.emailBody = "Dear customer,\n\nPlease find here below the link that allows you to book an insurance without PNR on DorvaRex Travelport Smartpoint plugin:\n\n"
                                + paramPricingREquestData.TASlink
                                + "\n\nTechnical Support\nExample Vendor Ltd\n1 Example Street\n00000 CITY\nTel. : 00 (0)0 00 00 00 00\nemail : support@vendor.example\n";

            Boolean _bRet = webServiceManager.ServiceManager.sendEmail(paramAuthenitcation, _mail);
            if (_bRet)
            {
                lbl_statusSendTASlink.Text = Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-CHECK_YOUR_MAILBOX");
                lbl_statusSendTASlink.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The updated flag is hidden first. Only fields whose panels are showing (positive width
        /// or height, or Visible) are checked, in order. The checks are: document type, issue and
        /// expiry dates, birth date still showing the placeholder, optional e-mail, then relation
        /// and residence when filled. The first failure stops the later guarded checks. Only if all
        /// pass does updateDetailICSpax save the details of passenger globalIpax.
        /// </summary>
        private void doUpdateDetailICSpax()
        {
            bool _bRet = true;

            flagICSpaxUpdated.Visibility = Visibility.Hidden;

            if (panel_typeDocument.Width > 0)
            {
                if (_bRet) _bRet = chkValNull("TypeDoc");
                if (panel_paysEmission_dateEmission_dateExpiration.Height > 0)
                {
                    if (panel_dateEmission.Visibility == Visibility.Visible) if (_bRet) _bRet = chkDate("dateEmissionDoc");
                    if (panel_dateExpiration.Visibility == Visibility.Visible) if (_bRet) _bRet = chkDate("dateExpirationDoc");
                }
            }


            if (panel_dateNaissance.Width > 0)
            {
                // This check is not guarded by _bRet. It can only set the result to false, so it
                // never masks an earlier failure.
                if (txt_dateNaissance.Text == "dd/mm/yyyy") _bRet = false;
            }

            if (!String.IsNullOrEmpty(txt_emailPax.Text) && panel_emailPax.Width > 0)
            {
                if (_bRet)
                {
                    _bRet = Utilitaires.IsEmail(txt_emailPax.Text.Trim());
                    if (!_bRet)
                    {
                        txt_emailPax.BorderBrush = System.Windows.Media.Brushes.Red;
                        lbl_messageSaisieObligatoire.Text = "*" + Dorvarex.Entity.Dico.GetValue<String>(codeLangue + "-INVALID_EMAIL_ADDRESS").ToUpper();
                    }
                }
            }

            if (!String.IsNullOrEmpty(cb_relationPax.Text) && panel_relationPax.Width > 0)
            {
                if (_bRet) _bRet = chkValNull("relation");
            }
            if (!String.IsNullOrEmpty(cb_paysResidence.Text) && panel_paysResidence.Width > 0)
            {
                if (_bRet) _bRet = chkValNull("residence");
            }

            if (_bRet) updateDetailICSpax(globalIpax);
        }
        #endregion TextBlock
    }
}
