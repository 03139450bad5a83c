namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class accumulatedValue : mspObject {
        
        private string countedValueField;
        
        private System.DateTime timeStampField;
        
        private bool timeStampFieldSpecified;
        
        private string ceilingValueField;
        
        private bool latchesAtMaximumField;
        
        private bool latchesAtMaximumFieldSpecified;
        
        private string measurementTypeIDField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string countedValue {
            get {
                return this.countedValueField;
            }
            set {
                this.countedValueField = value;
            }
        }
        
        public System.DateTime timeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeStampSpecified {
            get {
                return this.timeStampFieldSpecified;
            }
            set {
                this.timeStampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ceilingValue {
            get {
                return this.ceilingValueField;
            }
            set {
                this.ceilingValueField = value;
            }
        }
        
        public bool latchesAtMaximum {
            get {
                return this.latchesAtMaximumField;
            }
            set {
                this.latchesAtMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latchesAtMaximumSpecified {
            get {
                return this.latchesAtMaximumFieldSpecified;
            }
            set {
                this.latchesAtMaximumFieldSpecified = value;
            }
        }
        
        public string measurementTypeID {
            get {
                return this.measurementTypeIDField;
            }
            set {
                this.measurementTypeIDField = value;
            }
        }
    }
}
