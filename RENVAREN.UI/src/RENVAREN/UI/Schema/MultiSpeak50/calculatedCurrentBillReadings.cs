namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class calculatedCurrentBillReadings {
        
        private meterRead[] meterReadField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("meterRead")]
        public meterRead[] meterRead {
            get {
                return this.meterReadField;
            }
            set {
                this.meterReadField = value;
            }
        }
    }
}
