/*
 * One quotation row: company and product codes, product name, guarantee codes, amounts, links,
 * tooltip texts and booking button labels.
 */
namespace Dorvarex.Entity
{
    using System.Collections.Generic;


    public class QuotationList
{

    public string companyCode { get; set; }
    public string productCode { get; set; }
    public string productName { get; set; }
    public string companyProductCode { get; set; }
    public List<string> listGuaranteeOptionalCode { get; set; }
    /// <summary>
    /// This is the only amount held as a double; CommissionAmount and PremiumAmount are strings,
    /// and strings compare as text, so "10" sorts before "9".
    /// </summary>
    public double SortedCommissionAmount { get; set; }
    public string CommissionAmount { get; set; }
    public string PremiumAmount { get; set; }
    public string imageDownloadIFT { get; set; }
    public string urlIFT { get; set; }
    public string premiuemToolTip { get; set; }
    public string commissionToolTip { get; set; }
    public string ifToolTip { get; set; }
    public string commissionType { get; set; }
    public string productType { get; set; }
    public string libBtBooking { get; set; }
    public string btBookingToolTip { get; set; }
    public string visibilityTxtPremiumAmount { get; set; }

    }
}
