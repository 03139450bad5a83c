namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class shortCircuitAnalysisResult : mspResultsBase {
        
        private long faultZField;
        
        private bool faultZFieldSpecified;
        
        private long minLgField;
        
        private bool minLgFieldSpecified;
        
        private long maxLgField;
        
        private bool maxLgFieldSpecified;
        
        private long maxLlField;
        
        private bool maxLlFieldSpecified;
        
        private long maxLlgField;
        
        private bool maxLlgFieldSpecified;
        
        private long maxLllgField;
        
        private bool maxLllgFieldSpecified;
        
        private float posSeqRField;
        
        private bool posSeqRFieldSpecified;
        
        private float posSeqXField;
        
        private bool posSeqXFieldSpecified;
        
        private float negSeqRField;
        
        private bool negSeqRFieldSpecified;
        
        private float negSeqXField;
        
        private bool negSeqXFieldSpecified;
        
        private float zeroSeqRField;
        
        private bool zeroSeqRFieldSpecified;
        
        private float zeroSeqXField;
        
        private bool zeroSeqXFieldSpecified;

        public long faultZ {
            get {
                return this.faultZField;
            }
            set {
                this.faultZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faultZSpecified {
            get {
                return this.faultZFieldSpecified;
            }
            set {
                this.faultZFieldSpecified = value;
            }
        }
        
        public long minLg {
            get {
                return this.minLgField;
            }
            set {
                this.minLgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLgSpecified {
            get {
                return this.minLgFieldSpecified;
            }
            set {
                this.minLgFieldSpecified = value;
            }
        }
        
        public long maxLg {
            get {
                return this.maxLgField;
            }
            set {
                this.maxLgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLgSpecified {
            get {
                return this.maxLgFieldSpecified;
            }
            set {
                this.maxLgFieldSpecified = value;
            }
        }
        
        public long maxLl {
            get {
                return this.maxLlField;
            }
            set {
                this.maxLlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLlSpecified {
            get {
                return this.maxLlFieldSpecified;
            }
            set {
                this.maxLlFieldSpecified = value;
            }
        }
        
        public long maxLlg {
            get {
                return this.maxLlgField;
            }
            set {
                this.maxLlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLlgSpecified {
            get {
                return this.maxLlgFieldSpecified;
            }
            set {
                this.maxLlgFieldSpecified = value;
            }
        }
        
        public long maxLllg {
            get {
                return this.maxLllgField;
            }
            set {
                this.maxLllgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLllgSpecified {
            get {
                return this.maxLllgFieldSpecified;
            }
            set {
                this.maxLllgFieldSpecified = value;
            }
        }
        
        public float posSeqR {
            get {
                return this.posSeqRField;
            }
            set {
                this.posSeqRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool posSeqRSpecified {
            get {
                return this.posSeqRFieldSpecified;
            }
            set {
                this.posSeqRFieldSpecified = value;
            }
        }
        
        public float posSeqX {
            get {
                return this.posSeqXField;
            }
            set {
                this.posSeqXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool posSeqXSpecified {
            get {
                return this.posSeqXFieldSpecified;
            }
            set {
                this.posSeqXFieldSpecified = value;
            }
        }
        
        public float negSeqR {
            get {
                return this.negSeqRField;
            }
            set {
                this.negSeqRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool negSeqRSpecified {
            get {
                return this.negSeqRFieldSpecified;
            }
            set {
                this.negSeqRFieldSpecified = value;
            }
        }
        
        public float negSeqX {
            get {
                return this.negSeqXField;
            }
            set {
                this.negSeqXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool negSeqXSpecified {
            get {
                return this.negSeqXFieldSpecified;
            }
            set {
                this.negSeqXFieldSpecified = value;
            }
        }
        
        public float zeroSeqR {
            get {
                return this.zeroSeqRField;
            }
            set {
                this.zeroSeqRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zeroSeqRSpecified {
            get {
                return this.zeroSeqRFieldSpecified;
            }
            set {
                this.zeroSeqRFieldSpecified = value;
            }
        }
        
        public float zeroSeqX {
            get {
                return this.zeroSeqXField;
            }
            set {
                this.zeroSeqXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zeroSeqXSpecified {
            get {
                return this.zeroSeqXFieldSpecified;
            }
            set {
                this.zeroSeqXFieldSpecified = value;
            }
        }
    }
}
