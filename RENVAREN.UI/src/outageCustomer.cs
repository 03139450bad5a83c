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
public class outageCustomer {
    
    private string custIDField;

    private string callBackACField;

    private string callBackPhoneField;

    private timePeriod timeToCallField;

    private bool callBackFlagField;

    private bool callBackFlagFieldSpecified;

    private string callBackContactFirstNameField;

    private string callBackContactLastNameField;

    private string callBackContactMNameField;

    private callBackStatus callBackStatusField;

    private bool callBackStatusFieldSpecified;

    private System.DateTime callBackCompletedTimeField;

    private bool callBackCompletedTimeFieldSpecified;

    private callBackType callBackTypeField;

    private bool callBackTypeFieldSpecified;

    private string callRecordIDField;

    private string outageEventIDField;

    private string callerIDACField;

    private string callerIDPhoneField;

    private string servLocField;

    private string meterNoField;

    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }

    public string callBackAC {
        get {
            return this.callBackACField;
        }
        set {
            this.callBackACField = value;
        }
    }

    public string callBackPhone {
        get {
            return this.callBackPhoneField;
        }
        set {
            this.callBackPhoneField = value;
        }
    }

    public timePeriod timeToCall {
        get {
            return this.timeToCallField;
        }
        set {
            this.timeToCallField = value;
        }
    }

    public bool callBackFlag {
        get {
            return this.callBackFlagField;
        }
        set {
            this.callBackFlagField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackFlagSpecified {
        get {
            return this.callBackFlagFieldSpecified;
        }
        set {
            this.callBackFlagFieldSpecified = value;
        }
    }

    public string callBackContactFirstName {
        get {
            return this.callBackContactFirstNameField;
        }
        set {
            this.callBackContactFirstNameField = value;
        }
    }

    public string callBackContactLastName {
        get {
            return this.callBackContactLastNameField;
        }
        set {
            this.callBackContactLastNameField = value;
        }
    }

    public string callBackContactMName {
        get {
            return this.callBackContactMNameField;
        }
        set {
            this.callBackContactMNameField = value;
        }
    }

    public callBackStatus callBackStatus {
        get {
            return this.callBackStatusField;
        }
        set {
            this.callBackStatusField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackStatusSpecified {
        get {
            return this.callBackStatusFieldSpecified;
        }
        set {
            this.callBackStatusFieldSpecified = value;
        }
    }

    public System.DateTime callBackCompletedTime {
        get {
            return this.callBackCompletedTimeField;
        }
        set {
            this.callBackCompletedTimeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackCompletedTimeSpecified {
        get {
            return this.callBackCompletedTimeFieldSpecified;
        }
        set {
            this.callBackCompletedTimeFieldSpecified = value;
        }
    }

    public callBackType callBackType {
        get {
            return this.callBackTypeField;
        }
        set {
            this.callBackTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackTypeSpecified {
        get {
            return this.callBackTypeFieldSpecified;
        }
        set {
            this.callBackTypeFieldSpecified = value;
        }
    }

    public string callRecordID {
        get {
            return this.callRecordIDField;
        }
        set {
            this.callRecordIDField = value;
        }
    }

    public string outageEventID {
        get {
            return this.outageEventIDField;
        }
        set {
            this.outageEventIDField = value;
        }
    }

    public string callerIDAC {
        get {
            return this.callerIDACField;
        }
        set {
            this.callerIDACField = value;
        }
    }

    public string callerIDPhone {
        get {
            return this.callerIDPhoneField;
        }
        set {
            this.callerIDPhoneField = value;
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

    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
        }
    }
}
