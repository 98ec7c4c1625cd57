/*
 * Builds the XML text of a Convert request. Credentials, amount, source currency and target
 * currency are read from a string dictionary, escaped, placed into a fixed brasavan/transaction
 * envelope and returned as one string.
 */
namespace Dorvarex.Factory
{
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

    public class amountConverter
    {

        /// <summary>
        /// The dictionary must contain all five keys (Username, Password, currencySource,
        /// amountTOconvert and CurrencyCible), or its indexer throws KeyNotFoundException before
        /// any text is returned.
        /// </summary>
        public string CreateRequest(Dictionary<string, string> parameters)
        {
            StringBuilder requestBuilder = new StringBuilder();

            requestBuilder.AppendLine("<brasavan>");
            requestBuilder.AppendLine("  <transaction>");
            requestBuilder.AppendLine("    <action function=\"Convert\" />");
            requestBuilder.AppendLine("    <authentication>");
            requestBuilder.AppendLine(string.Format("<user>{0}</user>", Escape(parameters["Username"])));
            requestBuilder.AppendLine(string.Format("<password>{0}</password>", Escape(parameters["Password"])));
            requestBuilder.AppendLine("    </authentication>");
            requestBuilder.AppendLine("    <parameters>");
            requestBuilder.AppendLine("        <listElementConvert>");
            requestBuilder.AppendLine(string.Format("<amountTOconvert currency=\"{0}\">{1}</amountTOconvert>", Escape(parameters["currencySource"]) ,Escape(parameters["amountTOconvert"])));

            requestBuilder.AppendLine(string.Format("<currency>{0}</currency>", Escape(parameters["CurrencyCible"])));
            requestBuilder.AppendLine("        </listElementConvert>");
            requestBuilder.AppendLine("    </parameters>");
            requestBuilder.AppendLine("  </transaction>");
            requestBuilder.AppendLine("</brasavan>");

            return requestBuilder.ToString();
        }

        private static string Escape(object value)
        {
            // Replaces <, >, &, " and ' with XML entities, so "a&b" becomes "a&amp;b"; a null
            // value stays null, which string.Format writes as an empty element.
            return value == null ? null : SecurityElement.Escape(value.ToString());
        }
    }
}
