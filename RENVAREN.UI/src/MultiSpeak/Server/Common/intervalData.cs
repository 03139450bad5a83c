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
    public partial class intervalData {
        
        private string statusDelimiterField;
        
        private string intervalDelimiterField;
        
        private string commentField;
        
        private intervalProfile[] profilesField;
        
        private intervalBlock[] blocksField;

        /// <remarks/>
        public string statusDelimiter {
            get {
                return this.statusDelimiterField;
            }
            set {
                this.statusDelimiterField = value;
            }
        }
        
        /// <remarks/>
        public string intervalDelimiter {
            get {
                return this.intervalDelimiterField;
            }
            set {
                this.intervalDelimiterField = value;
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
        
        /// <remarks/>
        [XmlArrayItemAttribute("profile", IsNullable=false)]
        public intervalProfile[] profiles {
            get {
                return this.profilesField;
            }
            set {
                this.profilesField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("block", IsNullable=false)]
        public intervalBlock[] blocks {
            get {
                return this.blocksField;
            }
            set {
                this.blocksField = value;
            }
        }
    }
}
