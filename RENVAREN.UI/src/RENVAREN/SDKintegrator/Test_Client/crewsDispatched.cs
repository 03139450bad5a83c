using System;

namespace RENVAREN.UI.Multispeak3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("crewsDispatched", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class crewsDispatched {
        
        private string[] crewIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crewID")]
        public string[] crewID {
            get {
                return this.crewIDField;
            }
            set {
                this.crewIDField = value;
            }
        }
    }
    
}
