/*
 * The per-passenger result of a policy: pax and policy numbers, names and price amounts, all held
 * as strings.
 */
namespace Dorvarex.Entity
{
    public class PassengerPolicy
    {
        public string NumPax { get; set; }
        public string policyNumber { get; set; }
        public string Lastname { get; set; }
        public string Firstname { get; set; }
        public string TripPriceVAT { get; set; }
        public string premiumAmount { get; set; }
        public string TripPriceIncludingInsurance { get; set; }
    }
}
