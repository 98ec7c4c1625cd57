/*
 * Sets up the main view in its starting state when the method below runs. Each caption, header and
 * tooltip comes from Dico.GetValue<string>, using a key built from the current language code plus
 * a suffix. Input boxes are attached to the shared txtBox_PreviewTextInput handler and each is
 * given a Tag string. Optional panels are collapsed by setting Height (and sometimes Margin) to 0,
 * while others are only made Hidden. The fields of the shared request and profile objects are
 * reset. Reference lists are fetched through ServiceManager into the view's global lists by ref,
 * ahead of the initCb… calls that come after them. The method expects codeLangue and myProfile to
 * be set already, and every named element and indexed grid column to exist in the view's markup.
 */
namespace Dorvarex.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using Dorvarex.webServiceManager;
    using System.Windows.Input;

    public partial class MainView : UserControl
    {

        //----------------------------------------------
        //   Initialiser les libellés de l'application
        //----------------------------------------------
        private void initLibelleAppli()
        {

            //-------------------------------------------------
            //--  Onglet création et vente (windows principale)
            //-------------------------------------------------

            //PNr
            pnrNumber.Content = "PNR";

            // Le header du group 
            help_group.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-HELP_GROUP");

            // Group
            chkGroup.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-GROUP_OPTION");
            // The group checkbox starts unchecked, and the group name box below starts hidden and
            // empty. Both start from the same "no group" state, so change them together.
            chkGroup.IsChecked = false;

            // The handler is added with +=, so each run of this method adds one more subscription
            // to this box. The same applies to every box wired this way below. The Tag assigned
            // next to each wiring is the only thing this method varies between the boxes that
            // share the handler.
            txt_groupName.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_groupName.Tag = "A";
            txt_groupName.Visibility = Visibility.Hidden;
            // CharacterCasing.Upper only converts text the user types. Text assigned in code, like
            // the empty string on the next line, keeps its case.
            txt_groupName.CharacterCasing = CharacterCasing.Upper;
            txt_groupName.Text = "";

            // Mode training
            processMode.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TRAINING_MODE");
            // The help tooltip uses its own HELP_TRAINING key, separate from the TRAINING_MODE
            // caption on the checkbox above.
            help_trainingMode.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-HELP_TRAINING");


            // Séction Mon profil
            lbl_Bt_Profil.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MON_PROFIL");

            //---------------------
            //---  Tableau de Bord
            //---------------------
            tabDashboard.Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DASHBOARD");


            // Dernière police vendue
            panel_MessageLastPolicySold.Visibility = Visibility.Hidden;
            // Key example: with a language code of "FR", this looks up
            // "FR-LAST_POLICY_SUBSCRIBED". A different language code picks a different entry for
            // the same element.
            titleLastPolicySubscribed.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LAST_POLICY_SUBSCRIBED");
            // The message lines are filled even though their panel was just hidden. The text is
            // then already in place whenever the panel is shown.
            lbl_message_line1.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_LINE_1");
            lbl_message_line2.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_LINE_2");
            lbl_bt_messageDownload.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_BT_DOWNLOAD");
            lbl_message_line3.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_LINE_3");



            // Rapport des ventes
            titleLastSalesReport.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SALES_REPORT");
            lblFrequency.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-FREQUENCY");
            lbl_DateDebut.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_DEBUT");
            lbl_DateFin.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_FIN");
            // The sales report parameters start with "*" as the agent code. This is set before any
            // search can run from the dashboard.
            paramSalesReport.selectedAgentCode = "*";
            // A Height of 0 collapses the progress panel so it takes no room. Its caption is still
            // set, so it reads correctly once the panel is given a height again.
            panel_ProgressBar.Height = 0;
            lbl_progressBar.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PERFORMING_SEARCH");
            lbl_Mois.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MONTH");
            lbl_Annee.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-YEAR");
            // The "no data" text is loaded now but stays hidden until a sales search needs it.
            lbl_ErrorMessageSalesReport.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NO_DATA_FOUND");
            lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
            // PDF is the report format selected when the view opens.
            pdfFormat.IsChecked = true;

            // Icône de recherche des ventes
            bt_searchSales.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SEARCH");

            // Icone de telechargement des ventes
            btImg_DownloadSales.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DOWNLOAD");

            // Icone d'envoi des ventes
            btImg_SendSales.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENVOYER");

            // Historiques des polices
            titlePolicyResearch.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-POLICY_RESEARCH");
            // The policy number box uses the NUMDOC tag, the same one given to the identity
            // document number and the appraisal number further down.
            lbl_policyNumber.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-POLICY_NUMBER");
            txt_policyNumber.CharacterCasing = CharacterCasing.Upper;
            txt_policyNumber.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_policyNumber.Tag = "NUMDOC";
            lbl_subscriberName.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SUBSCRIBER_NAME");
            txt_subscriberName.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberName.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            // This box is tagged "A/A", unlike the "A" used for the other name boxes. The shared
            // handler can therefore tell them apart by Tag.
            txt_subscriberName.Tag = "A/A";
            lbl_subscriptionDate.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SUBSCRIPTION_DATE");
            bt_refresh.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-REFRESH");
            // Headers are set by column index, so reordering or removing columns in the grid's
            // markup shifts these captions. The grid needs at least ten columns, or the index
            // access throws. Column 0 gets an empty header, and column 5 keeps whatever header the
            // markup gives it.
            dgPolicySearch.Columns[0].Header = "";
            dgPolicySearch.Columns[1].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NOM_COL_NUMPOLICY");
            dgPolicySearch.Columns[2].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NOM_COL_COMPANY");
            dgPolicySearch.Columns[3].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PRODUCT");
            dgPolicySearch.Columns[4].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NOM_COL_SUBSCRIBER_NAME");
            dgPolicySearch.Columns[6].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE");
            // This header is a fixed "Pnr" string rather than a dictionary lookup. It reads the
            // same in every language, like the "PNR" caption at the top.
            dgPolicySearch.Columns[7].Header = "Pnr";
            dgPolicySearch.Columns[8].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PREMIUM_AMOUNT");
            dgPolicySearch.Columns[9].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-COMMISSION_AMOUNT");

            // These are the three legend captions for the policy state icons shown next to the
            // search results.
            lbl_definitionIconeCancelable.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-POLICY_CANCELABLE");
            lbl_definitionIconeNotCancelable.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-POLICY_NOT_CANCELABLE");
            lbl_definitionIconeCanceled.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-POLICY_CANCELED");


            // Icone d'annulation des polices
            bt_cancelPolicy.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CANCEL");

            // Icone de modification des polices
            bt_modifyPolicy.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MODIFY");

            // Icone de re-téléchargement des polices
            btImg_reDownloadVoucher.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DOWNLOAD");

            // Icone d'envoi des polices
            btImg_reSendVoucher.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENVOYER");


            // On cache la sauvegarde backoffice
            bt_saveBackoffice.Visibility = Visibility.Hidden;

            // on masque le bouton cancel policy pour que ca soit fluide
            bt_cancelPolicy.Visibility = Visibility.Hidden;

            // on masque le bouton modify policy pour que ca soit fluide
            bt_modifyPolicy.Visibility = Visibility.Hidden;

            // on masque l'icone redownload policy pour que ca soit fluide
            btImg_reDownloadVoucher.Visibility = Visibility.Hidden;

            // on masque l'icone resend policy pour que ca soit fluide
            btImg_reSendVoucher.Visibility = Visibility.Hidden;

            // on affecte policyNumber du instance paramPricingREquestData à vide
            paramPricingREquestData.policyNumber = "";

            // The profile's pending cancel/modify value is emptied together with the policy number
            // above. Both start blank before any policy is selected.
            myProfile.popupCancelModify = "";

            //----------------------
            // ---  Assurance
            //---------------------
            tabInsurance.Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ASSURANCE");

            // Liste des devis iSho
            titleListeDevis.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ASSURANCE_PROPOSEE");
            // The pax count label starts empty. The item counter is an integer 0, while the pax
            // count is stored as the string "0".
            lbl_nbPax.Text = "";
            nbItemIsho = 0;
            nbPAx = "0";

            // liste produits assurance
            titleListeCompagniesProduits.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PRODUCTS_LIST");
            lbl_selectCompany.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-COMPAGNIE");
            lab_hpLink_AIS.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-AIS");

            // Only column 0 of the product grid gets a translated header here.
            dgProduct.Columns[0].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INSURANCE_PRODUCTS");
            // The translated text gets a leading asterisk. For example, a dictionary value
            // "Product unavailable" is shown as "*Product unavailable", and it stays hidden until
            // needed.
            lbl_errorMessage.Text = "*" + Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PRODUCT_UNAVAILABLE");
            lbl_errorMessage.Visibility = Visibility.Hidden;

            lab_hpLink_IFT.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-IFT");
            lblReductionCode.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-REDUCTION_CODE");
            lblListExtention.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-EXTENSION");

            // The price button gets its tooltip. The panel holding it and the deeplink action
            // starts hidden.
            bt_GetPrice.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-GET_PRICE");
            panelBtGetPriceSendDeeplink.Visibility = Visibility.Hidden;

            // iShopping
            lbl_Annulation.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ANNULATION");
            // There are five categories, and each has a caption here, a panel hidden below and a
            // grid sized further down. Adding a category means touching all three places.
            lbl_Assitance.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ASSISTANCE");
            lbl_Multirisques.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MULTIRISQUES");
            lbl_Bagages.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BAGAGES");
            lbl_Packages.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PACKAGE");
            // Hidden keeps each panel's layout space. The captions below are instead given Height
            // 0, so they take no room at all.
            panel_Annulation.Visibility = Visibility.Hidden;
            panel_Assitance.Visibility = Visibility.Hidden;
            panel_Multirisques.Visibility = Visibility.Hidden;
            panel_Bagages.Visibility = Visibility.Hidden;
            panel_Packages.Visibility = Visibility.Hidden;
            lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Hidden;

            // Zero height collapses each category caption until code elsewhere gives it a height.
            lbl_Annulation.Height = 0;
            lbl_Assitance.Height = 0;
            lbl_Multirisques.Height = 0;
            lbl_Bagages.Height = 0;
            lbl_Packages.Height = 0;

            // The same widths go to all five grids: 260 for column 0 and 55 for columns 3 and 4.
            // Columns 1 and 2 keep their markup widths. Each grid needs at least five columns for
            // these index accesses.
            dgIshoping_Annulation.Columns[0].Width = 260;
            dgIshoping_Annulation.Columns[3].Width = 55;
            dgIshoping_Annulation.Columns[4].Width = 55;

            dgIshoping_Assitance.Columns[0].Width = 260;
            dgIshoping_Assitance.Columns[3].Width = 55;
            dgIshoping_Assitance.Columns[4].Width = 55;

            dgIshoping_Multirisques.Columns[0].Width = 260;
            dgIshoping_Multirisques.Columns[3].Width = 55;
            dgIshoping_Multirisques.Columns[4].Width = 55;

            dgIshoping_Bagages.Columns[0].Width = 260;
            dgIshoping_Bagages.Columns[3].Width = 55;
            dgIshoping_Bagages.Columns[4].Width = 55;

            dgIshoping_Packages.Columns[0].Width = 260;
            dgIshoping_Packages.Columns[3].Width = 55;
            dgIshoping_Packages.Columns[4].Width = 55;


            //--------------------
            // ---  Informations
            //--------------------
            tabInformations.IsEnabled = false;
            // The Informations tab starts disabled, though its header is translated now so it
            // reads correctly once enabled.
            tabInformations.Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFORMATIONS");
            // The mandatory-input message starts empty.
            lbl_messageSaisieObligatoire.Text = "";

            // Get country list
            ServiceManager.getCountryList(this.codeLangue, ref globalCountryList);

            // Get Relation Code List
            ServiceManager.getRelationCodeList(this.codeLangue, ref globalRelationCideList);


            // passengers View
            titleListePassengers.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PASSENGER_TITLE");
            // Passenger grid headers are set by index from column 1. Column 0 keeps its markup
            // header, and the grid needs at least six columns.
            dgPassengers.Columns[1].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TYPE");
            dgPassengers.Columns[2].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-GENRE");
            dgPassengers.Columns[3].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LASTNAME");
            dgPassengers.Columns[4].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-FIRSTNAME");
            dgPassengers.Columns[5].Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TRIP_PRICE");

            lbl_amountCAR.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-AMOUNT_CAR");
            // Each trip amount box is tagged "N" and starts at "0" rather than empty. The car,
            // hotel and cruise amounts are set up identically.
            txt_amountCAR.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_amountCAR.Tag = "N";
            txt_amountCAR.Text = "0";

            lbl_amountHTL.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-AMOUNT_HTL");
            txt_amountHTL.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_amountHTL.Tag = "N";
            txt_amountHTL.Text = "0";

            lbl_amountCRU.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-AMOUNT_CRU");
            txt_amountCRU.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_amountCRU.Tag = "N";
            txt_amountCRU.Text = "0";

            lbl_totalTripPrice.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TOTAL_TRIP_PRICE");

            // The icon that copies the trip price to every passenger starts hidden.
            imbBtApplyTripPriceToAllPax.Visibility = Visibility.Hidden;
            imbBtApplyTripPriceToAllPax.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-COPY_TRIP_PRICE_PER_PAX");

            // The passenger detail border is hidden until a passenger is worked on.
            borderDetailICSpax.Visibility = Visibility.Hidden;

            // controls n°1 - Doc 
            panel_typeDoc_NumDoc_DateNaiss.Height = 0;
            // The document type list has to be fetched before initCbDocumentType on the next line
            // runs.
            ServiceManager.getDocumentTypeList(this.codeLangue, ref globalDocumentTypeList); //Get the document list

            initCbDocumentType();
            cb_typeDocument.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFO_BULLE_TYPE_DOCUMENT");

            lbl_numDocument.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NUMERO_DOCUMENT_ID");
            txt_numDocument.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_numDocument.Text = "";
            txt_numDocument.CharacterCasing = CharacterCasing.Upper;
            txt_numDocument.Tag = "NUMDOC";

            lbl_dateNaissance.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_NAISS_PASSAGER");
            txt_dateNaissance.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            // "dd/mm/yyyy" is real text in the box, not a placeholder. Anything that reads this
            // box gets that string until the user replaces it. The issue and expiry date boxes
            // below start empty instead.
            txt_dateNaissance.Text = "dd/mm/yyyy";
            txt_dateNaissance.Tag = "Date";

            // controls n°2 -  Doc 
            panel_paysEmission_dateEmission_dateExpiration.Height = 0;

            // The issuing country panel is hidden while its combo is filled. initCbDelieryCountry
            // comes after the country list fetch above.
            panel_paysEmission.Visibility = Visibility.Hidden;
            initCbDelieryCountry();

            panel_dateEmission.Visibility = Visibility.Hidden;
            lbl_dateEmission.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_EMISSION_DOCUMENT");
            // Issue and expiry dates each get their own tooltip key and share the "Date" tag with
            // the birth date box.
            txt_dateEmission.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFO_BULLE_DATE_EMISSION");
            txt_dateEmission.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_dateEmission.Text = "";
            txt_dateEmission.Tag = "Date";


            panel_dateExpiration.Visibility = Visibility.Hidden;
            lbl_dateExpiration.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_EXPIRATION_DOCUMENT");
            // The tooltip key is used exactly as spelled, so the dictionary entry has to carry the
            // same spelling.
            txt_dateExpiration.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFO_BULLE_DATE_EXPERATION");
            txt_dateExpiration.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_dateExpiration.Text = "";
            txt_dateExpiration.Tag = "Date";

            // controls n°3 - emai, telPax
            panel_email_numTel_pax.Height = 0;

            // Passenger contact fields live in a panel collapsed to Height 0 just above. The phone
            // box uses the PHONENUMBER tag.
            lbl_phoneNumberPax.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TEL_URGENCE");
            txt_phoneNumberPax.Tag = "PHONENUMBER";
            txt_phoneNumberPax.CharacterCasing = CharacterCasing.Upper;
            txt_phoneNumberPax.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_phoneNumberPax.Text = "";
            // The tooltip is cleared first, so only the "PH" country code gets the fixed English
            // hint. The == comparison is case-sensitive, so "ph" does not match.
            txt_phoneNumberPax.ToolTip = "";
            if (myProfile.CountryCode == "PH")
                txt_phoneNumberPax.ToolTip = "[Area Code] Primary Phone";


            lbl_emailPax.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ADRESSE_EMAIL");
            // Email boxes share the EMAIL tag and are upper-cased as the user types, here and in
            // the subscriber and popup forms.
            txt_emailPax.Tag = "EMAIL";
            txt_emailPax.CharacterCasing = CharacterCasing.Upper;
            txt_emailPax.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_emailPax.Text = "";

            // controls n°4 - relation, residence Pax
            mainPanel_relationResidencePax.Height = 0;
            // Both relation and residence combos are filled after the relation code and country
            // lists were fetched above.
            initCbRelationPax();
            initCbResidencePax();

            // saveICS pax
            panel_bt_saveICSpax.Height = 0;
            // The "(s)" text is stripped from the translated title. For example, "Passenger(s)"
            // becomes "Passenger"; a value without "(s)" is left as is.
            lbl_numPaxUpdated.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PASSENGER_TITLE").Replace("(s)", "");
            lbl_bt_saveICSpax.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENREGISTRER");




            // v2.3 - controls param pour commy a taux libre
            panel_commissionLibre.Height = 0;
            // The free commission panel is collapsed, and the net premium box is emptied.
            txt_primeNet.Text = "";
            lbl_primeNet.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PRIME_NET");
            lbl_tauxCommission.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TAUX_COMMISSION");
            initCbComLibre();
            // The commission rate box starts at "0", hidden together with its percent sign.
            txt_tauxCommission.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_tauxCommission.Tag = "N";
            txt_tauxCommission.Text = "0";
            txt_tauxCommission.Visibility = Visibility.Hidden;

            lbl_symbolePourcentage.Visibility = Visibility.Hidden;

            // valeur par défaut save true  && commission value
            paramPricingREquestData.commissionPercentage = "0";
            paramPricingREquestData.grossPremiumWanted = "";
            paramPricingREquestData.grossPremiumWantedPerPax = "";

            // Bouton appliquer le taux de commission
            yesBtApplyCommissionRate.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_OUI");
            // "Yes" starts checked for applying the commission rate. Only the yes button's state
            // is set here.
            yesBtApplyCommissionRate.IsChecked = true;
            noBtApplyCommissionRate.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_NON");

            // v2.3 - controls subscriber address
            titleSubscriberAddress.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SUBSCRIBER_ADDRESS");

            lbl_PassengerIsSubcriber.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PASSENGER_IS_SUBSCRIBER");
            yesBtPaxIsSubscriber.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_OUI");
            // The passenger is taken as the subscriber by default.
            yesBtPaxIsSubscriber.IsChecked = true;
            noBtPaxIsSubscriber.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_NON");

            lbl_subscriber.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PASSENGER");


            // Subscriber name, first name and city boxes use the "A" tag. Address and state use
            // "ADR", and the zip code uses "CP".
            lbl_subscriberLastName.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LASTNAME");
            txt_subscriberLastName.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberLastName.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberLastName.Tag = "A";


            lbl_subscriberFirstName.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-FIRSTNAME");
            txt_subscriberFirstName.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberFirstName.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberFirstName.Tag = "A";

            lbl_subscriberAddress.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ADRESSE");
            txt_subscriberAddress.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberAddress.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberAddress.Text = "";
            txt_subscriberAddress.Tag = "ADR";

            lbl_zipCodeCity.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ZIP_CODE_CITY");
            txt_zipCode.CharacterCasing = CharacterCasing.Upper;
            txt_zipCode.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_zipCode.Text = "";
            txt_zipCode.Tag = "CP";

            txt_City.CharacterCasing = CharacterCasing.Upper;
            txt_City.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_City.Text = "";
            txt_City.Tag = "A";

            // The subscriber country combo is filled, then its panel is collapsed. Height and
            // Margin are both set to 0 so no gap remains where it was.
            initCbSubscriberCountryCode();
            panel_subscriberCountry.Height = 0;
            panel_subscriberCountry.Margin = new Thickness(0, 0, 0, 0);
            lbl_subscriberCountry.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PAYS");

            panel_subscriberState.Height = 0;
            panel_subscriberState.Margin = new Thickness(0, 0, 0, 0);
            lbl_subscriberState.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ETAT_REGION_SUBSCRIBER");
            // For the "PH" country code a fixed caption replaces the translated one. The tooltip
            // below follows the same rule.
            if (myProfile.CountryCode == "PH")
                lbl_subscriberState.Text = "Province/BRGY";

            txt_subscriberState.Text = "";
            txt_subscriberState.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberState.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberState.Tag = "ADR";
            txt_subscriberState.ToolTip = "";
            if (myProfile.CountryCode == "PH")
                txt_subscriberState.ToolTip = "PROVINCE/BRGY";


            // v2.3 - controls info complementaires
            titleInfoComp.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFO_COMPLEMENTAIRE");

            lbl_subscriberEmail.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ADRESSE_EMAIL");
            txt_subscriberEmail.Tag = "EMAIL";
            txt_subscriberEmail.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberEmail.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberEmail.Text = "";

            lbl_subscriberPhoneNumber.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TEL_URGENCE");
            txt_subscriberPhoneNumber.Tag = "PHONENUMBER";
            txt_subscriberPhoneNumber.CharacterCasing = CharacterCasing.Upper;
            txt_subscriberPhoneNumber.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_subscriberPhoneNumber.Text = "";
            txt_subscriberPhoneNumber.ToolTip = "";
            if (myProfile.CountryCode == "PH")
                txt_subscriberPhoneNumber.ToolTip = "[Area Code] Primary Phone";

            // The insurance border is hidden until a quote is being prepared.
            borderICS.Visibility = Visibility.Hidden;

            /* v2.5 pour ticketIngenico - appraisalNumber, beneficiaryName, replacingPerson, babySitter */
            lbl_appraisalNumber.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-APPRAISAL_NUMBER");
            txt_appraisalNumber.CharacterCasing = CharacterCasing.Upper;
            txt_appraisalNumber.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_appraisalNumber.Text = "";
            txt_appraisalNumber.Tag = "NUMDOC";
            panel_appraisalNumber.Height = 0;
            panel_appraisalNumber.Margin = new Thickness(0, 0, 0, 0);

            lbl_beneficiaryName.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BENEFICIARY_NAME");
            txt_beneficiaryName.CharacterCasing = CharacterCasing.Upper;
            txt_beneficiaryName.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_beneficiaryName.Text = "";
            txt_beneficiaryName.Tag = "A";
            panel_beneficiaryName.Height = 0;
            panel_beneficiaryName.Margin = new Thickness(0, 0, 0, 0);

            lbl_replacingPerson.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-REPLACING_PERSON");
            txt_replacingPerson.CharacterCasing = CharacterCasing.Upper;
            txt_replacingPerson.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_replacingPerson.Text = "";
            txt_replacingPerson.Tag = "A";
            panel_replacingPerson.Height = 0;
            panel_replacingPerson.Margin = new Thickness(0, 0, 0, 0);

            lbl_babySitter.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BABY_SITTER");
            txt_babySitter.CharacterCasing = CharacterCasing.Upper;
            txt_babySitter.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_babySitter.Text = "";
            txt_babySitter.Tag = "A";
            panel_babySitter.Height = 0;
            panel_babySitter.Margin = new Thickness(0, 0, 0, 0);

            /* v3 au dessus de Total Trip Price */
            lbl_comments.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-COMMENTS");
            txt_comments.CharacterCasing = CharacterCasing.Upper;
            txt_comments.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_comments.Text = "";
            txt_comments.Tag = "A";
            panel_comments.Height = 0;
            panel_comments.Margin = new Thickness(0, 0, 0, 0);

            // v2.3 - controls forme de paiement
            borderFormePaiement.Height = 0;
            titleFormeDePaiement.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-FORM_OF_PAYMENT");


            chkFOPdisabled.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DISABLE");
            // The checkbox is checked and isFOPdisabled is "1", so the screen and the request data
            // both start with payment disabled. This is why the payment combos and card fields
            // below all start with IsEnabled false.
            chkFOPdisabled.IsChecked = true;
            paramPricingREquestData.isFOPdisabled = "1";


            lbl_formDePaiement.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-FORM_PAYMENT");
            // The payment method list is fetched before initCbFop fills the combo.
            ServiceManager.getFopList(this.codeLangue, ref globalFopList);
            initCbFop();
            cb_formeDePaiement.IsEnabled = false;

            lbl_typeDeCarte.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TYPE_CARTE_DE_CREDIT");
            // The card type list is fetched before initCbCreditCardType fills its combo.
            ServiceManager.getCreditCardTypeList(this.codeLangue, ref globalCreditCardTypeList);
            initCbCreditCardType();
            cb_typeDeCarte.IsEnabled = false;

            lbl_titulaireCarte.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TITULAIRE_CARTE_PAIEMENT");
            txt_titulaireCarte.CharacterCasing = CharacterCasing.Upper;
            txt_titulaireCarte.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_titulaireCarte.Text = "";
            txt_titulaireCarte.Tag = "A";
            txt_titulaireCarte.IsEnabled = false;

            lbl_numeroCarte.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-NUMERO_CARTE_DE_CREDIT");
            // The card number uses the numeric "N" tag and no upper-casing, since only digits are
            // expected.
            txt_numeroCarte.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_numeroCarte.Text = "";
            txt_numeroCarte.Tag = "N";
            txt_numeroCarte.IsEnabled = false;

            // The card expiry box shares the "Date" tag but has its own tooltip key.
            lbl_expDate.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DATE_EXPIRATION_CARTE");
            txt_expDate.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_expDate.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-INFO_BULLE_DATE_EXPERATION_CC");
            txt_expDate.Text = "";
            txt_expDate.Tag = "Date";
            txt_expDate.IsEnabled = false;

            // The CVV box is numeric and disabled, like the other card fields.
            lbl_codeSecret.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CODE_CVV");
            txt_codeSecret.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_codeSecret.Text = "";
            txt_codeSecret.Tag = "N";
            txt_codeSecret.IsEnabled = false;



            // informations de l'assurance
            bt_saveICS.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-QUOTATION");
            btWriteDeeplink.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SEND_DEEPLINK");

            ICS_btSouscrire.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CONFIRM");
            ICS_btSouscrire.IsEnabled = false;


            // Contrat / Voucher
            tabVoucher.IsEnabled = false;
            tabVoucher.Header = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CONTRAT");
            bt_downloadVoucher.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DOWNLOAD");
            bt_Confirm.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CONFIRM");
            bt_sendVoucher.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENVOYER");
            lbl_emailConfirmation.Text = "";

            // The gross premium panel is hidden, and its numeric box starts empty rather than "0".
            panel_grossPremium.Visibility = Visibility.Hidden;
            lbl_grossPremium.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-GROSSPREMIUM");
            txt_grossPremium.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_grossPremium.Tag = "N";
            txt_grossPremium.Text = "";

            //-------------
            //---- Footer
            //-------------
            copyrightInfo.Text = "© BRASAVAN 2020 All rights reserved";
            textBlockLink_contactUS.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CONTACT_US");
            textBlockLink_userGuide.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-USER_GUIDE");
            textBlockLink_PrivacyNotice.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PRIVACY_NOTICE");
            textBlockLink_LatestUpdates.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LATEST_UPDATES");



            //-----------------------
            //--  POPUP Mon profil
            //-----------------------
            popupProfileTitle.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MON_PROFIL");

            // The "version" key has no language prefix, so every language shows the same value.
            // The download popup title further down reads the same key.
            lbl_version.Text = "DorvaRex version " + Dorvarex.Entity.Dico.GetValue<string>("version");

            bt_closeProfilePopup.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-RETOUR");
            bt_saveProfile.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENREGISTRER");

            // premiere colonne ligne code Agent
            lbl_agenceCode.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CODE_AGENCE");
            lbl_agentCode.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CODEAGENT");

            // deuxieme colonne ligne code Agent
            lbl_agencyCountry.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-PAYS");

            // premiere colonne ligne code langue
            lbl_agencyCodeLangue.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LANGUE");

            // deuxieme colonne ligne code langue
            lbl_agencyCodeLangueUsed.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LANGUE_UTILISEE");

            // premiere colonne ligne devise
            lbl_agencyCurrency.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DEVISE");

            // deuxieme colonne ligne devise
            ServiceManager.getCurrencyList(ref globalCurrencyList);
            initCbCurrencyList();

            // email
            lbl_agencyEmail.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ADRESSE_EMAIL");

            // premiere ligne
            chkTrainingMode.Content = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-TRAINING_MODE");

            // deuxieme ligne
            lblDecimalSeparator.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-SEPARATEUR_DECIMAL");

            //------------------
            //--  status licence
            //------------------
            lbl_licenceStatus.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LICENCE_AGREEMENT_STATUS");
            // The licence status text is translated, while the profile status starts empty.
            lbl_profilStatus.Text = "";

            //--------------------------------------
            //--  POPUP over all (license agreement)
            //--------------------------------------
            LicenceAgreementTitle.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-LICENCE_AGREEMENT");
            lbl_messageLicence.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_LICENCE");
            lbl_licenceEmail.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ADRESSE_EMAIL");
            lbl_accessCode.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ACCESS_CODE");
            lbl_bt_AskForKey.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ASK_FOR_LICECNE_KEY");
            lbl_bt_LicenceAgree.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-AGREE");
            // The second licence button always shows the fixed word "Trial", whatever the
            // language.
            lbl_bt_LicenceDisagree.Text = "Trial";
            lbl_licenceErrorMessage.Text = "";

            //--------------------
            //--  POPUP send email
            //--------------------
            bt_sendVoucherViaPopup.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENVOYER");
            bt_closePopupSendVoucher.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-RETOUR");
            lbl_recipient.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-A_DESTINATAIRE");
            txt_recipient.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_recipient.CharacterCasing = CharacterCasing.Upper;
            txt_recipient.Tag = "EMAIL";


            lbl_CC.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-EMAIL_CC");
            txt_CC.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_CC.CharacterCasing = CharacterCasing.Upper;
            txt_CC.Tag = "EMAIL";


            lbl_emailVoucherObject.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-EMAIL_OBJET");
            txt_emailVoucherObject.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_emailVoucherObject.CharacterCasing = CharacterCasing.Upper;
            txt_emailVoucherObject.Tag = "EMAILMSG";


            txt_emailVoucherMessage.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_emailVoucherMessage.CharacterCasing = CharacterCasing.Upper;
            txt_emailVoucherMessage.Tag = "EMAILMSG";


            // The send status text starts empty, and each send fills it in.
            lbl_emailVoucherStatus.Text = "";

            //-----------------------
            //--  POPUP Contact US
            //-----------------------
            popupContactUsTitle.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-CONTACT_US");
            // The contact popup follows the send-voucher pattern: EMAIL tag for the address,
            // EMAILMSG for subject and message.
            bt_SendEmailContactUs.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ENVOYER");
            bt_closePopupContactUs.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-RETOUR");
            lbl_yourEmailAddress.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-VOTRE_ADRESSE_EMAIL");

            txt_yourEmailAddress.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_yourEmailAddress.CharacterCasing = CharacterCasing.Upper;
            txt_yourEmailAddress.Tag = "EMAIL";

            lbl_emailObject.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-EMAIL_OBJET");

            txt_emailObject.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_emailObject.CharacterCasing = CharacterCasing.Upper;
            txt_emailObject.Tag = "EMAILMSG";


            txt_emailMessage.PreviewTextInput += new TextCompositionEventHandler(txtBox_PreviewTextInput);
            txt_emailMessage.CharacterCasing = CharacterCasing.Upper;
            txt_emailMessage.Tag = "EMAILMSG";


            // The contact status starts empty, like the voucher send status.
            lbl_emailStatusContactUs.Text = "";

            //-----------------------------
            //-- POPUP bookingConfirmation
            //-----------------------------
            BookingConfirmationTitle.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOOKING_CONFIRM_POPUPTITLE");
            // The confirmation popup reuses the generic yes and no keys for its two buttons.
            lbl_bt_msgBoxBookingConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_OUI");
            lbl_bt_closeMsgBoxBookingConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_NON");
            lbl_messageConfirmation.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-MESSAGE_CONFIRMATION");


            //----------------------------
            // POPUP confirm cancel Policy
            //----------------------------
            lbl_bt_yesPopupCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_OUI");
            lbl_bt_noPopupCancelPolicy.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-BOUTON_NON");


            //-------------------------
            //-- POPUP download DorvaRex
            //-------------------------
            downloadDorvaRexPopupTitle.Text = "DorvaRex Travelport Smartpoint " + Dorvarex.Entity.Dico.GetValue<string>("version");
            lbl_messageDownloadDorvarex.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-DOWNLOAD_DORVAREX");
            // The download link caption and the close tooltip are the last elements set by this
            // method.
            lbl_bt_downloadDorvaRex.Text = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-ICI");
            bt_closePopupDownloadDorvaRex.ToolTip = Dorvarex.Entity.Dico.GetValue<string>(this.codeLangue + "-RETOUR");

        }


    }
}
