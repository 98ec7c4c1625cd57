/*
 * Event handlers for the main view's policy screens. Tab selection, radio buttons, images and
 * hyperlinks each switch on the sender's Name to choose an action, and unknown names fall through
 * with no effect. The handlers share request state (paramPricingREquestData, paramIPCRequestData,
 * paramPolicy), the agent profile (myProfile) and a few globals; amounts in that state are integer
 * strings in thousandths, shown with two decimals and the profile's decimal separator. Cancel,
 * modify and back-office save run after a confirmation popup whose yes button reads
 * myProfile.popupCancelModify to choose the action. The back-office save runs as insured check,
 * PNR creation, segment updates and, in forced mode, sending the PNR number with the collected
 * policy numbers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Dorvarex.Entity;
using Dorvarex.ViewModels;
using Microsoft.VisualBasic;
using System.Globalization;
using Dorvarex.webServiceManager;
using Travelport.Smartpoint.Helpers.UI;

namespace Dorvarex.Views
{
    /// <summary>
    /// Logique d'interaction pour MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Runs when a tab is selected and refreshes the panels that tab shows from the shared
        /// request state. A sender that is not a TabItem, or a tab name not listed below, leaves
        /// everything unchanged.
        /// </summary>
        private void OnTabSelected(object sender, RoutedEventArgs e)
        {
            TabItem selectedTab = sender as TabItem;

            if (selectedTab != null)
            {
                switch (selectedTab.Name)
                {
                    case "tabDashboard":
                        {
                            // The search filters are reset and the list rebuilt only while the
                            // policy grid is empty, so a grid that already holds rows keeps its
                            // last search when the user comes back to the dashboard.
                            if (!dgPolicySearch.HasItems)
                            {
                                paramIPCRequestData.type = "";
                                paramIPCRequestData.companyCode = "";
                                paramIPCRequestData.companyCountryCode = "";
                                paramIPCRequestData.subscriberName = "/";
                                buildLvPolicy();
                            }
                            break;
                        }
                    case "tabInsurance":
                        {
                            // "SELECTED" makes the product selection run once on arrival; clearing
                            // the flag right after keeps later visits to this tab from running it
                            // again.
                            if (globIshoppingMode == "SELECTED")
                            {
                                doProductSelected();
                                globIshoppingMode = "";
                            }
                            break;
                        }
                    case "tabInformations":
                        {
                            // The free-commission panel is only shown for commission type "V"
                            // (height 70); any other type collapses it to height 0.
                            if (String.Compare(globalTypeCommssionProduit, "V") == 0)
                            {
                                // premiumWithoutCom is cleared when a new pricing request starts,
                                // so it holds a value only for a policy priced or modified earlier
                                // in this session.
                                if (!String.IsNullOrEmpty(paramPricingREquestData.premiumWithoutCom))
                                {
                                    panel_commissionLibre.Height = 70;
                                    // The thousandths string becomes a two-decimal display value,
                                    // for example "125500" gives 125.5, formatted as "125.50" and
                                    // shown as "125,50" when the profile separator is a comma.
                                    // Int32.Parse throws on text that is not a whole number.
                                    txt_primeNet.Text = (Int32.Parse(paramPricingREquestData.premiumWithoutCom) / 1000d).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                    if (!String.IsNullOrEmpty(paramPricingREquestData.grossPremiumWanted))
                                        txt_grossPremium.Text = (Int32.Parse(paramPricingREquestData.grossPremiumWanted) / 1000d).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                    // The comparison is on the formatted texts: when a wanted
                                    // gross premium exists and differs from the net premium, the
                                    // second commission option is selected and the gross premium
                                    // text is placed in the rate box and shown.
                                    if (!String.IsNullOrEmpty(paramPricingREquestData.grossPremiumWanted) && txt_primeNet.Text != txt_grossPremium.Text)
                                    {
                                        cb_comLibre.SelectedIndex = 1;
                                        txt_tauxCommission.Text = txt_grossPremium.Text;
                                        txt_tauxCommission.Visibility = Visibility.Visible;
                                    }

                                }
                            }
                            else
                            {
                                panel_commissionLibre.Height = 0;
                            }
                            // Deeplink profiles get only the deeplink button; other profiles get
                            // the save and subscribe buttons. Hidden keeps each button's layout
                            // space, so the row does not shift.
                            if (myProfile.deepLink)
                            {
                                bt_saveICS.Visibility = Visibility.Hidden;
                                ICS_btSouscrire.Visibility = Visibility.Hidden;
                                btWriteDeeplink.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                bt_saveICS.Visibility = Visibility.Visible;
                                ICS_btSouscrire.Visibility = Visibility.Visible;
                                btWriteDeeplink.Visibility = Visibility.Hidden;
                            }
                            break;
                        }
                    case "tabVoucher":
                        {
                            if (String.Compare(globalTypeCommssionProduit, "V") == 0)
                            {
                                // When the confirm button is not visible, the text boxes keep
                                // whatever they last showed.
                                if (bt_Confirm.Visibility == Visibility.Visible) // Fait pour gérer le retour à l'onglet contrat depuis les autres onglets
                                {

                                    panel_grossPremium.Visibility = Visibility.Visible;
                                    // The plain gross premium is shown first in both boxes; when a
                                    // wanted gross premium is set it replaces the value in
                                    // txt_grossPremium only, so txt_grossPremiumWithoutCom keeps
                                    // the unchanged price for comparison.
                                    txt_grossPremiumWithoutCom.Text = (Int32.Parse(paramPricingREquestData.grossPremium) / 1000d).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                    txt_grossPremium.Text = txt_grossPremiumWithoutCom.Text;
                                    if (!String.IsNullOrEmpty(paramPricingREquestData.grossPremiumWanted))
                                        txt_grossPremium.Text = (Int32.Parse(paramPricingREquestData.grossPremiumWanted) / 1000d).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                                }
                            }
                            else
                            {
                                // For any commission type other than "V", the gross premium panel
                                // stays hidden on this tab.
                                panel_grossPremium.Visibility = Visibility.Hidden;
                            }

                            break;
                        }

                }

            }
        }

        /// <summary>
        /// Handles every radio button in the view by its Name; the yes/no pairs toggle which
        /// related fields can be edited.
        /// </summary>
        private void radioButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton myRadio = sender as RadioButton;

            if (myRadio != null)
            {
                string myName = myRadio.Name;
                var value = "";
                switch (myName)
                {

                    case "yesBtApplyCommissionRate":
                        {
                            // Choosing yes only reveals the commission choice; the rate itself is
                            // entered through the combo and rate box.
                            if ((bool)myRadio.IsChecked)
                            {
                                cb_comLibre.Visibility = Visibility.Visible;
                            }
                            break;
                        }
                    case "noBtApplyCommissionRate":
                        {
                            // Choosing no sets the rate to "0" both on screen and in the pricing
                            // request, resets the combo to its first entry and hides the combo,
                            // rate box and percent sign, so no earlier rate is carried into
                            // pricing.
                            if ((bool)myRadio.IsChecked)
                            {
                                txt_tauxCommission.Text = "0";
                                paramPricingREquestData.commissionPercentage = "0";
                                cb_comLibre.SelectedIndex = 0;
                                cb_comLibre.Visibility = Visibility.Hidden;
                                txt_tauxCommission.Visibility = Visibility.Hidden;
                                lbl_symbolePourcentage.Visibility = Visibility.Hidden;
                            }
                            break;
                        }

                    case "yesBtPaxIsSubscriber":
                        {
                            // The first passenger is selected and its "LAST/FIRST" text is split
                            // on the slash, so "DOE/JOHN" fills the last name with "DOE" and the
                            // first name with "JOHN". Both name boxes are then locked so they stay
                            // tied to the passenger list.
                            cb_listPassenger.IsEnabled = true;
                            cb_listPassenger.SelectedIndex = 0;
                            value = cb_listPassenger.Text;
                            string[] split = Regex.Split(value, "/");
                            txt_subscriberLastName.Text = split[0];
                            txt_subscriberFirstName.Text = split[1];
                            txt_subscriberLastName.IsEnabled = false;
                            txt_subscriberFirstName.IsEnabled = false;
                            break;
                        }
                    case "noBtPaxIsSubscriber":
                        {
                            // Manual entry is re-enabled; the names already filled in are left in
                            // place for editing.
                            cb_listPassenger.IsEnabled = false;
                            txt_subscriberLastName.IsEnabled = true;
                            txt_subscriberFirstName.IsEnabled = true;
                            break;
                        }

                    case "pdfFormat":
                        {
                            // Either file format choice collapses the download panel to height 0.
                            panel_FileToDownload.Height = 0;
                            break;

                        }
                    case "txtFormat":
                        {
                            panel_FileToDownload.Height = 0;
                            break;

                        }

                }




            }
        }


        /// <summary>
        /// Hover highlight for border buttons: a brush is built from the hex colour on each entry,
        /// and the matching leave handler below restores gray. Both expect the sender to be a
        /// Border.
        /// </summary>
        private void bt_MouseEnter(object sender, MouseEventArgs e)
        {
            var converter = new System.Windows.Media.BrushConverter();
            var brush = (Brush)converter.ConvertFrom("#FF3882C2");
            Border border = sender as Border;
            border.Background = brush;

        }
        private void bt_MouseLeave(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            border.Background = Brushes.Gray;

        }
        /// <summary>
        /// Starts a new pricing request from the product list. The premium overrides, shopping mode
        /// and booking flag from any earlier flow are cleared first, and nothing further happens
        /// when the product grid is empty.
        /// </summary>
        private void lbl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool isOk = true;
            paramPricingREquestData.premiumWithoutCom = ""; // when a Policy already modifed, premiumWithoutCom is not empty
            paramPricingREquestData.grossPremiumWanted = "";
            globIshoppingMode = "";
            paramPricingREquestData.isBookingFromIsho = false;
            if (dgProduct.Items.Count > 0)
            {
                // Group profiles ("1") need a group name: when it is blank a message appears, the
                // box is outlined in red and the request is skipped, while the deeplink,
                // commission and payment resets below still run.
                if (String.Compare(myProfile.Group, "1") == 0 && String.IsNullOrEmpty(txt_groupName.Text.Trim()))
                {
                    UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-GROUP_NAME_EMPTY"));
                    txt_groupName.BorderBrush = System.Windows.Media.Brushes.Red;
                    isOk = false;

                }
                else
                {
                    // The trimmed name goes into the request, and the light-gray border clears any
                    // red mark left by an earlier failed attempt.
                    paramPricingREquestData.groupName = txt_groupName.Text.Trim();
                    txt_groupName.BorderBrush = System.Windows.Media.Brushes.LightGray;
                }

                if (myProfile.deepLink)
                    reinitDeepLink();
                reinitTauxCom();
                chkFOPdisabled.IsChecked = true;
                if (isOk)
                    doExecIPPREQ();
            }
      


        }

        /// <summary>
        /// Handles clicks on image buttons by Name. The image's Tag, read as a string, is the
        /// address opened in a browser window for downloads, or it is copied to the popup's send
        /// button for the sales report.
        /// </summary>
        private void on_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            Image myImage = sender as Image;
            string myTag = Convert.ToString(myImage.Tag);

            if (myImage != null)
            {
                switch (myImage.Name)
                {
                    case "btImg_DownloadSales":
                        {
                            Dorvarex.ViewModels.Utilitaires.CreateNewBrowserWindow(Dico.GetValue<String>(codeLangue + "-WEB_STIE"), myTag);
                            break;
                        }
                    case "btImg_SendSales":
                        {
                            SendVoucherTitle.Text = Dico.GetValue<String>(codeLangue + "-SEND_SALES_REPORT");
                            bt_sendVoucherViaPopup.Tag = myTag;
                            doSendSalesReportViaPopup();
                            break;
                        }
                    case "btImg_reDownloadVoucher":
                        {
                            // Reads the first selected row of the policy grid. A row whose policy
                            // number is the literal "PENDING" gets a summary message instead of a
                            // browser window.
                            Search myData = (Search)dgPolicySearch.SelectedItems[0];
                            var myPolicyNumber = myData.policyNumber;
                            if (myPolicyNumber == "PENDING")
                            {
                                showPendingPolicy();
                            }
                            else
                            {
                                Dorvarex.ViewModels.Utilitaires.CreateNewBrowserWindow(Dico.GetValue<String>(codeLangue + "-WEB_STIE"), myTag);
                            }
                            break;
                        }
                    case "btImg_reSendVoucher":
                        {
                            Search myData = (Search)dgPolicySearch.SelectedItems[0];
                            string myPolicyNumber = myData.policyNumber;
                            string myIdTransaction = myData.idTransaction;
                            string mySubscriberName = myData.subscriberName;
                            string myPnrNumber = myData.pnrNumber;
                            // For a pending row the e-mail prompt is prefilled with "default", or
                            // with the passenger's address when the row's PNR equals the active
                            // locator code, since PassengersList holds the passengers of that
                            // active PNR.
                            if (myPolicyNumber == "PENDING")
                            {
                                string passengerEmail = "default";
                                if (myPnrNumber == paramPricingREquestData.LocatorCode)
                                {
                                    getPassengerEmailFromPnr(myIdTransaction, out passengerEmail);
                                }
                                reSendDeepLink(myIdTransaction, mySubscriberName, passengerEmail);
                            }
                            else
                            {
                                // Issued policies go through the voucher send popup under the
                                // "send contract" title.
                                SendVoucherTitle.Text = Dico.GetValue<String>(codeLangue + "-ENVOYER_CONTRAT");
                                doSendVoucherViaPopup();
                            }
                            break;
                        }



                }
            }

        }

        /// <summary>
        /// Looks up the passenger e-mail for a transaction id such as "AN-2": the part after the
        /// dash, 2, is the file number, and the passenger at index 2 - 1 = 1 supplies the address.
        /// </summary>
        private void getPassengerEmailFromPnr(string myIdTransaction, out string passengerEmail)
        {
            // The output starts as "default" and keeps that value when there is no locator code or
            // when that passenger has no e-mail.
            passengerEmail = "default";
            int myNumdossier = 0;
            // Idtransaction of la forme AN-1, AN-2,.... we first get the nuùero dossier

            if (myIdTransaction.Contains("-"))
            {
                var split = Regex.Split(myIdTransaction, "-");
                myNumdossier = Int32.Parse(split[1]);
            }


            // and then we get the passenger email address
            if (!String.IsNullOrEmpty(paramPricingREquestData.LocatorCode))
            {
               

                // File numbers start at 1 while the passenger list starts at 0, hence the minus
                // one.
                if (!String.IsNullOrEmpty(paramPricingREquestData.PassengersList[myNumdossier - 1].email))
                    passengerEmail = paramPricingREquestData.PassengersList[myNumdossier - 1].email;
            }

        }


        // method to declare by using resend deeplink

        private void reSendDeepLink(string myIdTransaction, string mySubscriberName, string passengerEmail)
        {
            // The prompt shows the subscriber name in place of $SUBSCRIBER$ and offers the
            // passenger e-mail as the default answer. InputBox returns an empty string on Cancel,
            // so cancelling sends nothing.
            string message = Interaction.InputBox(Dico.GetValue<String>(codeLangue + "-PROMPT_RESEND_DEEPLINK").Replace("$SUBSCRIBER$", mySubscriberName), Dico.GetValue<String>(codeLangue + "-SEND_DEEPLINK"), passengerEmail);
            if (!String.IsNullOrEmpty(message))
            {
                // Accepted input is either a well-formed address or the unchanged "default"
                // prefill; anything else only shows the invalid-address message.
                if ((Utilitaires.IsEmail(message)) || (message == "default"))
                {
                    // The request goes to the insurer's contact with the subject "DEEPLINK" and
                    // the transaction id as the body. The confirmation message is shown only when
                    // the send call succeeds.
                    SendMail myData = new SendMail();
                    myData.emailAddress = Dico.GetValue<String>("contactBrasavan");
                    // The typed address, or the literal "default" when the prefill was kept,
                    // becomes the copy recipient of the request.
                    myData.ccEmailAddress = message;
                    myData.emailObject = "DEEPLINK";
                    myData.emailBody = myIdTransaction;
                    bool ret = ServiceManager.sendEmail(paramAuthenitcation, myData);
                    if (ret) UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-RESEND_DEEPLINK").Replace("$SUBSCRIBER$", mySubscriberName));
                    else UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-STATUS_EMAIL"));
                }
                else
                    UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-INVALID_EMAIL_ADDRESS"));
            }
        }
        /// <summary>
        /// Shows the PNR, subscriber name and subscription date of the first selected grid row on
        /// separate lines, with the labels taken from the dictionary in the current language.
        /// </summary>
        private void showPendingPolicy()
        {
            Search myData = (Search)dgPolicySearch.SelectedItems[0];
            var myPnrNumber = myData.pnrNumber;
            var mySubscriberName = myData.subscriberName;
            var myDate = myData.subscriptionDate;
            UIHelper.Instance.ShowMessageBox("PNR: " + myPnrNumber + "\n" + Dico.GetValue<String>(codeLangue + "-SUBSCRIBER_NAME") + ": " + mySubscriberName + "\n" + Dico.GetValue<String>(codeLangue + "-DATE") + ": " + myDate);
        }

        /// <summary>
        /// Handles the view's Hyperlink clicks by Name, despite the handler's name; a sender that
        /// is not a Hyperlink is ignored. Convert.ToString turns a null Tag into an empty string.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink myButton = sender as Hyperlink;
            if (myButton != null)
            {
                string linkName = myButton.Name;
                string myTag = Convert.ToString(myButton.Tag);


                switch (linkName)
                {
                    case "bt_LicenceAgree":
                        {
                            // The licence popup closes only when the key check passes; otherwise
                            // it stays open. On success the process mode box is unchecked and made
                            // editable.
                            if (checkLicenceKey())
                            {
                                processMode.IsChecked = false;
                                processMode.IsEnabled = true;
                                popupLicenceAgreement.IsOpen = false;
                                isVisibleInterfaceSection(true);
                            }


                            break;
                        }
                    case "bt_LicenceDisagree":
                        {

                            // Declining closes the popup and restores the interface but leaves
                            // process mode as it was.
                            popupLicenceAgreement.IsOpen = false;
                            isVisibleInterfaceSection(true);


                            break;
                        }
                    case "bt_AskForKey":
                        {
                            askForKey();
                            break;
                        }
                    case "bt_Profile":
                        {
                            // Fills the profile popup from the current profile before opening it.
                            txt_agenceCode.Text = myProfile.agencyCode;
                            txt_agenctCode.Text = myProfile.SignIN;
                            txt_agencyCountry.Text = myProfile.CountryCode + "-" + myProfile.CountryName;
                            txt_agencyCodeLangue.Text = myProfile.LanguageCode + "-" + myProfile.LanguageName;
                            cbb_agencyCodeLangueUsed.Text = myProfile.LanguageCodeUsed + "-" + myProfile.LanguageNameUsed;
                            cb_agencyCurrency.SelectedIndex = getIndiceCurrency(myProfile.CurrencyCode);
                            txt_agencyEmail.Text = myProfile.EmailAddress;
                            // The training box is checked for every mode except "1".
                            chkTrainingMode.IsChecked = true;
                            if (myProfile.Mode == "1")
                                chkTrainingMode.IsChecked = false;
                            decimalSeparator.Text = myProfile.DecimalPoint;
                            lbl_profilStatus.Text = "";
                            // The licence notice row (height 50) is shown and training mode stays
                            // locked until LicenceAccepted is "1".
                            lbl_licenceStatus.Height = 50;
                            chkTrainingMode.IsEnabled = false;

                            if (myProfile.LicenceAccepted == "1")
                            {
                                lbl_licenceStatus.Height = 0;
                                chkTrainingMode.IsEnabled = true;
                            }
                            // The interface is disabled (first argument false) while a popup is
                            // open; the close handlers call this again with true.
                            isEnableInterfaceSection(false, true, true);
                            popupProfile.IsOpen = true;
                            break;
                        }

                    case "bt_msgBoxBookingConfirmation":
                        {
                            confirmBooking();
                            break;
                        }
                    case "bt_closeMsgBoxBookingConfirmation":
                        {
                            popupBookingConfirmation.IsOpen = false;
                            isEnableInterfaceSection(true, true, true);
                            break;
                        }
                    case "hpLink_downloadVoucher":
                        {
                            Dorvarex.ViewModels.Utilitaires.CreateNewBrowserWindow(Dico.GetValue<String>(codeLangue + "-WEB_STIE"), myTag);
                            break;
                        }
                    // The travel-insurance and AIS links both pass their Tag to the same viewer.
                    case "hpLink_IFT":
                        {
                            Dorvarex.ViewModels.Utilitaires.showIF(myTag);
                            break;
                        }
                    case "hpLink_AIS":
                        {
                            Dorvarex.ViewModels.Utilitaires.showIF(myTag);
                            break;
                        }

                    case "hpLink_sendVoucher":
                        {
                            // The link's Tag is copied to the popup's send button, so the popup
                            // carries the target of the link that was clicked.
                            SendVoucherTitle.Text = Dico.GetValue<String>(codeLangue + "-ENVOYER_CONTRAT");
                            bt_sendVoucherViaPopup.Tag = myTag;
                            doSendVoucherViaPopup();
                            break;
                        }
                    case "bt_yesPopupCancelPolicy":
                        {
                            // The yes button's action depends on what opened the popup: "MODIFY"
                            // closes it and reloads the policy for editing, "saveBackoffice" runs
                            // the save before closing, and any other value cancels the policy
                            // after closing. The cancel result is not used here.
                            switch (myProfile.popupCancelModify)
                            {
                                case "MODIFY":
                                    {
                                        popupCancelPolicy.IsOpen = false;
                                        isEnableInterfaceSection(true, true, true);
                                        doModifyPolicy();
                                        break;
                                    }

                                case "saveBackoffice":
                                    {
                                        doSaveBackoffice();
                                        popupCancelPolicy.IsOpen = false;
                                        isEnableInterfaceSection(true, true, true);
                                        break;
                                    }

                                default:
                                    {
                                        popupCancelPolicy.IsOpen = false;
                                        isEnableInterfaceSection(true, true, true);
                                        doCancelPolicy();
                                        break;
                                    }
                            }

                            break;

                        }

                    case "bt_noPopupCancelPolicy":
                        {
                            // No leaves the selected policy untouched and only closes the popup.
                            popupCancelPolicy.IsOpen = false;
                            isEnableInterfaceSection(true, true, true);
                            break;
                        }


                    case "hpLink_downloadDorvaRex":
                        {
                            // The interface is re-enabled and the popup closed before the browser
                            // window opens.
                            isEnableInterfaceSection(true, true, true);
                            popupDownloadDorvaRex.IsOpen = false;
                            Dorvarex.ViewModels.Utilitaires.CreateNewBrowserWindow(Dico.GetValue<String>(codeLangue + "-WEB_STIE"), "https://downloads.example/tibitravelport/");
                            break;
                        }

                }
            }

        }
        #region process save backoffice

        /// <summary>
        /// Saves the current policy to the back office. The insured check must succeed before a PNR
        /// is created, and only a created PNR leads to the segment updates and, in forced mode, to
        /// sending the PNR number.
        /// </summary>
        private void doSaveBackoffice()
        {
            lbl_messageStatus.Text = Dico.GetValue<String>(codeLangue + "-UPDATEPNR_PROCESSING");
            // The forced-mode box decides whether the SUR update goes to the screen and whether
            // the PNR number is sent right away.
            bool toscreen = false;
            string listPax = "";
            string numTel = "";

            int nbPassengers = paramPricingREquestData.nbPax; // ticket number is equal to the number of passenger on the ticket
            if (chkModeForcer.IsChecked == true)
                toscreen = true;

            // On success the service fills listPax and numTel through the ref parameters, and both
            // are then used to create the PNR.
            bool isSendOK = sendChkInsured(ref listPax, ref numTel);

            if (isSendOK)
            {

                bool isCreateOK = ServiceManager.createPnr(myProfile, listPax, numTel, nbPassengers);
                if (isCreateOK)
                {
                    // Confirmation numbers build up in numPolicyList until a booking number is
                    // sent back with them. addPnrToPolicy then starts the list again once sent.
                    paramPricingREquestData.numPolicyList.Add(paramPolicy.ConfirmationNumber);
                    // listPax is separated by semicolons, so "DOE/JOHN;DOE/JANE" adds 2 to the
                    // passenger count.
                    string[] split = Regex.Split(listPax, ";");
                    paramPricingREquestData.nbPax = paramPricingREquestData.nbPax + split.Length;
                    // Both TUR and SUR segments are updated from the current policy; only the SUR
                    // update gets the forced flag.
                    ServiceManager.updateTURsegment(myProfile, paramPolicy);
                    ServiceManager.updateSURsegment(myProfile, paramPolicy, toscreen);
                    // Without forced mode the confirmation number just stays in numPolicyList for
                    // a later send.
                    if (toscreen)
                    {
                        addPnrToPolicy();
                        buildLvPolicy();
                    }
                }

            }
            else
            {
                // "FAILED" is shown only when the insured check fails; a failed PNR creation
                // leaves the status text at the processing message.
                lbl_messageStatus.Text = "FAILED";
            }
        }

        /// <summary>
        /// Gets the active PNR number, shows it, stores it as the locator code and sends it with
        /// every policy number collected so far.
        /// </summary>
        private void addPnrToPolicy()
        {
            // OK, we have the confirmation number
            // now, we need to get and save the pnr number in HR

            // first we get the PNR Number

            string numPNR = ServiceManager.getPNRnumber();
            // Collected numbers are joined with commas, for example ["P1", "P2"] gives "P1,P2".
            string policyNumberList = String.Join(",", paramPricingREquestData.numPolicyList.ToArray());
       
            txt_pnrNumber.Content = numPNR; // we display the pnr number on this section

            // Keeping the number as the locator code lets later calls, such as the passenger
            // e-mail lookup and the booking confirmation, see the PNR as present.
            paramPricingREquestData.LocatorCode = numPNR;

            // now, we send email to HR with the policy numbers list and PNR numbers

            bool isEmailOk = sendAddPnrToPolicy(numPNR, policyNumberList);
            // When the send fails the list is kept, so its numbers go out again with the next
            // successful send.
            if (isEmailOk) paramPricingREquestData.numPolicyList = new List<string>();
            else lbl_messageStatus.Text = "FAILED";
        }

        /// <summary>
        /// Sends the PNR number (in the type field) and the comma-joined policy numbers under the
        /// subject "SAVE_PNR_NUMBER". The company key is the code plus country of the first company
        /// in lvCompany, and only the success flag is returned; the two ref outputs are discarded.
        /// </summary>
        private bool sendAddPnrToPolicy(string numPNR, string numPolicyList)
        {
            SendMail mySendmail = new SendMail();
            mySendmail.emailAddress = Dico.GetValue<String>("contactBrasavan");
            mySendmail.emailObject = "SAVE_PNR_NUMBER";
            mySendmail.type = numPNR;

            Company myData = (Company)lvCompany.Items[0];
            mySendmail.companyProduct = myData.Code + myData.Country;
            mySendmail.emailBody = numPolicyList;

            string sretError = "";
            string sretMessage = "";
            return ServiceManager.doSendChkData(paramAuthenitcation, mySendmail, ref sretError, ref sretMessage);
        }


        /// <summary>
        /// Sends the confirmation number under the subject "INSURED" for the first listed company;
        /// the two ref results of the call are passed back to the caller as the passenger list and
        /// phone number.
        /// </summary>
        private bool sendChkInsured(ref string listPax, ref string numTel)
        {
            SendMail mySendmail = new SendMail();
            mySendmail.emailAddress = Dico.GetValue<String>("contactBrasavan");
            mySendmail.emailObject = "INSURED";
            Company myData = (Company)lvCompany.Items[0];
            mySendmail.companyProduct = myData.Code + myData.Country;
            mySendmail.emailBody = paramPolicy.ConfirmationNumber;
            return ServiceManager.doSendChkData(paramAuthenitcation, mySendmail, ref listPax, ref numTel);
        }

        #endregion

        /// <summary>
        /// Opens the booking confirmation popup, or only shows a message when no PNR locator code
        /// is set. The title is kept on the confirm button's Tag.
        /// </summary>
        private void doConfirmBooking(String title)
        {
            // checkPNR first before executinG modification 
            if (paramPricingREquestData.LocatorCode == "")
            {
                UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-PNR_NUM_DOES_NOT_EXIST"));
            }
            else
            {

                // Mode "0" labels the buttons validate/cancel, and any other mode labels them
                // yes/no.
                if (myProfile.Mode == "0")
                {
                    lbl_bt_msgBoxBookingConfirmation.Text = Dico.GetValue<String>(codeLangue + "-BOUTON_VALIDER");
                    lbl_bt_closeMsgBoxBookingConfirmation.Text = Dico.GetValue<String>(codeLangue + "-BOUTON_ANNULER");
                }
                else
                {
                    lbl_bt_msgBoxBookingConfirmation.Text = Dico.GetValue<String>(codeLangue + "-BOUTON_OUI");
                    lbl_bt_closeMsgBoxBookingConfirmation.Text = Dico.GetValue<String>(codeLangue + "-BOUTON_NON");
                }
                isEnableInterfaceSection(false, true, true);
                popupBookingConfirmation.IsOpen = true;
                bt_msgBoxBookingConfirmation.Tag = title;
                // A modification shows the policy number in place of $numPolice; a new booking
                // shows the standard message, or its training variant in mode "0".
                if (myProfile.popupCancelModify == "MODIFY")
                {
                    BookingConfirmationTitle.Text = Dico.GetValue<String>(codeLangue + "-POPUP_MODIFY_POLICY");
                    lbl_messageConfirmation.Text = Dico.GetValue<String>(codeLangue + "-MODIFY_MESSAGE_CONFIRMATION").Replace("$numPolice", paramPricingREquestData.policyNumber);

                }
                else
                {
                    BookingConfirmationTitle.Text = Dico.GetValue<String>(codeLangue + "-BOOKING_CONFIRM_POPUPTITLE");
                    lbl_messageConfirmation.Text = Dico.GetValue<String>(codeLangue + "-MESSAGE_CONFIRMATION");
                    if (myProfile.Mode == "0")
                        lbl_messageConfirmation.Text = Dico.GetValue<String>(codeLangue + "-MESSAGE_CONFIRMATION_TRAINING");

                }

            }

        }

        /// <summary>
        /// Cancels the policy through the service and returns whether it succeeded. The active PNR
        /// number is read before the cancel call so it can be compared with the policy's own PNR
        /// afterwards.
        /// </summary>
        private bool doCancelPolicy()
        {
            bool isRetOk = true;
            var currentPNRNumber = ServiceManager.getPNRnumber();
            string forceAnnul = "0";
            string ret = "";
            // The forced-mode box sends "1" instead of "0" as the force flag.
            if (chkModeForcer.IsChecked == true)
                forceAnnul = "1";

            // On failure, ret receives a status code that the switch below turns into a message.
            isRetOk = ServiceManager.CancelPolicy(myProfile, paramAuthenitcation, paramIPCRequestData, forceAnnul, ref ret, paramPolicy);

            if (isRetOk)
            {
                // to prevent the cancelation for a policy issued from a different PNR than the active PNR
                if (currentPNRNumber != paramPolicy.PNRnumber)
                {
                    // When the PNRs differ, the segments are left alone and the skip is only
                    // logged.
                    Utilitaires.writeLog("CANCEL - PNR [actif : " + currentPNRNumber + "]- le PNR [cible : " + paramPolicy.PNRnumber + "] ne sera pas maj.");
                }
                else
                {
                    // we need to cancel the segments in the PNR
                    ServiceManager.removeSegment("TUR", 2, myProfile, paramPolicy);
                    ServiceManager.removeSegment("SUR", 7, myProfile, paramPolicy);
                }

                // The third space-separated word of the last-sale message is taken as its policy
                // number, so "a b 12345" gives "12345". When it matches the cancelled policy, that
                // message panel is hidden and the voucher tab disabled.
                string[] split = Regex.Split(lbl_message_line2.Text, " ");
                string numeroPolice = split[2];
                if (numeroPolice.Trim() == paramIPCRequestData.numPolicy)
                {
                    panel_MessageLastPolicySold.Visibility = Visibility.Hidden;
                    tabVoucher.IsEnabled = false;
                }
                // The policy list is rebuilt after every successful cancel so it shows the new
                // status.
                buildLvPolicy();
            }

            if (!isRetOk)
            {
                // "2106" reports the function as unavailable, "2107" asks for cancellation by
                // e-mail with the policy number and company filled in, "NO" shows nothing, and
                // every other code shows the generic not-cancelled message.
                switch (ret)
                {
                    case "2106":
                        {

                            UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-FUNCTION_UNAVAILABLE"));
                            break;
                        }
                    case "2107":
                        {
                            UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-SEND_CANCEL_BY_EMAIL").Replace("$NUMPOLICE$", paramPolicy.ConfirmationNumber).Replace("$COMPANY$", paramPolicy.InsuranceCopanyCodeName));
                            break;
                        }
                    default:
                        {
                            if (ret != "NO")
                            {
                                UIHelper.Instance.ShowMessageBox(Dico.GetValue<String>(codeLangue + "-POLICY_NOT_CANCELLED"));
                            }
                            break;
                        }
                }
            }


            return isRetOk;
        }
        /// <summary>
        /// Loads the selected grid row back into the pricing form for modification: company,
        /// product, options, reduction, extra amounts and total, then switches to the second tab.
        /// </summary>
        private bool doModifyPolicy()
        {
            bool isRetOk = true;

            Search myData = (Search)dgPolicySearch.SelectedItems[0];
            var myProduct = myData.productCode;
            var myInsuranceCompany = myData.companyCode + myData.companyCountry;
            // The policy number stored here is the one the MODIFY confirmation message shows.
            paramPricingREquestData.ippRES = "";
            paramPricingREquestData.policyNumber = myData.policyNumber;
            // Load insurance
            if (String.Compare(myProfile.Group, "1") == 0)
                txt_groupName.Text = myData.subscriberName;

            // The company key is code plus country, for example "ABC" + "FR" gives "ABCFR". It is
            // split back by position, so it must be at least five characters long, with a
            // three-character code and a two-character country.
            int indice = getIndiceCompanyInListView(myInsuranceCompany);
            lvCompany.SelectedIndex = indice;
            globalCodeCompany = myInsuranceCompany.Substring(0, 3);
            globalCodePays = myInsuranceCompany.Substring(3, 2);
            chkFOPdisabled.IsChecked = true;
            // Products are rebuilt for the row's product code and for the name of the company just
            // selected.
            buildLvProducts(myProduct, companyList[lvCompany.SelectedIndex].Name);


            if (!String.IsNullOrEmpty(myData.extension))
            {
                // Extensions are stored as bracketed codes, such as "[X1][X2]"; each optional
                // guarantee whose code appears in brackets is ticked, and guarantees already
                // ticked are not cleared.
                foreach (OptionalGurantee item in productList[dgProduct.SelectedIndex].OptionalGurantee)
                {
                    if (myData.extension.Contains("[" + item.Code + "]"))
                    {
                        item.chkBox = true;
                    }

                }
            }

            if (!String.IsNullOrEmpty(myData.reductionCode))
            {

                // Any reduction containing "FAM", in any case, selects the second entry; other
                // codes are recased before lookup, so "SENIOR" becomes "Senior".
                if (myData.reductionCode.ToUpper().Contains("FAM"))  // Family plan
                    cb_ReductionCode.SelectedIndex = 1;
                else
                {
                    var str = myData.reductionCode.Substring(0, 1).ToUpper() + myData.reductionCode.Substring(1).ToLower();
                    cb_ReductionCode.SelectedIndex = getIndiceCodeReduction(str);
                }
            }
            int hotelAmount = 0;
            if (!String.IsNullOrEmpty(myData.HTLAmount))
            {
                // The hotel amount is loaded only when the request holds none (it parses to 0).
                // Otherwise hotelAmount stays 0, so an amount already in the request is not added
                // to the total twice. For example "45000" is shown as 45.00.
                if (Int32.Parse(paramPricingREquestData.HTLamount) == 0)
                {

                    hotelAmount = Int32.Parse(myData.HTLAmount);
                    paramPricingREquestData.HTLamount = myData.HTLAmount;
                    txt_amountHTL.Text = (Double.Parse(myData.HTLAmount, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);

                }
            }
            int carAmount = 0;
            if (!String.IsNullOrEmpty(myData.carRentalAmount))
            {
                // Car amounts follow the same rule as hotel amounts: they are loaded only into an
                // empty request value and kept in thousandths.
                if (Int32.Parse(paramPricingREquestData.CARrentalAmount) == 0)
                {

                    carAmount = Int32.Parse(myData.carRentalAmount);
                    paramPricingREquestData.CARrentalAmount = myData.carRentalAmount;
                    txt_amountCAR.Text = (Double.Parse(myData.carRentalAmount, CultureInfo.InvariantCulture) / 1000).ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
                }
            }


            // Commas are turned into dots before parsing with the invariant culture, so "1200,50"
            // reads as 1200.50. The total is the trip price plus the car and hotel amounts loaded
            // just above (amounts already in the request are already in it), and it is written
            // back in the profile's separator.
            double amountTotal = Double.Parse(paramPricingREquestData.TravelPriceAmountVAT.Replace(",", "."), CultureInfo.InvariantCulture);
            // A trip price of "1200,50" with a car amount of "45000" and no hotel amount gives
            // 1200.50 + 45.00 + 0 = 1245.50.
            amountTotal = amountTotal + carAmount / 1000d + hotelAmount / 1000d;

            txt_totalTripPrice.Text = amountTotal.ToString("0.00", CultureInfo.InvariantCulture).Replace(",", myProfile.DecimalPoint).Replace(".", myProfile.DecimalPoint);
            // The display text, with the profile separator, is written back as the trip price, and
            // the comma replacement above reads it correctly on the next call.
            paramPricingREquestData.TravelPriceAmountVAT = txt_totalTripPrice.Text;
            tabOnglet.SelectedIndex = 1;

            // The confirm button's tooltip switches to the modify wording; isRetOk is never
            // changed, so the method returns true when it completes.
            bt_Confirm.ToolTip = Dico.GetValue<String>(codeLangue + "-MODIFY");
            return isRetOk;
        }

    }


}
