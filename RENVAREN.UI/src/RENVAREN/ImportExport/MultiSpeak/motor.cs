namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class motor : mspMotorGenerator {
        
        private string modelField;
        
        private int statusField;
        
        private bool statusFieldSpecified;
        
        private float hpField;
        
        private bool hpFieldSpecified;
        
        private float pfField;
        
        private bool pfFieldSpecified;
        
        private float effField;
        
        private bool effFieldSpecified;
        
        private float lgVoltsField;
        
        private bool lgVoltsFieldSpecified;
        
        private float dropoutField;
        
        private bool dropoutFieldSpecified;
        
        private long nemaTypField;
        
        private bool nemaTypFieldSpecified;
        
        private float limitField;
        
        private bool limitFieldSpecified;
        
        private long limitedByField;
        
        private bool limitedByFieldSpecified;
        
        private long sftStTypField;
        
        private bool sftStTypFieldSpecified;
        
        private float sftStRField;
        
        private bool sftStRFieldSpecified;
        
        private float sftStXField;
        
        private bool sftStXFieldSpecified;
        
        private float sftStTapField;
        
        private bool sftStTapFieldSpecified;
        
        private float sftStWdgField;
        
        private bool sftStWdgFieldSpecified;
        
        private float lrPfField;
        
        private bool lrPfFieldSpecified;
        
        private float lrMultField;
        
        private bool lrMultFieldSpecified;

        private GPS gPSField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public float hp {
            get {
                return this.hpField;
            }
            set {
                this.hpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hpSpecified {
            get {
                return this.hpFieldSpecified;
            }
            set {
                this.hpFieldSpecified = value;
            }
        }
        
        public float pf {
            get {
                return this.pfField;
            }
            set {
                this.pfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfSpecified {
            get {
                return this.pfFieldSpecified;
            }
            set {
                this.pfFieldSpecified = value;
            }
        }
        
        public float eff {
            get {
                return this.effField;
            }
            set {
                this.effField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effSpecified {
            get {
                return this.effFieldSpecified;
            }
            set {
                this.effFieldSpecified = value;
            }
        }
        
        public float lgVolts {
            get {
                return this.lgVoltsField;
            }
            set {
                this.lgVoltsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lgVoltsSpecified {
            get {
                return this.lgVoltsFieldSpecified;
            }
            set {
                this.lgVoltsFieldSpecified = value;
            }
        }
        
        public float dropout {
            get {
                return this.dropoutField;
            }
            set {
                this.dropoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dropoutSpecified {
            get {
                return this.dropoutFieldSpecified;
            }
            set {
                this.dropoutFieldSpecified = value;
            }
        }
        
        public long nemaTyp {
            get {
                return this.nemaTypField;
            }
            set {
                this.nemaTypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nemaTypSpecified {
            get {
                return this.nemaTypFieldSpecified;
            }
            set {
                this.nemaTypFieldSpecified = value;
            }
        }
        
        public float limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        public long limitedBy {
            get {
                return this.limitedByField;
            }
            set {
                this.limitedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitedBySpecified {
            get {
                return this.limitedByFieldSpecified;
            }
            set {
                this.limitedByFieldSpecified = value;
            }
        }
        
        public long sftStTyp {
            get {
                return this.sftStTypField;
            }
            set {
                this.sftStTypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStTypSpecified {
            get {
                return this.sftStTypFieldSpecified;
            }
            set {
                this.sftStTypFieldSpecified = value;
            }
        }
        
        public float sftStR {
            get {
                return this.sftStRField;
            }
            set {
                this.sftStRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStRSpecified {
            get {
                return this.sftStRFieldSpecified;
            }
            set {
                this.sftStRFieldSpecified = value;
            }
        }
        
        public float sftStX {
            get {
                return this.sftStXField;
            }
            set {
                this.sftStXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStXSpecified {
            get {
                return this.sftStXFieldSpecified;
            }
            set {
                this.sftStXFieldSpecified = value;
            }
        }
        
        public float sftStTap {
            get {
                return this.sftStTapField;
            }
            set {
                this.sftStTapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStTapSpecified {
            get {
                return this.sftStTapFieldSpecified;
            }
            set {
                this.sftStTapFieldSpecified = value;
            }
        }
        
        public float sftStWdg {
            get {
                return this.sftStWdgField;
            }
            set {
                this.sftStWdgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStWdgSpecified {
            get {
                return this.sftStWdgFieldSpecified;
            }
            set {
                this.sftStWdgFieldSpecified = value;
            }
        }
        
        public float lrPf {
            get {
                return this.lrPfField;
            }
            set {
                this.lrPfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lrPfSpecified {
            get {
                return this.lrPfFieldSpecified;
            }
            set {
                this.lrPfFieldSpecified = value;
            }
        }
        
        public float lrMult {
            get {
                return this.lrMultField;
            }
            set {
                this.lrMultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lrMultSpecified {
            get {
                return this.lrMultFieldSpecified;
            }
            set {
                this.lrMultFieldSpecified = value;
            }
        }
        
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
