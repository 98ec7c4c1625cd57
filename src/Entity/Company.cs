/*
 * Describes one company by code, country, name, link and API provider.
 */
namespace Dorvarex.Entity
{
    public class Company
    {
        public string Code { get; set; }
        public string Country { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public string apiProvider { get; set; }

        /// <summary>
        /// Joins the three values with no separator, so Code "C1", Country "FR", Name "N" gives
        /// "C1FRN".
        /// </summary>
        public override string ToString()
        {
            return Code + Country + Name;
        }
    }
}
