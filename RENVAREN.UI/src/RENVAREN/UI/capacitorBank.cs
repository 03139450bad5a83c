namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class capacitorBank : mspBankObject {
        private connectionCode connectionCdField;
        
        private bool connectionCdFieldSpecified;
        
        private swType swTypeField;
        
        private bool swTypeFieldSpecified;
        
        private swStatus swStatusField;
        
        private bool swStatusFieldSpecified;
        
        private float swOnField;
        
        private bool swOnFieldSpecified;
        
        private float swOffField;
        
        private bool swOffFieldSpecified;
        
        private objectRef cntrCktField;
        
        private float bankKvarField;
        
        private bool bankKvarFieldSpecified;
        
        private float voltsField;
        
        private bool voltsFieldSpecified;
        
        private capacitor[] capacitorListField;
        
        private GPS gPSField;
        public void ToXml(System.IO.StringWriter writer){
            var xmlSerializer = new XmlSerializer(typeof(capacitorBank));
            xmlSerializer.Serialize(writer, this);
        }
        /// <remarks/>
        public connectionCode connectionCd {
            get {
                return this.connectionCdField;
            }
            set {
                this.connectionCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionCdSpecified {
            get {
                return this.connectionCdFieldSpecified;
            }
            set {
                this.connectionCdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public swType swType {
            get {
                return this.swTypeField;
            }
            set {
                this.swTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swTypeSpecified {
            get {
                return this.swTypeFieldSpecified;
            }
            set {
                this.swTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public swStatus swStatus {
            get {
                return this.swStatusField;
            }
            set {
                this.swStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swStatusSpecified {
            get {
                return this.swStatusFieldSpecified;
            }
            set {
                this.swStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float swOn {
            get {
                return this.swOnField;
            }
            set {
                this.swOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swOnSpecified {
            get {
                return this.swOnFieldSpecified;
            }
            set {
                this.swOnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float swOff {
            get {
                return this.swOffField;
            }
            set {
                this.swOffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swOffSpecified {
            get {
                return this.swOffFieldSpecified;
            }
            set {
                this.swOffFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public objectRef cntrCkt {
            get {
                return this.cntrCktField;
            }
            set {
                this.cntrCktField = value;
            }
        }
        
        /// <remarks/>
        public float bankKvar {
            get {
                return this.bankKvarField;
            }
            set {
                this.bankKvarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bankKvarSpecified {
            get {
                return this.bankKvarFieldSpecified;
            }
            set {
                this.bankKvarFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float volts {
            get {
                return this.voltsField;
            }
            set {
                this.voltsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voltsSpecified {
            get {
                return this.voltsFieldSpecified;
            }
            set {
                this.voltsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public capacitor[] capacitorList {
            get {
                return this.capacitorListField;
            }
            set {
                this.capacitorListField = value;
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
