/*
 * Holds one voucher result, with identifiers, links, amounts, a contract type and an error code
 * and message, all stored as strings.
 */
using System;

namespace Dorvarex.Entity
{
    public class Voucher
    {
        public String ID { get; set; }
        public String UrlVoucher { get; set; }
        public String UrlProviderVoucher { get; set; }
        public String UrlIF { get; set; }
        /// <summary>
        /// Amounts are kept as text, so any arithmetic needs parsing first.
        /// </summary>
        public String totalPremiumAmount { get; set; }
        public String TripPriceIncludingInsurance { get; set; }
        public String errorCode { get; set; }
        public String errorMessage { get; set; }
        public String typeContrat { get; set; }

    }
}
