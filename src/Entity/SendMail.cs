/*
 * Carries the values for one outgoing mail, including its addresses, texts and voucher details.
 * Every member is a plain string with no default or check, so an unset member stays null.
 */
using System;

namespace Dorvarex.Entity
{
    public class SendMail
    {
        public String emailAddress { get; set; }
        public String ccEmailAddress { get; set; }
        public String emailObject { get; set; }
        public String emailBody { get; set; }
        /// <summary>
        /// Held apart from emailBody; nothing here chooses between the two.
        /// </summary>
        public String emailBodyWithIF { get; set; }
        public String companyProduct { get; set; }
        public String language { get; set; }
        public String type { get; set; }
        public String attachement { get; set; }
        public String urlProviderVoucher { get; set; }
        public String voucherNumber { get; set; }
        public String subscriberName { get; set; }
    }
}
