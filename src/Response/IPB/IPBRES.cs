namespace Dorvarex.Response.IPB
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("brasavan", Namespace="", IsNullable=false)]
public class IPBRES {
    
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
    
    public brasavanTransactionParametersListElementIPB listElementIPB { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPB {
    
    public brasavanTransactionParametersListElementIPBHeader header { get; set; }
    
    public brasavanTransactionParametersListElementIPBInsurance insurance { get; set; }
    
    public brasavanTransactionParametersListElementIPBTravel travel { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("passenger")]
    public brasavanTransactionParametersListElementIPBPassenger[] passenger { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBHeader {
    
    public string error { get; set; }
    
    public string error_message { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("warning")]
    public brasavanTransactionParametersListElementIPBHeaderWarning[] warning { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBHeaderWarning {
    
    public string number { get; set; }
    
    public string message { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBTravel {
    
    public brasavanTransactionParametersListElementIPBTravelTravelPrice travelPrice { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBTravelTravelPrice {
    
    public string TotalGrossTVwithInsurance { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBPassengerGrossTripValue {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string currency { get; set; }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBPassengerGrossPremium {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string currency { get; set; }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBPassengerIdentity {
    
    public string type { get; set; }
    
    public string number { get; set; }
    
    public string country { get; set; }
    
    public string deliveryDate { get; set; }
    
    public string expirationDate { get; set; }
}
}
