/*
 * Builds the SendEmail request XML entirely from a string dictionary: credentials under Username
 * and Password, then recipient, copy, subject, body, company product, language, type, attachment
 * and an optional voucher URL. No profile, clock or Dico value is used, and the XML is returned as
 * a string.
 */
namespace Dorvarex.Factory
{
    using System.Collections.Generic;
    using System.Security;

    public class sendEmailRequestFactory
    {
        /// <summary>
        /// Creation of the XML Request
        /// </summary>
        /// <returns>String that contains the XML to validate the request</returns>
        public string CreateRequest(
            Dictionary<string, string> parameters)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("<brasavan>");
            stringBuilder.AppendLine("  <transaction>");
            stringBuilder.AppendLine("    <action function=\"SendEmail\" />");
            stringBuilder.AppendLine("    <authentication>");
            // Every value is read with the indexer, so a dictionary missing any of the eleven keys
            // throws KeyNotFoundException; with the default comparer, key case must match exactly.
            stringBuilder.AppendLine($"<user>{SecurityElement.Escape(parameters["Username"])}</user>");
            stringBuilder.AppendLine($"<password>{SecurityElement.Escape(parameters["Password"])}</password>");
            stringBuilder.AppendLine("    </authentication>");
            stringBuilder.AppendLine("    <parameters>");
            stringBuilder.AppendLine("        <listElementSendEmail>");

            stringBuilder.AppendLine($"<emailAddress>{SecurityElement.Escape(parameters["emailAddress"])}</emailAddress>");
            stringBuilder.AppendLine($"<ccEmailAddress>{SecurityElement.Escape(parameters["ccEmailAddress"])}</ccEmailAddress>");
            // The emailObject key fills the element named object.
            stringBuilder.AppendLine($"<object>{SecurityElement.Escape(parameters["emailObject"])}</object>");
            // The body is escaped like every other value, so markup such as <b> arrives as the
            // text &lt;b&gt;.
            stringBuilder.AppendLine($"<body>{SecurityElement.Escape(parameters["emailBody"])}</body>");
            stringBuilder.AppendLine($"<companyProduct>{SecurityElement.Escape(parameters["companyProduct"])}</companyProduct>");
            stringBuilder.AppendLine($"<language>{SecurityElement.Escape(parameters["language"])}</language>");
            stringBuilder.AppendLine($"<type>{SecurityElement.Escape(parameters["type"])}</type>");
            stringBuilder.AppendLine($"<attachement>{SecurityElement.Escape(parameters["attachement"])}</attachement>");
            // urlProviderVoucher must still exist as a key; only its value decides whether
            // urlVoucher is written.
            if (!string.IsNullOrEmpty(parameters["urlProviderVoucher"]))
            {
                stringBuilder.AppendLine($"<urlVoucher>{SecurityElement.Escape(parameters["urlProviderVoucher"])}</urlVoucher>");
            }

            stringBuilder.AppendLine("        </listElementSendEmail>");
            stringBuilder.AppendLine("    </parameters>");
            stringBuilder.AppendLine("  </transaction>");
            stringBuilder.AppendLine("</brasavan>");
            return stringBuilder.ToString();

        }
    }
}
