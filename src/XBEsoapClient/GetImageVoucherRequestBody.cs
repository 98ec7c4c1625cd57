namespace Dorvarex.XBEsoapClient {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://BrasavanXmlEngineWs.brasavan.fr/")]
    public partial class GetImageVoucherRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string codeAgence;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string codeCompagniePays;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string numVoucher;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string typeTransaction;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string urlVoucher;
        
        public GetImageVoucherRequestBody() {
        }
        
        public GetImageVoucherRequestBody(string codeAgence, string codeCompagniePays, string numVoucher, string typeTransaction, string urlVoucher) {
            this.codeAgence = codeAgence;
            this.codeCompagniePays = codeCompagniePays;
            this.numVoucher = numVoucher;
            this.typeTransaction = typeTransaction;
            this.urlVoucher = urlVoucher;
        }
    }
}
