/*
 * Groups static helpers that the views and the service layer call one by one: logging to a
 * temporary file, an e-mail address check, opening and probing the information form (IF) document,
 * a browser window, pass-through calls to ServiceManager for pricing and booking, filling of the
 * customer e-mail from Dico texts, DataGrid sorting and a visual-tree search. The class holds no
 * state, so the methods need no call order; isIFexist reports its failures through writeLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;

namespace Dorvarex.ViewModels
{
    /// <summary>
    /// Shared helpers of the views and of the service layer.
    /// </summary>
    public static class Utilitaires
    {
        /// <summary>
        /// Appends a dated line to Dorvarex.log in the user's temporary folder.
        /// </summary>
        public static void writeLog(string message)
        {
            // Only IOException is swallowed, so a locked or unwritable log file never stops the
            // caller; other exception types still reach it.
            try
            {
                // Each call opens, appends and closes the file, stamping local time as
                // year-month-day and 24-hour hour:minute:second.
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "Dorvarex.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        public static bool IsEmail(string address)
        {
            return !String.IsNullOrEmpty(address) && Regex.IsMatch(address.Trim(), @"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$");
        }

        /// <summary>
        /// Tells whether the information form (IF) document at the url can be reached.
        /// </summary>
        public static bool isIFexist(string url)
        {
            if (String.IsNullOrEmpty(url))
                return false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // HEAD asks for headers only, so the document body is not downloaded.
                request.Method = "HEAD";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only 200 counts as present; GetResponse throws WebException for error
                    // statuses such as 404, which ends in the catch below and returns false.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                writeLog("Erreur : [isIFexist] - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the information form (IF) document in the default browser.
        /// </summary>
        public static void showIF(string url)
        {
            // An empty or null url does nothing; otherwise the shell opens it with its default
            // handler.
            if (!String.IsNullOrEmpty(url))
                Process.Start(url);
        }

        public static void CreateNewBrowserWindow(string title, string url)
        {
            Window window = new Window();
            window.Title = title;
            // new Uri throws on a null, relative or malformed url; the window is shown
            // non-modally, so this method returns at once.
            window.Content = new WebBrowser() { Source = new Uri(url) };
            window.Show();
        }

        public static bool doIPPREQ(Profile myProfile, Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, ref Voucher myVoucher, ref List<ICS> ICSlist)
        {
            // The voucher and ICS list pass through by ref, so whatever execIPPREQ assigns reaches
            // the caller, and its bool result is returned unchanged.
            return ServiceManager.execIPPREQ(myProfile, paramAuthenitcation, ref paramPricingREquestData, ref myVoucher, ref ICSlist);
        }

        public static bool doIPBREQ(Profile myProfile, Authentication paramAuthenitcation, PricingRequestData paramPricingREquestData, ref Voucher myVoucher, ref List<ICS> ICSlist, ref List<PassengerPolicy> passengersPolicy)
        {
            // Same pass-through for booking, adding the passengers' policies as a third by-ref
            // output.
            return ServiceManager.execIPBREQ(myProfile, paramAuthenitcation, paramPricingREquestData, ref myVoucher, ref ICSlist, ref passengersPolicy);
        }

        /// <summary>
        /// Fills the e-mail that sends a quotation ("PRICING") or a policy ("BOOKING") to the customer.
        /// </summary>
        public static void setEmailParameters(string codeLangue, ref SendMail mail, string companyCode, string productCode, string productName,
            string agencyCode, string agencyName, string subscriberName, string voucherNumber, string urlProviderVoucher, string type)
        {
            // Any type other than "BOOKING", including "PRICING" or null, selects the quotation
            // texts; with codeLangue "FR" and BOOKING the subject key becomes
            // "FR-OBJET_MAIL_CONTRAT".
            string document = type == "BOOKING" ? "CONTRAT" : "DEVIS";

            mail.type = type;
            mail.language = codeLangue;
            // Codes are joined with a slash, so "AB" and "X1" give "AB/X1".
            mail.companyProduct = companyCode + "/" + productCode;
            mail.subscriberName = subscriberName;
            mail.voucherNumber = voucherNumber;
            mail.attachement = voucherNumber;
            mail.urlProviderVoucher = urlProviderVoucher;
            // The subject is the agency name, a colon, the dictionary text with $pdt replaced by
            // the product name, then the voucher number.
            mail.emailObject = agencyName + " : " + Dico.GetValue<string>(codeLangue + "-OBJET_MAIL_" + document).Replace("$pdt", productName) + " " + voucherNumber;
            mail.emailBody = Dico.GetValue<string>(codeLangue + "-MESSAGE_MAIL_" + document).Replace("$pdt", productName).Replace("$num", voucherNumber);
            // Second body from the key ending in "_IF", with the same $pdt and $num substitution
            // as the plain body.
            mail.emailBodyWithIF = Dico.GetValue<string>(codeLangue + "-MESSAGE_MAIL_" + document + "_IF").Replace("$pdt", productName).Replace("$num", voucherNumber);
        }

        public static void SortDataGrid(DataGrid dataGrid, int columnIndex, ListSortDirection sortDirection)
        {
            DataGridColumn column = dataGrid.Columns[columnIndex];
            // Existing descriptions are cleared so the grid sorts on this one column only.
            dataGrid.Items.SortDescriptions.Clear();
            dataGrid.Items.SortDescriptions.Add(new SortDescription(column.SortMemberPath, sortDirection));
            // SortDirection only draws the header arrow; resetting every column leaves the arrow
            // on the sorted column alone.
            foreach (DataGridColumn col in dataGrid.Columns)
                col.SortDirection = null;
            column.SortDirection = sortDirection;
            dataGrid.Items.Refresh();
        }

        /// <summary>
        /// The first element of type T under the element in the visual tree, or null.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject element) where T : DependencyObject
        {
            if (element == null)
                return null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                // Depth-first: each child is tested, then its subtree, before the next sibling, so
                // the first match in that order wins; the starting element itself is never tested.
                T result = (child as T) ?? GetChildOfType<T>(child);
                if (result != null)
                    return result;
            }
            return null;
        }
    }
}
