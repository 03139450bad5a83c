namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class guy : mspPointObject {
        
        private guyStatus statusField;
        
        private bool statusFieldSpecified;
        
        private anchorList anchorListField;
        
        private guyGuyType guyTypeField;
        
        private bool guyTypeFieldSpecified;
        
        private guyGuyAgainst guyAgainstField;
        
        private bool guyAgainstFieldSpecified;
        
        private float attachmentHeightField;
        
        private bool attachmentHeightFieldSpecified;
        
        /// <remarks/>
        public guyStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public anchorList anchorList {
            get {
                return this.anchorListField;
            }
            set {
                this.anchorListField = value;
            }
        }
        
        /// <remarks/>
        public guyGuyType guyType {
            get {
                return this.guyTypeField;
            }
            set {
                this.guyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guyTypeSpecified {
            get {
                return this.guyTypeFieldSpecified;
            }
            set {
                this.guyTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public guyGuyAgainst guyAgainst {
            get {
                return this.guyAgainstField;
            }
            set {
                this.guyAgainstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guyAgainstSpecified {
            get {
                return this.guyAgainstFieldSpecified;
            }
            set {
                this.guyAgainstFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float attachmentHeight {
            get {
                return this.attachmentHeightField;
            }
            set {
                this.attachmentHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachmentHeightSpecified {
            get {
                return this.attachmentHeightFieldSpecified;
            }
            set {
                this.attachmentHeightFieldSpecified = value;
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
    public partial class anchorList {
        
        private anchor[] anchorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anchor")]
        public anchor[] anchor {
            get {
                return this.anchorField;
            }
            set {
                this.anchorField = value;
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
    public partial class anchor : mspObject {
        
        private double leadField;
        
        private bool leadFieldSpecified;
        
        private anchorStatus statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        public double lead {
            get {
                return this.leadField;
            }
            set {
                this.leadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool leadSpecified {
            get {
                return this.leadFieldSpecified;
            }
            set {
                this.leadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public anchorStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }
}
