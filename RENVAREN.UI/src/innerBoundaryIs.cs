using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace RENVAREN.UI.Multispeak3;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class innerBoundaryIs {
    
    private LinearRingType linearRingField;

    public LinearRingType LinearRing {
        get {
            return this.linearRingField;
        }
        set {
            this.linearRingField = value;
        }
    }
}
