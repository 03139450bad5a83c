using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace RENVAREN.UI.Multispeak3;


[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class overcurrentDeviceBank : mspSwitchingBank {
    
    private mspOverCurrentDeviceList mspOverCurrentDeviceListField;
    
    private GPS gPSField;

    public void ToXml(StringWriter writer)
    {
        XmlSerializer xs = new XmlSerializer(typeof(overcurrentDeviceBank));
        xs.Serialize(writer, this);
    }

    public mspOverCurrentDeviceList mspOverCurrentDeviceList {
        get {
            return this.mspOverCurrentDeviceListField;
        }
        set {
            this.mspOverCurrentDeviceListField = value;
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
