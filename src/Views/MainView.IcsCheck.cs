/*
 * Drives how the pricing form reacts to ICS messages. checkICS first collapses and greys every
 * optional field row and reopens the rows whose request data already holds a value. It then walks
 * ICSlist, and for each message whose label resolves through Dico to a known key, it opens the
 * matching row, marks its input red and selects the passenger row named in the message.
 * showDetailICSpax, hiddenFOP, showFOPcc, showFOPcash and selectPax are the layout helpers it
 * calls; they share the named controls and the field globalIpax with it. The getIndice helpers map
 * a code from request data to a position in a list control, and the last two methods copy or flag
 * the optional guarantees of the selected product.
 */
using Dorvarex.Entity;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace Dorvarex.Views
{
    /// <summary>
    /// Logique d'interaction pour MainView.xaml
    /// </summary>
    public partial class MainView : System.Windows.Controls.UserControl
    {
        #region ***** traitements especifique ICS1044

        /// <summary>
        /// Rebuilds the whole ICS layout on each call, so it can run again after the data or
        /// ICSlist changes. Every row is first reset (height or width 0, zero margin, LightGray
        /// border) and only then reopened, so a row ends open only if its data is filled or a
        /// message in the current ICSlist names it. Height 18 with margin (15,5,0,0) or (5,5,0,0)
        /// is the open-row layout used throughout; height 0 with zero margin is the collapsed one.
        /// paramPricingREquestData, paramSupInformation, ICSlist and codeLangue must be set first,
        /// and PassengersList must hold at least one passenger, since element 0 is read without a
        /// check.
        /// </summary>
        private void checkICS()
        {
            //reset etat initial

            txt_subscriberLastName.BorderBrush = Brushes.LightGray;
            txt_subscriberFirstName.BorderBrush = Brushes.LightGray;

            txt_subscriberAddress.BorderBrush = Brushes.LightGray;
            txt_zipCode.BorderBrush = Brushes.LightGray;
            txt_City.BorderBrush = Brushes.LightGray;

            panel_subscriberCountry.Height = 0;
            panel_subscriberCountry.Margin = new Thickness(0, 0, 0, 0);
            cb_subscriberCountry.BorderBrush = Brushes.LightGray;

            // The country row reopens whenever a country code is already present, so values
            // already entered stay visible even when no message names them. The same
            // reset-then-reopen pattern repeats below for state, appraisalNumber, beneficiaryName,
            // replacingPerson, babySitter and comments.
            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.CountryCode))
            {
                panel_subscriberCountry.Height = 18;
                panel_subscriberCountry.Margin = new Thickness(15, 5, 0, 0);
                cb_subscriberCountry.BorderBrush = Brushes.LightGray;
            }

            //1044 Souscripteur - state
            panel_subscriberState.Height = 0;
            panel_subscriberState.Margin = new Thickness(0, 0, 0, 0);
            txt_subscriberState.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.Address.State))
            {
                panel_subscriberState.Height = 18; panel_subscriberState.Margin = new Thickness(15, 5, 0, 0);
                txt_subscriberState.BorderBrush = Brushes.LightGray;
            }

            txt_subscriberEmail.BorderBrush = Brushes.LightGray;
            txt_subscriberPhoneNumber.BorderBrush = Brushes.LightGray;

            // errGROUP turns true once any message names the appraisalNumber, beneficiaryName,
            // replacingPerson, babySitter or comments row. Nothing in the loop sets it back to
            // false, so from that message on borderICS stays visible.
            bool errGROUP = false;
            borderICS.Visibility = Visibility.Collapsed;

            //1020 appraisalNumber
            panel_appraisalNumber.Height = 0;
            panel_appraisalNumber.Margin = new Thickness(0, 0, 0, 0);
            txt_appraisalNumber.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramSupInformation.appraisalNumber))
            {
                panel_appraisalNumber.Height = 18;
                panel_appraisalNumber.Margin = new Thickness(15, 5, 0, 0);
                txt_appraisalNumber.BorderBrush = Brushes.LightGray;
            }

            //1020 beneficiaryName
            panel_beneficiaryName.Height = 0;
            panel_beneficiaryName.Margin = new Thickness(0, 0, 0, 0);
            txt_beneficiaryName.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramSupInformation.Beneficiary))
            {
                panel_beneficiaryName.Height = 18;
                panel_beneficiaryName.Margin = new Thickness(15, 5, 0, 0);
                txt_beneficiaryName.BorderBrush = Brushes.LightGray;
            }

            //1020 replacingPerson
            panel_replacingPerson.Height = 0;
            panel_replacingPerson.Margin = new Thickness(0, 0, 0, 0);
            txt_replacingPerson.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramSupInformation.Replacement))
            {
                panel_replacingPerson.Height = 18;
                panel_replacingPerson.Margin = new Thickness(15, 5, 0, 0);
                txt_replacingPerson.BorderBrush = Brushes.LightGray;
            }

            //1020 babySitter
            panel_babySitter.Height = 0;
            panel_babySitter.Margin = new Thickness(0, 0, 0, 0);
            txt_babySitter.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramSupInformation.BabySitter))
            {
                panel_babySitter.Height = 18;
                panel_babySitter.Margin = new Thickness(15, 5, 0, 0);
                txt_babySitter.BorderBrush = Brushes.LightGray;
            }

            //1020 comments
            panel_comments.Height = 0;
            panel_comments.Margin = new Thickness(0, 0, 0, 0);
            txt_comments.BorderBrush = Brushes.LightGray;
            if (!string.IsNullOrEmpty(paramSupInformation.Comment))
            {
                panel_comments.Height = 18;
                panel_comments.Margin = new Thickness(15, 5, 0, 0);
                txt_comments.BorderBrush = Brushes.LightGray;
            }

            //1050 FOP
            hiddenFOP();
            // hiddenFOP has just collapsed the whole payment block. It is reopened in the
            // credit-card layout for "CC" and in the cash layout for "CA". Any other non-empty
            // value matches no case, so the block keeps height 0 and only its margin changes
            // below.
            if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
            {
                switch (paramPricingREquestData.Subscriber.formOfPayment)
                {
                    case "CC":
                        showFOPcc();
                        break;
                    case "CA":
                        showFOPcash();
                        break;
                }
                // Replaces the bottom margin of 5 set by showFOPcc or showFOPcash with 3; it runs
                // for every non-empty form of payment, including ones that opened no layout.
                borderFormePaiement.Margin = new Thickness(0, 9, 20, 3);
            }

            //1050 CVV
            txt_codeSecret.BorderBrush = Brushes.LightGray;

            // Starts with the passenger detail border collapsed. Each later check that finds
            // passenger data or a passenger message calls showDetailICSpax(true), so the border
            // ends open if any of them applies.
            showDetailICSpax(false);

            // These flags, like the phone, email, relation and residence flags below, stay true
            // while the matching field of the first passenger is empty and flip to false once it
            // holds a value; false means the row or column must be shown.
            bool isDocTypeOK = true;
            bool isDateNaissOK = true;

            // Only the first passenger is checked here. Other passengers' rows open only through
            // messages that name them.
            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].DocumentType))
                isDocTypeOK = false;

            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].Birthdate))
                isDateNaissOK = false;


            panel_email_numTel_pax.Height = 0;
            panel_email_numTel_pax.Margin = new Thickness(0, 0, 0, 0);

            //2009 phone
            bool isPaxPhoneNumberOK = true;
            panel_phoneNumberPax.Width = 0;
            panel_phoneNumberPax.Margin = new Thickness(0, 0, 0, 0);
            txt_phoneNumberPax.BorderBrush = System.Windows.Media.Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].phone))
                isPaxPhoneNumberOK = false;
            else
            {
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.phoneNumber))
                {
                    // Writes into the request data itself, not only the display, so any later
                    // reader of PassengersList[0].phone sees the subscriber's number, and the
                    // phone column opens showing it.
                    paramPricingREquestData.PassengersList[0].phone = paramPricingREquestData.Subscriber.phoneNumber;
                    isPaxPhoneNumberOK = false;
                }
            }

            //2009 email
            bool isPaxEmailOK = true;
            panel_emailPax.Width = 0;
            panel_emailPax.Margin = new Thickness(0, 0, 0, 0);
            txt_emailPax.BorderBrush = System.Windows.Media.Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].email))
                isPaxEmailOK = false;
            else
            {
                if (!string.IsNullOrEmpty(paramPricingREquestData.Subscriber.emailAddress))
                {
                    // Same fallback as for the phone: when the first passenger has no email, the
                    // subscriber's email is stored as that passenger's email and the email column
                    // opens.
                    paramPricingREquestData.PassengersList[0].email = paramPricingREquestData.Subscriber.emailAddress;
                    isPaxEmailOK = false;
                }
            }

            //1019 doc
            if (isDocTypeOK)
            {
                // With no document type on the first passenger, both the document type and the
                // document number columns collapse. The number column has no data check of its own
                // and follows the type.
                panel_typeDocument.Width = 0;
                cb_typeDocument.BorderBrush = Brushes.LightGray;

                panel_numDocument.Width = 0;
            }
            else
                showDetailICSpax(true);

            //1019 dateNaiss
            if (isDateNaissOK)
            {
                panel_dateNaissance.Width = 0;
                txt_dateNaissance.BorderBrush = Brushes.LightGray;
            }
            else
            {
                if (isDocTypeOK) { }
                // A birthdate opens the document/birthdate row and the birthdate column at width
                // 114, and selects grid row 0 so the grid shows which passenger's data is
                // displayed.
                showDetailICSpax(true);
                panel_typeDoc_NumDoc_DateNaiss.Height = 18;

                panel_dateNaissance.Width = 114;

                dgPassengers.SelectedIndex = 0;
            }

            // Phone and email share one row. It opens if either value is present, and then each
            // column is widened on its own: 151 with a right gap of 20 for the phone, 185 for the
            // email.
            if (!isPaxPhoneNumberOK || !isPaxEmailOK)
            {
                showDetailICSpax(true);
                panel_email_numTel_pax.Height = 18;
                panel_email_numTel_pax.Margin = new Thickness(5, 5, 0, 0);
            }

            if (!isPaxPhoneNumberOK)
            {
                panel_phoneNumberPax.Width = 151;
                panel_phoneNumberPax.Margin = new Thickness(0, 0, 20, 0);
            }

            if (!isPaxEmailOK)
            {
                panel_emailPax.Width = 185;
                panel_emailPax.Margin = new Thickness(0, 0, 0, 0);
            }

            //2019 residence&relation
            mainPanel_relationResidencePax.Height = 0;
            // Relation and residence share mainPanel_relationResidencePax in the same way: either
            // value present opens the shared row and widens its own column.
            mainPanel_relationResidencePax.Margin = new Thickness(0, 0, 0, 0);

            bool isRelation = true;
            panel_relationPax.Width = 0;
            panel_relationPax.Margin = new Thickness(0, 0, 0, 0);
            cb_relationPax.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].relation))
                isRelation = false;

            if (!isRelation)
            {
                showDetailICSpax(true);
                mainPanel_relationResidencePax.Height = 18;
                mainPanel_relationResidencePax.Margin = new Thickness(5, 5, 0, 0);
                // 90 is the open width of the relation column; the residence column below uses
                // 131.
                panel_relationPax.Width = 90;
                panel_relationPax.Margin = new Thickness(0, 0, 0, 0);
            }

            bool isResidence = true;
            panel_paysResidence.Width = 0;
            panel_paysResidence.Margin = new Thickness(0, 0, 0, 0);
            cb_paysResidence.BorderBrush = Brushes.LightGray;

            if (!string.IsNullOrEmpty(paramPricingREquestData.PassengersList[0].residence))
                isResidence = false;

            if (!isResidence)
            {
                showDetailICSpax(true);
                mainPanel_relationResidencePax.Height = 18;
                mainPanel_relationResidencePax.Margin = new Thickness(5, 5, 0, 0);
                panel_paysResidence.Width = 131;
                panel_paysResidence.Margin = new Thickness(0, 0, 0, 0);
            }

            // The mandatory-entry message is cleared here and is not set again anywhere in this
            // method.
            lbl_messageSaisieObligatoire.Text = "";
            //boucle sur les ICS en erreurs
            foreach (ICS vICS in ICSlist)
            {
                // The label is split on ':'. Element 1 is the key looked up in Dico after
                // codeLangue and "-ICS ", and later elements carry the passenger number. For
                // example, a label with parts A, B and 3 gives the lookup key codeLangue + "-ICS
                // B", and passenger 3 becomes grid index 2.
                string[] strArr = Regex.Split(vICS.libelle, ":");

                string clef = "";
                // With no ':' in the label, clef stays the empty string, which is not null. The
                // message then enters the branches below but matches no case.
                if (strArr.Length > 1) clef = Dico.GetValue<string>(codeLangue + "-ICS " + strArr[1].Trim());

                // A null clef means the key has no entry. Such messages only reach the logging
                // branch, and are logged there only for the codes it lists.
                if (clef != null)//test override dico inconu ou default
                {
                    #region message RIH
                    // Messages whose code contains 1019 only open their rows, and for the document
                    // type and birthdate keys they also pick the passenger. Unlike the anchor
                    // block below, they leave every border grey.
                    if (vICS.code.Contains("1019"))
                    {
                        switch (clef.Trim())
                        {
                            #region ICS AVEC TYPO CLEF

                            case "CODE PAYS DU SOUSCRIPTEUR":
                                panel_subscriberCountry.Height = 18; panel_subscriberCountry.Margin = new Thickness(15, 5, 0, 0);
                                break;

                            case "ETAT":
                                panel_subscriberState.Height = 18; panel_subscriberState.Margin = new Thickness(15, 5, 0, 0);
                                break;

                            case "NUMERO D AUTORISATION":
                                errGROUP = true;
                                panel_appraisalNumber.Height = 18; panel_appraisalNumber.Margin = new Thickness(15, 5, 0, 0);
                                break;
                            case "NOM DU BENEFICIAIRE":
                                errGROUP = true;
                                panel_beneficiaryName.Height = 18; panel_beneficiaryName.Margin = new Thickness(15, 5, 0, 0);
                                break;
                            case "REMPLACANT PROFESSIONNEL":
                                errGROUP = true;
                                panel_replacingPerson.Height = 18; panel_replacingPerson.Margin = new Thickness(15, 5, 0, 0);
                                break;

                            case "GARDE ENFANTS":
                                errGROUP = true;
                                panel_babySitter.Height = 18; panel_babySitter.Margin = new Thickness(15, 5, 0, 0);
                                break;

                            case "INFORMATION SUP.":
                                errGROUP = true;
                                panel_comments.Height = 18; panel_comments.Margin = new Thickness(15, 5, 0, 0);
                                break;

                            case "FORME DE PAIEMENT (ID)":
                                // Ticks chkFOPdisabled; the anchor block's case for the same key
                                // unticks it instead.
                                chkFOPdisabled.IsChecked = true;
                                break;

                            case "TYPE DE DOCUMENT / PASSAGER":
                                panel_typeDocument.Width = 131;
                                panel_numDocument.Width = 109; panel_numDocument.Margin = new Thickness(6, 0, 0, 0);
                                // Takes the passenger number straight from the third label part,
                                // so a 1019 message with this key needs at least three parts, and
                                // Convert.ToInt32 throws on a non-numeric part. Passenger 1 maps
                                // to grid row 0, and globalIpax keeps the value after the loop.
                                globalIpax = Convert.ToInt32(strArr[2].Trim()) - 1;
                                dgPassengers.SelectedIndex = globalIpax;
                                break;



                            case "DATE NAIS. PASSAGER":
                                panel_dateNaissance.Width = 114;
                                globalIpax = Convert.ToInt32(strArr[2].Trim()) - 1;
                                dgPassengers.SelectedIndex = globalIpax;
                                break;

                            #endregion

                        }
                    }
                    #endregion

                    #region message ANCHOR
                    //ICS AVEC TYPO CLEF ANCHOR
                    if (vICS.code.Contains("1035") || vICS.code.Contains("2018") || vICS.code.Contains("2019") || vICS.code.Contains("2002") || vICS.code.Contains("2003") || vICS.code.Contains("2006") || vICS.code.Contains("2009"))
                    {
                        // Messages with these codes open their row and also paint its input red,
                        // marking which value the message is about. Passenger fields also open the
                        // passenger detail border and move the grid to the passenger named in the
                        // message through selectPax.
                        switch (clef.Trim())
                        {
                            #region ICS AVEC TYPO CLEF
                            //2002
                            case "ADR_SOUSCR":
                                // One address message marks the whole address block: street, zip
                                // code and city.
                                txt_subscriberAddress.BorderBrush = Brushes.Red;
                                txt_zipCode.BorderBrush = Brushes.Red;
                                txt_City.BorderBrush = Brushes.Red;
                                break;

                            //2003
                            case "NOM_SOUSCR":
                                // A name message marks both last name and first name.
                                txt_subscriberLastName.BorderBrush = Brushes.Red;
                                txt_subscriberFirstName.BorderBrush = Brushes.Red;
                                break;
                            case "E-MAIL ADDRESS OF SUBSCRIBER":
                                txt_subscriberEmail.BorderBrush = Brushes.Red;
                                break;

                            //2006
                            case "TEL. URGENCE":
                                txt_subscriberPhoneNumber.BorderBrush = Brushes.Red;
                                break;

                            case "CODE PAYS DU SOUSCRIPTEUR":
                                panel_subscriberCountry.Height = 18; panel_subscriberCountry.Margin = new Thickness(15, 5, 0, 0);
                                cb_subscriberCountry.BorderBrush = Brushes.Red;
                                break;

                            case "ETAT":
                                panel_subscriberState.Height = 18; panel_subscriberState.Margin = new Thickness(15, 5, 0, 0);
                                txt_subscriberState.BorderBrush = Brushes.Red;
                                break;

                            case "NUMERO D AUTORISATION":
                                errGROUP = true;
                                panel_appraisalNumber.Height = 18; panel_appraisalNumber.Margin = new Thickness(15, 5, 0, 0);
                                txt_appraisalNumber.BorderBrush = Brushes.Red;
                                break;
                            case "NOM DU BENEFICIAIRE":
                                errGROUP = true;
                                panel_beneficiaryName.Height = 18; panel_beneficiaryName.Margin = new Thickness(15, 5, 0, 0);
                                txt_beneficiaryName.BorderBrush = Brushes.Red;
                                break;
                            case "REMPLACANT PROFESSIONNEL":
                                errGROUP = true;
                                panel_replacingPerson.Height = 18; panel_replacingPerson.Margin = new Thickness(15, 5, 0, 0);
                                txt_replacingPerson.BorderBrush = Brushes.Red;
                                break;

                            case "GARDE ENFANTS":
                                errGROUP = true;
                                panel_babySitter.Height = 18; panel_babySitter.Margin = new Thickness(15, 5, 0, 0);
                                txt_babySitter.BorderBrush = Brushes.Red;
                                break;

                            case "INFORMATION SUP.":
                                errGROUP = true;
                                panel_comments.Height = 18; panel_comments.Margin = new Thickness(15, 5, 0, 0);
                                txt_comments.BorderBrush = Brushes.Red;
                                break;

                            case "FORME DE PAIEMENT (ID)":
                                // With no form of payment in the request, the payment block is
                                // still collapsed. The cash layout is opened so the payment combo
                                // can be reached before it is marked red.
                                if (string.IsNullOrEmpty(paramPricingREquestData.Subscriber.formOfPayment))
                                {
                                    showFOPcash();
                                }
                                chkFOPdisabled.IsChecked = false;
                                cb_formeDePaiement.BorderBrush = Brushes.Red;
                                break;

                            case "CODE CVV":
                                txt_codeSecret.BorderBrush = Brushes.Red;
                                break;

                            case "TYPE DE DOCUMENT / PASSAGER":
                                showDetailICSpax(true);
                                panel_typeDoc_NumDoc_DateNaiss.Height = 18;
                                panel_typeDocument.Width = 131;
                                panel_numDocument.Width = 109; panel_numDocument.Margin = new Thickness(6, 0, 0, 0);
                                selectPax(vICS, strArr);
                                break;

                            case "NATIONALITY":
                                // Opens the issue-country/issue-date/expiry row but makes only the
                                // issue-country panel visible; the two date panels keep whatever
                                // visibility they already had.
                                panel_paysEmission_dateEmission_dateExpiration.Height = 18;
                                panel_paysEmission_dateEmission_dateExpiration.Margin = new Thickness(5, 5, 0, 0);
                                panel_paysEmission.Visibility = Visibility.Visible;
                                cb_paysEmission.BorderBrush = Brushes.Red;

                                selectPax(vICS, strArr);
                                break;

                            case "PASSPORT/ID DELIVERY DATE":
                                // Either date message shows both date panels, issue and expiry,
                                // but marks only its own date red. The expiry case below mirrors
                                // this.
                                panel_dateEmission.Visibility = Visibility.Visible;
                                txt_dateEmission.BorderBrush = Brushes.Red;

                                panel_dateExpiration.Visibility = Visibility.Visible;

                                selectPax(vICS, strArr);

                                break;

                            case "PASSPORT/ID EXPIRATION DATE":
                                panel_dateExpiration.Visibility = Visibility.Visible;
                                txt_dateExpiration.BorderBrush = Brushes.Red;

                                panel_dateEmission.Visibility = Visibility.Visible;

                                selectPax(vICS, strArr);
                                break;

                            case "DATE NAIS. PASSAGER":
                                // Unlike the 1019 case for the same key, this one opens the detail
                                // border and the document/birthdate row itself, because the
                                // earlier data check may have left them collapsed.
                                showDetailICSpax(true);
                                panel_typeDoc_NumDoc_DateNaiss.Height = 18;
                                panel_dateNaissance.Width = 114;
                                txt_dateNaissance.BorderBrush = Brushes.Red;

                                selectPax(vICS, strArr);
                                break;

                            case "PASSENGER PHONE NUMBER":
                                showDetailICSpax(true);
                                panel_email_numTel_pax.Height = 18; panel_email_numTel_pax.Margin = new Thickness(5, 5, 0, 0);
                                txt_phoneNumberPax.BorderBrush = System.Windows.Media.Brushes.Red;
                                panel_phoneNumberPax.Width = 151;
                                panel_phoneNumberPax.Margin = new Thickness(0, 0, 20, 0);
                                selectPax(vICS, strArr);
                                break;

                            case "PASSENGER EMAIL ADDRESS":
                                showDetailICSpax(true);
                                panel_email_numTel_pax.Height = 18; panel_email_numTel_pax.Margin = new Thickness(5, 5, 0, 0);
                                txt_emailPax.BorderBrush = System.Windows.Media.Brushes.Red;
                                panel_emailPax.Width = 185;
                                panel_emailPax.Margin = new Thickness(0, 0, 0, 0);

                                selectPax(vICS, strArr);
                                break;

                            case "RELATIONSHIP":
                                showDetailICSpax(true);
                                mainPanel_relationResidencePax.Height = 18;
                                mainPanel_relationResidencePax.Margin = new Thickness(5, 5, 0, 0);
                                cb_relationPax.BorderBrush = System.Windows.Media.Brushes.Red;
                                panel_relationPax.Width = 90;
                                panel_relationPax.Margin = new Thickness(0, 0, 0, 0);

                                selectPax(vICS, strArr);
                                break;

                            case "COUNTRY OF RESIDENCE":
                                showDetailICSpax(true);
                                mainPanel_relationResidencePax.Height = 18;
                                mainPanel_relationResidencePax.Margin = new Thickness(5, 5, 0, 0);
                                cb_paysResidence.BorderBrush = System.Windows.Media.Brushes.Red;
                                panel_paysResidence.Width = 131;
                                panel_paysResidence.Margin = new Thickness(0, 0, 0, 0);

                                selectPax(vICS, strArr);
                                break;

                            #endregion

                        }
                    }
                    // Checked after each resolved message, so the border appears as soon as the
                    // first supplementary-field message has set errGROUP, and it is not collapsed
                    // again inside the loop.
                    if (errGROUP) borderICS.Visibility = Visibility.Visible;
                    #endregion
                }
                else //traiter dictionnaire manquant
                {
                    #region manque dictionnaire
                    // Unresolved keys are logged with the raw label, but only for these codes. The
                    // list is not the anchor list: 1019 is in it, 2003 and 2019 are not, so
                    // unresolved messages with other codes pass without any trace.
                    if (vICS.code.Contains("1019") || vICS.code.Contains("1035") || vICS.code.Contains("2018") || vICS.code.Contains("2002") || vICS.code.Contains("2006") || vICS.code.Contains("2009"))
                        Dorvarex.ViewModels.Utilitaires.writeLog("UNKNOW ERROR : [" + vICS.libelle + "]");

                }
                #endregion



            }

        }//checkICS()

        //UTILITAIRE SELECTION PAX(ICS AFFICHE)
        private void selectPax(ICS vICS, string[] strArr)
        {
            //2019  : Le passager numero 2 - relation
            if (vICS.code.Contains("2003") || vICS.code.Contains("2019") || vICS.code.Contains("2006") || vICS.code.Contains("2009"))
                globalIpax = Convert.ToInt32(strArr[3].Trim()) - 1;
            else
                globalIpax = Convert.ToInt32(strArr[2].Trim()) - 1;

            // Above, selectPax reads the passenger number from the fourth label part for codes
            // containing 2003, 2019, 2006 or 2009, and from the third part otherwise. For example,
            // parts a, b, c and 2 on a 2019 message give globalIpax 1. Because globalIpax is a
            // field, the last message that calls this decides its value after checkICS.
            dgPassengers.SelectedIndex = globalIpax;
        }

        //MASQUE AFFICHE
        private void showDetailICSpax(bool show = true)
        {
            // Opens the passenger detail border and its save-button row at height 16, then
            // collapses both again when show is false. The parameter defaults to true.
            borderDetailICSpax.Visibility = Visibility.Visible;
            panel_bt_saveICSpax.Height = 16;
            if (!show)
            {
                borderDetailICSpax.Visibility = Visibility.Collapsed;
                panel_bt_saveICSpax.Height = 0;
            }
        }

        //HIDDEN ALL FOP
        private void hiddenFOP()
        {
            // Collapses the payment border and all three payment lines and greys the payment
            // combo. panel_CreditCardType keeps its height; only showFOPcc and showFOPcash set it.
            borderFormePaiement.Height = 0;
            borderFormePaiement.Margin = new Thickness(0, 0, 0, 0);

            panel_FOP_line1.Height = 0;
            panel_FOP_line1.Margin = new Thickness(0, 0, 0, 0);
            cb_formeDePaiement.BorderBrush = Brushes.LightGray;

            panel_FOP_line2.Height = 0;
            panel_FOP_line2.Margin = new Thickness(0, 0, 0, 0);

            panel_FOP_line3.Height = 0;
            panel_FOP_line3.Margin = new Thickness(0, 0, 0, 0);
        }

        //SHOW CREDIT CARD PAYMENT
        private void showFOPcc()
        {
            borderFormePaiement.Height = 103;
            borderFormePaiement.Margin = new Thickness(0, 9, 20, 5);

            panel_FOP_line1.Height = 18;
            panel_FOP_line1.Margin = new Thickness(15, 5, 0, 0);

            panel_CreditCardType.Height = 18;
            panel_CreditCardType.Margin = new Thickness(10, 0, 0, 0);

            panel_FOP_line2.Height = 18;
            panel_FOP_line2.Margin = new Thickness(15, 5, 0, 0);

            panel_FOP_line3.Height = 18;
            panel_FOP_line3.Margin = new Thickness(15, 5, 0, 0);
        }

        //SHOW CASH PAYMENT
        private void showFOPcash()
        {
            borderFormePaiement.Height = 57;
            borderFormePaiement.Margin = new Thickness(0, 9, 20, 5);

            panel_FOP_line1.Height = 18;
            panel_FOP_line1.Margin = new Thickness(15, 5, 0, 0);

            panel_CreditCardType.Height = 0;
            panel_CreditCardType.Margin = new Thickness(0, 0, 0, 0);
        }
        #endregion






        //SELECT LISTVIEW COMPANY ELEMENT
        private int getIndiceCompanyInListView(string vCodeCompagnie)
        {
            // Returns the index of the first item whose ToString() contains the code. This is a
            // substring test, so a short code also matches longer text containing it. No match
            // returns 0, the same result as a match on the first item.
            int indexSelect = 0;
            for (int i = 0; i < lvCompany.Items.Count; i++)
            {
                if (lvCompany.Items[i].ToString().Contains(vCodeCompagnie))
                {
                    indexSelect = i;
                    break;
                }
            }
            return indexSelect;
        }

        //INIT INDICE DATAGRID PRODUCT BEGIN IN PRICING
        private int getIndiceProduitInGridView(string vCodeProduit)
        {
            // Splits each product's CodeName on '-' and compares the trimmed first part by exact
            // equality. For example, a CodeName of "ABC - label" yields "ABC"; a CodeName with no
            // '-' is compared whole. No match returns 0, so the first product gets selected.
            int indexSelect = 0;
            for (int i = 0; i < dgProduct.Items.Count; i++)
            {
                // Every item in dgProduct must be a Product; any other item type makes this cast
                // throw InvalidCastException.
                Product vProduit = (Product)dgProduct.Items[i];
                string[] strArr = Regex.Split(vProduit.CodeName, "-");
                string codeProduitDansLaListe = strArr[0].Trim();
                if (codeProduitDansLaListe == vCodeProduit)
                {
                    indexSelect = i;
                    break;
                }
            }
            return indexSelect;
        }

        //SELECT INDICE WITH COUNTRYCODE API EN PARAMETRE 
        private int getIndiceCountryCode(string vCountryCode)
        {
            // The combo helpers from here down share one pattern. Each item is cast to
            // myComboBoxItem, null items are skipped, and the first index whose Value text
            // contains the code is returned. Matching is by substring, so an empty code matches
            // the first non-null item, and a null code makes string.Contains throw
            // ArgumentNullException. No match returns 0.
            int indexSelect = 0;
            for (int i = 0; i < cb_subscriberCountry.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_subscriberCountry.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vCountryCode))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE RELATIONPAX WITH RELATION API EN PARAMETRE 
        private int getIndiceRelationPax(string vRelationCode)
        {
            // Same search as getIndiceCountryCode, applied to the relation combo.
            int indexSelect = 0;
            for (int i = 0; i < cb_relationPax.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_relationPax.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vRelationCode))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE RESIDENCEPAX WITH RESIDENCE API EN PARAMETRE 
        private int getIndiceResidencePax(string vResidence)
        {
            // Same search, applied to the residence-country combo.
            int indexSelect = 0;
            for (int i = 0; i < cb_paysResidence.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_paysResidence.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vResidence))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE FOP WITH FOP API EN PARAMETRE 
        private int getIndiceFop(string vCodeFop)
        {
            // Same search, applied to the payment combo; its result has the same 0-on-no-match
            // rule.
            int indexSelect = 0;
            for (int i = 0; i < cb_formeDePaiement.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_formeDePaiement.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vCodeFop))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE CREDITCARDTYPE WITH CREDITCARD API EN PARAMETRE 
        private int getIndiceCreditCardType(string vCodeCreditCardType)
        {
            // Same search, applied to the card-type combo.
            int indexSelect = 0;
            for (int i = 0; i < cb_typeDeCarte.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_typeDeCarte.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vCodeCreditCardType))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE CREDITCARDREDUCTIONCODE WITH VCODEREDUCTION API EN PARAMETRE 
        private int getIndiceCodeReduction(string vCodeReduction)
        {
            // Unlike the other combo helpers, this one matches on the item's Text rather than its
            // Value.
            int indexSelect = 0;
            for (int i = 0; i < cb_ReductionCode.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_ReductionCode.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Text.Contains(vCodeReduction))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE DOCUMENTTYPE #INSIGHT WITH DOCUMENTTYPE API EN PARAMETRE 
        private int getIndiceDocumentType(string vCodeDocumentType)
        {
            // Same Value-based search, applied to the document-type combo.
            int indexSelect = 0;
            for (int i = 0; i < cb_typeDocument.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_typeDocument.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vCodeDocumentType))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }

        //SELECT INIDICE CURRENCY #AGENCIES WITH CURRENCY API EN PARAMETRE 
        private int getIndiceCurrency(string vCurrencyCode)
        {
            // Same Value-based search, applied to the agency currency combo.
            int indexSelect = 0;
            for (int i = 0; i < cb_agencyCurrency.Items.Count; i++)
            {
                myComboBoxItem comboBoxItem = (myComboBoxItem)cb_agencyCurrency.Items[i];
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Value.ToString().Contains(vCurrencyCode))
                    {
                        indexSelect = i;
                        break;
                    }
                }
            }
            return indexSelect;
        }


        //ECRITURE OPTIONNALGURANTEE DANS LA LISTE DES PARAMETREs A TRANSMETTRE POUR LA TARIFICATION(SELECTIONNE DANS LA MODAL)
        private void initParamListOptGarantee()
        {
            // Copies the selected optional guarantees, in order, into a new list and replaces
            // OptionalGuaranteeList with it, so any earlier list is dropped rather than merged.
            string[] arrayOPtionalGurantee = getOptionalGuaranteeSelected();
            List<string> listOPtionalGurantee = new List<string>();
            for (int i = 0; i < arrayOPtionalGurantee.Length; i++)
            {
                listOPtionalGurantee.Add(arrayOPtionalGurantee[i]);
            }
            paramPricingREquestData.OptionalGuaranteeList = listOPtionalGurantee;
        }



        //change flag des optionalGurantee (check dans le DataGrid)
        private void flagOptionalGuarantee()
        {
            //tableau de hashtable pour faciliter la recherche code garantie
            Hashtable tabCodeOptionalRegarantee;
            // Only the keys matter here; the table serves as a membership set of guarantee codes.
            // Hashtable.Add throws ArgumentException on a repeated key, so
            // globalISHOListExtensionCode must not contain the same code twice.
            tabCodeOptionalRegarantee = new Hashtable();

            //remplissage du tableau de hashlist
            for (int i = 0; i < globalISHOListExtensionCode.Count(); i++)
            {
                tabCodeOptionalRegarantee.Add(globalISHOListExtensionCode[i], globalISHOListExtensionCode[i]);
            }

            int compteurOptionalGarantie = 0;
            // Works on the product at dgProduct.SelectedIndex, so a product row must be selected.
            // Each guarantee's chkBox is cleared and then set when its Code is in the set, so the
            // product ends with exactly the listed codes ticked. For example, codes {A, C} over
            // guarantees A, B, C give true, false, true.
            foreach (OptionalGurantee optionalGuranteeItem in productList[dgProduct.SelectedIndex].OptionalGurantee)
            {
                productList[dgProduct.SelectedIndex].OptionalGurantee[compteurOptionalGarantie].chkBox = false;
                if (tabCodeOptionalRegarantee.ContainsKey(optionalGuranteeItem.Code))
                {
                    productList[dgProduct.SelectedIndex].OptionalGurantee[compteurOptionalGarantie].chkBox = true;
                }
                // The counter moves in step with the foreach, so each write goes to the element
                // currently being visited.
                compteurOptionalGarantie++;
            }
        }


    }
}
