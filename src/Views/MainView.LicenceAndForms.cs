/*
 * Partial code of a WPF user control that fills its combo boxes, runs the licence-key exchange,
 * loads a subscriber form from the profile and the saved subscriber, and drives the pricing
 * request that returns a voucher. The licence methods write email and key into myProfile and read
 * the outcome back from the same profile after ServiceManager.updateProfile. The form methods
 * share state through the request objects paramSubscriber, paramSupInformation and
 * paramPricingREquestData. initFormlaireSubscriber loads the screen from them, saveICS writes the
 * screen back and pushes it to the PNR, and doExecIPPREQ rebuilds the request, sends it and
 * switches tabs on the result.
 */
#pragma warning disable 1591

namespace Dorvarex.Views {
    using System;
    using System.Windows.Media;
    using System.Collections.Generic;
    using Dorvarex.webServiceManager;
    using Dorvarex.Entity;
    using Dorvarex.ViewModels;
    using System.Windows.Media.Imaging;
    using System.IO;

    /// <summary>
    /// Classe MainView
    /// </summary>    
    public partial class MainView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        /// <summary>
        ///  initCbRelationPax
        /// </summary>
        /// <remarks></remarks>
        private void initCbRelationPax() {
            // Any exception is only logged; items added before the failure stay in the combo box
            // and the caller is not told.
            try {
                //Initialisation des liens de parenté pour le CIDE
                this.cb_relationPax.Items.Clear();

                //Initialisation de la combobox
                for (int i = 0; i < globalRelationCideList.Count; i++) {

                    // One item per entry of globalRelationCideList, in list order, so combo index
                    // i matches list index i.
                    myComboBoxItem item = new myComboBoxItem();
                    item.Text = globalRelationCideList[i].Name;

                    // An entry with no name falls back to a localised label; with a language code
                    // of FR the key read is FR-RELATION.
                    if (string.IsNullOrEmpty(item.Text)) {
                        item.Text = Dico.GetValue<string>(this.codeLangue + "-RELATION");
                    }

                    // The code goes in Value and the name is only display text, so readers of the
                    // selection should use Value.
                    item.Value = globalRelationCideList[i].Code;
                    this.cb_relationPax.Items.Add(item);
                }

                // Preselects the first relation so the combo box does not open with no selection
                // when the list has entries.
                this.cb_relationPax.SelectedIndex = 0;
            }
            catch (Exception ex) {
                Utilitaires.writeLog("Erreur : [initCbRelationPax] - " +
                                     ex.Message);
            }
        }


        /// <summary>
        ///  initCbComLibre
        /// </summary>
        /// <remarks></remarks>
        private void initCbComLibre() {
            try {

                // A fresh list is passed by ref so buildDataList can fill it with the
                // COMMISSION_LIBRE entries for the current language.
                List<dataList> commissionTypes = new List<dataList>();

                ServiceManager.buildDataList(this.codeLangue, ref commissionTypes, "COMMISSION_LIBRE");



                // Clearing first keeps repeated calls from stacking duplicate items.
                this.cb_comLibre.Items.Clear();

                for (int i = 0; i < commissionTypes.Count; i++) {
                    myComboBoxItem item = new myComboBoxItem();
                    item.Text = commissionTypes[i].Name;
                    item.Value = commissionTypes[i].Code;
                    this.cb_comLibre.Items.Add(item);
                }

                this.cb_comLibre.SelectedIndex = 0;
            }
            catch (Exception ex) {
                Utilitaires.writeLog("Erreur : [initCbComLibre] - " +
                                     ex.Message);
            }
        }


        /// <summary>
        /// Fonction qui retourne ou télécharge le voucher et l'affiche au client
        /// </summary>
        /// <param name="vCodeAgence"></param>
        /// <param name="vCodeCompagnie"></param>
        /// <param name="numVoucher"></param>
        /// <param name="typeTransaction"></param>
        /// <param name="strImageSource"></param>
        /// <returns></returns>
        public bool showVoucher(string vCodeAgence, string vCodeCompagnie, string numVoucher, string typeTransaction, string strImageSource) {
            // isOk starts true, so the deep link branch, which loads nothing, still reports
            // success.
            bool isOk = true;
            try {
                // Si deeplink, aucune image n'est chargée
                if (myProfile.deepLink) {
                }
                else {
                    XBEsoapClient.BrasavanXmlEngineWsSoapClient client = ServiceManager.GetClient();

                    // The service returns the raw image bytes for the voucher chosen by agency,
                    // company, voucher number, transaction type and image source.
                    byte[] imageContent = client.GetImageVoucher(vCodeAgence, vCodeCompagnie, numVoucher, 
                                                                 typeTransaction, strImageSource);

                    BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                    // A null byte array makes the MemoryStream constructor throw, which the catch
                    // turns into a false result.
                    using (MemoryStream imageStream = new MemoryStream(imageContent)) {
                        // Initialize the image with the stream.
                        bitmapImage.BeginInit();
                        // OnLoad makes EndInit decode the whole stream at once; without it the
                        // bitmap could read from the MemoryStream after the using block has
                        // disposed it.
                        bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                        bitmapImage.StreamSource = imageStream;
                        bitmapImage.EndInit();
                    }
                    // Tie the image to the image control.
                    this.voucherImage.Source = bitmapImage;
                }
            }
            catch (Exception ex) {
                // Any failure, whether from the web service or from decoding, returns false and
                // leaves the previous voucher image in place.
                isOk = false;
                Utilitaires.writeLog("erreur[" + ex.Message + "]");
            }
            return isOk;
        }

        /// <summary>
        ///  checkProfileLicenceAgreement
        /// </summary>
        /// <remarks></remarks>
        private void checkProfileLicenceAgreement() {
            // Only the exact string 0 opens the popup; any other value, null included, leaves the
            // screen as it is.
            if (myProfile.LicenceAccepted == "0") {
                lbl_contentLicence.Text = Dico.GetValue<string>(this.codeLangue + "-LICENCE_CONTENT");
                // Processing stays disabled while the licence popup is shown; this method never
                // enables it again.
                this.processMode.IsEnabled = false;
                this.popupLicenceAgreement.IsOpen = true;
            }
        }


        /// <summary>
        ///  askForKey
        /// </summary>
        /// <remarks></remarks>
        private void askForKey() {
            bool isOk = false;
            // The text is trimmed before the check, so an address made only of spaces counts as
            // missing.
            if (!string.IsNullOrEmpty(this.txt_licenceEmail.Text.Trim())) {
                bool isMail = Utilitaires.IsEmail(this.txt_licenceEmail.Text.Trim());
                if (isMail) {
                    myProfile.EmailAddress = this.txt_licenceEmail.Text.Trim();
                    // ASK is written into LicenceKey as the request for a key, and the result is
                    // read back from the same field after updateProfile, which takes the profile
                    // by ref.
                    myProfile.LicenceKey = "ASK";
                    isOk = ServiceManager.updateProfile(ref myProfile, paramAuthenitcation);
                    // Only a returned OK counts as success; any other value, the unchanged ASK
                    // included, shows the failure message.
                    if (myProfile.LicenceKey == "OK") {
                        this.lbl_licenceErrorMessage.Text = "* " +
                                                            Dico.GetValue<string>(this.codeLangue + "-CHECK_YOUR_MAILBOX");
                    }
                    else {
                        this.lbl_licenceErrorMessage.Text = "* " +
                                                            Dico.GetValue<string>(this.codeLangue + "-ASK_FOR_LICECNE_KEY_FAILED");
                    }
                }
                else {
                    this.lbl_licenceErrorMessage.Text = "* " +
                                                        Dico.GetValue<string>(this.codeLangue + "-INVALID_EMAIL_ADDRESS");
                }
            }
            else {
                this.lbl_licenceErrorMessage.Text = "* " +
                                                    Dico.GetValue<string>(this.codeLangue + "-EMAIL_ADDRESS_MISSING");
            }
        }


        /// <summary>
        ///  checkLicenceKey
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool checkLicenceKey() {
            // Returns true only when both fields are filled, updateProfile succeeds and the
            // returned key is not UNCORRECT.
            bool isOk = false;
            if (!string.IsNullOrEmpty(this.txt_licenceEmail.Text.Trim()) && !string.IsNullOrEmpty(this.txt_accessCode.Text.Trim())) {
                // Acceptance, email and key are all set on the profile before the call, so the
                // update sends them together.
                myProfile.LicenceAccepted = "1";
                myProfile.EmailAddress = this.txt_licenceEmail.Text.Trim();
                myProfile.LicenceKey = this.txt_accessCode.Text.Trim();
                isOk = ServiceManager.updateProfile(ref myProfile, paramAuthenitcation);
                // A key of UNCORRECT after the call marks a rejected key, and isOk is forced false
                // even if updateProfile returned true.
                if (myProfile.LicenceKey == "UNCORRECT") {
                    this.lbl_licenceErrorMessage.Text = "* " +
                                                        Dico.GetValue<string>(this.codeLangue + "-ERROR_LICENCE_KEY");
                    isOk = false;
                }
                else {
                    // Mode becomes 1 whenever the returned key is not UNCORRECT, whatever
                    // updateProfile returned.
                    myProfile.Mode = "1";
                }
            }
            else {
                // message élément manquant
                this.lbl_licenceErrorMessage.Text = "* " +
                                                    Dico.GetValue<string>(this.codeLangue + "-EMAIL_LICENCE_KEY_MISSING");
            }
            return isOk;
        }


        /// <summary>
        ///  initFormlaireSubscriber
        /// </summary>
        /// <remarks></remarks>
        private void initFormlaireSubscriber() {
            // Group 0 and group 1 fill the name and address fields; any other group leaves them
            // untouched but still runs the contact and payment part below.
            switch (myProfile.Group) {
                case "0":
                    this.noBtPaxIsSubscriber.IsEnabled = true;
                    this.yesBtPaxIsSubscriber.IsEnabled = true;

                    // A stored subscriber last name means a subscriber other than the passenger
                    // was saved before, so No is checked, the passenger list is locked and the
                    // fields are restored.
                    if (!string.IsNullOrEmpty(paramSubscriber.LastName)) {
                        this.noBtPaxIsSubscriber.IsChecked = true;

                        this.cb_listPassenger.IsEnabled = false;
                        this.txt_subscriberLastName.Text = paramSubscriber.LastName;
                        this.txt_subscriberFirstName.Text = paramSubscriber.FirstName;

                        // Address is dereferenced here, so it must be set whenever LastName is;
                        // saveICS always assigns both together.
                        this.txt_subscriberAddress.Text = paramSubscriber.Address.Street;
                        this.txt_zipCode.Text = paramSubscriber.Address.ZipCode;
                        this.txt_City.Text = paramSubscriber.Address.City;

                        // Index 0 is the default, replaced by the index that getIndiceCountryCode
                        // finds for a stored country code.
                        this.cb_subscriberCountry.SelectedIndex = 0;
                        if (!string.IsNullOrEmpty(paramSubscriber.Address.CountryCode)) {
                            this.cb_subscriberCountry.SelectedIndex = this.getIndiceCountryCode(paramSubscriber.Address.CountryCode);
                        }
                        this.txt_subscriberState.Text = paramSubscriber.Address.State;
                    }
                    else {
                        // With no saved subscriber the first passenger becomes the subscriber, so
                        // lvPassengers needs at least one entry or this throws outside any try.
                        this.txt_subscriberLastName.Text = lvPassengers[0].Lastname;
                        this.txt_subscriberFirstName.Text = lvPassengers[0].Firstname;

                        this.cb_listPassenger.SelectedIndex = 0;
                        this.yesBtPaxIsSubscriber.IsChecked = true;
                        this.txt_subscriberLastName.IsEnabled = false;
                        this.txt_subscriberFirstName.IsEnabled = false;
                        // The passenger name is written back and attached to the request, so
                        // pricing has a subscriber even if saveICS is never called.
                        paramSubscriber.LastName = this.txt_subscriberLastName.Text;
                        paramSubscriber.FirstName = this.txt_subscriberFirstName.Text;

                        paramPricingREquestData.Subscriber = paramSubscriber;
                    }
                    break;
                case "1":
                    // Group 1 makes the agency the subscriber: the Yes and No buttons are locked
                    // on No, agency code goes in last name and agency name in first name.
                    this.noBtPaxIsSubscriber.IsChecked = true;
                    this.noBtPaxIsSubscriber.IsEnabled = false;
                    this.yesBtPaxIsSubscriber.IsEnabled = false;

                    this.cb_listPassenger.IsEnabled = false;
                    this.txt_subscriberLastName.Text = myProfile.agencyCode;
                    this.txt_subscriberFirstName.Text = myProfile.AgencyName;
                    // Unlike group 0, the name fields stay editable here.
                    this.txt_subscriberLastName.IsEnabled = true;
                    this.txt_subscriberFirstName.IsEnabled = true;

                    this.txt_subscriberAddress.Text = myProfile.AgencyAddress;
                    this.txt_zipCode.Text = myProfile.AgencyZipCode;
                    this.txt_City.Text = myProfile.AgencyCity;
                    this.cb_subscriberCountry.SelectedIndex = 0;
                    this.txt_subscriberState.Text = "";
                    break;
                default:
                    break;
            }

            // Email and phone are loaded from paramSubscriber whatever the group.
            this.txt_subscriberEmail.Text = paramSubscriber.emailAddress;
            this.txt_subscriberPhoneNumber.Text = paramSubscriber.phoneNumber;

            this.cb_formeDePaiement.SelectedIndex = 0;
            // The stored payment form picks its index through getIndiceFop; otherwise index 0
            // stays.
            if (!string.IsNullOrEmpty(paramSubscriber.formOfPayment)) {
                this.cb_formeDePaiement.SelectedIndex = this.getIndiceFop(paramSubscriber.formOfPayment);
            }
            // The card fields are only filled for card payments.
            if (paramSubscriber.formOfPayment != null && paramSubscriber.formOfPayment.Contains("CC")) {
                // Card fields are restored only for a payment form containing CC; for any other
                // form they keep what they showed before.
                this.cb_typeDeCarte.SelectedIndex = 0;
                if (!string.IsNullOrEmpty(paramSubscriber.creditCardType)) {
                    this.cb_typeDeCarte.SelectedIndex = this.getIndiceCreditCardType(paramSubscriber.creditCardType);
                }
                this.txt_titulaireCarte.Text = paramSubscriber.cardHolder;
                this.txt_numeroCarte.Text = paramSubscriber.creditCardNumber;
                this.txt_codeSecret.Text = paramSubscriber.secretCode;
                this.txt_expDate.Text = paramSubscriber.expirationDate;
            }
        }


        /// <summary>
        ///  initICS
        /// </summary>
        /// <remarks></remarks>
        private void initICS() {
            // A collapsed panel, height exactly 0, has its text cleared so a hidden field never
            // sends stale text; the same rule repeats for each field below.
            if (this.panel_appraisalNumber.Height == 0d) {
                this.txt_appraisalNumber.Text = "";
            }
            paramSupInformation.appraisalNumber = this.txt_appraisalNumber.Text;

            if (this.panel_beneficiaryName.Height == 0d) {
                this.txt_beneficiaryName.Text = "";
            }
            paramSupInformation.Beneficiary = this.txt_beneficiaryName.Text;

            if (this.panel_replacingPerson.Height == 0d) {
                this.txt_replacingPerson.Text = "";
            }
            paramSupInformation.Replacement = this.txt_replacingPerson.Text;

            if (this.panel_babySitter.Height == 0d) {
                this.txt_babySitter.Text = "";
            }
            paramSupInformation.BabySitter = this.txt_babySitter.Text;

            if (this.panel_comments.Height == 0d) {
                this.txt_comments.Text = "";
            }

            // A Comment of DEEPLINK is kept and not replaced by the text box, because doExecIPPREQ
            // reads it to skip loading the voucher image.
            if (paramSupInformation.Comment != "DEEPLINK") {
                paramSupInformation.Comment = this.txt_comments.Text;
            }
            // The request takes the supplementary info object itself, so later changes to
            // paramSupInformation show in the request.
            paramPricingREquestData.SupplementaryInfo = paramSupInformation;


            // IsChecked is a nullable bool, so an indeterminate check box counts as unchecked and
            // gives 0.
            if (this.chkFOPdisabled.IsChecked == true) {
                paramPricingREquestData.isFOPdisabled = "1";
            }
            else {
                paramPricingREquestData.isFOPdisabled = "0";
            }
        }

        /// <summary>
        ///  saveICS
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool saveICS() {
            bool isOk = true;
            // A new address is built on each save, so CountryCode and State stay null unless set
            // below; a country of - leaves CountryCode null.
            subscriberAddress subscriberAddress = new subscriberAddress();
            paramSubscriber.LastName = this.txt_subscriberLastName.Text;
            paramSubscriber.FirstName = this.txt_subscriberFirstName.Text;

            subscriberAddress.Street = this.txt_subscriberAddress.Text;
            subscriberAddress.ZipCode = this.txt_zipCode.Text;
            subscriberAddress.City = this.txt_City.Text;

            if (this.cb_subscriberCountry.Text != "-") {
                myComboBoxItem item = (myComboBoxItem)this.cb_subscriberCountry.SelectedItem;
                if (item != null) {
                    subscriberAddress.CountryCode = item.Value.ToString();
                }
            }
            if (!string.IsNullOrEmpty(this.txt_subscriberState.Text.Trim()))
                subscriberAddress.State = this.txt_subscriberState.Text.Trim();

            paramSubscriber.emailAddress = this.txt_subscriberEmail.Text;
            paramSubscriber.phoneNumber = this.txt_subscriberPhoneNumber.Text;

            // Card details are copied only when a card type is selected; with none,
            // paramSubscriber keeps its earlier card values.
            if (this.cb_formeDePaiement.Text.Contains("CC")) {
                paramSubscriber.formOfPayment = "CC";

                myComboBoxItem cardTypeItem = (myComboBoxItem)this.cb_typeDeCarte.SelectedItem;
                if (cardTypeItem != null) {
                    paramSubscriber.creditCardType = cardTypeItem.Value.ToString();
                    paramSubscriber.cardHolder = this.txt_titulaireCarte.Text;
                    paramSubscriber.creditCardNumber = this.txt_numeroCarte.Text;
                    paramSubscriber.secretCode = this.txt_codeSecret.Text.Trim();
                    paramSubscriber.expirationDate = this.txt_expDate.Text;
                }
            }
            // The CA test runs after the CC test, so text containing both ends as CA with all card
            // fields emptied; text with neither leaves formOfPayment unchanged.
            if (this.cb_formeDePaiement.Text.Contains("CA")) {
                paramSubscriber.formOfPayment = "CA";
                paramSubscriber.creditCardType = "";
                paramSubscriber.cardHolder = "";
                paramSubscriber.creditCardNumber = "";
                paramSubscriber.secretCode = "";
                paramSubscriber.expirationDate = "";
            }


            paramSubscriber.Address = subscriberAddress;

            paramPricingREquestData.Subscriber = paramSubscriber;

            // Runs before the PNR update, so the update goes out only after doUpdateDetailICSpax
            // has run.
            this.doUpdateDetailICSpax();

            // Passengers are updated only when the delivery address update succeeds, and their
            // result is not kept, so the return value reflects the address update alone.
            isOk = ServiceManager.updateDelivaryAddressInPNR(myProfile, paramPricingREquestData);

            if (isOk) ServiceManager.updatePassengers(myProfile, lvPassengers);
            // initICS then copies the supplementary fields into the request again after a
            // successful save.
            if (isOk) this.initICS();

            return isOk;
        }


        /// <summary>
        ///  doExecIPPREQ
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool doExecIPPREQ() {
            bool isOk = false;
            // The selected value holds company code in its first 3 characters and country in the
            // next 2; ABCFR Insurer gives ABC, FR and the name Insurer. A value shorter than 5
            // characters throws here.
            if (this.lvCompany.SelectedIndex > -1) {
                globalCodeCompany = this.lvCompany.SelectedValue.ToString().Substring(0, 3);
                globalCodePays = this.lvCompany.SelectedValue.ToString().Substring(3, 2);
                paramPricingREquestData.CompanyName = this.lvCompany.SelectedValue.ToString()
                                                                                  .Replace((globalCodeCompany + globalCodePays)
                                                                                  , "").Trim();
            }
            else {
                // With no selection the first entry of companyList is used, so that list must not
                // be empty.
                globalCodeCompany = companyList[0].Code;
                globalCodePays = companyList[0].Country;
                paramPricingREquestData.CompanyName = companyList[0].Name;
            }
            string codCompanie = globalCodeCompany + globalCodePays;
            string codeProduit = globalCodeProduit;
            string nomProduit = globalNomProduit;
            string codeAgence = myProfile.agencyCode;
            string nomAgence = myProfile.AgencyName;
            // Subscriber must already be set on the request, by initFormlaireSubscriber or
            // saveICS, or this line throws.
            string nomCLient = Dico.GetValue<string>(codeLangue +
                                                     "-SUBSCRIBER_NAME") + (": " + paramPricingREquestData.Subscriber.LastName +
                                                                            " " + paramPricingREquestData.Subscriber.FirstName);
            // Any group containing 1 labels the client by group name instead of subscriber name.
            if (myProfile.Group.Contains("1")) {
                nomCLient = Dico.GetValue<string>(codeLangue + "-GROUP_NAME") + ": " + paramPricingREquestData.groupName;
            }

            // Resets the email attachment label and confirmation text before each new pricing.
            this.lbl_emailIFAttachement.Text = codCompanie + "/" + codeProduit;
            this.imgIFAttached.Height = 10d;
            this.lbl_emailConfirmation.Text = "";

            paramPricingREquestData.CompanyCode = globalCodeCompany;
            paramPricingREquestData.CompanyCountry = globalCodePays;
            paramPricingREquestData.ProductCode = globalCodeProduit;

            // The optional guarantee list is rebuilt before initICS and before the request is
            // sent, so each pricing starts from a fresh list.
            this.doInitParamListOptGarantee();

            this.initICS();

            this.cb_comLibre.BorderBrush = Brushes.LightGray;
            // Cleared first, so a reduction combo showing - or with no selection sends an empty
            // code.
            paramPricingREquestData.ReductionCode = "";
            if (this.cb_ReductionCode.Text != "-") {
                myComboBoxItem item = (myComboBoxItem)this.cb_ReductionCode.SelectedItem;
                if (item != null) {
                    paramPricingREquestData.ReductionCode = item.Value.ToString();
                }
            }

            // With no policy number the subscribe button is tagged company/product, e.g.
            // ABCFR/product code, and enabled outside deep link mode.
            if (string.IsNullOrEmpty(paramPricingREquestData.policyNumber)) {
                this.ICS_btSouscrire.Tag = codCompanie + "/" + codeProduit;
                if (!myProfile.deepLink)
                    this.ICS_btSouscrire.IsEnabled = true;
            }

            // doIPPREQ fills myVoucher and ICSlist by ref; on failure myVoucher carries the error
            // code and message read below.
            isOk = Utilitaires.doIPPREQ(myProfile, paramAuthenitcation,
                                        paramPricingREquestData, ref myVoucher, ref ICSlist);
            if (isOk) {
                this.checkICS();
                // A DEEPLINK comment skips the image load and leaves isOk true, so the voucher tab
                // still opens.
                if (paramPricingREquestData.SupplementaryInfo.Comment != "DEEPLINK")
                    isOk = this.showVoucher(codeAgence, codCompanie, myVoucher.ID, "pricing", myVoucher.UrlVoucher);
                if (isOk) {
                    this.tabVoucher.IsEnabled = true;
                    this.SendVoucherTitle.Text = Dico.GetValue<string>(codeLangue + "-ENVOYER_DEVIS");

                    Utilitaires.setEmailParameters(codeLangue, ref parametresEmail, codCompanie, codeProduit,
                                                nomProduit, codeAgence, nomAgence, nomCLient,
                                                myVoucher.ID, myVoucher.UrlProviderVoucher, "PRICING");

                    //Liens pour télécharger le voucher
                    this.bt_downloadVoucher.Tag = myVoucher.UrlVoucher;
                    // The provider voucher URL, when present, replaces the voucher URL as the
                    // download target.
                    if (!string.IsNullOrEmpty(myVoucher.UrlProviderVoucher))
                        this.bt_downloadVoucher.Tag = myVoucher.UrlProviderVoucher;

                    this.bt_Confirm.Tag = codCompanie + "/" + codeProduit;
                    if (!myProfile.deepLink)
                        this.bt_Confirm.Visibility = System.Windows.Visibility.Visible;

                    // Tab index 3 is the fourth tab, where the voucher is shown.
                    this.tabOnglet.SelectedIndex = 3;
                    this.bt_Confirm.ToolTip = Dico.GetValue<string>(codeLangue + "-BOOKING");
                    // An existing policy number turns both booking tooltips into the modify text.
                    if (!string.IsNullOrEmpty(paramPricingREquestData.policyNumber)) {
                        this.bt_Confirm.ToolTip = Dico.GetValue<string>(codeLangue + "-MODIFY");
                        this.ICS_btSouscrire.ToolTip = Dico.GetValue<string>(codeLangue + "-MODIFY");
                    }

                    if (!myProfile.deepLink)
                        if (paramPricingREquestData.isBookingFromIsho) {
                            // The flag is cleared before doConfirmBooking so one flag triggers a
                            // single booking.
                            paramPricingREquestData.isBookingFromIsho = false;
                            this.doConfirmBooking(codCompanie + "/" + codeProduit);
                        }
                }
                else {
                    Utilitaires.writeLog("Impossible d'afficher le devis [" + codCompanie + "/" +
                                         codeProduit + "/" + myVoucher.ID + "].");
                    Travelport.Smartpoint.Helpers.UI.UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(codeLangue + "-WEB_SERVICE_XBE_KO"));
                }
            }
            else {
                // These four error codes send the user back to the form on tab index 2; any other
                // error is only shown in a message box.
                if (myVoucher.errorCode.Contains("2002") || myVoucher.errorCode.Contains("2006") ||
                    myVoucher.errorCode.Contains("2009") || myVoucher.errorCode.Contains("2018")) {
                    this.checkICS();
                    // Two of the codes show the generic mandatory text; for the others the server
                    // message is spaced, uppercased and trimmed, so Field:132 becomes FIELD : 132
                    // and then FIELD.
                    if (myVoucher.errorCode.Contains("2002") || myVoucher.errorCode.Contains("2018"))
                        this.lbl_messageSaisieObligatoire.Text = Dico.GetValue<string>(codeLangue +
                                                                                       "-MANDATORY_INFORMATION").ToUpper();
                    else
                        this.lbl_messageSaisieObligatoire.Text = myVoucher.errorMessage.Replace(":", " : ").ToUpper()
                                                                                     .Replace(" : 132", "")
                                                                                     .Replace("142", "")
                                                                                     .Replace(" : 136", "")
                                                                                     .Replace("146", "");
                    this.tabOnglet.SelectedIndex = 2;
                }
                else
                    Travelport.Smartpoint.Helpers.UI.UIHelper.Instance.ShowMessageBox(myVoucher.errorMessage);
            }
            return isOk;
        }


        /// <summary>
        /// doInitParamListOptGarantee
        /// </summary>
        private void doInitParamListOptGarantee() {
            // The list is always replaced by an empty one; in SELECTED mode it is filled only when
            // extension codes exist, and in any other mode it is always filled.
            paramPricingREquestData.OptionalGuaranteeList = new List<string>();
            if (globIshoppingMode == "SELECTED") {
                if (this.globalISHOListExtensionCode.Count > 0) {
                    this.initParamListOptGarantee();
                }
            }
            else
                this.initParamListOptGarantee();
        }
    }
}
