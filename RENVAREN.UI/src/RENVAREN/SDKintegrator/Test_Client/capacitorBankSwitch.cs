using System;

namespace RENVAREN.UI.Multispeak3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("capacitorBankSwitch", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class capacitorBankSwitch {
        
        private string switchIDField;
        
        private string capacitorBankIDField;
        
        private capacitorSwitchStatus capacitorSwitchStatusField;
        
        private System.DateTime lastControlDateTimeField;

        private bool lastControlDateTimeFieldSpecified;

        /// <remarks/>
        public string switchID {
            get {
                return this.switchIDField;
            }
            set {
                this.switchIDField = value;
            }
        }
        
        /// <remarks/>
        public string capacitorBankID {
            get {
                return this.capacitorBankIDField;
            }
            set {
                this.capacitorBankIDField = value;
            }
        }
        
        /// <remarks/>
        public capacitorSwitchStatus capacitorSwitchStatus {
            get {
                return this.capacitorSwitchStatusField;
            }
            set {
                this.capacitorSwitchStatusField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastControlDateTime {
            get {
                return this.lastControlDateTimeField;
            }
            set {
                this.lastControlDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastControlDateTimeSpecified {
            get {
                return this.lastControlDateTimeFieldSpecified;
            }
            set {
                this.lastControlDateTimeFieldSpecified = value;
            }
        }
    }
    
}
