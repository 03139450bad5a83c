namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class capacitor : mspObject {
        private mspPhase phaseField;
        
        private bool phaseFieldSpecified;
        
        private float kvarField;
        
        private bool kvarFieldSpecified;
        public void ToXml(System.IO.StringWriter writer){
            var xmlSerializer = new XmlSerializer(typeof(capacitor));
            xmlSerializer.Serialize(writer, this);
        }
        /// <remarks/>
        public mspPhase phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseSpecified {
            get {
                return this.phaseFieldSpecified;
            }
            set {
                this.phaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kvar {
            get {
                return this.kvarField;
            }
            set {
                this.kvarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarSpecified {
            get {
                return this.kvarFieldSpecified;
            }
            set {
                this.kvarFieldSpecified = value;
            }
        }
    }
}
