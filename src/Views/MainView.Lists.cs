/*
 * Fills the main view's lists and combo boxes: the per-product quotation grids from the web
 * service, the passenger grid with its one-passenger detail form, and the drop-downs for reduction
 * codes, sales reports, countries, payment forms, card types, document types and currencies.
 * Quotation building first resets five product panels, then asks the service once for each product
 * code found in the request, then sets spacing and headers between the groups that returned rows.
 * Passenger detail works as a pair: getDetailICSpax copies one entry of lvPassengers into the
 * form, and updateDetailICSpax copies the form back and moves the grid selection on. Most combo
 * boxes are rebuilt from shared global lists as myComboBoxItem entries whose Value holds a code,
 * with the first entry selected. Some methods also change the current thread's culture or rewrite
 * shared list entries, so later displays depend on the order of calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.ComponentModel;
using System.Text.RegularExpressions;

using System.Globalization;
using Dorvarex.Entity;
using Dorvarex.ViewModels;

namespace Dorvarex.Views
{
    /// <summary>
    /// MainView.xaml 的交互逻辑
    /// </summary>

    public partial class MainView : UserControl
    {
        // build the quotation list
        private void buildQotationList(ref int nbItemIsho)
        {
            // to manage the user displays
            List<QuotationList> lvQuotationList = new List<QuotationList>();
            // The passenger count is kept as text in the shared nbPAx field and also shown in the
            // label below.
            nbPAx = paramPricingREquestData.PassengersList.Count.ToString();

            // The long run of leading spaces pushes the count to the right inside the label; the
            // dictionary title is lower-cased to read as a plain noun after the number.
            lbl_nbPax.Text = "                                                                          " + nbPAx + " " + Dico.GetValue<string>(codeLangue + "-PASSENGER_TITLE").ToLower();

            // The currency label is filled in now but stays hidden; any product group that returns
            // at least one quotation makes it visible again.
            lbl_SmartShoppingCurrencyUsed.Text = Dico.GetValue<string>(codeLangue + "-DEVISE").Replace(":", "") + " " + myProfile.CurrencyUsed;
            lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Hidden;

            // Every product panel starts hidden and every group header row starts at height 0;
            // header rows get their height back near the end only when iResultCode is above 1.
            panel_Annulation.Visibility = Visibility.Hidden;
            panel_enteteAnnulation.Height = 0;
            panel_Assitance.Visibility = Visibility.Hidden;
            panel_enteteAssistance.Height = 0;
            panel_Multirisques.Visibility = Visibility.Hidden;
            panel_enteteMultirisque.Height = 0;
            panel_Bagages.Visibility = Visibility.Hidden;
            panel_enteteBagages.Height = 0;
            panel_Packages.Visibility = Visibility.Hidden;
            panel_entetePackages.Height = 0;

            // Margins and heights are reset because later steps add a 12-pixel gap between
            // visible groups and collapse hidden ones; without the reset, gaps and collapsed
            // heights from a previous run would stay.
            panel_Annulation.Margin = new Thickness(0, 0, 0, 0);
            panel_Assitance.Margin = new Thickness(0, 0, 0, 0);
            panel_Multirisques.Margin = new Thickness(0, 0, 0, 0);
            panel_Bagages.Margin = new Thickness(0, 0, 0, 0);
            panel_Packages.Margin = new Thickness(0, 0, 0, 0);
            // A NaN height makes WPF size the panel to its content. This undoes the height of 0
            // that an earlier run may have set on a hidden neighbour group.
            panel_Annulation.Height = double.NaN;
            panel_Assitance.Height = double.NaN;
            panel_Multirisques.Height = double.NaN;
            panel_Bagages.Height = double.NaN;

            // Group labels are collapsed here and reopened to 15 pixels only by a group that
            // actually returned rows.
            lbl_Annulation.Height = 0;
            lbl_Assitance.Height = 0;
            lbl_Multirisques.Height = 0;
            lbl_Bagages.Height = 0;
            lbl_Packages.Height = 0;

            // Each GetQuotationlist call gets this by reference, so after the last call it holds
            // whatever that call left there. The one-group and multi-group steps at the end read
            // only that final value.
            int iResultCode = 0;

            // Only ANN product
            if (paramPricingREquestData.typeProduitISHO.Contains("[ANN]"))
            {
                // The product string holds bracketed codes; for example "[ANN][BAG]" runs only the
                // ANN and BAG blocks and leaves the other three panels hidden. ANN is the first
                // block, so it assigns nbItemIsho and replaces any value the caller passed in;
                // every later block adds to it.
                lvQuotationList = webServiceManager.ServiceManager.GetQuotationlist("ANN", myProfile, paramAuthenitcation, paramPricingREquestData, companyList, ref iResultCode);
                nbItemIsho = lvQuotationList.Count;
                if (lvQuotationList.Count > 0)
                {
                    dgIshoping_Annulation.ItemsSource = lvQuotationList;
                    // The grid is sorted descending on column index 1, and then that column is
                    // hidden, so the rows keep that order while the column itself does not show.
                    Utilitaires.SortDataGrid(dgIshoping_Annulation, 1, ListSortDirection.Descending);
                    dgIshoping_Annulation.Columns[1].Visibility = Visibility.Hidden;
                    panel_Annulation.Visibility = Visibility.Visible;
                    lbl_Annulation.Height = 15;
                    lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Visible;
                }
            }

            // only MUL product
            if (paramPricingREquestData.typeProduitISHO.Contains("[MUL]"))
            {
                // The same local list variable is reused for each product; every grid keeps its
                // own list as ItemsSource, so the earlier grids still show their results.
                lvQuotationList = webServiceManager.ServiceManager.GetQuotationlist("MUL", myProfile, paramAuthenitcation, paramPricingREquestData, companyList, ref iResultCode);
                nbItemIsho = nbItemIsho + lvQuotationList.Count;
                if (lvQuotationList.Count > 0)
                {
                    dgIshoping_Multirisques.ItemsSource = lvQuotationList;
                    Utilitaires.SortDataGrid(dgIshoping_Multirisques, 1, ListSortDirection.Descending);
                    dgIshoping_Multirisques.Columns[1].Visibility = Visibility.Hidden;
                    panel_Multirisques.Visibility = Visibility.Visible;
                    // Spacing is worked out only against the group just above. If Annulation is
                    // hidden, it is collapsed to height 0 and Multirisques gets a 12-pixel top
                    // margin; if Annulation is visible, Annulation gets a 12-pixel bottom margin.
                    // Either way there is one 12-pixel gap between the two groups.
                    if (panel_Annulation.Visibility == Visibility.Hidden)
                    {
                        panel_Annulation.Height = 0;
                        panel_Multirisques.Margin = new Thickness(0, 12, 0, 0);
                    }
                    else
                        panel_Annulation.Margin = new Thickness(0, 0, 0, 12);

                    lbl_Multirisques.Height = 15;
                    lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Visible;
                }
            }


            // only ASS product
            if (paramPricingREquestData.typeProduitISHO.Contains("[ASS]"))
            {
                lvQuotationList = webServiceManager.ServiceManager.GetQuotationlist("ASS", myProfile, paramAuthenitcation, paramPricingREquestData, companyList, ref iResultCode);
                nbItemIsho = nbItemIsho + lvQuotationList.Count;
                if (lvQuotationList.Count > 0)
                {
                    dgIshoping_Assitance.ItemsSource = lvQuotationList;
                    Utilitaires.SortDataGrid(dgIshoping_Assitance, 1, ListSortDirection.Descending);
                    dgIshoping_Assitance.Columns[1].Visibility = Visibility.Hidden;
                    panel_Assitance.Visibility = Visibility.Visible;
                    // Only Multirisques is checked here. For example, with ANN and ASS returned
                    // and MUL empty, Multirisques is collapsed and Assistance gets the 12-pixel
                    // top margin, which keeps a gap between Annulation and Assistance.
                    if (panel_Multirisques.Visibility == Visibility.Hidden)
                    {
                        panel_Multirisques.Height = 0;
                        panel_Assitance.Margin = new Thickness(0, 12, 0, 0);
                    }
                    else
                        panel_Multirisques.Margin = new Thickness(0, 0, 0, 12);

                    lbl_Assitance.Height = 15;
                    lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Visible;
                }
            }
            
            // only BAG product
            if (paramPricingREquestData.typeProduitISHO.Contains("[BAG]"))
            {
                lvQuotationList = webServiceManager.ServiceManager.GetQuotationlist("BAG", myProfile, paramAuthenitcation, paramPricingREquestData, companyList, ref iResultCode);
                nbItemIsho = nbItemIsho + lvQuotationList.Count;
                if (lvQuotationList.Count > 0)
                {
                    dgIshoping_Bagages.ItemsSource = lvQuotationList;
                    Utilitaires.SortDataGrid(dgIshoping_Bagages, 1, ListSortDirection.Descending);
                    dgIshoping_Bagages.Columns[1].Visibility = Visibility.Hidden;
                    panel_Bagages.Visibility = Visibility.Visible;
                    // Bagages uses the same rule against Assistance: collapse Assistance and give
                    // Bagages a top margin, or give the visible Assistance a bottom margin.
                    if (panel_Assitance.Visibility == Visibility.Hidden)
                    {
                        panel_Assitance.Height = 0;
                        panel_Bagages.Margin = new Thickness(0, 12, 0, 0);
                    }
                    else
                        panel_Assitance.Margin = new Thickness(0, 0, 0, 12);

                    lbl_Bagages.Height = 15;
                    lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Visible;
                }
            }


            // only PKG product
            if (paramPricingREquestData.typeProduitISHO.Contains("[PKG]"))
            {
                lvQuotationList = webServiceManager.ServiceManager.GetQuotationlist("PKG", myProfile, paramAuthenitcation, paramPricingREquestData, companyList, ref iResultCode);
                nbItemIsho = nbItemIsho + lvQuotationList.Count;
                if (lvQuotationList.Count > 0)
                {
                    dgIshoping_Packages.ItemsSource = lvQuotationList;
                    Utilitaires.SortDataGrid(dgIshoping_Packages, 1, ListSortDirection.Descending);
                    dgIshoping_Packages.Columns[1].Visibility = Visibility.Hidden;
                    panel_Packages.Visibility = Visibility.Visible;
                    // Packages checks Bagages in the same way; being last, no later group sets a
                    // bottom margin on Packages.
                    if (panel_Bagages.Visibility == Visibility.Hidden)
                    {
                        panel_Bagages.Height = 0;
                        panel_Packages.Margin = new Thickness(0, 12, 0, 0);
                    }
                    else
                        panel_Bagages.Margin = new Thickness(0, 0, 0, 12);

                    lbl_Packages.Height = 15;
                    lbl_SmartShoppingCurrencyUsed.Visibility = Visibility.Visible;
                }
            }
            
            // Only one group display
            if (iResultCode == 1)
            {
                // output size for one group
                if (panel_Annulation.Visibility == Visibility.Visible)
                    dgIshoping_Annulation.MaxHeight = 250;
                // When iResultCode ends at 1, each visible grid is capped at 250 pixels, so a long
                // list scrolls inside its grid instead of stretching the view.
                if (panel_Multirisques.Visibility == Visibility.Visible)
                    dgIshoping_Multirisques.MaxHeight = 250;
                if (panel_Assitance.Visibility == Visibility.Visible)
                    dgIshoping_Assitance.MaxHeight = 250;
                if (panel_Bagages.Visibility == Visibility.Visible)
                    dgIshoping_Bagages.MaxHeight = 250;
                if (panel_Packages.Visibility == Visibility.Visible)
                    dgIshoping_Packages.MaxHeight = 250;
            }

            // If multi group
            if (panel_Annulation.Visibility == Visibility.Visible)
                if (iResultCode > 1)
                    panel_enteteAnnulation.Height = 17;
            // When iResultCode ends above 1, each visible group gets a 17-pixel header row so the
            // groups can be told apart. Hidden groups keep the height of 0 set at the start.
            if (panel_Multirisques.Visibility == Visibility.Visible)
                if (iResultCode > 1)
                    panel_enteteMultirisque.Height = 17;
            if (panel_Assitance.Visibility == Visibility.Visible)
                if (iResultCode > 1)
                    panel_enteteAssistance.Height = 17;
            if (panel_Bagages.Visibility == Visibility.Visible)
                if (iResultCode > 1)
                    panel_enteteBagages.Height = 17;
            if (panel_Packages.Visibility == Visibility.Visible)
                if (iResultCode > 1)
                    panel_entetePackages.Height = 17;

        }

        // Build the table --> passenger groupe
        private void buildDataGridPassengers()
        {
            // Binds the shared passenger list to the grid; the detail form, the combo box and the
            // counter all index into this same list.
            dgPassengers.ItemsSource = lvPassengers;

            // The leading asterisk marks the amounts as being in the profile's currency code. The
            // colon is stripped from the dictionary label so that the code can follow it directly.
            lbl_ListPassengersCurrencyUsed.Text = "*" + Dico.GetValue<string>(codeLangue + "-DEVISE").Replace(":", "") + " " + myProfile.CurrencyCode;
            // The dictionary text carries a "$nbPax" token that is replaced by the passenger
            // count; for example, with 3 passengers the text reads with "3" in that place.
            lbl_amountFLT.Text = Dico.GetValue<string>(codeLangue + "-AMOUNT_FLT").Replace("$nbPax", lvPassengers.Count.ToString());

            // Fixed layout for the amount row: the CRU column is collapsed to width 0, while the
            // flight, car and hotel columns get set sizes and margins.
            panel_amountCRU.Width = 0;
            panel_amountCRU.Margin = new Thickness(0, 0, 0, 0);
            panel_amount_FLT.Height = 18;
            panel_amount_FLT.Margin = new Thickness(0, 0, 45, 3);
            panel_amountCAR.Width = 98;
            panel_amountCAR.Margin = new Thickness(0, 0, 0, 0);
            panel_amountHTL.Width = 85;
            panel_amountHTL.Margin = new Thickness(3, 0, 0, 0);

            // Additional Bookings
            if (lvOtherTripType.Count > 0)
            {
                // Flight, car and hotel amounts are filled in only when there are additional
                // bookings; otherwise these fields keep whatever text they already had.
                txt_amountFLT.Text = paramPricingREquestData.TravelPriceFLT.Replace(".", myProfile.DecimalPoint);
                foreach (OtherTripType ott in lvOtherTripType)
                {
                    if (ott.TripTypeCode == "CAR")
                    {
                        // The amount is formatted with the invariant culture so the decimal
                        // separator is always "." before it is swapped for the profile's
                        // separator; for example, 1234.5 becomes "1234.50" and then "1234,50" when
                        // the profile uses a comma. If several CAR entries exist, the last one
                        // wins.
                        txt_amountCAR.Text = ott.ApproximateTotal.ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);
                    }
                    if (ott.TripTypeCode == "HTL")
                    {
                        txt_amountHTL.Text = ott.ApproximateTotal.ToString("0.00", CultureInfo.InvariantCulture).Replace(".", myProfile.DecimalPoint);
                    }
                }
            }

            // The total trip price is already a string from the request; only its "." is replaced
            // by the profile's decimal point.
            txt_totalTripPrice.Text = paramPricingREquestData.TravelPriceAmountVAT.Replace(".", myProfile.DecimalPoint);

            // Always starts the detail form on the first passenger, so lvPassengers must hold at
            // least one entry when this runs.
            globalIpax = 0;
            getDetailICSpax(globalIpax);
        }

        // Init the subcriber list = combobox
        private void initCbSubcriber()
        {
            // The list is cleared first so repeated calls do not add duplicate entries.
            cb_listPassenger.Items.Clear();

            for (int i = 0; i < lvPassengers.Count; i++)
            {
                // Only passengers of type "ADT" are offered, as "Lastname/Firstname". Because of
                // this, positions in the combo box do not match positions in lvPassengers when
                // other passenger types are present.
                if (lvPassengers[i].Type == "ADT")
                {
                    ComboBoxItem combBoxItem = new ComboBoxItem();
                    combBoxItem.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    combBoxItem.Content = lvPassengers[i].Lastname + "/" + lvPassengers[i].Firstname;
                    cb_listPassenger.Items.Add(combBoxItem);
                }
            }
        }

        // display the ISC Pax
        private void getDetailICSpax(int iPax)
        {
            // "(s)" is removed from the dictionary title so that the heading reads in the singular
            // before the name.
            lbl_nomPrenomPassager.Text = Dico.GetValue<string>(codeLangue + "-PASSENGER_TITLE").Replace("(s)", "") + ": " + lvPassengers[iPax].Lastname + " " + lvPassengers[iPax].Firstname;
            // Shows the position as a one-based count over the grid rows; for example, iPax 0 out
            // of 3 rows shows "1/3".
            lbl_numPaxUpdated.Text = (iPax + 1).ToString() + "/" + dgPassengers.Items.Count.ToString();

            // Every field is reset before filling, so values from the passenger shown before never
            // carry over. The birth date gets a "dd/mm/yyyy" placeholder, which updateDetailICSpax
            // treats as empty.
            flagICSpaxUpdated.Visibility = Visibility.Hidden;
            txt_dateNaissance.Text = "dd/mm/yyyy";
            txt_dateEmission.Text = "";
            txt_dateExpiration.Text = "";
            txt_numDocument.Text = "";
            txt_phoneNumberPax.Text = "";
            txt_emailPax.Text = "";

            cb_relationPax.SelectedIndex = 0;
            cb_typeDocument.SelectedIndex = 0;
            cb_paysEmission.SelectedIndex = 0;
            cb_paysResidence.SelectedIndex = 0;

            // Each required field starts with a red border and turns light grey only when the
            // passenger already has a value for it; the red borders mark what is still to be
            // entered.
            txt_dateNaissance.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].Birthdate))
            {
                txt_dateNaissance.Text = lvPassengers[iPax].Birthdate;
                txt_dateNaissance.BorderBrush = Brushes.LightGray;
            }

            txt_dateEmission.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].DeliveryDate))
            {
                txt_dateEmission.Text = lvPassengers[iPax].DeliveryDate;
                txt_dateEmission.BorderBrush = Brushes.LightGray;
            }

            txt_dateExpiration.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].ExpirationDate))
            {
                txt_dateExpiration.Text = lvPassengers[iPax].ExpirationDate;
                txt_dateExpiration.BorderBrush = Brushes.LightGray;
            }

            txt_numDocument.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].NumeroDocument))
            {
                txt_numDocument.Text = lvPassengers[iPax].NumeroDocument;
                txt_numDocument.BorderBrush = Brushes.LightGray;
            }

            // The document type has no red/grey border. With no stored type it stays on entry 0,
            // set above.
            if (!string.IsNullOrEmpty(lvPassengers[iPax].DocumentType))
                cb_typeDocument.SelectedIndex = getIndiceDocumentType(lvPassengers[iPax].DocumentType);

            cb_paysEmission.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].DeliveryCountry))
            {
                cb_paysEmission.SelectedIndex = getIndiceCountryCode(lvPassengers[iPax].DeliveryCountry);
                cb_paysEmission.BorderBrush = Brushes.LightGray;
            }


            txt_phoneNumberPax.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].phone))
            {
                txt_phoneNumberPax.Text = lvPassengers[iPax].phone;
                txt_phoneNumberPax.BorderBrush = Brushes.LightGray;

            }

            txt_emailPax.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].email))
            {
                txt_emailPax.Text = lvPassengers[iPax].email;
                txt_emailPax.BorderBrush = Brushes.LightGray;
            }

            cb_relationPax.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].relation))
            {
                cb_relationPax.SelectedIndex = getIndiceRelationPax(lvPassengers[iPax].relation);
                cb_relationPax.BorderBrush = Brushes.LightGray;
            }

            cb_paysResidence.BorderBrush = Brushes.Red;
            if (!string.IsNullOrEmpty(lvPassengers[iPax].residence))
            {
                cb_paysResidence.SelectedIndex = getIndiceResidencePax(lvPassengers[iPax].residence);
                cb_paysResidence.BorderBrush = Brushes.LightGray;
            }

            // Runs after the document type has been selected, so that it sees this passenger's
            // type rather than the previous one.
            showDetailTypeDocument();
           
            // si dernier passager, effacer le message "saisie obligatoire"
            if (iPax + 1 == dgPassengers.Items.Count)
            {
                // On the last passenger (one-based position equal to the row count), the
                // mandatory-entry message is cleared.
                lbl_messageSaisieObligatoire.Text = "";
            }
        }

        // Save the detail and go forward to another passenger
        private void updateDetailICSpax(int iPax)
        {
                // Text fields are copied as typed, including empty strings; a birth date still
                // showing the "dd/mm/yyyy" placeholder is stored empty.
                lvPassengers[iPax].Birthdate = txt_dateNaissance.Text == "dd/mm/yyyy" ? "" : txt_dateNaissance.Text;
                // These fields are copied as typed, so clearing a box in the form also clears the
                // stored value.
                lvPassengers[iPax].DeliveryDate = txt_dateEmission.Text;
                lvPassengers[iPax].ExpirationDate = txt_dateExpiration.Text;
                lvPassengers[iPax].NumeroDocument = txt_numDocument.Text;
                lvPassengers[iPax].phone = txt_phoneNumberPax.Text;
                lvPassengers[iPax].email = txt_emailPax.Text;

                // A combo box still showing its dictionary placeholder text is skipped, which
                // leaves the passenger's previous relation unchanged rather than clearing it.
                if (cb_relationPax.Text != Dico.GetValue<string>(codeLangue + "-RELATION"))
                {
                    myComboBoxItem item = (myComboBoxItem)cb_relationPax.SelectedItem;
                    if (item != null && item is myComboBoxItem)
                    {
                        lvPassengers[iPax].relation = item.Value.ToString();
                    }
                }

                // Residence is skipped the same way when the box shows the COUNTRY_OF_RESIDENCE
                // placeholder, which is the label initCbResidencePax gives to an entry with an
                // empty country name.
                if (cb_paysResidence.Text != Dico.GetValue<string>(codeLangue + "-COUNTRY_OF_RESIDENCE"))
                {
                    myComboBoxItem item2 = (myComboBoxItem)cb_paysResidence.SelectedItem;
                    if (item2 != null && item2 is myComboBoxItem)
                    {
                        lvPassengers[iPax].residence = item2.Value.ToString();
                    }
                }


                // Document type and delivery country use "-" as the text that means nothing was
                // chosen.
                if (cb_typeDocument.Text != "-")
                {
                    myComboBoxItem item3 = (myComboBoxItem)cb_typeDocument.SelectedItem;
                    if (item3 != null && item3 is myComboBoxItem)
                    {
                        lvPassengers[iPax].DocumentType = item3.Value.ToString();
                    }
                }

                if (cb_paysEmission.Text != "-")
                {
                    myComboBoxItem item4 = (myComboBoxItem)cb_paysEmission.SelectedItem;
                    if (item4 != null && item4 is myComboBoxItem)
                    {
                        lvPassengers[iPax].DeliveryCountry = item4.Value.ToString();
                    }
                    // The delivery-country border is turned grey whenever the box text is not "-",
                    // even if the selected item could not be read.
                    cb_paysEmission.BorderBrush = Brushes.LightGray;
                }


            // The updated flag stays visible until getDetailICSpax hides it again for the next
            // passenger shown.
            flagICSpaxUpdated.Visibility = Visibility.Visible;

            // Moves the grid to the next row and scrolls it into view; on the last row the
            // selection stays where it is.
            if (iPax < dgPassengers.Items.Count-1)
            { 
                dgPassengers.SelectedIndex = iPax + 1;
                dgPassengers.ScrollIntoView(dgPassengers.Items.GetItemAt(iPax + 1));
            }
        }

        // Init the reduction code list
        private void initCbReductionCode()
        {
            // Clearing first makes the method safe to call again without duplicate entries.
            cb_ReductionCode.Items.Clear();

            // Entry 0 shows "-" with code "IND" and is the default selection; entry 1 is the
            // family reduction with code "FAM".
            myComboBoxItem cbItem0 = new myComboBoxItem();
            cbItem0.Text = "-";
            cbItem0.Value = "IND";
            cb_ReductionCode.Items.Add(cbItem0);


            
            myComboBoxItem cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-CODE_REDUCTION_FAMILLE");
            cbItem.Value = "FAM";
            cb_ReductionCode.Items.Add(cbItem);

            #region reduction codes list

            for (int i = 0; i < globalReductionCodeList.Count; i++)
            {

                string reductionCodeName = globalReductionCodeList[i].Name;
                string reductionCodeCode = globalReductionCodeList[i].Code;

                // A "LIB" code clears every entry added so far, including "-" and "FAM", and puts
                // its name in the label instead. Entries after it are still added; for example,
                // codes [A, LIB, B] leave only B in the list.
                if (reductionCodeCode == "LIB")
                {
                    // champ secret agence
                    cb_ReductionCode.Items.Clear();
                    cb_ReductionCode.Items.Refresh();
                    lblReductionCode.Text = reductionCodeName;
                }
                else
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    cbItem2.Text = reductionCodeName;
                    cbItem2.Value = reductionCodeCode;
                    cb_ReductionCode.Items.Add(cbItem2);
                }
            }

            #endregion


            // Selects the first entry, which is "-" unless a LIB code cleared the list.
            cb_ReductionCode.SelectedIndex = 0;
        }

        // aide à la vente
        private void initCbAideAlaVente()
        {
            // The title and text are set only when the profile text is not empty; otherwise the
            // fields keep their current content.
            if (myProfile.texteAideAlaVente!="")
            {
                title_aideAlavente.Text = myProfile.titreAideAlaVente;
                content_aideAlavente.Text = myProfile.texteAideAlaVente;

            }
        }

        // Init sales report
        private void initCbSalesReport()
        {
            // The customised-period section and the download panel start collapsed at height 0,
            // with the monthly report selected.
            customizedSales.Height = 0;

            cbSalesReport.Items.Clear();

            myComboBoxItem cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-SALES_REPORT_MONTHLY");
            cbItem.Value = "MONTHLY";
            cbSalesReport.Items.Add(cbItem);

            cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-SALES_REPORT_CUSTOMIZE");
            cbItem.Value = "CUSTOMIZE";
            cbSalesReport.Items.Add(cbItem);

            cbSalesReport.SelectedIndex = 0;

            panel_FileToDownload.Height = 0;

            // These four calls fill the month, year, agent-code and date-type boxes; initCbMonth
            // also changes the current thread's culture.
            initCbMonth();
            initCbYear();
            initCbListCodeAgent();
            initCbDateType();

        }

        // Init month
        private void initCbMonth()
        {
            // Changes the culture of the current thread, which affects all later formatting on
            // that thread as well as the month names. A language code other than these three
            // leaves the culture as it is.
            switch (myProfile.LanguageCodeUsed)
            {
                case "EN":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                    break;
                case "ES":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                    break;
                case "FR":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                    break;
            }

            cbMonth.Items.Clear();
            int iMonth;
            DateTime dtDateTime = DateTime.Now;
            // The default is the month before the current one; in January, AddMonths(-1) gives
            // December, so the selected index is 11.
            dtDateTime = dtDateTime.AddMonths(-1);
            iMonth = dtDateTime.Month;

            // MonthNames holds 13 entries, the last one empty for 13-month calendars, so only the
            // first 12 are added.
            for (int i = 0; i < 12; i++)
            {
                cbMonth.Items.Add(CultureInfo.CurrentUICulture.DateTimeFormat.MonthNames[i]);
            }

            // show the past month from current date
            cbMonth.SelectedIndex = iMonth-1;
        }

        // Init year
        private void initCbYear()
        { 
            // Offers the current year and the two before it, newest first, for example Y, Y-1 and
            // Y-2, with Y shown by default.
            int iYear = DateTime.Now.Year;

            cbYear.Items.Clear();

            for (int i = 0; i < 3; i++)
            {
                cbYear.Items.Add( (iYear - i).ToString());
            }

            cbYear.Text = iYear.ToString();
        }

        // Init Date Type
        private void initCbDateType()
        {
            cbDateSelected.Items.Clear();

            myComboBoxItem cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-SUBSCRIPTION_DATE");
            // The Value is an empty prefix for subscription date and "T-" for travel date.
            cbItem.Value = "";
            cbDateSelected.Items.Add(cbItem);

            cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-TRAVEL_DATE");
            cbItem.Value = "T-";
            cbDateSelected.Items.Add(cbItem);

            cbDateSelected.SelectedIndex = 0;
        }

        // Init Agent code
        private void initCbListCodeAgent()
        {
            cbListCodeAgent.Items.Clear();

            myComboBoxItem cbItem = new myComboBoxItem();
            cbItem.Text = Dico.GetValue<string>(codeLangue + "-ALL_AGENT_CODES");
            // Entry 0, with value "*", stands for all agent codes and stays the default even when
            // the service call fails.
            cbItem.Value = "*";
            cbListCodeAgent.Items.Add(cbItem);

            string strListCodeAgent = "";
            // The service fills strListCodeAgent through the ref parameter; the codes are added
            // only when the call reports success.
            bool bsuccess = webServiceManager.ServiceManager.getListCodeAgent(myProfile, paramAuthenitcation, ref strListCodeAgent);

            if (bsuccess)
            {
                // The codes are separated by semicolons; for example, "A1;B2" gives two entries.
                // An empty string or a trailing semicolon gives an empty entry.
                string[] vListCodeAgent = Regex.Split(strListCodeAgent, ";");

                // Boucle pour afficher chaque code agent
                for (int i = 0; i < vListCodeAgent.Length; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    cbItem2.Text = vListCodeAgent[i];
                    cbItem2.Value = vListCodeAgent[i];
                    cbListCodeAgent.Items.Add(cbItem2);
                }
            }

            cbListCodeAgent.SelectedIndex = 0;
        }

        // Init Sales per company
        private void initCbSalesPerCompany()
        {
            cbSalesPerCompany.Items.Clear();

            // Entry 0 is a plain string, not a myComboBoxItem, so code reading the selection must
            // handle both kinds.
            cbSalesPerCompany.Items.Add(Dico.GetValue<string>(codeLangue + "-ALL_COMPANIES"));

            for (int i = 0; i < lvCompany.Items.Count; i++)
            {
                Company company = (Company)lvCompany.Items[i];

                myComboBoxItem cbItem = new myComboBoxItem();

                cbItem.Text = company.Name;
                // The Value joins company code and country with no separator; for example, code
                // "AB" and country "FR" give "ABFR".
                cbItem.Value = company.Code + company.Country;

                cbSalesPerCompany.Items.Add(cbItem);
            }

            cbSalesPerCompany.SelectedIndex = 0;
        }

        // Init subscriber country code : bottom
        private void initCbSubscriberCountryCode()
        {
            // Any exception is only written to the log, leaving the box filled up to the failing
            // entry and the selection unset.
            try
            {
                cb_subscriberCountry.Items.Clear();

                for (int i = 0; i < globalCountryList.Count; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    // Entries show as "Code-Name", while Value keeps only the code.
                    cbItem2.Text = globalCountryList[i].Code + "-" + globalCountryList[i].Name;
                    cbItem2.Value = globalCountryList[i].Code;
                    cb_subscriberCountry.Items.Add(cbItem2);
                }

                cb_subscriberCountry.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbSubscriberCountryCode] - " + ex.Message);
            }
        }

        // Init fop
        private void initCbFop()
        {
            // Same pattern as the country list: "Code-Name" text, code as Value, first entry
            // selected, and failures logged.
            try
            {
                cb_formeDePaiement.Items.Clear();

                for (int i = 0; i < globalFopList.Count; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    cbItem2.Text = globalFopList[i].Code + "-" + globalFopList[i].Name;
                    cbItem2.Value = globalFopList[i].Code;
                    cb_formeDePaiement.Items.Add(cbItem2);
                }

                cb_formeDePaiement.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbFop] - " + ex.Message);
            }
        }

        // Init credit card type
        private void initCbCreditCardType()
        {
            // Built like the payment list, from the global credit-card type list.
            try
            {
                cb_typeDeCarte.Items.Clear();

                for (int i = 0; i < globalCreditCardTypeList.Count; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    cbItem2.Text = globalCreditCardTypeList[i].Code + "-" + globalCreditCardTypeList[i].Name;
                    cbItem2.Value = globalCreditCardTypeList[i].Code;
                    cb_typeDeCarte.Items.Add(cbItem2);
                }
                cb_typeDeCarte.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbCreditCardType] - " + ex.Message);
            }


        }

        // Init document type
        private void initCbDocumentType()
        {
            try
            {
                cb_typeDocument.Items.Clear();

                for (int i = 0; i < globalDocumentTypeList.Count; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    // An empty name is replaced inside the shared global list itself, not only in
                    // the combo box, so other users of that list see the dictionary text
                    // afterwards.
                    if (globalDocumentTypeList[i].Name == "")
                    {
                        globalDocumentTypeList[i].Name = Dico.GetValue<string>(codeLangue + "-DOCUMENT_IDENTITE");
                    }
                    cbItem2.Text = globalDocumentTypeList[i].Name;
                    cbItem2.Value = globalDocumentTypeList[i].Code;
                    cb_typeDocument.Items.Add(cbItem2);
                }

                cb_typeDocument.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbDocumentType] - " + ex.Message);
            }
        }

        // Init delivery country
        private void initCbDelieryCountry()
        {

            try
            {
                cb_paysEmission.Items.Clear();

                for (int i = 0; i < globalCountryList.Count; i++)
                {
                    string countryName = globalCountryList[i].Name;
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    // Unlike the document types, an empty country name is replaced only in a local
                    // copy, so the shared country list keeps its empty name.
                    if (countryName == "")
                    {
                        countryName = Dico.GetValue<string>(codeLangue + "-NATIONALITY");
                    }
                    cbItem2.Text = countryName;
                    cbItem2.Value = globalCountryList[i].Code;
                    cb_paysEmission.Items.Add(cbItem2);
                }

                cb_paysEmission.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbDelieryCountry] - " + ex.Message);
            }


        }

        // Init currency list
        private void initCbCurrencyList()
        {
            try
            {
                // Fills the currency list like the other code lists.
                cb_agencyCurrency.Items.Clear();

                for (int i = 0; i < globalCurrencyList.Count; i++)
                {
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    cbItem2.Text = globalCurrencyList[i].Code + "-" + globalCurrencyList[i].Name;
                    cbItem2.Value = globalCurrencyList[i].Code;
                    cb_agencyCurrency.Items.Add(cbItem2);
                }

            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [initCbDelieryCountry] - " + ex.Message);
            }


        }

        // Init pax residence country
        private void initCbResidencePax()
        {

            try
            {
                cb_paysResidence.Items.Clear();

                for (int i = 0; i < globalCountryList.Count; i++)
                {
                    string countryName = globalCountryList[i].Name;
                    myComboBoxItem cbItem2 = new myComboBoxItem();
                    // The residence list uses the same countries but a different placeholder text,
                    // which updateDetailICSpax compares against to skip an unset residence.
                    if (countryName == "")
                    {
                        countryName = Dico.GetValue<string>(codeLangue + "-COUNTRY_OF_RESIDENCE");
                    }
                    cbItem2.Text = countryName;
                    cbItem2.Value = globalCountryList[i].Code;
                    cb_paysResidence.Items.Add(cbItem2);
                }

                cb_paysResidence.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Utilitaires.writeLog("Erreur : [cb_paysResidence] - " + ex.Message);
            }


        }

    }
}
