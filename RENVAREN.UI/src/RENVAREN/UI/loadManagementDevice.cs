namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class loadManagementDevice : mspPointObject {
        private string serialNumberField;
        
        private string deviceTypeField;
        
        private string manufacturerField;
        
        private long phasesField;
        
        private bool phasesFieldSpecified;
        
        private deviceStatus statusField;
        
        private bool statusFieldSpecified;
        
        private float powerLimitField;
        
        private bool powerLimitFieldSpecified;
        
        private string meterIDField;
        
        private string meterNoField;
        
        private moduleList moduleListField;
        
        private string numberOfRelaysField;
        
        private float ratedVoltageField;
        
        private bool ratedVoltageFieldSpecified;
        
        private float ratedCurrentField;
        
        private bool ratedCurrentFieldSpecified;
        
        private GPS gPSField;
        
        private loadManagementDeviceRelays loadManagementDeviceRelaysField;
        
        private string aMRDeviceTypeField;
        
        private string aMRVendorField;
        
        private utilityInfo utilityInfoField;
        
        /// <remarks/>
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public long phases {
            get {
                return this.phasesField;
            }
            set {
                this.phasesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesSpecified {
            get {
                return this.phasesFieldSpecified;
            }
            set {
                this.phasesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public deviceStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float powerLimit {
            get {
                return this.powerLimitField;
            }
            set {
                this.powerLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powerLimitSpecified {
            get {
                return this.powerLimitFieldSpecified;
            }
            set {
                this.powerLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string meterID {
            get {
                return this.meterIDField;
            }
            set {
                this.meterIDField = value;
            }
        }
        
        /// <remarks/>
        public string meterNo {
            get {
                return this.meterNoField;
            }
            set {
                this.meterNoField = value;
            }
        }
        
        /// <remarks/>
        public moduleList moduleList {
            get {
                return this.moduleListField;
            }
            set {
                this.moduleListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfRelays {
            get {
                return this.numberOfRelaysField;
            }
            set {
                this.numberOfRelaysField = value;
            }
        }
        
        /// <remarks/>
        public float ratedVoltage {
            get {
                return this.ratedVoltageField;
            }
            set {
                this.ratedVoltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ratedVoltageSpecified {
            get {
                return this.ratedVoltageFieldSpecified;
            }
            set {
                this.ratedVoltageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float ratedCurrent {
            get {
                return this.ratedCurrentField;
            }
            set {
                this.ratedCurrentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ratedCurrentSpecified {
            get {
                return this.ratedCurrentFieldSpecified;
            }
            set {
                this.ratedCurrentFieldSpecified = value;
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
        public loadManagementDeviceRelays loadManagementDeviceRelays {
            get {
                return this.loadManagementDeviceRelaysField;
            }
            set {
                this.loadManagementDeviceRelaysField = value;
            }
        }
        
        /// <remarks/>
        public string AMRDeviceType {
            get {
                return this.aMRDeviceTypeField;
            }
            set {
                this.aMRDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AMRVendor {
            get {
                return this.aMRVendorField;
            }
            set {
                this.aMRVendorField = value;
            }
        }
        
        /// <remarks/>
        public utilityInfo utilityInfo {
            get {
                return this.utilityInfoField;
            }
            set {
                this.utilityInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class loadManagementDeviceRelays {
        
        private loadManagementDeviceRelay[] loadManagementDeviceRelayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("loadManagementDeviceRelay")]
        public loadManagementDeviceRelay[] loadManagementDeviceRelay {
            get {
                return this.loadManagementDeviceRelayField;
            }
            set {
                this.loadManagementDeviceRelayField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class loadManagementDeviceRelay {
        
        private string relayNumberField;
        
        private connectorStatus connectorStatusField;
        
        private bool connectorStatusFieldSpecified;
        
        private string demandResponseDeviceClassField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string relayNumber {
            get {
                return this.relayNumberField;
            }
            set {
                this.relayNumberField = value;
            }
        }
        
        /// <remarks/>
        public connectorStatus connectorStatus {
            get {
                return this.connectorStatusField;
            }
            set {
                this.connectorStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectorStatusSpecified {
            get {
                return this.connectorStatusFieldSpecified;
            }
            set {
                this.connectorStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string demandResponseDeviceClass {
            get {
                return this.demandResponseDeviceClassField;
            }
            set {
                this.demandResponseDeviceClassField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class utilityInfo {
        
        private string ownerField;
        
        private string districtField;
        
        private string servLocField;
        
        private string accountNumberField;
        
        private string custIDField;
        
        private string substationCodeField;
        
        private string substationNameField;
        
        private string feederField;
        
        private string busField;
        
        private phaseCd phaseCdField;
        
        private bool phaseCdFieldSpecified;
        
        private eaLoc eaLocField;
        
        private string transformerBankIDField;
        
        private string meterBaseIDField;
        
        private PointType mapLocationField;
        
        /// <remarks/>
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        public string district {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
            }
        }
        
        /// <remarks/>
        public string servLoc {
            get {
                return this.servLocField;
            }
            set {
                this.servLocField = value;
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
        public string custID {
            get {
                return this.custIDField;
            }
            set {
                this.custIDField = value;
            }
        }
        
        /// <remarks/>
        public string substationCode {
            get {
                return this.substationCodeField;
            }
            set {
                this.substationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string substationName {
            get {
                return this.substationNameField;
            }
            set {
                this.substationNameField = value;
            }
        }
        
        /// <remarks/>
        public string feeder {
            get {
                return this.feederField;
            }
            set {
                this.feederField = value;
            }
        }
        
        /// <remarks/>
        public string bus {
            get {
                return this.busField;
            }
            set {
                this.busField = value;
            }
        }
        
        /// <remarks/>
        public phaseCd phaseCd {
            get {
                return this.phaseCdField;
            }
            set {
                this.phaseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCdSpecified {
            get {
                return this.phaseCdFieldSpecified;
            }
            set {
                this.phaseCdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public eaLoc eaLoc {
            get {
                return this.eaLocField;
            }
            set {
                this.eaLocField = value;
            }
        }
        
        /// <remarks/>
        public string transformerBankID {
            get {
                return this.transformerBankIDField;
            }
            set {
                this.transformerBankIDField = value;
            }
        }
        
        /// <remarks/>
        public string meterBaseID {
            get {
                return this.meterBaseIDField;
            }
            set {
                this.meterBaseIDField = value;
            }
        }
        
        /// <remarks/>
        public PointType mapLocation {
            get {
                return this.mapLocationField;
            }
            set {
                this.mapLocationField = value;
            }
        }
    }
}
