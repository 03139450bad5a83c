namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class secondaryJunctionBox : mspPointObject {
        
        private string junctionBoxTypeField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string junctionBoxType {
            get {
                return this.junctionBoxTypeField;
            }
            set {
                this.junctionBoxTypeField = value;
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
