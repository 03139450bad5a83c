using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class billingData : mspObject {
        
        private string accountNumberField;
        private string serviceTypeField;
        private string servLocField;
        private string ppmLocationIDField;
        private string meterNoField;
        private float CISBalanceAfterBillingField;
        private bool CISBalanceAfterBillingFieldSpecified;
        private System.DateTime billingDateField;
        private bool billingDateFieldSpecified;
        private System.DateTime billFromDateField;
        private bool billFromDateFieldSpecified;
        private System.DateTime billToDateField;
        private bool billToDateFieldSpecified;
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
        public string servLoc {
            get {
                return this.servLocField;
            }
            set {
                this.servLocField = value;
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
        public string meterNo {
            get {
                return this.meterNoField;
            }
            set {
                this.meterNoField = value;
            }
        }
        public float CISBalanceAfterBilling {
            get {
                return this.CISBalanceAfterBillingField;
            }
            set {
                this.CISBalanceAfterBillingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CISBalanceAfterBillingSpecified {
            get {
                return this.CISBalanceAfterBillingFieldSpecified;
            }
            set {
                this.CISBalanceAfterBillingFieldSpecified = value;
            }
        }
        public System.DateTime billingDate {
            get {
                return this.billingDateField;
            }
            set {
                this.billingDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingDateSpecified {
            get {
                return this.billingDateFieldSpecified;
            }
            set {
                this.billingDateFieldSpecified = value;
            }
        }
        public System.DateTime billFromDate {
            get {
                return this.billFromDateField;
            }
            set {
                this.billFromDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billFromDateSpecified {
            get {
                return this.billFromDateFieldSpecified;
            }
            set {
                this.billFromDateFieldSpecified = value;
            }
        }
        public System.DateTime billToDate {
            get {
                return this.billToDateField;
            }
            set {
                this.billToDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billToDateSpecified {
            get {
                return this.billToDateFieldSpecified;
            }
            set {
                this.billToDateFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class billingDetail : mspObject {
        
        private string accountNumberField;
        private string serviceTypeField;
        private string servLocField;
        private string meterNoField;
        private string ppmLocationIDField;
        private string revenueMonthField;
        private string revenueYearField;
        private System.DateTime cisBillDateField;
        private bool cisBillDateFieldSpecified;
        private string billingCycleField;
        private float priorBalanceField;
        private bool priorBalanceFieldSpecified;
        private float paymentField;
        private bool paymentFieldSpecified;
        private float creditChargeField;
        private bool creditChargeFieldSpecified;
        private float debitChargeField;
        private bool debitChargeFieldSpecified;
        private chargeItemList chargeItemListField;
        private float CISBalanceAfterBillingField;
        private bool CISBalanceAfterBillingFieldSpecified;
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
        public string servLoc {
            get {
                return this.servLocField;
            }
            set {
                this.servLocField = value;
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
        public string ppmLocationID {
            get {
                return this.ppmLocationIDField;
            }
            set {
                this.ppmLocationIDField = value;
            }
        }
        public string revenueMonth {
            get {
                return this.revenueMonthField;
            }
            set {
                this.revenueMonthField = value;
            }
        }
        public string revenueYear {
            get {
                return this.revenueYearField;
            }
            set {
                this.revenueYearField = value;
            }
        }
        public System.DateTime cisBillDate {
            get {
                return this.cisBillDateField;
            }
            set {
                this.cisBillDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cisBillDateSpecified {
            get {
                return this.cisBillDateFieldSpecified;
            }
            set {
                this.cisBillDateFieldSpecified = value;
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
        public float priorBalance {
            get {
                return this.priorBalanceField;
            }
            set {
                this.priorBalanceField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priorBalanceSpecified {
            get {
                return this.priorBalanceFieldSpecified;
            }
            set {
                this.priorBalanceFieldSpecified = value;
            }
        }
        public float payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentSpecified {
            get {
                return this.paymentFieldSpecified;
            }
            set {
                this.paymentFieldSpecified = value;
            }
        }
        public float creditCharge {
            get {
                return this.creditChargeField;
            }
            set {
                this.creditChargeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creditChargeSpecified {
            get {
                return this.creditChargeFieldSpecified;
            }
            set {
                this.creditChargeFieldSpecified = value;
            }
        }
        public float debitCharge {
            get {
                return this.debitChargeField;
            }
            set {
                this.debitChargeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debitChargeSpecified {
            get {
                return this.debitChargeFieldSpecified;
            }
            set {
                this.debitChargeFieldSpecified = value;
            }
        }
        public chargeItemList chargeItemList {
            get {
                return this.chargeItemListField;
            }
            set {
                this.chargeItemListField = value;
            }
        }
        public float CISBalanceAfterBilling {
            get {
                return this.CISBalanceAfterBillingField;
            }
            set {
                this.CISBalanceAfterBillingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CISBalanceAfterBillingSpecified {
            get {
                return this.CISBalanceAfterBillingFieldSpecified;
            }
            set {
                this.CISBalanceAfterBillingFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class billedUsage : mspObject {
        
        private string accountNumberField;
        private string serviceTypeField;
        private string servLocField;
        private string meterNoField;
        private string ppmLocationIDField;
        private string meterStatusField;
        private usageItemList usageItemListField;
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
        public string servLoc {
            get {
                return this.servLocField;
            }
            set {
                this.servLocField = value;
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
        public string ppmLocationID {
            get {
                return this.ppmLocationIDField;
            }
            set {
                this.ppmLocationIDField = value;
            }
        }
        public string meterStatus {
            get {
                return this.meterStatusField;
            }
            set {
                this.meterStatusField = value;
            }
        }
        public usageItemList usageItemList {
            get {
                return this.usageItemListField;
            }
            set {
                this.usageItemListField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class locationStatus {
        
        private locationOutageStatus statusField;
        private bool statusFieldSpecified;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public locationOutageStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class pointSubscriptionList {
        
        private listItem[] listItemField;
        [System.Xml.Serialization.XmlElementAttribute("listItem")]
        public listItem[] listItem {
            get {
                return this.listItemField;
            }
            set {
                this.listItemField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class listItem {
        
        private string pointIDField;
        private float deadbandField;
        private bool deadbandFieldSpecified;
        private float debounceTimeField;
        private bool debounceTimeFieldSpecified;
        public string pointID {
            get {
                return this.pointIDField;
            }
            set {
                this.pointIDField = value;
            }
        }
        public float deadband {
            get {
                return this.deadbandField;
            }
            set {
                this.deadbandField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deadbandSpecified {
            get {
                return this.deadbandFieldSpecified;
            }
            set {
                this.deadbandFieldSpecified = value;
            }
        }
        public float debounceTime {
            get {
                return this.debounceTimeField;
            }
            set {
                this.debounceTimeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debounceTimeSpecified {
            get {
                return this.debounceTimeFieldSpecified;
            }
            set {
                this.debounceTimeFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class scadaControl {
        
        private string scadaPointIDField;
        private string controlKeyField;
        private scadaControlFunction functionField;
        private scadaControlRelayType relayTypeField;
        private scadaControlControlCode controlCodeField;
        private bool controlCodeFieldSpecified;
        private float onTimeField;
        private bool onTimeFieldSpecified;
        private float offTimeField;
        private bool offTimeFieldSpecified;
        private string countField;
        private scadaControlControlStatus controlStatusField;
        private bool controlStatusFieldSpecified;
        public string scadaPointID {
            get {
                return this.scadaPointIDField;
            }
            set {
                this.scadaPointIDField = value;
            }
        }
        public string controlKey {
            get {
                return this.controlKeyField;
            }
            set {
                this.controlKeyField = value;
            }
        }
        public scadaControlFunction function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        public scadaControlRelayType relayType {
            get {
                return this.relayTypeField;
            }
            set {
                this.relayTypeField = value;
            }
        }
        public scadaControlControlCode controlCode {
            get {
                return this.controlCodeField;
            }
            set {
                this.controlCodeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlCodeSpecified {
            get {
                return this.controlCodeFieldSpecified;
            }
            set {
                this.controlCodeFieldSpecified = value;
            }
        }
        public float onTime {
            get {
                return this.onTimeField;
            }
            set {
                this.onTimeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onTimeSpecified {
            get {
                return this.onTimeFieldSpecified;
            }
            set {
                this.onTimeFieldSpecified = value;
            }
        }
        public float offTime {
            get {
                return this.offTimeField;
            }
            set {
                this.offTimeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offTimeSpecified {
            get {
                return this.offTimeFieldSpecified;
            }
            set {
                this.offTimeFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        public scadaControlControlStatus controlStatus {
            get {
                return this.controlStatusField;
            }
            set {
                this.controlStatusField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlStatusSpecified {
            get {
                return this.controlStatusFieldSpecified;
            }
            set {
                this.controlStatusFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(testedElectricMeter))]
    public class receivedElectricMeter : mspMeter {
        
        private electricNameplate electricNameplateField;
        public electricNameplate electricNameplate {
            get {
                return this.electricNameplateField;
            }
            set {
                this.electricNameplateField = value;
            }
        }
    }
}
