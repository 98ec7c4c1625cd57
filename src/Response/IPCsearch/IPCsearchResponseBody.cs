namespace Dorvarex.Response.IPCsearch
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("brasavan", Namespace="", IsNullable=false)]
public class IPCRESsearch {
    
    public brasavanTransaction transaction { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransaction {
    
    public brasavanTransactionParameters parameters { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParameters {
    
    public brasavanTransactionParametersListElementIPC listElementIPC { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPC {
    
    public brasavanTransactionParametersListElementIPCHeader header { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("search")]
    public brasavanTransactionParametersListElementIPCSearch[] search { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPCHeader {
    
    public string error { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPCSearch {
    
    public string companyCode { get; set; }
    
    public string companyCountry { get; set; }
    
    public string companyName { get; set; }
    
    public string productCode { get; set; }
    
    public string productName { get; set; }
    
    public string extension { get; set; }
    
    public string reductionCode { get; set; }
    
    public string modifyUntil { get; set; }
    
    public string HTLAmount { get; set; }
    
    public string CARrentalAmount { get; set; }
    
    public string subscriptionDate { get; set; }
    
    public string subscriberName { get; set; }
    
    public string pnrNumber { get; set; }
    
    public string policyNumber { get; set; }
    
    public string idTransaction { get; set; }
    
    public string documentLink { get; set; }
    
    public string ifLink { get; set; }
    
    public string defaultCurrency { get; set; }
    
    public string currencyUsed { get; set; }
    
    public string grossPremium { get; set; }
    
    public string commissionValue { get; set; }
    
    public string state { get; set; }
    
    public string departureDate { get; set; }
    
    public string arrivalDate { get; set; }
    
    public string airportList { get; set; }
    
    public string nbPax { get; set; }
}
}
