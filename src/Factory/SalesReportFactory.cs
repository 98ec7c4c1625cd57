/*
 * Turns a SalesReport and the credentials into the SalesReport request XML. Unlike the IRO and
 * ISHO builders, it reads no profile, clock or Dico entry. Each parameter comes straight from a
 * SalesReport field, is escaped, and is written in a fixed order under listElementSalesReport, and
 * the string is returned without being sent.
 */
namespace Dorvarex.Factory
{
    using System.Security;
    using Dorvarex.Entity;

    public class SalesReportFactory
    {
        /// <summary>
        /// Creation of the XML Request
        /// </summary>
        /// <returns>String that contains the XML to validate the request</returns>
        public string CreateRequest(
            Dorvarex.Entity.Authentication paramAuthenitcation, 
            Dorvarex.Entity.SalesReport paramSalesReport)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("<brasavan>");
            stringBuilder.AppendLine("  <transaction>");
            stringBuilder.AppendLine("    <action function=\"SalesReport\" />");
            stringBuilder.AppendLine("    <authentication>");
            // Credentials are escaped so that &, <, > and quotes in the user ID or password become
            // entities rather than breaking the element.
            stringBuilder.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
            stringBuilder.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
            stringBuilder.AppendLine("    </authentication>");
            stringBuilder.AppendLine("    <parameters>");
            stringBuilder.AppendLine("        <listElementSalesReport>");

            // The report parameters follow directly, one element per field, with no header or
            // agency wrapper around them.
            stringBuilder.AppendLine($"<reportType>{SecurityElement.Escape(paramSalesReport.reportType)}</reportType>");
            stringBuilder.AppendLine($"<idAgency>{SecurityElement.Escape(paramSalesReport.idAgency)}</idAgency>");
            stringBuilder.AppendLine($"<travelAgentCode>{SecurityElement.Escape(paramSalesReport.travelAgentCode)}</travelAgentCode>");
            stringBuilder.AppendLine($"<GDSOrigin>{SecurityElement.Escape(paramSalesReport.GDSOrigin)}</GDSOrigin>");
            stringBuilder.AppendLine($"<mode>{SecurityElement.Escape(paramSalesReport.mode)}</mode>");
            stringBuilder.AppendLine($"<language>{SecurityElement.Escape(paramSalesReport.language)}</language>");
            // Both statistic dates are copied verbatim; nothing here validates or reformats them,
            // unlike the yyyyMMdd conversion in ISHORQFactory.
            stringBuilder.AppendLine($"<startDateStat>{SecurityElement.Escape(paramSalesReport.startDateStat)}</startDateStat>");
            stringBuilder.AppendLine($"<endDateStat>{SecurityElement.Escape(paramSalesReport.endDateStat)}</endDateStat>");
            stringBuilder.AppendLine($"<selectedAgentCode>{SecurityElement.Escape(paramSalesReport.selectedAgentCode)}</selectedAgentCode>");
            // Empty selections are not omitted; an empty string still produces an empty
            // selectedAgentCode or selectedCompany element.
            stringBuilder.AppendLine($"<selectedCompany>{SecurityElement.Escape(paramSalesReport.selectedCompany)}</selectedCompany>");

            stringBuilder.AppendLine("        </listElementSalesReport>");
            stringBuilder.AppendLine("    </parameters>");
            stringBuilder.AppendLine("  </transaction>");
            stringBuilder.AppendLine("</brasavan>");
            return stringBuilder.ToString();

        }
    }
}
