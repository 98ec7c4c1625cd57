/*
 * One traveller's data; ISHORQFactory writes one passenger element per instance, parsing its
 * amount and date strings.
 */
namespace Dorvarex.Entity
{
    public class Passenger
    {
        public string NumPax { get; set; }
        public string Type { get; set; }
        public string Gender { get; set; }
        public string Lastname { get; set; }
        public string Firstname { get; set; }
        /// <summary>
        /// TripPriceVAT must parse as a number with comma or dot decimals, or the ISHO build
        /// throws.
        /// </summary>
        public string TripPriceVAT { get; set; }
        public string premiumAmount { get; set; }
        public string Birthdate { get; set; }
        public string DocumentType { get; set; }
        public string NumeroDocument { get; set; }
        public string DeliveryCountry { get; set; }
        /// <summary>
        /// DeliveryDate and ExpirationDate are parsed as dd/MM/yy, with a two-digit year, unlike
        /// Birthdate's four-digit year.
        /// </summary>
        public string DeliveryDate { get; set; }
        public string ExpirationDate { get; set; }

        public string phone { get; set; }
        public string email { get; set; }
        public string relation { get; set; }
        public string residence { get; set; }
    }
}
