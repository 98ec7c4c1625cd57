namespace Dorvarex.Response
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class brasavan {
    
    [System.Xml.Serialization.XmlElementAttribute("transaction")]
    public brasavanTransaction[] Items { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransaction {
    
    [System.Xml.Serialization.XmlArrayItemAttribute("listElementIPV", IsNullable=false)]
    public brasavanTransactionParametersListElementIPV[] parameters { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPV {
    
    [System.Xml.Serialization.XmlElementAttribute("header")]
    public brasavanTransactionParametersListElementIPVHeader[] header { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("company")]
    public brasavanTransactionParametersListElementIPVCompany[] company { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPVHeader {
    
    public string error { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPVCompany {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string code { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string country { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string aisLink { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string apiProvider { get; set; }
}
}
