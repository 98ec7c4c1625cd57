/*
 * Builds the IRO request XML from the credentials, the agency profile and the transaction id
 * carried in the request data. The header gets the GDS origin, the mode and the interface version
 * from Dico, one clock reading for date and time, and a fixed rollbackType. The agency block gets
 * the agency id, country, agent code and used language. The result is returned as a string and
 * nothing is sent from here.
 */
namespace Dorvarex.Factory
{
    using System.Security;
    using Dorvarex.Entity;

    public class IROREQFactory
    {
        public string CreateRequest(
          Entity.Profile myProfile,
          Entity.Authentication paramAuthenitcation,
          Entity.IPCRequestData paramIPCRequestData)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("<brasavan>");
            stringBuilder.AppendLine("  <transaction>");
            stringBuilder.AppendLine("    <action function=\"IRO\" />");
            stringBuilder.AppendLine("    <authentication>");
            // User ID and password are XML-escaped, so &, <, >, quotes and apostrophes become
            // entities inside the elements.
            stringBuilder.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
            stringBuilder.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
            stringBuilder.AppendLine("    </authentication>");
            stringBuilder.AppendLine("    <parameters>");
            stringBuilder.AppendLine("      <listElementIRO>");
            stringBuilder.AppendLine("         <header>");
            stringBuilder.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", SecurityElement.Escape(myProfile.codeGds)));
            // The interface version is written unescaped; if "version" was never set in Dico,
            // GetValue returns null and the element comes out empty.
            stringBuilder.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
            // A single DateTime.Now reading feeds both sysdate (yyyyMMdd) and systime (HHmm,
            // 24-hour), so a call near midnight cannot pair one day's date with the next day's
            // time.
            System.DateTime now = System.DateTime.Now;
            stringBuilder.AppendLine(string.Format("<sysdate>{0}</sysdate>", now.ToString("yyyyMMdd")));
            stringBuilder.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
            stringBuilder.AppendLine(string.Format("<mode>{0}</mode>", SecurityElement.Escape(myProfile.Mode)));
            stringBuilder.AppendLine(string.Format("<idTransaction>{0}</idTransaction>", SecurityElement.Escape(paramIPCRequestData.idTransaction)));
            // rollbackType is the literal BOK for every IRO request built here.
            stringBuilder.AppendLine("              <rollbackType>BOK</rollbackType>");
            stringBuilder.AppendLine("         </header>");
            stringBuilder.AppendLine("         <agency>");
            stringBuilder.AppendLine(string.Format("<idAgency>{0}</idAgency>", SecurityElement.Escape(myProfile.agencyCode)));
            // iataCode is a fixed literal here, whereas ISHORQFactory sends the profile's
            // iataCode.
            stringBuilder.AppendLine("          <iataCode>000000000</iataCode>");
            stringBuilder.AppendLine(string.Format("<country>{0}</country>", SecurityElement.Escape(myProfile.CountryCode)));
            stringBuilder.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", SecurityElement.Escape(myProfile.SignIN)));
            // The language sent is LanguageCodeUsed, not LanguageCode.
            stringBuilder.AppendLine(string.Format("<language>{0}</language>", SecurityElement.Escape(myProfile.LanguageCodeUsed)));
            stringBuilder.AppendLine("         </agency>");
            stringBuilder.AppendLine("      </listElementIRO>");
            stringBuilder.AppendLine("    </parameters>");
            stringBuilder.AppendLine("  </transaction>");
            stringBuilder.AppendLine("</brasavan>");
            return stringBuilder.ToString();
        }
    }
}
