/*
 * Product description with commission data and its list of optional guarantees; the commission
 * values are kept as strings.
 */
namespace Dorvarex.Entity
{
    using System.Collections.Generic;

    public class Product
    {

        public string CodeName { get; set; }
        public string Commission { get; set; }
        public string commissionType { get; set; }
        public string productType { get; set; }
        public string ifLink { get; set; }
        public List<OptionalGurantee> OptionalGurantee { get; set; }

    }
}
