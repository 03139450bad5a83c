using System.IO;
using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("generator", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class generator : mspMotorGenerator {
        
        private string modelField;
        
        private complexNum holdVoltsZField;
        
        private string holdIDField;

        private float kwOutField;

        private bool kwOutFieldSpecified;

        private float kwMaxField;

        private bool kwMaxFieldSpecified;

        private float kvarLeadField;

        private bool kvarLeadFieldSpecified;

        private float kvarLagField;

        private bool kvarLagFieldSpecified;

        private float srcVoltsField;

        private bool srcVoltsFieldSpecified;

        private ldCon connectedField;

        private bool connectedFieldSpecified;
        
        private GPS gPSField;
        
        public void ToXml(StringWriter writer)
        {
            XmlSerializer xs = new XmlSerializer(typeof(generator));
            xs.Serialize(writer, this);
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public complexNum holdVoltsZ {
            get {
                return this.holdVoltsZField;
            }
            set {
                this.holdVoltsZField = value;
            }
        }
        
        /// <remarks/>
        public string holdID {
            get {
                return this.holdIDField;
            }
            set {
                this.holdIDField = value;
            }
        }
        
        /// <remarks/>
        public float kwOut {
            get {
                return this.kwOutField;
            }
            set {
                this.kwOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwOutSpecified {
            get {
                return this.kwOutFieldSpecified;
            }
            set {
                this.kwOutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kwMax {
            get {
                return this.kwMaxField;
            }
            set {
                this.kwMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwMaxSpecified {
            get {
                return this.kwMaxFieldSpecified;
            }
            set {
                this.kwMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kvarLead {
            get {
                return this.kvarLeadField;
            }
            set {
                this.kvarLeadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarLeadSpecified {
            get {
                return this.kvarLeadFieldSpecified;
            }
            set {
                this.kvarLeadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float kvarLag {
            get {
                return this.kvarLagField;
            }
            set {
                this.kvarLagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarLagSpecified {
            get {
                return this.kvarLagFieldSpecified;
            }
            set {
                this.kvarLagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float srcVolts {
            get {
                return this.srcVoltsField;
            }
            set {
                this.srcVoltsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool srcVoltsSpecified {
            get {
                return this.srcVoltsFieldSpecified;
            }
            set {
                this.srcVoltsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ldCon connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified {
            get {
                return this.connectedFieldSpecified;
            }
            set {
                this.connectedFieldSpecified = value;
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
