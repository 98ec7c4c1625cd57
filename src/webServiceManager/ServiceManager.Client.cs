using System;
using Dorvarex.XBEsoapClient;
using System.ServiceModel;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    { 
        public static BrasavanXmlEngineWsSoapClient GetClient()
        {
            // The XBE_URL setting points the client at another engine. Transport security means
            // HTTPS only, so a plain http:// endpoint uses none.
            string url = Environment.GetEnvironmentVariable("XBE_URL");
            if (String.IsNullOrEmpty(url)) url = "https://www.xmlengine.example/wsXBE_TVP/XmlService.asmx";
            BasicHttpBinding myBinding = new BasicHttpBinding(url.StartsWith("http://") ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
            // Int32.MaxValue and the maximal reader quotas lift the default receive limits, so
            // large replies are accepted instead of failing with a quota error.
            myBinding.MaxReceivedMessageSize = Int32.MaxValue;
            myBinding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            EndpointAddress myEndPoint = new EndpointAddress(url);
            return new BrasavanXmlEngineWsSoapClient(myBinding, myEndPoint);
        }

    }
}
