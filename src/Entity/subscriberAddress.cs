/*
 * Subscriber postal address; ISHORQFactory emits it only when Street is non-empty.
 */
namespace Dorvarex.Entity
{
    public class subscriberAddress
    {

        public string Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string CountryCode { get; set; }
        public string State { get; set; }

    }
}
