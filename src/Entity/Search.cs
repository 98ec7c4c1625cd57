using System;

namespace Dorvarex.Entity
{
    /// <summary>
    /// Every value here is a string, including amounts, dates and nbPax. Callers must parse them
    /// before doing arithmetic or comparing dates, and an unset field stays null rather than zero.
    /// </summary>
    public class Search
    {
        /// <summary>
        /// If XmlSerializer fills this class, element names must match these property names
        /// exactly, case included. Renaming a property leaves that value null without an error.
        /// </summary>
        public String    uriStateImage                 { get; set; }                 // link to State image of insurance products
        public String    state                         { get; set; }                 // state image
        public String    companyCode                   { get; set; }                 // company code of the insurance
        public String    companyCountry                { get; set; }                 // country of the company
        public String    companyName                   { get; set; }                 // company name of the insurance
        public String    productCode                   { get; set; }                 // product code
        public String    productName                   { get; set; }                 // product name
        public String    extension                     { get; set; }
        public String    reductionCode                 { get; set; }                 // reduction code
        /// <summary>
        /// Amounts stay as text in whatever number format the source supplied, so parse them with a
        /// fixed culture before summing.
        /// </summary>
        public String    carRentalAmount               { get; set; }                 // car price amount
        public String    modifyUntil                   { get; set; }
        public String    HTLAmount                     { get; set; }                 // hotel price amount
        public String    subscriptionDate              { get; set; }                 // purchase date
        public String    subscriberName                { get; set; }                 // insured name
        public String    pnrNumber                     { get; set; }                 // insured PNR
        public String    policyNumber                  { get; set; }                 // insured policy number
        public String    idTransaction                 { get; set; }                 // transaction ID
        public String    urlGetVoucher                 { get; set; }                 // link to voucher url
        public String    urlGetIF                      { get; set; }                 // link to information form
        public String    defaultCurrency               { get; set; }                 // insured premium currency
        public String    currencyUsed                  { get; set; }                 // agent currency
        public String    grossPremium                  { get; set; }                 // gross premium amount
        public String    commissionValue               { get; set; }                 // agent commission
        public String    fontColor                     { get; set; }                 // insurance font color
        public String    departureDate                 { get; set; }                 // trip departure date
        public String    arrivalDate                   { get; set; }                 // trip arrival date
        public String    departureAirport               { get; set; }                // trip departure airport
        public String    arrivalAirport                 { get; set; }               // trip arrival airport
        public String    nbPax                         { get; set; }               // number of pax
    }
}
