namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class network {
        
        private string boardDistField;
        
        private string taxDistField;
        
        private string franchiseDistField;
        
        private string schoolDistField;
        
        private string districtField;
        
        private string countyField;
        
        private string cityCodeField;
        
        private string substationCodeField;
        
        private string feederField;
        
        private phaseCd phaseCdField;
        
        private bool phaseCdFieldSpecified;
        
        private eaLoc eaLocField;
        
        private string poleNoField;
        
        private string sectionField;
        
        private string townshipField;
        
        private string rangeField;
        
        private string subdivisionField;
        
        private string blockField;
        
        private string lotField;
        
        private linkedTransformer linkedTransformerField;
        
        private string linemanServiceAreaField;
        
        /// <remarks/>
        public string boardDist {
            get {
                return this.boardDistField;
            }
            set {
                this.boardDistField = value;
            }
        }
        
        /// <remarks/>
        public string taxDist {
            get {
                return this.taxDistField;
            }
            set {
                this.taxDistField = value;
            }
        }
        
        /// <remarks/>
        public string franchiseDist {
            get {
                return this.franchiseDistField;
            }
            set {
                this.franchiseDistField = value;
            }
        }
        
        /// <remarks/>
        public string schoolDist {
            get {
                return this.schoolDistField;
            }
            set {
                this.schoolDistField = value;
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
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        /// <remarks/>
        public string cityCode {
            get {
                return this.cityCodeField;
            }
            set {
                this.cityCodeField = value;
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
        public eaLoc eaLoc {
            get {
                return this.eaLocField;
            }
            set {
                this.eaLocField = value;
            }
        }
        
        /// <remarks/>
        public string poleNo {
            get {
                return this.poleNoField;
            }
            set {
                this.poleNoField = value;
            }
        }
        
        /// <remarks/>
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
        
        /// <remarks/>
        public string township {
            get {
                return this.townshipField;
            }
            set {
                this.townshipField = value;
            }
        }
        
        /// <remarks/>
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        /// <remarks/>
        public string subdivision {
            get {
                return this.subdivisionField;
            }
            set {
                this.subdivisionField = value;
            }
        }
        
        /// <remarks/>
        public string block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
            }
        }
        
        /// <remarks/>
        public string lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        /// <remarks/>
        public linkedTransformer linkedTransformer {
            get {
                return this.linkedTransformerField;
            }
            set {
                this.linkedTransformerField = value;
            }
        }
        
        /// <remarks/>
        public string linemanServiceArea {
            get {
                return this.linemanServiceAreaField;
            }
            set {
                this.linemanServiceAreaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class linkedTransformer {
        
        private string bankIDField;
        
        private unitList unitListField;
        
        /// <remarks/>
        public string bankID {
            get {
                return this.bankIDField;
            }
            set {
                this.bankIDField = value;
            }
        }
        
        /// <remarks/>
        public unitList unitList {
            get {
                return this.unitListField;
            }
            set {
                this.unitListField = value;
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
    public partial class unitList {
        
        private string[] unitIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unitID")]
        public string[] unitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
            }
        }
    }
}
