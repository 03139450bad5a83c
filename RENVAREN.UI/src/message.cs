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
public class message : mspObject {
    
    private string recordIDField;

    private System.DateTime eventTimeField;

    private bool eventTimeFieldSpecified;

    private string wavPointerField;

    private System.DateTime listenedOnField;

    private bool listenedOnFieldSpecified;

    private string listenedByField;

    public string recordID {
        get {
            return this.recordIDField;
        }
        set {
            this.recordIDField = value;
        }
    }

    public System.DateTime eventTime {
        get {
            return this.eventTimeField;
        }
        set {
            this.eventTimeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool eventTimeSpecified {
        get {
            return this.eventTimeFieldSpecified;
        }
        set {
            this.eventTimeFieldSpecified = value;
        }
    }

    public string wavPointer {
        get {
            return this.wavPointerField;
        }
        set {
            this.wavPointerField = value;
        }
    }

    public System.DateTime listenedOn {
        get {
            return this.listenedOnField;
        }
        set {
            this.listenedOnField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool listenedOnSpecified {
        get {
            return this.listenedOnFieldSpecified;
        }
        set {
            this.listenedOnFieldSpecified = value;
        }
    }

    public string listenedBy {
        get {
            return this.listenedByField;
        }
        set {
            this.listenedByField = value;
        }
    }
}
