using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(switchDeviceBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(overcurrentDeviceBank))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public abstract partial class mspSwitchingBank : mspBankObject {
    
    private bool isGangedField;
    
    private bool isGangedFieldSpecified;
    
    private objectRef partnerField;
    
    private long ldPointField;
    
    private bool ldPointFieldSpecified;

    public bool isGanged {
        get {
            return this.isGangedField;
        }
        set {
            this.isGangedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGangedSpecified {
        get {
            return this.isGangedFieldSpecified;
        }
        set {
            this.isGangedFieldSpecified = value;
        }
    }
    
    public objectRef partner {
        get {
            return this.partnerField;
        }
        set {
            this.partnerField = value;
        }
    }
    
    public long ldPoint {
        get {
            return this.ldPointField;
        }
        set {
            this.ldPointField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ldPointSpecified {
        get {
            return this.ldPointFieldSpecified;
        }
        set {
            this.ldPointFieldSpecified = value;
        }
    }
}
