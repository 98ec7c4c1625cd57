namespace Dorvarex.Response.IPP
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("brasavan", Namespace="", IsNullable=false)]
public class IPPRES {
    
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
    
    public brasavanTransactionParametersListElementIPP listElementIPP { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPP {
    
    public brasavanTransactionParametersListElementIPPHeader header { get; set; }
    
    public brasavanTransactionParametersListElementIPPAgency agency { get; set; }
    
    public brasavanTransactionParametersListElementIPPTravel travel { get; set; }
    
    public brasavanTransactionParametersListElementIPPInsurance insurance { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPHeader {
    
    public string idTransaction { get; set; }
    
    public string error { get; set; }
    
    public string error_message { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("warning")]
    public brasavanTransactionParametersListElementIPPHeaderWarning[] warning { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPHeaderWarning {
    
    public string number { get; set; }
    
    public string message { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPAgency {
    
    public string commissionValue { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPTravel {
    
    public brasavanTransactionParametersListElementIPPTravelCountry country { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPTravelCountry {
    
    public string geoZone { get; set; }
    
    public string geoZoneName { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPPInsurance {
    
    public string reference { get; set; }
    
    public string quotationNumber { get; set; }
    
    public string documentLink { get; set; }
    
    public string urlVoucher { get; set; }
    
    public string grossPremium { get; set; }
    
    public string premiumWithoutCom { get; set; }
    
    public string ifLink { get; set; }
}
}
