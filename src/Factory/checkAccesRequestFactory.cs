/*
 * Builds the XML text of a checkAccess request, which carries only the user ID and password of an
 * Entity.Authentication inside the same brasavan envelope used by the other request factories.
 */
using System.Security;
using System.Text;

namespace Dorvarex.Factory
{
    public class checkAccesRequestFactory
    {
        public string CreateRequest(Entity.Authentication paramAuthenitcation)
        {
            StringBuilder requestBuilder = new StringBuilder();

            requestBuilder.AppendLine("<brasavan>");
            requestBuilder.AppendLine("  <transaction>");
            requestBuilder.AppendLine("    <action function=\"checkAccess\" />");
            requestBuilder.AppendLine("    <authentication>");
            // A null paramAuthenitcation throws NullReferenceException here, while a null userID
            // or pwd only yields an empty element because string.Format writes null as nothing.
            requestBuilder.AppendLine(string.Format("<user>{0}</user>", Escape(paramAuthenitcation.userID)));
            requestBuilder.AppendLine(string.Format("<password>{0}</password>", Escape(paramAuthenitcation.pwd)));
            requestBuilder.AppendLine("    </authentication>");
            requestBuilder.AppendLine("  </transaction>");
            requestBuilder.AppendLine("</brasavan>");

            return requestBuilder.ToString();
        }

        private static string Escape(object value)
        {
            return value == null ? null : SecurityElement.Escape(value.ToString());
        }
    }
}
