namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class serviceLocation : mspElectricPoint {
        
        private string custIDField;
        
        private string accountNumberField;
        
        private string facilityNameField;
        
        private string siteIDField;
        
        private string servAddr1Field;
        
        private string servAddr2Field;
        
        private string servCityField;
        
        private string servStateField;
        
        private string servZipField;
        
        private string servTypeField;
        
        private string revenueClassField;
        
        private string servStatusField;
        
        private powerStatus outageStatusField;
        
        private bool outageStatusFieldSpecified;
        
        private string billingCycleField;
        
        private string routeField;
        
        private string specialNeedsField;
        
        private string loadMgmtField;
        
        private string budgBillField;
        
        private float acRecvBalField;
        
        private bool acRecvBalFieldSpecified;
        
        private float acRecvCurField;
        
        private bool acRecvCurFieldSpecified;
        
        private float acRecv30Field;
        
        private bool acRecv30FieldSpecified;
        
        private float acRecv60Field;
        
        private bool acRecv60FieldSpecified;
        
        private float acRecv90Field;
        
        private bool acRecv90FieldSpecified;
        
        private System.DateTime paymentDueDateField;
        
        private bool paymentDueDateFieldSpecified;
        
        private System.DateTime lastPaymentDateField;
        
        private bool lastPaymentDateFieldSpecified;
        
        private float lastPaymentAmountField;
        
        private bool lastPaymentAmountFieldSpecified;
        
        private System.DateTime billDateField;
        
        private bool billDateFieldSpecified;
        
        private System.DateTime shutOffDateField;
        
        private bool shutOffDateFieldSpecified;
        
        private string connectionField;
        
        private System.DateTime connectDateField;
        
        private bool connectDateFieldSpecified;
        
        private System.DateTime disconnectDateField;
        
        private bool disconnectDateFieldSpecified;
        
        private network networkField;
        
        private string sICField;
        
        private bool isCogenerationSiteField;
        
        private bool isCogenerationSiteFieldSpecified;
        
        private string woNumberField;
        
        private string soNumberField;
        
        private bool isPrePayField;
        
        private bool isPrePayFieldSpecified;
        
        private string billingTermsField;
        
        private float calculatedCurrentBillAmountField;
        
        private bool calculatedCurrentBillAmountFieldSpecified;
        
        private System.DateTime calculatedCurrentBillDateTimeField;
        
        private bool calculatedCurrentBillDateTimeFieldSpecified;
        
        private calculatedCurrentBillReadings calculatedCurrentBillReadingsField;
        
        private float lastBillAmountField;
        
        private bool lastBillAmountFieldSpecified;
        
        private float calculatedUsedYesterdayField;
        
        private bool calculatedUsedYesterdayFieldSpecified;
        
        private phoneList phoneListField;
        
        private timeZone timezoneField;
        
        private GPS gPSField;
        
        private string descriptionField;
        
        private System.DateTime acReceivable30DueDateField;
        
        private bool acReceivable30DueDateFieldSpecified;
        
        private System.DateTime acReceivable60DueDateField;
        
        private bool acReceivable60DueDateFieldSpecified;
        
        private System.DateTime acReceivable90DueDateField;
        
        private bool acReceivable90DueDateFieldSpecified;
        
        private billingStatusInformation billingStatusInformationField;
        
        /// <remarks/>
        public string custID {
            get {
                return this.custIDField;
            }
            set {
                this.custIDField = value;
            }
        }
        
        /// <remarks/>
        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        public string facilityName {
            get {
                return this.facilityNameField;
            }
            set {
                this.facilityNameField = value;
            }
        }
        
        /// <remarks/>
        public string siteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
            }
        }
        
        /// <remarks/>
        public string servAddr1 {
            get {
                return this.servAddr1Field;
            }
            set {
                this.servAddr1Field = value;
            }
        }
        
        /// <remarks/>
        public string servAddr2 {
            get {
                return this.servAddr2Field;
            }
            set {
                this.servAddr2Field = value;
            }
        }
        
        /// <remarks/>
        public string servCity {
            get {
                return this.servCityField;
            }
            set {
                this.servCityField = value;
            }
        }
        
        /// <remarks/>
        public string servState {
            get {
                return this.servStateField;
            }
            set {
                this.servStateField = value;
            }
        }
        
        /// <remarks/>
        public string servZip {
            get {
                return this.servZipField;
            }
            set {
                this.servZipField = value;
            }
        }
        
        /// <remarks/>
        public string servType {
            get {
                return this.servTypeField;
            }
            set {
                this.servTypeField = value;
            }
        }
        
        /// <remarks/>
        public string revenueClass {
            get {
                return this.revenueClassField;
            }
            set {
                this.revenueClassField = value;
            }
        }
        
        /// <remarks/>
        public string servStatus {
            get {
                return this.servStatusField;
            }
            set {
                this.servStatusField = value;
            }
        }
        
        /// <remarks/>
        public powerStatus outageStatus {
            get {
                return this.outageStatusField;
            }
            set {
                this.outageStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageStatusSpecified {
            get {
                return this.outageStatusFieldSpecified;
            }
            set {
                this.outageStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string billingCycle {
            get {
                return this.billingCycleField;
            }
            set {
                this.billingCycleField = value;
            }
        }
        
        /// <remarks/>
        public string route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
        
        /// <remarks/>
        public string specialNeeds {
            get {
                return this.specialNeedsField;
            }
            set {
                this.specialNeedsField = value;
            }
        }
        
        /// <remarks/>
        public string loadMgmt {
            get {
                return this.loadMgmtField;
            }
            set {
                this.loadMgmtField = value;
            }
        }
        
        /// <remarks/>
        public string budgBill {
            get {
                return this.budgBillField;
            }
            set {
                this.budgBillField = value;
            }
        }
        
        /// <remarks/>
        public float acRecvBal {
            get {
                return this.acRecvBalField;
            }
            set {
                this.acRecvBalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acRecvBalSpecified {
            get {
                return this.acRecvBalFieldSpecified;
            }
            set {
                this.acRecvBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float acRecvCur {
            get {
                return this.acRecvCurField;
            }
            set {
                this.acRecvCurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acRecvCurSpecified {
            get {
                return this.acRecvCurFieldSpecified;
            }
            set {
                this.acRecvCurFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float acRecv30 {
            get {
                return this.acRecv30Field;
            }
            set {
                this.acRecv30Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acRecv30Specified {
            get {
                return this.acRecv30FieldSpecified;
            }
            set {
                this.acRecv30FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float acRecv60 {
            get {
                return this.acRecv60Field;
            }
            set {
                this.acRecv60Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acRecv60Specified {
            get {
                return this.acRecv60FieldSpecified;
            }
            set {
                this.acRecv60FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float acRecv90 {
            get {
                return this.acRecv90Field;
            }
            set {
                this.acRecv90Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acRecv90Specified {
            get {
                return this.acRecv90FieldSpecified;
            }
            set {
                this.acRecv90FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime paymentDueDate {
            get {
                return this.paymentDueDateField;
            }
            set {
                this.paymentDueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentDueDateSpecified {
            get {
                return this.paymentDueDateFieldSpecified;
            }
            set {
                this.paymentDueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastPaymentDate {
            get {
                return this.lastPaymentDateField;
            }
            set {
                this.lastPaymentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastPaymentDateSpecified {
            get {
                return this.lastPaymentDateFieldSpecified;
            }
            set {
                this.lastPaymentDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float lastPaymentAmount {
            get {
                return this.lastPaymentAmountField;
            }
            set {
                this.lastPaymentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastPaymentAmountSpecified {
            get {
                return this.lastPaymentAmountFieldSpecified;
            }
            set {
                this.lastPaymentAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime billDate {
            get {
                return this.billDateField;
            }
            set {
                this.billDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billDateSpecified {
            get {
                return this.billDateFieldSpecified;
            }
            set {
                this.billDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime shutOffDate {
            get {
                return this.shutOffDateField;
            }
            set {
                this.shutOffDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shutOffDateSpecified {
            get {
                return this.shutOffDateFieldSpecified;
            }
            set {
                this.shutOffDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime connectDate {
            get {
                return this.connectDateField;
            }
            set {
                this.connectDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectDateSpecified {
            get {
                return this.connectDateFieldSpecified;
            }
            set {
                this.connectDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime disconnectDate {
            get {
                return this.disconnectDateField;
            }
            set {
                this.disconnectDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disconnectDateSpecified {
            get {
                return this.disconnectDateFieldSpecified;
            }
            set {
                this.disconnectDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public network network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        public string SIC {
            get {
                return this.sICField;
            }
            set {
                this.sICField = value;
            }
        }
        
        /// <remarks/>
        public bool isCogenerationSite {
            get {
                return this.isCogenerationSiteField;
            }
            set {
                this.isCogenerationSiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCogenerationSiteSpecified {
            get {
                return this.isCogenerationSiteFieldSpecified;
            }
            set {
                this.isCogenerationSiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string woNumber {
            get {
                return this.woNumberField;
            }
            set {
                this.woNumberField = value;
            }
        }
        
        /// <remarks/>
        public string soNumber {
            get {
                return this.soNumberField;
            }
            set {
                this.soNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool isPrePay {
            get {
                return this.isPrePayField;
            }
            set {
                this.isPrePayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrePaySpecified {
            get {
                return this.isPrePayFieldSpecified;
            }
            set {
                this.isPrePayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string billingTerms {
            get {
                return this.billingTermsField;
            }
            set {
                this.billingTermsField = value;
            }
        }
        
        /// <remarks/>
        public float calculatedCurrentBillAmount {
            get {
                return this.calculatedCurrentBillAmountField;
            }
            set {
                this.calculatedCurrentBillAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calculatedCurrentBillAmountSpecified {
            get {
                return this.calculatedCurrentBillAmountFieldSpecified;
            }
            set {
                this.calculatedCurrentBillAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime calculatedCurrentBillDateTime {
            get {
                return this.calculatedCurrentBillDateTimeField;
            }
            set {
                this.calculatedCurrentBillDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calculatedCurrentBillDateTimeSpecified {
            get {
                return this.calculatedCurrentBillDateTimeFieldSpecified;
            }
            set {
                this.calculatedCurrentBillDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public calculatedCurrentBillReadings calculatedCurrentBillReadings {
            get {
                return this.calculatedCurrentBillReadingsField;
            }
            set {
                this.calculatedCurrentBillReadingsField = value;
            }
        }
        
        /// <remarks/>
        public float lastBillAmount {
            get {
                return this.lastBillAmountField;
            }
            set {
                this.lastBillAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastBillAmountSpecified {
            get {
                return this.lastBillAmountFieldSpecified;
            }
            set {
                this.lastBillAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float calculatedUsedYesterday {
            get {
                return this.calculatedUsedYesterdayField;
            }
            set {
                this.calculatedUsedYesterdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calculatedUsedYesterdaySpecified {
            get {
                return this.calculatedUsedYesterdayFieldSpecified;
            }
            set {
                this.calculatedUsedYesterdayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public phoneList phoneList {
            get {
                return this.phoneListField;
            }
            set {
                this.phoneListField = value;
            }
        }
        
        /// <remarks/>
        public timeZone timezone {
            get {
                return this.timezoneField;
            }
            set {
                this.timezoneField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime acReceivable30DueDate {
            get {
                return this.acReceivable30DueDateField;
            }
            set {
                this.acReceivable30DueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acReceivable30DueDateSpecified {
            get {
                return this.acReceivable30DueDateFieldSpecified;
            }
            set {
                this.acReceivable30DueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime acReceivable60DueDate {
            get {
                return this.acReceivable60DueDateField;
            }
            set {
                this.acReceivable60DueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acReceivable60DueDateSpecified {
            get {
                return this.acReceivable60DueDateFieldSpecified;
            }
            set {
                this.acReceivable60DueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime acReceivable90DueDate {
            get {
                return this.acReceivable90DueDateField;
            }
            set {
                this.acReceivable90DueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acReceivable90DueDateSpecified {
            get {
                return this.acReceivable90DueDateFieldSpecified;
            }
            set {
                this.acReceivable90DueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public billingStatusInformation billingStatusInformation {
            get {
                return this.billingStatusInformationField;
            }
            set {
                this.billingStatusInformationField = value;
            }
        }
    }
}
