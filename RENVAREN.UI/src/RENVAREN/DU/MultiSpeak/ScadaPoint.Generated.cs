namespace RENVAREN.UI.Multispeak3
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class scadaPoint : mspPointObject {
        
        private string descriptionField;
        
        private scadaPointType scadaPointTypeField;
        
        private bool scadaPointTypeFieldSpecified;
        
        private string gISFeatureIDField;
        
        private string gISFeatureTypeField;
        
        private GPS gPSField;
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public scadaPointType scadaPointType {
            get {
                return this.scadaPointTypeField;
            }
            set {
                this.scadaPointTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scadaPointTypeSpecified {
            get {
                return this.scadaPointTypeFieldSpecified;
            }
            set {
                this.scadaPointTypeFieldSpecified = value;
            }
        }
        
        public string GISFeatureID {
            get {
                return this.gISFeatureIDField;
            }
            set {
                this.gISFeatureIDField = value;
            }
        }
        
        public string GISFeatureType {
            get {
                return this.gISFeatureTypeField;
            }
            set {
                this.gISFeatureTypeField = value;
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
