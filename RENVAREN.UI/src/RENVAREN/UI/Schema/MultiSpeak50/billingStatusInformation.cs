namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class billingStatusInformation {
        
        private billingStatusItem[] billingStatusItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("billingStatusItem")]
        public billingStatusItem[] billingStatusItem {
            get {
                return this.billingStatusItemField;
            }
            set {
                this.billingStatusItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class billingStatusItem {
        
        private string billingTermsTypeField;
        
        private float accountsReceivableField;
        
        private bool accountsReceivableFieldSpecified;
        
        private float accountsReceivableThisPeriodField;
        
        private bool accountsReceivableThisPeriodFieldSpecified;
        
        /// <remarks/>
        public string billingTermsType {
            get {
                return this.billingTermsTypeField;
            }
            set {
                this.billingTermsTypeField = value;
            }
        }
        
        /// <remarks/>
        public float accountsReceivable {
            get {
                return this.accountsReceivableField;
            }
            set {
                this.accountsReceivableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountsReceivableSpecified {
            get {
                return this.accountsReceivableFieldSpecified;
            }
            set {
                this.accountsReceivableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float accountsReceivableThisPeriod {
            get {
                return this.accountsReceivableThisPeriodField;
            }
            set {
                this.accountsReceivableThisPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountsReceivableThisPeriodSpecified {
            get {
                return this.accountsReceivableThisPeriodFieldSpecified;
            }
            set {
                this.accountsReceivableThisPeriodFieldSpecified = value;
            }
        }
    }
}
