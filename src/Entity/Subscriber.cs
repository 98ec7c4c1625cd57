/*
 * Holds a subscriber's name, contact and payment details as strings, plus one nested address
 * object that is created when the subscriber is built.
 */
using System;

namespace Dorvarex.Entity
{
    public class Subscriber
    {
        /// <summary>
        /// Creating Address here lets callers set its members right away without a null check,
        /// though the public setter can still replace it or set it to null.
        /// </summary>
        public Subscriber()
        {
            Address = new subscriberAddress();
        }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public subscriberAddress Address { get; set; }
        public String emailAddress { get; set; }
        public String phoneNumber { get; set; }
        public String formOfPayment { get; set; }
        public String creditCardType { get; set; }
        public String creditCardNumber { get; set; }
        public String expirationDate { get; set; }
        public String cardHolder { get; set; }
        public String secretCode { get; set; }
    }
}
