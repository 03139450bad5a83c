using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute("Polygon", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class PolygonType : AbstractGeometryType {
    
    private outerBoundaryIs outerBoundaryIsField;

    private innerBoundaryIs[] innerBoundaryIsField;

    public outerBoundaryIs outerBoundaryIs {
        get {
            return this.outerBoundaryIsField;
        }
        set {
            this.outerBoundaryIsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("innerBoundaryIs")]
    public innerBoundaryIs[] innerBoundaryIs {
        get {
            return this.innerBoundaryIsField;
        }
        set {
            this.innerBoundaryIsField = value;
        }
    }
}
