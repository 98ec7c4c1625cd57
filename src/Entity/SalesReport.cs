/*
 * Sales report parameters: report type, agency, agent, GDS, mode, language, date range and
 * selections, plus document and output fields.
 */
namespace Dorvarex.Entity
{
    public class SalesReport
    {

        public string reportType { get; set; }
        public string idAgency { get; set; }
        public string travelAgentCode { get; set; }
        public string GDSOrigin { get; set; }
        public string mode { get; set; }
        public string language { get; set; }
        /// <summary>
        /// SalesReportFactory writes both statistic dates verbatim, so callers must supply them
        /// already in their final format.
        /// </summary>
        public string startDateStat { get; set; }
        public string endDateStat { get; set; }
        public string selectedAgentCode { get; set; }
        public string selectedCompany { get; set; }
        public string urlDocument { get; set; }
        public string outputFileName { get; set; }
        public string outputStatus { get; set; }

    }
}
