namespace Dorvarex.Response.IPD
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("brasavan", Namespace="", IsNullable=false)]
public class IPDRES {
    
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
    
    public brasavanTransactionParametersListElementIPD listElementIPD { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPD {
    
    public brasavanTransactionParametersListElementIPDHeader header { get; set; }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("discount", IsNullable=false)]
    public brasavanTransactionParametersListElementIPDDiscount[] discounts { get; set; }
    
    public brasavanTransactionParametersListElementIPDDocumentIdList documentIdList { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("productISHO")]
    public brasavanTransactionParametersListElementIPDProductISHO[] productISHO { get; set; }
    
    public brasavanTransactionParametersListElementIPDTASlink TASlink { get; set; }
    
    public brasavanTransactionParametersListElementIPDDeepLink deepLink { get; set; }
    
    public brasavanTransactionParametersListElementIPDHelp help { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("product")]
    public brasavanTransactionParametersListElementIPDProduct[] product { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDHeader {
    
    public string error { get; set; }
    
    public string error_message { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDDiscount {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string @ref { get; set; }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDDocumentIdList {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDProductISHO {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDTASlink {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string email { get; set; }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDDeepLink {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDHelp {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string @ref { get; set; }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDProduct {
    
    public string code { get; set; }
    
    public string name { get; set; }
    
    public string ifLink { get; set; }
    
    public decimal commission { get; set; }
    
    public string parameter { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("optionalGuarantee")]
    public brasavanTransactionParametersListElementIPDProductOptionalGuarantee[] optionalGuarantee { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPDProductOptionalGuarantee {
    
    public string code { get; set; }
    
    public string name { get; set; }
}
}
