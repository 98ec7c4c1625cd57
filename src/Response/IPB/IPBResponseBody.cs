namespace Dorvarex.Response.IPB
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBInsurance {
    
    public string groupNameField;
    
    public string pnrNumberField;
    
    public string policyNumberField;
    
    public uint subscriptionDateField;
    
    public string documentLinkField;
    
    public string urlVoucherField;
    
    public string netPremiumField;
    
    public string grossPremiumField;
    
    public string premiumWithoutComField;
    
    public string currencyField;
    
    public string codeField;
    
    public string nameField;
    
    public string ifLinkField;
    
    public brasavanTransactionParametersListElementIPBInsuranceOptionalGuarantee[] optionalGuaranteeField;
    
    public brasavanTransactionParametersListElementIPBInsuranceSupplementaryInfo supplementaryInfoField;
    
    public brasavanTransactionParametersListElementIPBInsuranceProductLines[] productLinesField;
    
    public string groupName {
        get {
            return this.groupNameField;
        }
        set {
            this.groupNameField = value;
        }
    }
    
    public string pnrNumber {
        get {
            return this.pnrNumberField;
        }
        set {
            this.pnrNumberField = value;
        }
    }
    
    public string policyNumber {
        get {
            return this.policyNumberField;
        }
        set {
            this.policyNumberField = value;
        }
    }
    
    public uint subscriptionDate {
        get {
            return this.subscriptionDateField;
        }
        set {
            this.subscriptionDateField = value;
        }
    }
    
    public string documentLink {
        get {
            return this.documentLinkField;
        }
        set {
            this.documentLinkField = value;
        }
    }
    
    public string urlVoucher {
        get {
            return this.urlVoucherField;
        }
        set {
            this.urlVoucherField = value;
        }
    }
    
    public string netPremium {
        get {
            return this.netPremiumField;
        }
        set {
            this.netPremiumField = value;
        }
    }
    
    public string grossPremium {
        get {
            return this.grossPremiumField;
        }
        set {
            this.grossPremiumField = value;
        }
    }
    
    public string premiumWithoutCom {
        get {
            return this.premiumWithoutComField;
        }
        set {
            this.premiumWithoutComField = value;
        }
    }
    
    public string currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string ifLink {
        get {
            return this.ifLinkField;
        }
        set {
            this.ifLinkField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("optionalGuarantee")]
    public brasavanTransactionParametersListElementIPBInsuranceOptionalGuarantee[] optionalGuarantee {
        get {
            return this.optionalGuaranteeField;
        }
        set {
            this.optionalGuaranteeField = value;
        }
    }
    
    public brasavanTransactionParametersListElementIPBInsuranceSupplementaryInfo supplementaryInfo {
        get {
            return this.supplementaryInfoField;
        }
        set {
            this.supplementaryInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productLines")]
    public brasavanTransactionParametersListElementIPBInsuranceProductLines[] productLines {
        get {
            return this.productLinesField;
        }
        set {
            this.productLinesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBInsuranceOptionalGuarantee {
    
    public string codeField;
    
    public string nameField;
    
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBInsuranceSupplementaryInfo {
    
    public string beneficiaryField;
    
    public string replacementField;
    
    public string suppInfoField;
    
    public string nannyField;
    
    public string beneficiary {
        get {
            return this.beneficiaryField;
        }
        set {
            this.beneficiaryField = value;
        }
    }
    
    public string replacement {
        get {
            return this.replacementField;
        }
        set {
            this.replacementField = value;
        }
    }
    
    public string suppInfo {
        get {
            return this.suppInfoField;
        }
        set {
            this.suppInfoField = value;
        }
    }
    
    public string nanny {
        get {
            return this.nannyField;
        }
        set {
            this.nannyField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBInsuranceProductLines {
    
    public byte numberField;
    
    public string messageField;
    
    public byte number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    public string message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class brasavanTransactionParametersListElementIPBPassenger {
    
    public string policyNumberField;
    
    public string documentLinkField;
    
    public string firstNameField;
    
    public string lastNameField;
    
    public string birthdateField;
    
    public string typeField;
    
    public string genreField;
    
    public string phoneField;
    
    public string emailField;
    
    public brasavanTransactionParametersListElementIPBPassengerGrossTripValue grossTripValueField;
    
    public brasavanTransactionParametersListElementIPBPassengerGrossPremium grossPremiumField;
    
    public brasavanTransactionParametersListElementIPBPassengerIdentity identityField;
    
    public string policyNumber {
        get {
            return this.policyNumberField;
        }
        set {
            this.policyNumberField = value;
        }
    }
    
    public string documentLink {
        get {
            return this.documentLinkField;
        }
        set {
            this.documentLinkField = value;
        }
    }
    
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    public string birthdate {
        get {
            return this.birthdateField;
        }
        set {
            this.birthdateField = value;
        }
    }
    
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    public string genre {
        get {
            return this.genreField;
        }
        set {
            this.genreField = value;
        }
    }
    
    public string phone {
        get {
            return this.phoneField;
        }
        set {
            this.phoneField = value;
        }
    }
    
    public string email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }
    
    public brasavanTransactionParametersListElementIPBPassengerGrossTripValue grossTripValue {
        get {
            return this.grossTripValueField;
        }
        set {
            this.grossTripValueField = value;
        }
    }
    
    public brasavanTransactionParametersListElementIPBPassengerGrossPremium grossPremium {
        get {
            return this.grossPremiumField;
        }
        set {
            this.grossPremiumField = value;
        }
    }
    
    public brasavanTransactionParametersListElementIPBPassengerIdentity identity {
        get {
            return this.identityField;
        }
        set {
            this.identityField = value;
        }
    }
}
}
