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
public class measurement : mspObject {
    
    private string measurementDeviceIDField;

    private measurementType[] measurementTypeListField;

    public string measurementDeviceID {
        get {
            return this.measurementDeviceIDField;
        }
        set {
            this.measurementDeviceIDField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public measurementType[] measurementTypeList {
        get {
            return this.measurementTypeListField;
        }
        set {
            this.measurementTypeListField = value;
        }
    }
}
