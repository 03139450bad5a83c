namespace RENVAREN.UI.Multispeak3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("fakeNodeSection", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class fakeNodeSection : mspElectricPoint {
        
        private bool ldAllocField;

        private bool ldAllocFieldSpecified;

        private bool isRequiredField;

        private bool isRequiredFieldSpecified;
        
        private string cktLvlField;

        private bool isMultiparentField;

        private bool isMultiparentFieldSpecified;
        
        /// <remarks/>
        public bool ldAlloc {
            get {
                return this.ldAllocField;
            }
            set {
                this.ldAllocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldAllocSpecified {
            get {
                return this.ldAllocFieldSpecified;
            }
            set {
                this.ldAllocFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRequiredSpecified {
            get {
                return this.isRequiredFieldSpecified;
            }
            set {
                this.isRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cktLvl {
            get {
                return this.cktLvlField;
            }
            set {
                this.cktLvlField = value;
            }
        }
        
        /// <remarks/>
        public bool isMultiparent {
            get {
                return this.isMultiparentField;
            }
            set {
                this.isMultiparentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMultiparentSpecified {
            get {
                return this.isMultiparentFieldSpecified;
            }
            set {
                this.isMultiparentFieldSpecified = value;
            }
        }
    }
    
}
