using System;

namespace RENVAREN.UI.Multispeak3 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("measurementTypeList", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class measurementTypeList {
        
        private measurementType[] measurementTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("measurementType")]
        public measurementType[] measurementType {
            get {
                return this.measurementTypeField;
            }
            set {
                this.measurementTypeField = value;
            }
        }
    }
    
}
