using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class CDState : mspObject {
    
    private string meterNoField;

    private string meterIDField;

    private serviceType serviceTypeField;

    private bool serviceTypeFieldSpecified;

    private RCDState rCDStateField;

    private bool rCDStateFieldSpecified;

    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
        }
    }

    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }

    public serviceType serviceType {
        get {
            return this.serviceTypeField;
        }
        set {
            this.serviceTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceTypeSpecified {
        get {
            return this.serviceTypeFieldSpecified;
        }
        set {
            this.serviceTypeFieldSpecified = value;
        }
    }

    public RCDState RCDState {
        get {
            return this.rCDStateField;
        }
        set {
            this.rCDStateField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RCDStateSpecified {
        get {
            return this.rCDStateFieldSpecified;
        }
        set {
            this.rCDStateFieldSpecified = value;
        }
    }
}
