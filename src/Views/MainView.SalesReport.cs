/*
 * Builds sales report requests for the main view and localises its date pickers. ExecSalesReport
 * fills the shared paramSalesReport field from the profile and the form, works out the date range
 * and prefixes the report type, then ThreadSalesReport calls the web service on a
 * BackgroundWorker. The service fills the same paramSalesReport by ref, so the completion handler
 * reads its status, URL and file name from it to tag the download and send buttons and prepare the
 * email. The progress bar is collapsed on every path that ends a request: failed date check,
 * success or error.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Dorvarex.Entity;
using Travelport.Smartpoint.Helpers.UI;
using Dorvarex.webServiceManager;
using System.ComponentModel;
using Primitives = System.Windows.Controls.Primitives;

namespace Dorvarex.Views
{
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Sets both culture and UI culture of the thread that raises Loaded, so later
        /// DateTime.Parse and ToString calls on that thread use the profile language; codes other
        /// than EN, ES and FR leave the culture unchanged.
        /// </summary>
        private void DatePicker_Loaded(object sender, RoutedEventArgs e)
        {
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

            // Each lookup returns early if the picker, its inner text box or the PART_Watermark
            // template part is missing, so the watermark mask is only set when the whole chain
            // exists.
            DatePicker picker = sender as DatePicker;
            if (picker == null) return;
            var textBox = Dorvarex.ViewModels.Utilitaires.GetChildOfType<Primitives.DatePickerTextBox>(picker);
            if (textBox == null) return;
            var watermark = textBox.Template.FindName("PART_Watermark", textBox) as ContentControl;
            if (watermark == null) return;
            watermark.Content = "___/___/_____";
        }

        /// <summary>
        /// Any picker wired to this handler limits the end picker: cal_DateFin cannot display dates
        /// before the selected date, and a cleared selection (null) removes the limit.
        /// </summary>
        private void DatePicker_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            DatePicker picker = sender as DatePicker;
            if (picker != null)
            {
                cal_DateFin.DisplayDateStart = picker.SelectedDate;
            }
        }

        private void DatePicker_CalendarOpened(object sender, RoutedEventArgs e)
        {
            cal_DateFin.Text = "";
        }

        private void tabOnglet_SelectionChanged(object sender, RoutedEventArgs e)
        {
            TabControl tabControl = sender as TabControl;

            if (tabControl != null)
            {
                switch (tabControl.SelectedIndex.ToString())
                {
                    case "3":
                        break;
                }
            }
        }


        #region sales 

        #region SalesReport
        private void ExecSalesReport(string TypeSalesReport)
        {
            string outputFormat = "pdf";

            if (txtFormat.IsChecked == true)
                outputFormat = "txt";

            paramSalesReport.idAgency = myProfile.agencyCode;
            paramSalesReport.reportType = TypeSalesReport + "." + outputFormat;
            paramSalesReport.language = myProfile.LanguageCodeUsed;
            paramSalesReport.GDSOrigin = myProfile.codeGds;
            paramSalesReport.mode = myProfile.Mode;
            paramSalesReport.travelAgentCode = myProfile.SignIN;

            // The displayed combo text is compared with the localised all-companies label, so this
            // branch follows the current language.
            if (cbSalesPerCompany.Text == Dico.GetValue<string>(codeLangue + "-ALL_COMPANIES"))
            {
                string listeCompanyCode = "";
                string Separateur = "";

                // Joins Code and Country of every listed company with commas; a company with Code
                // C and Country K contributes "CK", giving e.g. "CK,DL" for two items.
                for (int i = 0; i < lvCompany.Items.Count; i++)
                {
                    Company company = (Company)lvCompany.Items[i];
                    listeCompanyCode = listeCompanyCode + Separateur + company.Code + company.Country;
                    Separateur = ",";
                }
                paramSalesReport.selectedCompany = listeCompanyCode;
            }
            else
            {
                myComboBoxItem company_Selected = (myComboBoxItem)cbSalesPerCompany.SelectedItem;
                if (company_Selected != null)
                {
                    paramSalesReport.selectedCompany = company_Selected.Value.ToString();
                }
            }
            
            switch (TypeSalesReport)
            {
                case "MONTHLY":
                    // SelectedIndex is zero-based, so index 1 gives month 2; the end date is the
                    // first of the next month minus one day, i.e. the last day of February, 28 or
                    // 29 depending on the year.
                    DateTime dateDebut = new DateTime(Int32.Parse(cbYear.Text), cbMonth.SelectedIndex+1, 1);
                    DateTime dateFin = dateDebut.AddMonths(1).AddDays(-1);
                    paramSalesReport.startDateStat = dateDebut.ToString("yyyyMMdd");
                    paramSalesReport.endDateStat = dateFin.ToString("yyyyMMdd");
                    break;

                case "CUSTOMIZE":
                    // The report is only requested when the range check passes; otherwise the
                    // progress bar shown by the caller is hidden again.
                    if (checkSalesReportDate())
                    {
                        // Custom dates are read with the localised format pattern and rewritten as
                        // yyyyMMdd, the same form the monthly branch produces.
                        string formatDate = Dico.GetValue<string>(codeLangue + "-FORMAT_DATE");
                        paramSalesReport.startDateStat = DateTime.ParseExact(cal_DateDebut.Text, formatDate, CultureInfo.CurrentCulture.DateTimeFormat).ToString("yyyyMMdd");
                        paramSalesReport.endDateStat = DateTime.ParseExact(cal_DateFin.Text, formatDate, CultureInfo.CurrentCulture.DateTimeFormat).ToString("yyyyMMdd");
                    }
                    else
                    {
                        panel_ProgressBar.Height = 0.0;
                        return;
                    }
                    break;
            }

            // With nothing selected the date option is empty and contributes nothing to the report
            // type.
            myComboBoxItem cbDateSelectedItem = (myComboBoxItem)cbDateSelected.SelectedItem;
            string DateSelected = "";
            if (cbDateSelectedItem != null)
            {
                DateSelected = cbDateSelectedItem.Value.ToString();
            }
            
            string GroupOrIndiv = "I-";
            if (myProfile.Group == "1") GroupOrIndiv = "G-";
            
            // Prefixes the group flag and the date option to the type built earlier; with no date
            // option, a non-group profile and PDF, "MONTHLY" becomes "I-MONTHLY.pdf".
            paramSalesReport.reportType = GroupOrIndiv + DateSelected + paramSalesReport.reportType;
            
            ThreadSalesReport();
        }

        /// <summary>
        /// Both dates are parsed from the picker text and only whole days count: a gap of 365 days
        /// passes, 366 is rejected, and an end before the start is rejected. Each failure shows its
        /// own localised message.
        /// </summary>
        private bool checkSalesReportDate()
        {
            bool dateValide = true;
            TimeSpan ecart = DateTime.Parse(cal_DateFin.Text) - DateTime.Parse(cal_DateDebut.Text);
            int nbJours = ecart.Days;

            if (nbJours > 365)
            {
                UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(codeLangue + "-DAYS_OVER_365"));
                dateValide = false;
            }
            if (nbJours < 0)
            {
                UIHelper.Instance.ShowMessageBox(Dico.GetValue<string>(codeLangue + "-END_DATE_UNDER_START_DATE"));
                dateValide = false;
            }
            return dateValide;
        }

        public void ThreadSalesReport()
        {
            // The worker is created per request, so each call gets fresh event subscriptions.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += worker_doSalesReport;
            worker.RunWorkerCompleted += worker_SalesReportCompleted;

            worker.RunWorkerAsync(10000);
        }

        void worker_doSalesReport(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread; an exception thrown here reaches the completion handler as
            // e.Error instead of crashing the view.
            ServiceManager.getSalesReport(paramAuthenitcation, ref paramSalesReport);
        }

        void worker_SalesReportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success needs both no worker exception and an "OK" status written back by the
            // service.
            if (e.Error == null && paramSalesReport.outputStatus == "OK")
            {
                // Strips extension and group prefix from the stored type, so "I-MONTHLY.pdf"
                // becomes "MONTHLY"; the result is the folder part of the attachment path.
                string reportTypeWithoutExt = paramSalesReport.reportType.Replace(".pdf", "").Replace(".txt", "").Replace("I-", "").Replace("G-", "");
                btImg_DownloadSales.Tag = paramSalesReport.urlDocument;
                btImg_SendSales.Tag = reportTypeWithoutExt + "/" + paramSalesReport.outputFileName;

                //Préparation du mail
                string StartDateForMail = DateTime.ParseExact(paramSalesReport.startDateStat, "yyyyMMdd", CultureInfo.CurrentCulture.DateTimeFormat).ToString("dd/MM/yyyy");
                // The yyyyMMdd dates sent to the service are reformatted as dd/MM/yyyy and
                // substituted for the $dateDebut and $dateFin placeholders in the localised
                // subject and body.
                string EndDateForMail = DateTime.ParseExact(paramSalesReport.endDateStat, "yyyyMMdd", CultureInfo.CurrentCulture.DateTimeFormat).ToString("dd/MM/yyyy");
                parametresEmail.type = "SALES";
                parametresEmail.emailObject = myProfile.AgencyName + " : " + Dico.GetValue<string>(codeLangue + "-OBJET_MAIL_SALES_REPORT").Replace("$dateDebut", StartDateForMail).Replace("$dateFin", EndDateForMail);
                parametresEmail.voucherNumber = paramSalesReport.outputFileName;
                parametresEmail.attachement = reportTypeWithoutExt + "/" + paramSalesReport.outputFileName;
                parametresEmail.emailBody = Dico.GetValue<string>(codeLangue + "-BODY_MAIL_SALES_REPORT").Replace("$dateDebut", StartDateForMail).Replace("$dateFin", EndDateForMail);

                // A height of 40 reveals the download and send panel.
                panel_FileToDownload.Height = 40;
            }
            else
            {
                lbl_ErrorMessageSalesReport.Visibility = Visibility.Visible;
            }
            // Collapsing the progress bar here covers both success and error.
            panel_ProgressBar.Height = 0.0;
        }

        #endregion
        #endregion
    }
}
