/*
 * Builds the XML text of an IPC request that looks up an existing insurance policy, using the same
 * wrapper and header layout as the pricing request. A search block inside the header carries the
 * lookup keys: type, optional date, subscriber name, policy number and optional PNR. The agency
 * and optional company sections follow. Values are escaped with SecurityElement.Escape, and the
 * result is returned as one string.
 */
using System;
using System.Security;
using System.Text;
using Dorvarex.Entity;

namespace Dorvarex.Factory
{
    public class IPCREQFactory
    {
        /// <summary>
        /// The only required lookup fields are type, subscriberName and numPolicy. If any of them
        /// is null, its element is written empty rather than causing a failure.
        /// </summary>
        public string CreateRequest(Profile myProfile, Authentication paramAuthenitcation, IPCRequestData paramIPCRequestData, string token)
        {
            StringBuilder myRequest = new StringBuilder();
            myRequest.AppendLine("<brasavan>");
            myRequest.AppendLine("  <transaction>");
            myRequest.AppendLine("    <action function=\"IPC\" />");
            myRequest.AppendLine("    <authentication>");
            myRequest.AppendLine(string.Format("<user>{0}</user>", SecurityElement.Escape(paramAuthenitcation.userID)));
            myRequest.AppendLine(string.Format("<password>{0}</password>", SecurityElement.Escape(paramAuthenitcation.pwd)));
            myRequest.AppendLine("    </authentication>");
            myRequest.AppendLine("    <parameters>");
            myRequest.AppendLine("      <listElementIPC>");
            myRequest.AppendLine("<header>");
            myRequest.AppendLine(string.Format("<GDSOrigin>{0}</GDSOrigin>", SecurityElement.Escape(myProfile.codeGds)));
            myRequest.AppendLine(string.Format("<interface>{0}</interface>", Dico.GetValue<string>("version")));
            // The clock is read once so that sysdate and systime describe the same instant.
            DateTime now = DateTime.Now;
            myRequest.AppendLine(string.Format("<sysdate>{0}</sysdate>",now.ToString("yyyyMMdd")));
            myRequest.AppendLine(string.Format("<systime>{0}</systime>", now.ToString("HHmm")));
            myRequest.AppendLine(string.Format("<mode>{0}</mode>", SecurityElement.Escape(myProfile.Mode)));
            myRequest.AppendLine(string.Format("<idTransaction>{0}</idTransaction>", SecurityElement.Escape(token)));
            // The searching element is nested inside header, before header closes, so the lookup
            // keys travel as part of the header.
            myRequest.AppendLine("              <searching>");
            // Unlike the pricing request, any non-empty Group value is sent here, not only "1",
            // and it sits inside searching.
            if (!string.IsNullOrEmpty(myProfile.Group))
                myRequest.AppendLine(string.Format("<group>{0}</group>", myProfile.Group));
            myRequest.AppendLine(string.Format("    <type>{0}</type>",SecurityElement.Escape(paramIPCRequestData.type)));
            // The subscription date is passed through as given, with no reformatting, and is
            // omitted when empty.
            if (!string.IsNullOrEmpty(paramIPCRequestData.subscriptionDate))
            {
                myRequest.AppendLine(string.Format("    <date>{0}</date>",SecurityElement.Escape(paramIPCRequestData.subscriptionDate)));
            }
            myRequest.AppendLine(string.Format("    <name>{0}</name>",SecurityElement.Escape(paramIPCRequestData.subscriberName)));
            myRequest.AppendLine(string.Format("    <policyNumber>{0}</policyNumber>",SecurityElement.Escape(paramIPCRequestData.numPolicy)));
            if(!string.IsNullOrEmpty(paramIPCRequestData.pnrNumber))
                myRequest.AppendLine(string.Format("<pnrNumber>{0}</pnrNumber>", SecurityElement.Escape(paramIPCRequestData.pnrNumber)));
            myRequest.AppendLine("              </searching>");
            myRequest.AppendLine("        </header>");
            myRequest.AppendLine("        <agency>");
            myRequest.AppendLine(string.Format("<idAgency>{0}</idAgency>", SecurityElement.Escape(myProfile.agencyCode)));
            // The IATA code is always this fixed literal, not the profile's iataCode. The agency
            // section also carries no currency.
            myRequest.AppendLine("          <iataCode>000000000</iataCode>");
            myRequest.AppendLine(string.Format("<country>{0}</country>",SecurityElement.Escape(myProfile.CountryCode)));
            myRequest.AppendLine(string.Format("<travelAgentCode>{0}</travelAgentCode>", SecurityElement.Escape(myProfile.SignIN)));
            myRequest.AppendLine(string.Format("<language>{0}</language>", SecurityElement.Escape(myProfile.LanguageCodeUsed)));
            myRequest.AppendLine("        </agency>");
            // The company element is written only when a company code is set. Its country
            // attribute is empty if companyCountryCode is null.
            if (!string.IsNullOrEmpty(paramIPCRequestData.companyCode))
            {
                myRequest.AppendLine(string.Format("    <company code=\"{0}\" country=\"{1}\" />",SecurityElement.Escape(paramIPCRequestData.companyCode) ,SecurityElement.Escape(paramIPCRequestData.companyCountryCode)));
            }
            myRequest.AppendLine("      </listElementIPC>");
            myRequest.AppendLine("    </parameters>");
            myRequest.AppendLine("  </transaction>");
            myRequest.AppendLine("</brasavan>");



            // The returned text ends with a newline from the final AppendLine.
            return myRequest.ToString();


        }

    }
}
