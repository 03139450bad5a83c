namespace RENVAREN.UI.Multispeak3
{
using System.Xml.Schema;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class historyComment {
        
        private string customerIDField;
        
        private string serviceLocationIDField;

        private serviceType serviceTypeField;

        private bool serviceTypeFieldSpecified;

        private System.DateTime logTimeField;

        private bool logTimeFieldSpecified;

        private string commentField;

        /// <remarks/>
        public string customerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }

        /// <remarks/>
        public string serviceLocationID {
            get {
                return this.serviceLocationIDField;
            }
            set {
                this.serviceLocationIDField = value;
            }
        }

        /// <remarks/>
        public serviceType serviceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool serviceTypeSpecified {
            get {
                return this.serviceTypeFieldSpecified;
            }
            set {
                this.serviceTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime logTime {
            get {
                return this.logTimeField;
            }
            set {
                this.logTimeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool logTimeSpecified {
            get {
                return this.logTimeFieldSpecified;
            }
            set {
                this.logTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
}
