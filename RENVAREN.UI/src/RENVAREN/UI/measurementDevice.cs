namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class measurementDevice : mspPointObject {
        private measurementDeviceType measurementDeviceTypeField;
        
        private bool measurementDeviceTypeFieldSpecified;
        
        private eaLoc eaLocField;
        
        private string substationField;
        
        private string feederField;
        
        private phaseCd phaseCdField;
        
        private bool phaseCdFieldSpecified;
        
        private measurementDeviceStatus measurementDeviceStatusField;
        
        private bool measurementDeviceStatusFieldSpecified;
        
        private string pointIDField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public measurementDeviceType measurementDeviceType {
            get {
                return this.measurementDeviceTypeField;
            }
            set {
                this.measurementDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measurementDeviceTypeSpecified {
            get {
                return this.measurementDeviceTypeFieldSpecified;
            }
            set {
                this.measurementDeviceTypeFieldSpecified = value;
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
        public string substation {
            get {
                return this.substationField;
            }
            set {
                this.substationField = value;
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
        public measurementDeviceStatus measurementDeviceStatus {
            get {
                return this.measurementDeviceStatusField;
            }
            set {
                this.measurementDeviceStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measurementDeviceStatusSpecified {
            get {
                return this.measurementDeviceStatusFieldSpecified;
            }
            set {
                this.measurementDeviceStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string pointID {
            get {
                return this.pointIDField;
            }
            set {
                this.pointIDField = value;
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
    }
}
