namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class paymentExtension {
        
        private string accountNumberField;
        
        private string typeServiceField;
        
        private string payableItemIDField;
        
        private float utilityFeeField;
        
        private bool utilityFeeFieldSpecified;
        
        private System.DateTime extendedToField;
        
        private bool extendedToFieldSpecified;
        
        private responseCode responseCodeField;
        
        private bool responseCodeFieldSpecified;

        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        public string typeService {
            get {
                return this.typeServiceField;
            }
            set {
                this.typeServiceField = value;
            }
        }
        
        public string payableItemID {
            get {
                return this.payableItemIDField;
            }
            set {
                this.payableItemIDField = value;
            }
        }
        
        public float utilityFee {
            get {
                return this.utilityFeeField;
            }
            set {
                this.utilityFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utilityFeeSpecified {
            get {
                return this.utilityFeeFieldSpecified;
            }
            set {
                this.utilityFeeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime extendedTo {
            get {
                return this.extendedToField;
            }
            set {
                this.extendedToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedToSpecified {
            get {
                return this.extendedToFieldSpecified;
            }
            set {
                this.extendedToFieldSpecified = value;
            }
        }
        
        public responseCode responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseCodeSpecified {
            get {
                return this.responseCodeFieldSpecified;
            }
            set {
                this.responseCodeFieldSpecified = value;
            }
        }
    }
}
