/*
 * Transaction-level request fields; IROREQFactory.CreateRequest copies idTransaction from it,
 * escaped, into the IRO header.
 */
namespace Dorvarex.Entity
{
    public class IPCRequestData
    {

        public string type { get; set; }
        public string numPolicy { get; set; }
        public string pnrNumber { get; set; }
        public string idTransaction { get; set; }
        public string subscriptionDate { get; set; }
        public string subscriberName { get; set; }
        public string companyCode { get; set; }
        public string companyCountryCode { get; set; }

    }
}
