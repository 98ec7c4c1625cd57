/*
 * Builds the shortest of the request texts, for the IPV action. It holds authentication, a header
 * with the current local date, time, mode and a generated transaction id, and the agency details
 * from the profile, with no company, travel or passenger data. Values are escaped directly with
 * SecurityElement.Escape, and the class keeps no state between calls.
 */
using System;
using System.Security;
using System.Text;
using Dorvarex.Entity;

namespace Dorvarex.Factory
{
	public class IPVREQFactory
	{
		public string CreateRequest(Profile myProfile, Entity.Authentication paramAuthenitcation)
		{

			StringBuilder sb = new StringBuilder();
			// The id is "1G", the date as yyyyMMdd and the time of day with colons and the dot
			// removed; for example, 09:30:00.5000000 gives 0930005000000.
			string id = "1G" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString().Replace(":", "").Replace(".", "");

			sb.AppendLine("<brasavan>");
			sb.AppendLine("  <transaction>");
			sb.AppendLine("    <action function=\"IPV\" />");
			sb.AppendLine("    <authentication>");
			// SecurityElement.Escape returns null for null input, and string.Format then writes an
			// empty element.
			sb.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
			sb.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
			sb.AppendLine("    </authentication>");
			sb.AppendLine("    <parameters>");
			sb.AppendLine("      <listElementIPV>");

			sb.AppendLine("<header>");
			sb.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", SecurityElement.Escape(myProfile.codeGds)));
			// The version from Dico is written without escaping.
			sb.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
			DateTime now = DateTime.Now;
			sb.AppendLine(string.Format("<sysdate>{0}</sysdate>", now.ToString("yyyyMMdd")));
			sb.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
			sb.AppendLine(string.Format("<mode>{0}</mode>", SecurityElement.Escape(myProfile.Mode)));
			sb.AppendLine(string.Format("<idTransaction>{0}</idTransaction>", SecurityElement.Escape(id)));
			sb.AppendLine("        </header>");

			sb.AppendLine("        <agency>");
			sb.AppendLine(string.Format("<idAgency>{0}</idAgency>", SecurityElement.Escape(myProfile.agencyCode)));
			// The IATA code is a fixed literal and is not read from the profile.
			sb.AppendLine(string.Format("          <iataCode>000000000</iataCode>"));
			sb.AppendLine(string.Format("<country>{0}</country>", SecurityElement.Escape(myProfile.CountryCode)));
			sb.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", SecurityElement.Escape(myProfile.SignIN)));
			sb.AppendLine(string.Format("<currency>{0}</currency>", SecurityElement.Escape(myProfile.CurrencyCode)));
			sb.AppendLine(string.Format("<language>{0}</language>", SecurityElement.Escape(myProfile.LanguageCodeUsed)));
			sb.AppendLine("        </agency>");

			sb.AppendLine("      </listElementIPV>");
			sb.AppendLine("    </parameters>");
			sb.AppendLine("  </transaction>");
			sb.AppendLine("</brasavan>");
			return sb.ToString();
		}
	}
}
