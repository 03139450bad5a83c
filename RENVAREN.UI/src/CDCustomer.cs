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
public class CDCustomer {
    
    private string custIDField;

    private string servLocField;

    private string meterIDField;

    private loadActionCode loadActionCodeField;

    private bool loadActionCodeFieldSpecified;

    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }

    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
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

    public loadActionCode loadActionCode {
        get {
            return this.loadActionCodeField;
        }
        set {
            this.loadActionCodeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool loadActionCodeSpecified {
        get {
            return this.loadActionCodeFieldSpecified;
        }
        set {
            this.loadActionCodeFieldSpecified = value;
        }
    }
}
