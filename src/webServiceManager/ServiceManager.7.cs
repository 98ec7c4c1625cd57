using System;
using Dorvarex.XBEsoapClient;
using System.ServiceModel;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    { 
        public static BrasavanXmlEngineWsSoapClient GetClient()
        {
            // Transport security means HTTPS only, matching the https endpoint.
            BasicHttpBinding myBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Int32.MaxValue lifts the default receive limit, so large replies are accepted
            // instead of failing with a quota error.
            myBinding.MaxReceivedMessageSize = Int32.MaxValue;
            EndpointAddress myEndPoint = new EndpointAddress("https://www.xmlengine.example/wsXBE_TVP/XmlService.asmx");
            BrasavanXmlEngineWsSoapClient wsClient = new BrasavanXmlEngineWsSoapClient(myBinding, myEndPoint);
            
            return wsClient;
        }

    }
}
