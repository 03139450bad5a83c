namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class tender : mspObject {
        
        private float amountField;
        
        private float convenienceFeeField;
        
        private bool convenienceFeeFieldSpecified;
        
        private float utilityFeeField;
        
        private bool utilityFeeFieldSpecified;
        
        private float totalField;
        
        private bool totalFieldSpecified;
        
        private string authorizationCodeField;
        
        private payableItemList payableItemListField;
        
        private string paymentModeField;
        
        private responseCode responseCodeField;
        
        private bool responseCodeFieldSpecified;
        
        private string financialTransactionIDField;

        public float amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public float convenienceFee {
            get {
                return this.convenienceFeeField;
            }
            set {
                this.convenienceFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool convenienceFeeSpecified {
            get {
                return this.convenienceFeeFieldSpecified;
            }
            set {
                this.convenienceFeeFieldSpecified = value;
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
        
        public float total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
            }
        }
        
        public string authorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        public payableItemList payableItemList {
            get {
                return this.payableItemListField;
            }
            set {
                this.payableItemListField = value;
            }
        }
        
        public string paymentMode {
            get {
                return this.paymentModeField;
            }
            set {
                this.paymentModeField = value;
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
        
        public string financialTransactionID {
            get {
                return this.financialTransactionIDField;
            }
            set {
                this.financialTransactionIDField = value;
            }
        }
    }
}
