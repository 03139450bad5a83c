using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class ppmLocation : mspObject {
    
    private string serviceTypeField;
    
    private string rateCodeField;
    
    private string taxDistField;
    
    private string fuelCostAdjCodeField;
    
    private fixedChargeCodeList fixedChargeCodeListField;
    
    private string servLocField;
    
    private float priorityBalanceField;
    
    private bool priorityBalanceFieldSpecified;
    
    private float sharedArrearsField;
    
    private bool sharedArrearsFieldSpecified;
    
    private meterRead initialReadField;
    
    private customer customerField;
    
    private float totalBalanceField;
    
    private bool totalBalanceFieldSpecified;
    
    private string lastMeterReadField;
    
    private System.DateTime lastReadingDateField;
    
    private bool lastReadingDateFieldSpecified;
    
    private float depositAmountField;
    
    private bool depositAmountFieldSpecified;
    
    private float depositPaidField;
    
    private bool depositPaidFieldSpecified;
    
    private float depositInterestField;
    
    private bool depositInterestFieldSpecified;
    
    private System.DateTime connectDateField;
    
    private bool connectDateFieldSpecified;
    
    private string billingCycleField;
    
    private System.DateTime meterSetDateField;
    
    private bool meterSetDateFieldSpecified;

    public string serviceType {
        get {
            return this.serviceTypeField;
        }
        set {
            this.serviceTypeField = value;
        }
    }
    
    public string rateCode {
        get {
            return this.rateCodeField;
        }
        set {
            this.rateCodeField = value;
        }
    }
    
    public string taxDist {
        get {
            return this.taxDistField;
        }
        set {
            this.taxDistField = value;
        }
    }
    
    public string fuelCostAdjCode {
        get {
            return this.fuelCostAdjCodeField;
        }
        set {
            this.fuelCostAdjCodeField = value;
        }
    }
    
    public fixedChargeCodeList fixedChargeCodeList {
        get {
            return this.fixedChargeCodeListField;
        }
        set {
            this.fixedChargeCodeListField = value;
        }
    }
    
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }
    
    public float priorityBalance {
        get {
            return this.priorityBalanceField;
        }
        set {
            this.priorityBalanceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool priorityBalanceSpecified {
        get {
            return this.priorityBalanceFieldSpecified;
        }
        set {
            this.priorityBalanceFieldSpecified = value;
        }
    }
    
    public float sharedArrears {
        get {
            return this.sharedArrearsField;
        }
        set {
            this.sharedArrearsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sharedArrearsSpecified {
        get {
            return this.sharedArrearsFieldSpecified;
        }
        set {
            this.sharedArrearsFieldSpecified = value;
        }
    }
    
    public meterRead initialRead {
        get {
            return this.initialReadField;
        }
        set {
            this.initialReadField = value;
        }
    }
    
    public customer customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    public float totalBalance {
        get {
            return this.totalBalanceField;
        }
        set {
            this.totalBalanceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool totalBalanceSpecified {
        get {
            return this.totalBalanceFieldSpecified;
        }
        set {
            this.totalBalanceFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string lastMeterRead {
        get {
            return this.lastMeterReadField;
        }
        set {
            this.lastMeterReadField = value;
        }
    }
    
    public System.DateTime lastReadingDate {
        get {
            return this.lastReadingDateField;
        }
        set {
            this.lastReadingDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastReadingDateSpecified {
        get {
            return this.lastReadingDateFieldSpecified;
        }
        set {
            this.lastReadingDateFieldSpecified = value;
        }
    }
    
    public float depositAmount {
        get {
            return this.depositAmountField;
        }
        set {
            this.depositAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool depositAmountSpecified {
        get {
            return this.depositAmountFieldSpecified;
        }
        set {
            this.depositAmountFieldSpecified = value;
        }
    }
    
    public float depositPaid {
        get {
            return this.depositPaidField;
        }
        set {
            this.depositPaidField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool depositPaidSpecified {
        get {
            return this.depositPaidFieldSpecified;
        }
        set {
            this.depositPaidFieldSpecified = value;
        }
    }
    
    public float depositInterest {
        get {
            return this.depositInterestField;
        }
        set {
            this.depositInterestField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool depositInterestSpecified {
        get {
            return this.depositInterestFieldSpecified;
        }
        set {
            this.depositInterestFieldSpecified = value;
        }
    }
    
    public System.DateTime connectDate {
        get {
            return this.connectDateField;
        }
        set {
            this.connectDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectDateSpecified {
        get {
            return this.connectDateFieldSpecified;
        }
        set {
            this.connectDateFieldSpecified = value;
        }
    }
    
    public string billingCycle {
        get {
            return this.billingCycleField;
        }
        set {
            this.billingCycleField = value;
        }
    }
    
    public System.DateTime meterSetDate {
        get {
            return this.meterSetDateField;
        }
        set {
            this.meterSetDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool meterSetDateSpecified {
        get {
            return this.meterSetDateFieldSpecified;
        }
        set {
            this.meterSetDateFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class fixedChargeCodeList {
    
    private fixedCharge[] fixedChargeCodeField;
    
    [System.Xml.Serialization.XmlElementAttribute("fixedChargeCode")]
    public fixedCharge[] fixedChargeCode {
        get {
            return this.fixedChargeCodeField;
        }
        set {
            this.fixedChargeCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class fixedCharge {
    
    private string fixedChargeCodeField;

    public string fixedChargeCode {
        get {
            return this.fixedChargeCodeField;
        }
        set {
            this.fixedChargeCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class remainingBalance {
    
    private float priorityBalanceField;
    
    private float sharedArrearsField;
    
    private float balanceField;
    
    private meterRead finalReadField;

    public float priorityBalance {
        get {
            return this.priorityBalanceField;
        }
        set {
            this.priorityBalanceField = value;
        }
    }
    
    public float sharedArrears {
        get {
            return this.sharedArrearsField;
        }
        set {
            this.sharedArrearsField = value;
        }
    }
    
    public float balance {
        get {
            return this.balanceField;
        }
        set {
            this.balanceField = value;
        }
    }
    
    public meterRead finalRead {
        get {
            return this.finalReadField;
        }
        set {
            this.finalReadField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class adjustmentItemList {
    
    private adjustmentItem[] adjustmentItemField;
    
    [System.Xml.Serialization.XmlElementAttribute("adjustmentItem")]
    public adjustmentItem[] adjustmentItem {
        get {
            return this.adjustmentItemField;
        }
        set {
            this.adjustmentItemField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class adjustmentItem {
    
    private adjustmentItemBalanceType balanceTypeField;
    
    private float amountField;
    
    private string adjustmentItemIDField;

    public adjustmentItemBalanceType balanceType {
        get {
            return this.balanceTypeField;
        }
        set {
            this.balanceTypeField = value;
        }
    }
    
    public float amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
    
    public string adjustmentItemID {
        get {
            return this.adjustmentItemIDField;
        }
        set {
            this.adjustmentItemIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class ppmTransaction : mspObject {
    
    private float priorityBalanceField;
    
    private float sharredArrearsField;
    
    private float amountField;
    
    private string descriptionField;

    public float priorityBalance {
        get {
            return this.priorityBalanceField;
        }
        set {
            this.priorityBalanceField = value;
        }
    }
    
    public float sharredArrears {
        get {
            return this.sharredArrearsField;
        }
        set {
            this.sharredArrearsField = value;
        }
    }
    
    public float amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
    
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class ppmBalanceAdjustment : mspObject {
    
    private string descriptionField;
    
    private string accountNumberField;
    
    private string serviceTypeField;
    
    private string ppmLocationIDField;
    
    private adjustmentItemList adustmentListField;

    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
        }
    }
    
    public string serviceType {
        get {
            return this.serviceTypeField;
        }
        set {
            this.serviceTypeField = value;
        }
    }
    
    public string ppmLocationID {
        get {
            return this.ppmLocationIDField;
        }
        set {
            this.ppmLocationIDField = value;
        }
    }
    
    public adjustmentItemList adustmentList {
        get {
            return this.adustmentListField;
        }
        set {
            this.adustmentListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class instrumentTransformers {
    
    private double ctField;
    
    private bool ctFieldSpecified;
    
    private double ptField;
    
    private bool ptFieldSpecified;

    public double ct {
        get {
            return this.ctField;
        }
        set {
            this.ctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ctSpecified {
        get {
            return this.ctFieldSpecified;
        }
        set {
            this.ctFieldSpecified = value;
        }
    }
    
    public double pt {
        get {
            return this.ptField;
        }
        set {
            this.ptField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ptSpecified {
        get {
            return this.ptFieldSpecified;
        }
        set {
            this.ptFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class meterBase : mspPointObject {
    
    private string meterIDField;
    
    private string meterNoField;
    
    private string servLocField;
    
    private string premiseIDField;
    
    private string formField;
    
    private string classField;
    
    private baseType baseTypeField;
    
    private bool baseTypeFieldSpecified;
    
    private instrumentTransformers instrumentTransformersField;
    
    private deviceList deviceListField;

    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }
    
    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
        }
    }
    
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }
    
    public string premiseID {
        get {
            return this.premiseIDField;
        }
        set {
            this.premiseIDField = value;
        }
    }
    
    public string form {
        get {
            return this.formField;
        }
        set {
            this.formField = value;
        }
    }
    
    public string @class {
        get {
            return this.classField;
        }
        set {
            this.classField = value;
        }
    }
    
    public baseType baseType {
        get {
            return this.baseTypeField;
        }
        set {
            this.baseTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool baseTypeSpecified {
        get {
            return this.baseTypeFieldSpecified;
        }
        set {
            this.baseTypeFieldSpecified = value;
        }
    }
    
    public instrumentTransformers instrumentTransformers {
        get {
            return this.instrumentTransformersField;
        }
        set {
            this.instrumentTransformersField = value;
        }
    }
    
    public deviceList deviceList {
        get {
            return this.deviceListField;
        }
        set {
            this.deviceListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class deviceList {
    
    private string cDDeviceIDField;
    
    private loadManagementDeviceList loadManagementDeviceListField;

    public string CDDeviceID {
        get {
            return this.cDDeviceIDField;
        }
        set {
            this.cDDeviceIDField = value;
        }
    }
    
    public loadManagementDeviceList loadManagementDeviceList {
        get {
            return this.loadManagementDeviceListField;
        }
        set {
            this.loadManagementDeviceListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class loadManagementDeviceList {
    
    private string[] loadManagementDeviceIDField;

    [System.Xml.Serialization.XmlElementAttribute("loadManagementDeviceID")]
    public string[] loadManagementDeviceID {
        get {
            return this.loadManagementDeviceIDField;
        }
        set {
            this.loadManagementDeviceIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class ppmStatus {
    
    private meterStatus meterStatusField;
    
    private bool meterStatusFieldSpecified;
    
    private errorObject errorObjectField;
    
    private remainingBalance remainingBalanceField;

    public meterStatus meterStatus {
        get {
            return this.meterStatusField;
        }
        set {
            this.meterStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool meterStatusSpecified {
        get {
            return this.meterStatusFieldSpecified;
        }
        set {
            this.meterStatusFieldSpecified = value;
        }
    }
    
    public errorObject errorObject {
        get {
            return this.errorObjectField;
        }
        set {
            this.errorObjectField = value;
        }
    }
    
    public remainingBalance remainingBalance {
        get {
            return this.remainingBalanceField;
        }
        set {
            this.remainingBalanceField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class consumptionItem {
    
    private readingValue readingValueField;
    
    private timePeriod periodOfUseField;

    public readingValue readingValue {
        get {
            return this.readingValueField;
        }
        set {
            this.readingValueField = value;
        }
    }
    
    public timePeriod periodOfUse {
        get {
            return this.periodOfUseField;
        }
        set {
            this.periodOfUseField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class averageConsumption {
    
    private consumptionItem[] consumptionItemField;

    [System.Xml.Serialization.XmlElementAttribute("consumptionItem")]
    public consumptionItem[] consumptionItem {
        get {
            return this.consumptionItemField;
        }
        set {
            this.consumptionItemField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class meterExchange : mspObject {
    
    private serviceLocation serviceLocationField;
    
    private meterRead outMeterReadField;
    
    private meterRead inMeterReadField;
    
    private meterRead lastReadField;
    
    private System.DateTime lastReadDateField;
    
    private bool lastReadDateFieldSpecified;
    
    private averageConsumption averageConsumptionField;

    public serviceLocation serviceLocation {
        get {
            return this.serviceLocationField;
        }
        set {
            this.serviceLocationField = value;
        }
    }
    
    public meterRead outMeterRead {
        get {
            return this.outMeterReadField;
        }
        set {
            this.outMeterReadField = value;
        }
    }
    
    public meterRead inMeterRead {
        get {
            return this.inMeterReadField;
        }
        set {
            this.inMeterReadField = value;
        }
    }
    
    public meterRead lastRead {
        get {
            return this.lastReadField;
        }
        set {
            this.lastReadField = value;
        }
    }
    
    public System.DateTime lastReadDate {
        get {
            return this.lastReadDateField;
        }
        set {
            this.lastReadDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastReadDateSpecified {
        get {
            return this.lastReadDateFieldSpecified;
        }
        set {
            this.lastReadDateFieldSpecified = value;
        }
    }
    
    public averageConsumption averageConsumption {
        get {
            return this.averageConsumptionField;
        }
        set {
            this.averageConsumptionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class meterEventList : mspObject {
    
    private eventInstances eventinstancesField;

    public eventInstances eventinstances {
        get {
            return this.eventinstancesField;
        }
        set {
            this.eventinstancesField = value;
        }
    }
}
