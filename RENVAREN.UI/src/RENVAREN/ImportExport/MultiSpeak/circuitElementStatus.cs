namespace RENVAREN.UI.Multispeak3 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class circuitElementStatus {
        
        private string outageEventIDField;
        
        private phaseCd outagedPhaseField;
        
        private bool outagedPhaseFieldSpecified;
        
        private circuitElementState circuitElementStateField;

        public string outageEventID {
            get {
                return this.outageEventIDField;
            }
            set {
                this.outageEventIDField = value;
            }
        }
        
        public phaseCd outagedPhase {
            get {
                return this.outagedPhaseField;
            }
            set {
                this.outagedPhaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outagedPhaseSpecified {
            get {
                return this.outagedPhaseFieldSpecified;
            }
            set {
                this.outagedPhaseFieldSpecified = value;
            }
        }
        
        public circuitElementState circuitElementState {
            get {
                return this.circuitElementStateField;
            }
            set {
                this.circuitElementStateField = value;
            }
        }
    }
}
