/*
 * Builds the ListProfile request XML, sending the credentials plus three profile values: agency
 * code, country code and GDS code. The class is internal to the assembly and, like
 * SalesReportFactory, adds no header, timestamp or Dico version. The XML string is returned to the
 * caller.
 */
namespace Dorvarex.Factory
{
    using System.Security;
    using Dorvarex.Entity;

    internal class listCodeProfileRequestFactory
    {
        /// <summary>
        /// Permet de créer une requete XML pour récupérer la liste des profiles d'un utilisateur donné (pour webRensignmentMyBooking)
        /// </summary>
        /// <param name="myProfile"></param>
        /// <returns>String that contains the XML attached to the request</returns>
        public string CreateRequest(
            Profile myProfile,
            Entity.Authentication paramAuthenitcation)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("<brasavan>");
            stringBuilder.AppendLine("  <transaction>");
            stringBuilder.AppendLine("    <action function=\"ListProfile\" />");
            stringBuilder.AppendLine("    <authentication>");
            // User ID and password are escaped into their elements ahead of the parameters, as in
            // the other factories.
            stringBuilder.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
            stringBuilder.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
            stringBuilder.AppendLine("    </authentication>");
            stringBuilder.AppendLine("    <parameters>");
            stringBuilder.AppendLine("        <listElementListProfile>");
            // Each tag name is a literal that matches the Profile property it reads, casing
            // included (agencyCode, CountryCode, codeGds); XML names are case-sensitive, so these
            // spellings must stay exactly as they are.
            stringBuilder.AppendLine(string.Format("<agencyCode>{0}</agencyCode>", SecurityElement.Escape(myProfile.agencyCode)));
            stringBuilder.AppendLine(string.Format("<CountryCode>{0}</CountryCode>", SecurityElement.Escape(myProfile.CountryCode)));
            // codeGds is sent here under its own name, while the IRO and ISHO headers send the
            // same value as GDSOrigin.
            stringBuilder.AppendLine(string.Format("<codeGds>{0}</codeGds>", SecurityElement.Escape(myProfile.codeGds)));
            stringBuilder.AppendLine("        </listElementListProfile>");
            stringBuilder.AppendLine("    </parameters>");
            stringBuilder.AppendLine("  </transaction>");
            stringBuilder.AppendLine("</brasavan>");

            return stringBuilder.ToString();

        }
    }
}
