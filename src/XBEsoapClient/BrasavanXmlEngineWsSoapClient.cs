/*
 * Defines WCF message contracts and a ClientBase client for a SOAP service whose Transaction,
 * GetImageVoucher and getCommissionRate operations are reachable through public overloads. Each
 * public method packs its arguments into a body object, wraps it in an unwrapped request contract,
 * calls the explicit interface member that forwards to the channel, and returns the single result
 * field of the response body. Because IsWrapped is false, each body member's Name and namespace
 * give the element that appears directly in the SOAP body. Binding and endpoint address come from
 * the caller through the only constructor.
 */
namespace Dorvarex.XBEsoapClient
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [MessageContract(IsWrapped = false)]
    public partial class TransactionRequest
    {
        /// <summary>
        /// The single body member, named "Transaction" in the service namespace, forms the whole
        /// SOAP body of the request.
        /// </summary>
        [MessageBodyMember(Name = "Transaction", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public TransactionRequestBody Body;

        public TransactionRequest()
        {
        }

        public TransactionRequest(TransactionRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DataContract(Namespace = "http://XmlEngineWs.insurance.example/")]
    public partial class TransactionRequestBody
    {
        /// <summary>
        /// With EmitDefaultValue false, a null xmlRequest is left out of the message instead of
        /// being sent as a nil element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string xmlRequest;
    }

    [MessageContract(IsWrapped = false)]
    public partial class TransactionResponse
    {
        [MessageBodyMember(Name = "TransactionResponse", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public TransactionResponseBody Body;
    }

    [DataContract(Namespace = "http://XmlEngineWs.insurance.example/")]
    public partial class TransactionResponseBody
    {
        /// <summary>
        /// When the response carries no result element this stays null, so Transaction(string)
        /// returns null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string TransactionResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetImageVoucherRequest
    {
        [MessageBodyMember(Name = "GetImageVoucher", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public GetImageVoucherRequestBody Body;

        public GetImageVoucherRequest()
        {
        }

        public GetImageVoucherRequest(GetImageVoucherRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetImageVoucherResponse
    {
        [MessageBodyMember(Name = "GetImageVoucherResponse", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public GetImageVoucherResponseBody Body;
    }

    [DataContract(Namespace = "http://XmlEngineWs.insurance.example/")]
    public partial class GetImageVoucherResponseBody
    {
        /// <summary>
        /// DataContractSerializer carries a byte array as base64 text inside the XML element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public byte[] GetImageVoucherResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getCommissionRateRequest
    {
        [MessageBodyMember(Name = "getCommissionRate", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public getCommissionRateRequestBody Body;

        public getCommissionRateRequest()
        {
        }

        public getCommissionRateRequest(getCommissionRateRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DataContract(Namespace = "http://XmlEngineWs.insurance.example/")]
    public partial class getCommissionRateRequestBody
    {
        /// <summary>
        /// Order fixes the element sequence userID, pwd, typeCalcul, nbPAx, primeNette,
        /// nouvellePrime; every value travels as text in whatever format the caller supplies.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string userID;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string pwd;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string typeCalcul;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string nbPAx;

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string primeNette;

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string nouvellePrime;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getCommissionRateResponse
    {
        [MessageBodyMember(Name = "getCommissionRateResponse", Namespace = "http://XmlEngineWs.insurance.example/", Order = 0)]
        public getCommissionRateResponseBody Body;
    }

    [DataContract(Namespace = "http://XmlEngineWs.insurance.example/")]
    public partial class getCommissionRateResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string getCommissionRateResult;
    }

    // loadGroupPax is declared by the service contract but never called by the plug-in.
    [MessageContract(IsWrapped = false)]
    public partial class loadGroupPaxRequest
    {
    }

    [MessageContract(IsWrapped = false)]
    public partial class loadGroupPaxResponse
    {
    }

    public partial class BrasavanXmlEngineWsSoapClient : ClientBase<BrasavanXmlEngineWsSoap>, BrasavanXmlEngineWsSoap
    {
        /// <summary>
        /// ClientBase creates the channel from this binding and address when the first operation is
        /// called.
        /// </summary>
        public BrasavanXmlEngineWsSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Explicit implementation keeps the message-contract overload off the class's public
        /// surface, leaving only the string overload visible.
        /// </summary>
        TransactionResponse BrasavanXmlEngineWsSoap.Transaction(TransactionRequest request)
        {
            return base.Channel.Transaction(request);
        }

        public string Transaction(string xmlRequest)
        {
            TransactionRequestBody body = new TransactionRequestBody();
            body.xmlRequest = xmlRequest;
            // The cast to the interface is needed to reach the explicit member; the result field
            // is read from the response Body.
            return ((BrasavanXmlEngineWsSoap)(this)).Transaction(new TransactionRequest(body)).Body.TransactionResult;
        }

        GetImageVoucherResponse BrasavanXmlEngineWsSoap.GetImageVoucher(GetImageVoucherRequest request)
        {
            return base.Channel.GetImageVoucher(request);
        }

        public byte[] GetImageVoucher(string codeAgence, string codeCompagniePays, string numVoucher, string typeTransaction, string urlVoucher)
        {
            GetImageVoucherRequestBody body = new GetImageVoucherRequestBody(codeAgence, codeCompagniePays, numVoucher, typeTransaction, urlVoucher);
            // Same pattern as Transaction: wrap the body, call through the interface, return the
            // bytes from the response body.
            return ((BrasavanXmlEngineWsSoap)(this)).GetImageVoucher(new GetImageVoucherRequest(body)).Body.GetImageVoucherResult;
        }

        loadGroupPaxResponse BrasavanXmlEngineWsSoap.loadGroupPax(loadGroupPaxRequest request)
        {
            // Forwards the message unchanged; no public overload wraps this operation.
            return base.Channel.loadGroupPax(request);
        }

        getCommissionRateResponse BrasavanXmlEngineWsSoap.getCommissionRate(getCommissionRateRequest request)
        {
            return base.Channel.getCommissionRate(request);
        }

        public string getCommissionRate(string userID, string pwd, string typeCalcul, string nbPAx, string primeNette, string nouvellePrime)
        {
            getCommissionRateRequestBody body = new getCommissionRateRequestBody();
            body.userID = userID;
            // The credentials are plain body fields; whether they are encrypted in transit depends
            // only on the binding given to the constructor.
            body.pwd = pwd;
            body.typeCalcul = typeCalcul;
            body.nbPAx = nbPAx;
            body.primeNette = primeNette;
            body.nouvellePrime = nouvellePrime;
            return ((BrasavanXmlEngineWsSoap)(this)).getCommissionRate(new getCommissionRateRequest(body)).Body.getCommissionRateResult;
        }
    }
}
