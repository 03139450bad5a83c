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
public partial class mspOverCurrentDeviceList {
    
    private mspOverCurrentDevice[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("breaker", typeof(breaker))]
    [System.Xml.Serialization.XmlElementAttribute("fuse", typeof(fuse))]
    [System.Xml.Serialization.XmlElementAttribute("mspOverCurrentDevice", typeof(mspOverCurrentDevice))]
    [System.Xml.Serialization.XmlElementAttribute("recloser", typeof(recloser))]
    [System.Xml.Serialization.XmlElementAttribute("sectionalizer", typeof(sectionalizer))]
    public mspOverCurrentDevice[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class breaker : mspOverCurrentDevice {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(breaker))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(sectionalizer))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(recloser))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(fuse))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public abstract partial class mspOverCurrentDevice : mspSwitchingDevice {
    
    private bool bypassExistsField;
    
    private bool bypassExistsFieldSpecified;
    
    private System.DateTime lastServiceField;
    
    private bool lastServiceFieldSpecified;

    public void ToXml(StringWriter writer)
    {
        XmlSerializer xs = new XmlSerializer(typeof(mspOverCurrentDevice));
        xs.Serialize(writer, this);
    }

    public bool bypassExists {
        get {
            return this.bypassExistsField;
        }
        set {
            this.bypassExistsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bypassExistsSpecified {
        get {
            return this.bypassExistsFieldSpecified;
        }
        set {
            this.bypassExistsFieldSpecified = value;
        }
    }
    
    public System.DateTime lastService {
        get {
            return this.lastServiceField;
        }
        set {
            this.lastServiceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastServiceSpecified {
        get {
            return this.lastServiceFieldSpecified;
        }
        set {
            this.lastServiceFieldSpecified = value;
        }
    }
}
