namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(motor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(generator))]
    public abstract partial class mspMotorGenerator : mspElectricPoint {
        private string ssDescField;
        
        private string tranDescField;
        
        private string stDescField;
        
        private float rtdVoltsField;
        
        private bool rtdVoltsFieldSpecified;
        
        /// <remarks/>
        public string ssDesc {
            get {
                return this.ssDescField;
            }
            set {
                this.ssDescField = value;
            }
        }
        
        /// <remarks/>
        public string tranDesc {
            get {
                return this.tranDescField;
            }
            set {
                this.tranDescField = value;
            }
        }
        
        /// <remarks/>
        public string stDesc {
            get {
                return this.stDescField;
            }
            set {
                this.stDescField = value;
            }
        }
        
        /// <remarks/>
        public float rtdVolts {
            get {
                return this.rtdVoltsField;
            }
            set {
                this.rtdVoltsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rtdVoltsSpecified {
            get {
                return this.rtdVoltsFieldSpecified;
            }
            set {
                this.rtdVoltsFieldSpecified = value;
            }
        }
    }
}
