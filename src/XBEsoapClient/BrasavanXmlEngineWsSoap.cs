using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml.Serialization;
using Dorvarex.Entity;


namespace Dorvarex.XBEsoapClient
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://XmlEngineWs.insurance.example/", ConfigurationName = "XBEsoapClient.BrasavanXmlEngineWsSoap")]
    public interface BrasavanXmlEngineWsSoap
    {

        [OperationContractAttribute(Action = "http://XmlEngineWs.insurance.example/Transaction", ReplyAction = "*")]
        TransactionResponse Transaction(TransactionRequest request);

        [OperationContractAttribute(Action = "http://XmlEngineWs.insurance.example/GetImageVoucher", ReplyAction = "*")]
        GetImageVoucherResponse GetImageVoucher(GetImageVoucherRequest request);

        [OperationContractAttribute(Action = "http://XmlEngineWs.insurance.example/loadGroupPax", ReplyAction = "*")]
        loadGroupPaxResponse loadGroupPax(loadGroupPaxRequest request);

        [OperationContractAttribute(Action = "http://XmlEngineWs.insurance.example/getCommissionRate", ReplyAction = "*")]
        getCommissionRateResponse getCommissionRate(getCommissionRateRequest request);
    }
}
