namespace Dorvarex.Views
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Dorvarex.Entity;
    using Dorvarex.ViewModels;
    using Dorvarex.webServiceManager;
    using Travelport.Smartpoint.Helpers.UI;

    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : System.Windows.Controls.UserControl
    {

        private void showButtonPolicySearch(ref string policyStatus, ref Voucher myVoucher)
          {
          // Only the first selected row is used, so the grid must have a selection; with none,
          // indexing [0] throws.
          Search policySearch = (Search)dgPolicySearch.SelectedItems[0];
          // The pay code is company code followed by country, for example "ABC" + "FR" gives
          // "ABCFR"; it is shown as the IF attachment label and passed to the email parameters.
          string companyPayCode = policySearch.companyCode + policySearch.companyCountry;
          string companyName = policySearch.companyName;
          string agencyCode = myProfile.agencyCode;
          string agencyName = myProfile.AgencyName;
          string confirmationNumber = policySearch.policyNumber;
          string locatorCode = policySearch.pnrNumber;
          string productCode = policySearch.productCode;
          string productName = policySearch.productName;
          bool modifyCheck = getModifyCheck(policySearch.modifyUntil);
          string subscriberName = policySearch.subscriberName;
          string subscriberDetails = Dico.GetValue<string>(codeLangue + "-SUBSCRIBER_NAME") + ": " + subscriberName;
          // In group mode the subscriber label switches to the group name label, because a group
          // policy carries the group name in the subscriber field.
          if (myProfile.Group.Contains("1")) subscriberDetails = Dico.GetValue<string>(codeLangue + "-GROUP_NAME") + ": " + policySearch.subscriberName;

          // The state is handed back by ref so the cancel, modify and resend click handlers can
          // act on the state of the row last shown.
          policyStatus = policySearch.state;  // Pour le traitement du click des boutons modifier, annuler etc.

          myVoucher.UrlVoucher = policySearch.urlGetVoucher;
          myVoucher.UrlIF = policySearch.urlGetIF;

          paramPolicy.companyCode = policySearch.companyCode;
          paramPolicy.productCode = policySearch.productCode;
          paramPolicy.departureDate = policySearch.departureDate;
          paramPolicy.departureAirport = policySearch.departureAirport;
          paramPolicy.arrivalDate = policySearch.arrivalDate;
          paramPolicy.arrivalAirport = policySearch.arrivalAirport;

          paramPolicy.InsuranceCopanyCodeName = companyName;
          paramPolicy.InsuranceProductCodeName = policySearch.productCode;
          // The subscription date sent with the policy parameters is today's date, not the date
          // stored on the searched policy.
          paramPolicy.SubscriptionDate = DateTime.Now.ToString("yyyyMMdd");
          paramPolicy.ConfirmationNumber = confirmationNumber;
          paramPolicy.PNRnumber = policySearch.pnrNumber;
          paramPolicy.PolicyState = policySearch.state;
          paramPolicy.SubscriberName = subscriberName;
          paramPolicy.idTransaction = policySearch.idTransaction;
          paramPolicy.CityCode = myProfile.AgencyCityCode;
          paramPolicy.TotalPremiumAmount = policySearch.grossPremium;

          // Pour être sur que le bouton "sauvegarder dans le backoffice" soit uniquement visible quand il y a une police sans PNR
          // indépendemment du statut de la police, il faut
          bt_saveBackoffice.Visibility = Visibility.Hidden;
          // Cancel and modify are hidden before the switch so that only the cases below can make
          // them visible for the selected state.
          bt_cancelPolicy.Visibility = Visibility.Hidden;
          bt_modifyPolicy.Visibility = Visibility.Hidden;

          // Par défaut, les buttons sont désactivés
          btImg_reDownloadVoucher.Visibility = Visibility.Hidden;
          btImg_reSendVoucher.Visibility = Visibility.Hidden;

          lbl_messageStatus.Text = "";
          /********Gestion des boutons  à visualiser , pour regrouper les appels****************/

          if (string.IsNullOrEmpty(paramPricingREquestData.LocatorCode))  // Pas de PNR en sortie de la page Avoir
            {
              // A locator of "-" marks a policy saved without a PNR; the backoffice button is
              // offered only then, and only when no PNR came back from the page.
              if (locatorCode == "-")
              {
                bt_saveBackoffice.Visibility = Visibility.Visible;
                bt_saveBackoffice.ToolTip = Dico.GetValue<string>(codeLangue + "-UPDATEPNR").Replace("$NUM_POLICE$",
                                                                                                    confirmationNumber);
              }
            }

    // Check si il y a une police qui vient d'etre emise que l'on peut annuler 
    if (!string.IsNullOrEmpty(paramPricingREquestData.policyNumber))
              {
                  // Clearing the just-issued policy number makes this reset happen once, on the
                  // first row shown after issuing.
                  paramPricingREquestData.policyNumber = "";
                  tabVoucher.IsEnabled = false;
                  myProfile.popupCancelModify = "";
              }

              btImg_reSendVoucher.ToolTip = Dico.GetValue<string>(codeLangue + "-ENVOYER");

              switch (policySearch.state)
              {
                  case "Q": // TSK 20764 - 11/09/2015 
                  // State "Q" hides the backoffice button again even when the PNR check above made
                  // it visible.
                  bt_saveBackoffice.Visibility = Visibility.Hidden;
                  break;

                  case "P":
                      btImg_reDownloadVoucher.Visibility = Visibility.Visible;
                      btImg_reSendVoucher.Visibility = Visibility.Visible;
                      break;

                  // Only state "C" can be cancelled; modify also needs the modify-until date still
                  // in the future and a current PNR from the service manager.
                  case "C":
                      bt_cancelPolicy.Visibility = Visibility.Visible;
                      if (modifyCheck)
                      {
                          if (!string.IsNullOrEmpty(ServiceManager.getPNRnumber()))
                          {
                             bt_modifyPolicy.Visibility = Visibility.Visible;
                          }
                      }
            btImg_reDownloadVoucher.Visibility = Visibility.Visible;
            btImg_reSendVoucher.Visibility = Visibility.Visible;
            break;

              /**************** TSK 27776 **********/
                  case "PENDING": 
                    btImg_reDownloadVoucher.Visibility = Visibility.Visible;
                    btImg_reSendVoucher.Visibility = Visibility.Visible;
                    btImg_reSendVoucher.ToolTip = Dico.GetValue<string>(codeLangue + "-SEND_DEEPLINK");
                    break;

              /*************************/
              }      // switch (policySearch.state)


              // The tag packs policy number, subscription date, company code and country,
              // separated by ';', for the cancel handler to split in that order.
              bt_cancelPolicy.Tag = confirmationNumber + ";" + policySearch.subscriptionDate + ";" +policySearch.companyCode + ";" + policySearch.companyCountry;
              paramIPCRequestData.companyCode = policySearch.companyCode;
              paramIPCRequestData.companyCountryCode = policySearch.companyCountry;
              paramIPCRequestData.numPolicy = confirmationNumber;
              paramIPCRequestData.pnrNumber = policySearch.pnrNumber; // !!! pour la cancellation, si la pnr n'existe pas, il faut annuller uniquement l'avoir TSK 11278
              paramIPCRequestData.idTransaction = policySearch.idTransaction;
              // The displayed subscription date is parsed with the language's date format and
              // re-sent as yyyyMMdd; a row whose date does not match that format throws here.
              paramIPCRequestData.subscriptionDate = DateTime.ParseExact(policySearch.subscriptionDate, Dico.GetValue<string>(codeLangue + "-FORMAT_DATE"), CultureInfo.InvariantCulture).ToString("yyyyMMdd");
              // The subscriber name is left empty for cancellation so that two passengers with the
              // same name cannot make the search match the wrong policy.
              paramIPCRequestData.subscriberName = "";   // Pour la cancellation, après coup, il ne faut pas prendre le risque de tomber à cotés car 2 passagers identique ont été recuperé
              paramIPCRequestData.type = "C";

              btImg_reDownloadVoucher.Tag = myVoucher.UrlVoucher;  
              lbl_emailIFAttachement.Text = companyPayCode + "/" + productCode;
              // Height 10 keeps the IF attachment indicator small but still present on the email
              // panel.
              imgIFAttached.Height = 10;

              ViewModels.Utilitaires.setEmailParameters (codeLangue, ref parametresEmail, companyPayCode, productCode, productName, agencyCode, agencyName, subscriberDetails, confirmationNumber, "", "BOOKING");
             return;

    }  // showButtonPolicySearch

    /// <summary>
    /// Dates are compared as yyyyMMdd integers, so 20240115 &gt; 20240114 means the policy can
    /// still be modified; an equal date means it cannot, and a blank value gives false.
    /// </summary>
    bool getModifyCheck(string modifyUntil)
    {
        bool modify = false;
        // Trim is called before the empty test, so a null modifyUntil throws instead of returning
        // false; a value that is not digits makes int.Parse throw.
        if (!string.IsNullOrEmpty(modifyUntil.Trim()))
                      if (int.Parse(modifyUntil) > int.Parse(DateTime.Now.ToString("yyyyMMdd"))) modify = true;
        return modify;
    }

    /// <summary>
    /// Traitement sélection passager en mode SNM
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
private void cb_DropDownClosed(object sender, EventArgs e)
    {
        ComboBox cb = sender as ComboBox;
      if (cb != null)
        {
          string codeSelected = "";
          switch (cb.Name)
            {
            case "cb_listPassenger":
              // The passenger text is expected as "LAST/FIRST"; a name without '/' leaves names
              // with one entry and names[1] throws.
              codeSelected = cb.Text;

              String[] names = System.Text.RegularExpressions.Regex.Split(codeSelected, "/");
              txt_subscriberLastName.Text = names[0];
              txt_subscriberFirstName.Text = names[1];

              break;

            case "cb_ReductionCode":
              break;

            case "cbSalesReport":   // TSK 21307

              panel_FileToDownload.Height = 0;
              lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
              // Changing the report type resets the agent filter to the first entry and to "*",
              // meaning all agents.
              cbListCodeAgent.SelectedIndex = 0;
              paramSalesReport.selectedAgentCode = "*";

              if (cb != null)
              {
                myComboBoxItem typeReport = (myComboBoxItem)cb.SelectedItem;
                string value = typeReport.Value.ToString();

                customizedSales.Height = 0;
                monthlySales.Height = 0;

                // Only one of the two date panels gets a height, so the other stays collapsed at
                // 0.
                if (value == "CUSTOMIZE") customizedSales.Height = 115;  // Pour le rapport CUSTOMIZE
                else                      monthlySales.Height = 60;

              }

              break;

            case "cbSalesPerCompany":
              lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
              panel_FileToDownload.Height = 0;
              break;


            case "cbDateSelected":
              lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
              panel_FileToDownload.Height = 0;
              break;

            case "cbListCodeAgent":
              lbl_ErrorMessageSalesReport.Visibility = Visibility.Hidden;
              panel_FileToDownload.Height = 0;

              myComboBoxItem agentSelected = (myComboBoxItem)cbListCodeAgent.SelectedItem;
              if (agentSelected != null)
              {
                paramSalesReport.selectedAgentCode = agentSelected.Value.ToString();
              }
              break;

            case "cb_formeDePaiement":

                // All payment fields are hidden and the cash fields shown first; the card fields
                // are added back only when the chosen value contains "CC".
                hiddenFOP();
                showFOPcash();

                myComboBoxItem FOPselected = (myComboBoxItem)cb_formeDePaiement.SelectedItem;

                if (FOPselected != null)
                {
                    paramPricingREquestData.Subscriber.formOfPayment = FOPselected.Value.ToString();

                    if (FOPselected.Value.ToString().Contains("CC"))
                    {
                        showFOPcc();
                    }
                }
                break;

            case "cb_typeDocument": // TSK 24677
                showDetailTypeDocument();
                break;

            case "cb_comLibre":

                    //**** remise à zero des champs
                    txt_tauxCommission.Visibility = Visibility.Hidden;
                    lbl_symbolePourcentage.Visibility = Visibility.Hidden;

                    myComboBoxItem commissionTypeChoosed = (myComboBoxItem)cb_comLibre.SelectedItem;

                    if (commissionTypeChoosed != null && !string.IsNullOrEmpty(commissionTypeChoosed.Value.ToString()))
                    {
                        // The rate is reset to 0 and the length limit set on every change, so a
                        // value typed for one commission type never carries into another.
                        txt_tauxCommission.Text = "0";  // Pour chaque nouveau type de commission, on effectue vsisuellement pour l'utilisateur une remise à zero
                        txt_tauxCommission.Visibility = Visibility.Visible;
                        lbl_symbolePourcentage.Visibility = Visibility.Visible;
                        lbl_symbolePourcentage.Text = myProfile.CurrencyUsed;
                        txt_tauxCommission.MaxLength = 9;

                        // A value containing "0" means a percentage: the symbol becomes % with 5
                        // characters allowed; otherwise it is an amount in the profile currency
                        // with 9 characters.
                        if (commissionTypeChoosed.Value.ToString().Contains("0"))
                        {
                            lbl_symbolePourcentage.Text = "%";
                            txt_tauxCommission.MaxLength = 5;
                        }
                    }
                break;

            } /// switch case



        }  // if (cb != null)








    }// cb_DropDownClosed


    private void showDetailTypeDocument()
    {
        panel_numDocument.Visibility = Visibility.Hidden;
        myComboBoxItem docType = (myComboBoxItem)cb_typeDocument.SelectedItem;

        if (docType != null)
        {
            if (!string.IsNullOrEmpty(docType.Value.ToString().Trim()))
            {
                cb_typeDocument.BorderBrush = Brushes.LightGray;
                panel_numDocument.Visibility = Visibility.Visible;
                txt_numDocument.BorderBrush = Brushes.LightGray;
                // A red border flags a document type that was chosen with no document number
                // entered.
                if (txt_numDocument.Text == "") txt_numDocument.BorderBrush = Brushes.Red;
            }
        }

    }


    /// <summary>
    /// Traitement 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chekBox_Checked(object sender, RoutedEventArgs e)
    {
        CheckBox cb = sender as CheckBox;
      if (cb != null)
        {
          switch (cb.Name)
            {
            case "chkFOPdisabled":
              cb_formeDePaiement.IsEnabled = false;
              cb_typeDeCarte.IsEnabled = false;
              txt_titulaireCarte.IsEnabled = false;
              txt_numeroCarte.IsEnabled = false;
              txt_expDate.IsEnabled = false;
              txt_codeSecret.IsEnabled = false;
              break;
            } // switch case
        }// if (cb != null)
    }


    private void chekBox_UnChecked(object sender, RoutedEventArgs e)
    {
        CheckBox cb = sender as CheckBox;

      if (cb != null)
        {
          switch (cb.Name)
            {
            case "chkFOPdisabled":
              cb_formeDePaiement.IsEnabled = true;
              cb_typeDeCarte.IsEnabled = true;
              txt_titulaireCarte.IsEnabled = true;
              txt_numeroCarte.IsEnabled = true;
              txt_expDate.IsEnabled = true;
              txt_codeSecret.IsEnabled = true;
              break;
            } // switch case
        }// if (cb != null)
    }


    private void chekBox_Click(object sender, RoutedEventArgs e)
    {
        CheckBox cb = sender as CheckBox;
      if (cb != null)
        {
          switch (cb.Name)
            {
            case "processMode":
              // Unchecked means mode "1"; checked switches to mode "0" with training mode ticked.
              // The licence key is cleared either way before the profile is refreshed.
              myProfile.Mode = "1";
              myProfile.LicenceKey = "";
              chkTrainingMode.IsChecked = false;

              if (cb.IsChecked == true)
                {
                  myProfile.Mode = "0";
                  chkTrainingMode.IsChecked = true;
                }

              if (ServiceManager.updateProfile (ref myProfile, paramAuthenitcation))
                {
                    // The accreditation check reruns only when the second tab is open, so other
                    // tabs are not refreshed against the new mode.
                    if (tabOnglet.SelectedIndex == 1) chekAccreditation();   
                }
              else UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(codeLangue + "-WEB_SERVICE_XBE_KO"));  //** "Echec du rafraichissement des paramètres";
              break;

            case "chkGroup": // Adultes

              // Switching group mode clears the group name, the previous company and the products
              // cached under the other mode, so the next company click reloads products.
              txt_groupName.Text = "";
              tabVoucher.IsEnabled = false;
              paramPricingREquestData.previousCompanySelected = "";
              dicoCompProductList.Clear();

              if (cb.IsChecked == true)
                {
                  myProfile.Group = "1";
                  chkGroup.IsChecked = true;
                  chkGroup.Content = Dico.GetValue<string>(codeLangue + "-GROUP_NAME");
                  txt_groupName.Visibility = Visibility.Visible;
                  panelReductionCode.Visibility = Visibility.Hidden;
                  lbl_subscriberName.Text = Dico.GetValue<string>(codeLangue + "-GROUP_NAME");
                  // Column 4 of the policy grid is assumed to be the subscriber column; its header
                  // follows the mode.
                  dgPolicySearch.Columns[4].Header = Dico.GetValue<string>(codeLangue + "-GROUP_NAME");
                }
              else   // Adultes
                {
                  myProfile.Group = "0";
                  chkGroup.IsChecked = false;
                  chkGroup.Content = Dico.GetValue<string>(codeLangue + "-GROUP_OPTION");
                  txt_groupName.Visibility = Visibility.Hidden;
                  panelReductionCode.Visibility = Visibility.Visible;
                  lbl_subscriberName.Text = Dico.GetValue<string>(codeLangue + "-SUBSCRIBER_NAME");
                  dgPolicySearch.Columns[4].Header = Dico.GetValue<string>(codeLangue + "-NOM_COL_SUBSCRIBER_NAME");
                }

              chekAccreditation();

              // TSK 31442 -> envoi Mail quand nbEntity == 0
              if (cb.IsChecked == true && nbItemIsho==0)
              {
                  Entity.SendMail myEmail = new Entity.SendMail();

                  myEmail.emailAddress = Dico.GetValue<string>("contactBrasavan");
                  myEmail.emailObject = "[" + myProfile.agencyCode + "-" + myProfile.CountryCode + "] : NO GROUP FARES HAVE BEEN FOUND";
                  myEmail.emailBody = "Code agence : "  + myProfile.agencyCode  + "\n" +
                                      "Code Pays : "    + myProfile.CountryCode + "\n" +
                                      "Pays : "         + myProfile.CountryName + "\n" +
                                      "Nom agence : "   + myProfile.AgencyName + "\n" +
                                      "Adresse : "      + myProfile.AgencyAddress + "\n" +
                                      "Code postal : "  + myProfile.AgencyZipCode + "\n" +
                                      "Ville : "        + myProfile.AgencyCity + "\n" +
                                      "Email : "        + myProfile.EmailAddress + "\n" +
                                      "Number of passengers : "    + nbPAx;

                  if (!ServiceManager.sendEmail(paramAuthenitcation, myEmail))
                  {
                      Dorvarex.ViewModels.Utilitaires.writeLog("Echec lors de l'envoi du mail [Objet : " + myEmail.emailObject + "]");
                  }
              }
              break;
            } // Switch

        }  // if (cb != null)
    }  // checkbox click



    private bool buildLvCompany()
    {
        bool companyOK = true;
        companyList = ServiceManager.GetCompanies(ref myProfile, paramAuthenitcation);
        lvCompany.ItemsSource = companyList;
        lvCompany.Items.Refresh();

        // Error 2103 makes the company list unusable: the interface sections are disabled and
        // false is returned.
        if (myProfile.errorCode == "2103") // TSK 25343
        {
            companyOK = false;
            isEnableInterfaceSection(false, false, false);
        }

        tabOnglet.SelectedIndex = 1;
        return companyOK;
    }  //buildLvCompany



    void doBuildLvProducts()
      {
      // The first company is preset as previous, and the selection is set to -1 then 0 so
      // SelectionChanged fires even when index 0 was already selected.
      paramPricingREquestData.previousCompanySelected = companyList[0].Code + companyList[0].Country;
      lvCompany.SelectedIndex = -1;
      lvCompany.SelectedIndex = 0;

      hpLink_AIS.Tag = companyList[0].Link;
      initCbSalesPerCompany();
      }

    /// <summary>
    /// Récupére la liste des produits
    /// </summary>
    /// <param name="pCodeProduit"></param>
    /// <param name="pCompanyName"></param>
    void buildLvProducts(string pCodeProduit = "", string pCompanyName = "")
    {
    //********* S'il n'existe pas du meme produit, on déclenche un web service
    if (dicoCompProductList.ContainsKey(globalCodeCompany + globalCodePays))
           {
               // Products are cached per company code plus country, so each company costs one
               // service call per group mode; an empty list is cached too.
               productList = (List<Product>)dicoCompProductList[globalCodeCompany + globalCodePays];
           }
      else
        {
          // Si pas de produits pour la compagnie -> appel web service + chargement dico
          productList = ServiceManager.GetProducts (ref myProfile, paramAuthenitcation, ref paramPricingREquestData, globalCodeCompany, globalCodePays, ref globalReductionCodeList, ref globalDocumentTypeList);

          dicoCompProductList.Add (globalCodeCompany + globalCodePays, productList);
        }
       dgProduct.ItemsSource = productList;
       dgProduct.Items.Refresh();

       lbl_errorMessage.Visibility = Visibility.Hidden;

       if (productList.Count > 0)
         {

            int intSelected = 0;  // Pre-sélection du premier item pour la compagnie choisie

            if (pCodeProduit != "")  // sélection du produit demandé
              {
                // The requested product is looked up so it stays selected when the list is
                // rebuilt.
                intSelected = getIndiceProduitInGridView (pCodeProduit);
              }

           dgProduct.SelectedIndex = intSelected;
           //TSK 31056
           dgProduct.ScrollIntoView(dgProduct.Items.GetItemAt(intSelected));

        // TSK 25115 - Déplacement après le SelectedIndex  - 27/11
            showOptionalGuarantee();
          initCbReductionCode();
          initCbDocumentType();
          initTASlink();
          initCbAideAlaVente(); // TSK 28425


          // TSK 27776 - Affichage de certaines valeurs spécifiques si mode deepLink
          if (myProfile.deepLink)
              {
                  bt_Confirm.Visibility = Visibility.Hidden;

                  bt_GetPrice.ToolTip = Dico.GetValue<string>(codeLangue + "-SEND_DEEPLINK");
                  bt_GetPrice.Text = Dico.GetValue<string>(codeLangue + "-ENVOYER");
              }
              else
              {
                  bt_Confirm.Visibility = Visibility.Visible;

                  bt_GetPrice.ToolTip = Dico.GetValue<string>(codeLangue + "-QUOTATION"); // TSK 27776
                  bt_GetPrice.Text = Dico.GetValue<string>(codeLangue + "-GET_PRICE");
              }  

         }
         else   // Aucun produit disponible
           {
               lvOptionalGuarantee.ItemsSource = null;
               id_hpLink_IFT.Visibility = Visibility.Hidden; // TSK 20764 23/09/2015

               if (myProfile.errorCode == "2103")
               {
                   // Error 2103 shows the message only outside group mode and is then cleared, so
                   // it does not block later lists.
                   if (myProfile.Group == "0")
                   {
                       lbl_errorMessage.Visibility = Visibility.Visible;
                   }
                   myProfile.errorCode = "";
               }
               else
               {
                   if (!string.IsNullOrEmpty(myProfile.errorCode) && myProfile.errorCode != "0")
                   {
                       // TSK 25343 - demande de mise à jour du DORVAREX !
                       if (myProfile.errorCode == "2105")
                       {
                           // The version is taken from the text after the first ':' in the error
                           // message with "DORVAREX " removed; a message without ':' throws.
                           string[] lstVersionDetails = System.Text.RegularExpressions.Regex.Split(myProfile.errorMessage, ":");
                           string version = lstVersionDetails[1].Replace("DORVAREX ", "");
                           lbl_messageDownloadDorvarex.Text = lbl_messageDownloadDorvarex.Text.Replace("$VERSION$", version);

                           // Only the download sections stay enabled while the update popup is
                           // open.
                           isEnableInterfaceSection(false, true, true);  // TSK 25858 - 07/12/2015
                           popupDownloadDorvaRex.IsOpen = true;
                       }
                       else UIHelper.Instance.ShowMessageBox(myProfile.errorCode + "-" + myProfile.errorMessage);

                       Utilitaires.writeLog("Erreur : [buildLvProducts] - [" + myProfile.errorCode + "][" + myProfile.errorMessage + "]");
                   }
               }
           }

    }  // ------ buildLvProducts

    void initTASlink()
    {
        //*******  TASlink

        textBlockLink_TASlink.Text = "";
        textBlockLink_TASlink.Visibility = Visibility.Hidden;

        textBlockLink_sendTASlink.Text = "";
       textBlockLink_sendTASlink.Visibility = Visibility.Hidden;

       lbl_statusSendTASlink.Visibility = Visibility.Hidden; // TSK 21156

        // - INHALT KONTROLLE EINTRAG PNR
            if (!string.IsNullOrEmpty(myProfile.checkPNRstatus))
              {
                if (!string.IsNullOrEmpty(paramPricingREquestData.TASlink))
                  {
                      textBlockLink_TASlink.Text = Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-TAS_LINK");
                      textBlockLink_TASlink.Visibility = Visibility.Visible;

                      if (paramPricingREquestData.sendTASlink)
                      {
                          //************ Cas où le client a demandé par mail via bouton envoyer par mail
                          if (!string.IsNullOrEmpty(myProfile.EmailAddress))
                          {
                              textBlockLink_sendTASlink.Text = Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-TAS_RECEIVE_LINK");
                              textBlockLink_sendTASlink.Visibility = Visibility.Visible;
                              lbl_statusSendTASlink.Visibility = Visibility.Visible; // TSK 21156
                          }
                      }
                  }

            }


    }

    void showOptionalGuarantee()
    {
        // The product CodeName must read "CODE - NAME"; with no '-' tab[1] throws.
        string[] tab = Regex.Split(productList[dgProduct.SelectedIndex].CodeName, "-");
        string codeProduit = tab[0];

        globalCodeProduit = codeProduit.Trim();
        globalNomProduit = tab[1].Trim();
        globalTypeCommssionProduit =  productList[dgProduct.SelectedIndex].commissionType;

        //******** Récupération dans les infos produit et non company , car le lien partenaire peut changer de produit ! de product à product
        hpLink_IFT.Tag = productList[dgProduct.SelectedIndex].ifLink;

        id_hpLink_IFT.Visibility = Visibility.Visible; // TSK 24677

      // The IF link is hidden both when it is empty and when the check on it fails.
      if (string.IsNullOrEmpty (productList[dgProduct.SelectedIndex].ifLink))
        {
          id_hpLink_IFT.Visibility = Visibility.Hidden;
        }
      else
        {
            if (!Utilitaires.isIFexist(productList[dgProduct.SelectedIndex].ifLink))
            {
                id_hpLink_IFT.Visibility = Visibility.Hidden;
            }
        }

      doShowOptionalGuarantee();

      // Pour chaque nouveau produit -> Remise à zéro des valeurs des commission libres car peuvent varier d'un produit à l'autre
      panel_commissionLibre.Height = 0;
      txt_tauxCommission.Text = "0";
      cb_comLibre.BorderBrush = Brushes.LightGray;
    }  // showOptionalGuarantee

    void doShowOptionalGuarantee()
    {
        // Si ishopping sélectionné -> on doit cocher toutes les cases des garanties optionnelles
        if (globIshoppingMode == "SELECTED") flagOptionalGuarantee ();
        lvOptionalGuarantee.ItemsSource = productList[dgProduct.SelectedIndex].OptionalGurantee;
        lvOptionalGuarantee.Items.Refresh();
    }

    /// <summary>
    /// Recherche dans la liste des compagnies sélectionnées s'il ya un lien de disponible
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lv_SelectionChanged(object sender, RoutedEventArgs e)
    {
        ListView lv = sender as ListView;
      if (lv != null)
        {
          if (lv.SelectedIndex > -1)  // Lors des regroupement, un SelectionChanged empêche de perdre la sélection qqsoit le changement
            {

                // Non-accredited entries carry a marker text in their value and are ignored, so
                // they never load products.
                if (!lv.SelectedValue.ToString().Contains(Dico.GetValue<string>(myProfile.LanguageCodeUsed + "-AGENCY_NOT_ACCREDITED")))
                {

                    // The selected value is expected to start with a 3-character company code and
                    // a 2-character country; a shorter value throws.
                    string codeCompagnie = lv.SelectedValue.ToString().Substring(0, 3);
                    string codePays = lv.SelectedValue.ToString().Substring(3, 2);
                    string codeProduit = "";

                    globalCodeCompany = codeCompagnie;
                    globalCodePays = codePays;

                    if (globIshoppingMode == "SELECTED")  codeProduit = globalCodeProduit;


                    //*** La compagnie sélectionnée est-elle déjà sélectionnée ?, dans ce cas appel de la fontion fonctionnnent afin d'avoir le produit sélectionné dans les bonnes proportions ....
                    if (paramPricingREquestData.CompanyCode == codeCompagnie && paramPricingREquestData.CompanyCountry == codePays && paramPricingREquestData.previousCompanySelected == (codeCompagnie + codePays))
                    {
                        doProductSelected();
                    }
                    else
                    {
                        paramPricingREquestData.previousCompanySelected = codeCompagnie + codePays;

                        Company companySelected = (Company)lvCompany.Items[lv.SelectedIndex];
                        hpLink_AIS.Tag = companySelected.Link;
                        id_hpLink_AIS.Visibility = Visibility.Visible;
                        if (!Utilitaires.isIFexist(companySelected.Link))
                        {
                            id_hpLink_AIS.Visibility = Visibility.Hidden;
                        }

                        // No product call is made while error 2103 is active.
                        if (myProfile.errorCode != "2103") buildLvProducts(codeProduit, companyList[lvCompany.SelectedIndex].Name);
                    }
                }
            }
        }  // if lv != null
    }

    /// <summary>
    /// Point d'entrée si le clic sur la compagnie sélectionnée est le même 
    /// </summary>
    void doProductSelected()
    {
        // Si le produit sélectioné en cours correspond au regroupement sélectionné
        if (dgProduct.Items.Count == 0) buildLvProducts(globalCodeProduit, companyList[lvCompany.SelectedIndex].Name);

        int intSelected = getIndiceProduitInGridView(globalCodeProduit);  // Recherche de l'indice

        // If the index does not change, SelectionChanged will not fire, so the guarantees are
        // refreshed directly.
        if (dgProduct.SelectedIndex != intSelected)
        {
            dgProduct.SelectedIndex = intSelected;
            dgProduct.ScrollIntoView(dgProduct.Items.GetItemAt(intSelected));  // TSK 31056 pour les mouvements auto
        }
        else
        {
            doShowOptionalGuarantee();
        }
    }


    /// <summary>
    /// conversion List en Array des garanties optionnelles sélectionnées
    /// </summary>
    string[] getOptionalGuaranteeSelected()
    {
        List<string> optionalGurantee = new List<string>();

        for (var i = 0; i < lvOptionalGuarantee.Items.Count; i++)
        {
            OptionalGurantee ogSelected = (OptionalGurantee)lvOptionalGuarantee.Items[i];
            string codeOptional = ogSelected.Code;  // TSK 24519 - Pour récupérer le paramètre technique de chaque formule
            // Si la case est cochée
            bool chkBoxChecked = ogSelected.chkBox;
            if (chkBoxChecked)
            {
                optionalGurantee.Add(codeOptional);
            }
        }  // for loop

        return optionalGurantee.ToArray();
    }




    void buildLvPolicy()
    {
        // A chaque appel, on efface les champs de recherche pour TSK 16325
        paramIPCRequestData.type = "";
        paramIPCRequestData.companyCode = "";
        paramIPCRequestData.companyCountryCode = "";
        paramIPCRequestData.numPolicy = "";
        paramIPCRequestData.subscriberName = "/";
        paramIPCRequestData.subscriptionDate = "";

        string pendingList = "";

        // Any one filter counts as a targeted search; the subscription date is converted from the
        // language format to yyyyMMdd.
        if (txt_policyNumber.Text.Trim() != "" || txt_subscriberName.Text.Trim() != "" || txt_subscriptionDate.Text.Trim() != "")
        {
            paramIPCRequestData.numPolicy = txt_policyNumber.Text.Trim();
            if (txt_subscriberName.Text.Trim() != "")  paramIPCRequestData.subscriberName = txt_subscriberName.Text.Trim();
            if (txt_subscriptionDate.Text.Trim() != "")  paramIPCRequestData.subscriptionDate = DateTime.ParseExact(txt_subscriptionDate.Text.Trim(), Dico.GetValue<string>(codeLangue + "-FORMAT_DATE"), CultureInfo.CurrentCulture.DateTimeFormat).ToString("yyyyMMdd");
        }
        else
        {
            // TSK 30441, envoi d'un mail pour mission chkPnr passage en pending quand pas de paramètres en search && code dossier en paramètre
            if (myProfile.deepLink && !string.IsNullOrEmpty(paramPricingREquestData.LocatorCode))
            {
                sendChkPending(ref pendingList);
            }
        }

        List<Search> myPolicy = new List<Search>();

        myPolicy = ServiceManager.GetSearchPolicy(myProfile, paramAuthenitcation, paramIPCRequestData, pendingList);

        dgPolicySearch.ItemsSource = myPolicy;

        if (myProfile.commissionType == "V")
              dgPolicySearch.Columns[8].Header = Dico.GetValue<string>(codeLangue + "-ADDITIONAL_FEES");

        //*** Désactivation des boutons
        bt_cancelPolicy.Visibility = Visibility.Hidden;
        bt_modifyPolicy.Visibility = Visibility.Hidden;
        // Par défaut, les boutons réimprimer et renvoyer sont désactivés
        btImg_reDownloadVoucher.Visibility = Visibility.Hidden;
        btImg_reSendVoucher.Visibility = Visibility.Hidden;

    }  // buildLvPolicy

    // TSK 30441, envoi d'un mail pour mission chkPnr , passage en pending quand pas de paramètres en search && code dossier en paramètre
    // TSK 30727, passage en paramètres de pendingList et errorMessage pour améliorer la gestion de mises à jour
    void sendChkPending(ref string pendingList)
    {
        string errorMessage = "";

        Entity.SendMail myEmail = new Entity.SendMail();

        myEmail.emailAddress = Dico.GetValue<string>("contactBrasavan");
        myEmail.emailObject = "CHK_PENDING";

        // The first company in the list gives the company and product code for the pending check;
        // an empty list throws.
        Company infoCompany = (Company)lvCompany.Items[0];
        myEmail.companyProduct = infoCompany.Code + infoCompany.Country;
        myEmail.emailBody = paramPricingREquestData.LocatorCode;

        ServiceManager.doSendChkData(paramAuthenitcation, myEmail, ref pendingList, ref errorMessage);
    }
    }

}
