namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class graphicSymbolList {
        
        private graphicSymbol[] graphicSymbolField;

        [System.Xml.Serialization.XmlElementAttribute("graphicSymbol")]
        public graphicSymbol[] graphicSymbol {
            get {
                return this.graphicSymbolField;
            }
            set {
                this.graphicSymbolField = value;
            }
        }
    }
}
