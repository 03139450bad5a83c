namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspBankObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspSwitchingBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(switchDeviceBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(overcurrentDeviceBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transformerBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(regulatorBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(capacitorBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(substation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspMotorGenerator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(motor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(generator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fakeNodeSection))]
    public abstract partial class mspElectricPoint : mspConnectivityPoint {
        private phaseCd phaseCodeField;
        
        private bool phaseCodeFieldSpecified;
        
        private mspLoadGroup loadField;
        public phaseCd phaseCode {
            get {
                return this.phaseCodeField;
            }
            set {
                this.phaseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCodeSpecified {
            get {
                return this.phaseCodeFieldSpecified;
            }
            set {
                this.phaseCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public mspLoadGroup load {
            get {
                return this.loadField;
            }
            set {
                this.loadField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class mspLoadGroup {
        private long billRefField;
        private bool billRefFieldSpecified;
        private loadSection[] loadSectionField;
        public long billRef {
            get {
                return this.billRefField;
            }
            set {
                this.billRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billRefSpecified {
            get {
                return this.billRefFieldSpecified;
            }
            set {
                this.billRefFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("loadSection")]
        public loadSection[] loadSection {
            get {
                return this.loadSectionField;
            }
            set {
                this.loadSectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class loadSection {
        
        private string loadGroupField;
        
        private string loadDescField;
        
        private string loadZoneField;
        
        private loadDistr loadDistrField;
        
        private bool loadDistrFieldSpecified;
        
        private float loadGrowthField;
        
        private bool loadGrowthFieldSpecified;
        
        private loadInterruptibleType interruptibleTypeField;
        
        private bool interruptibleTypeFieldSpecified;
        
        private allocatedLoad[] allocatedField;
        
        /// <remarks/>
        public string loadGroup {
            get {
                return this.loadGroupField;
            }
            set {
                this.loadGroupField = value;
            }
        }
        
        /// <remarks/>
        public string loadDesc {
            get {
                return this.loadDescField;
            }
            set {
                this.loadDescField = value;
            }
        }
        
        /// <remarks/>
        public string loadZone {
            get {
                return this.loadZoneField;
            }
            set {
                this.loadZoneField = value;
            }
        }
        
        /// <remarks/>
        public loadDistr loadDistr {
            get {
                return this.loadDistrField;
            }
            set {
                this.loadDistrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadDistrSpecified {
            get {
                return this.loadDistrFieldSpecified;
            }
            set {
                this.loadDistrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float loadGrowth {
            get {
                return this.loadGrowthField;
            }
            set {
                this.loadGrowthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadGrowthSpecified {
            get {
                return this.loadGrowthFieldSpecified;
            }
            set {
                this.loadGrowthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public loadInterruptibleType interruptibleType {
            get {
                return this.interruptibleTypeField;
            }
            set {
                this.interruptibleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interruptibleTypeSpecified {
            get {
                return this.interruptibleTypeFieldSpecified;
            }
            set {
                this.interruptibleTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public allocatedLoad[] allocated {
            get {
                return this.allocatedField;
            }
            set {
                this.allocatedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class allocatedLoad {
        
        private phaseCd phaseField;
        
        private bool phaseFieldSpecified;
        
        private float kwField;
        
        private bool kwFieldSpecified;
        
        private float kvarField;
        
        private bool kvarFieldSpecified;
        
        private float noOfCustomersField;
        
        private bool noOfCustomersFieldSpecified;
        
        /// <remarks/>
        public phaseCd phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseSpecified {
            get {
                return this.phaseFieldSpecified;
            }
            set {
                this.phaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kw {
            get {
                return this.kwField;
            }
            set {
                this.kwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwSpecified {
            get {
                return this.kwFieldSpecified;
            }
            set {
                this.kwFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kvar {
            get {
                return this.kvarField;
            }
            set {
                this.kvarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarSpecified {
            get {
                return this.kvarFieldSpecified;
            }
            set {
                this.kvarFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float noOfCustomers {
            get {
                return this.noOfCustomersField;
            }
            set {
                this.noOfCustomersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOfCustomersSpecified {
            get {
                return this.noOfCustomersFieldSpecified;
            }
            set {
                this.noOfCustomersFieldSpecified = value;
            }
        }
    }
}
