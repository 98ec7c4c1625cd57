/*
 * Builds the XML text of a CheckProfile request from two entities. Credentials from
 * Entity.Authentication go into the authentication block, and eighteen members of Entity.Profile
 * go one element each into listElementCheckProfile. Every value passes through Escape, which turns
 * it into text and replaces XML special characters, and the finished document is returned as a
 * single string.
 */
namespace Dorvarex.Factory
{
using System.Security;
using System.Text;

    public class checkProfile
    {
        /// <summary>
        /// Both arguments must be non-null, since their members are read directly; a null member
        /// only produces an empty element, not an exception.
        /// </summary>
        public string CreateRequest(Entity.Profile myProfile, Entity.Authentication paramAuthenitcation)
        {

            StringBuilder requestBuilder = new StringBuilder();
            requestBuilder.AppendLine("<brasavan>");
            requestBuilder.AppendLine("  <transaction>");
            requestBuilder.AppendLine("    <action function=\"CheckProfile\" />");
            requestBuilder.AppendLine("    <authentication>");
            requestBuilder.AppendLine(string.Format("<user>{0}</user>", Escape(paramAuthenitcation.userID)));
            requestBuilder.AppendLine(string.Format("<password>{0}</password>", Escape(paramAuthenitcation.pwd)));

            requestBuilder.AppendLine("    </authentication>");

            requestBuilder.AppendLine("    <parameters>");
            requestBuilder.AppendLine("        <listElementCheckProfile>");
            // Elements are written in a fixed order with the exact tag names shown, including
            // their mixed casing, so moving or renaming any of these lines changes the request
            // text.
            requestBuilder.AppendLine(string.Format("<agencyCode>{0}</agencyCode>", Escape(myProfile.agencyCode)));
            requestBuilder.AppendLine(string.Format("<SignIN>{0}</SignIN>", Escape(myProfile.SignIN)));
            requestBuilder.AppendLine(string.Format("<iataCode>{0}</iataCode>", Escape(myProfile.iataCode)));
            requestBuilder.AppendLine(string.Format("<CountryCode>{0}</CountryCode>", Escape(myProfile.CountryCode)));
            requestBuilder.AppendLine(string.Format("<CountryName>{0}</CountryName>", Escape(myProfile.CountryName)));
            requestBuilder.AppendLine(string.Format("<AgencyName>{0}</AgencyName>", Escape(myProfile.AgencyName)));
            requestBuilder.AppendLine(string.Format("<AgencyAddress>{0}</AgencyAddress>", Escape(myProfile.AgencyAddress)));
            requestBuilder.AppendLine(string.Format("<AgencyZipCode>{0}</AgencyZipCode>", Escape(myProfile.AgencyZipCode)));
            requestBuilder.AppendLine(string.Format("<AgencyCity>{0}</AgencyCity>", Escape(myProfile.AgencyCity)));

            requestBuilder.AppendLine(string.Format("<LanguageCode>{0}</LanguageCode>", Escape(myProfile.LanguageCode)));
            requestBuilder.AppendLine(string.Format("<LanguageCodeUsed>{0}</LanguageCodeUsed>", Escape(myProfile.LanguageCodeUsed)));
            requestBuilder.AppendLine(string.Format("<CurrencyCode>{0}</CurrencyCode>", Escape(myProfile.CurrencyCode)));
            requestBuilder.AppendLine(string.Format("<EmailAddress>{0}</EmailAddress>", Escape(myProfile.EmailAddress)));
            requestBuilder.AppendLine(string.Format("<Mode>{0}</Mode>", Escape(myProfile.Mode)));
            // Because Escape accepts object, whatever type these members have is rendered through
            // its own ToString before escaping.
            requestBuilder.AppendLine(string.Format("<DecimalPoint>{0}</DecimalPoint>", Escape(myProfile.DecimalPoint)));
            requestBuilder.AppendLine(string.Format("<LicenceAccepted>{0}</LicenceAccepted>", Escape(myProfile.LicenceAccepted)));
            requestBuilder.AppendLine(string.Format("<LicenceKey>{0}</LicenceKey>", Escape(myProfile.LicenceKey)));

            requestBuilder.AppendLine(string.Format("<codeGds>{0}</codeGds>", Escape(myProfile.codeGds)));
            requestBuilder.AppendLine("        </listElementCheckProfile>");
            requestBuilder.AppendLine("    </parameters>");
            requestBuilder.AppendLine("  </transaction>");
            requestBuilder.AppendLine("</brasavan>");

            return requestBuilder.ToString();
        }

        /// <summary>
        /// Null stays null and is written by string.Format as an empty element; other values are
        /// converted with ToString and passed to SecurityElement.Escape, so "R&amp;D &lt;x&gt;"
        /// becomes "R&amp;amp;D &amp;lt;x&amp;gt;".
        /// </summary>
        private static string Escape(object value)
        {
            return value == null ? null : SecurityElement.Escape(value.ToString());
        }
    }
}
