using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

/// This type contains information about a customer call.
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
public class customerCall : mspObject {
    
    private string custIDField;
    
    private System.DateTime eventTimeField;

    private bool eventTimeFieldSpecified;

    private string descriptionField;
    
    private string problemCodeField;
    
    private callType callTypeField;

    private bool callTypeFieldSpecified;

    private string takenByField;
    
    private priorityType callPriorityField;

    private bool callPriorityFieldSpecified;
    
    private outageLocation locationField;
    
    private messageList messageListField;
    
    private resolvedLevel resolvedLevelField;

    private bool resolvedLevelFieldSpecified;

    /// The identification number for the customer call.
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }

    /// The date and time the call was taken.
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
    
    /// General comment about the call.
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    public string problemCode {
        get {
            return this.problemCodeField;
        }
        set {
            this.problemCodeField = value;
        }
    }
    
    public callType callType {
        get {
            return this.callTypeField;
        }
        set {
            this.callTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callTypeSpecified {
        get {
            return this.callTypeFieldSpecified;
        }
        set {
            this.callTypeFieldSpecified = value;
        }
    }
    
    /// Who or what source took this call.
    public string takenBy {
        get {
            return this.takenByField;
        }
        set {
            this.takenByField = value;
        }
    }
    
    public priorityType callPriority {
        get {
            return this.callPriorityField;
        }
        set {
            this.callPriorityField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callPrioritySpecified {
        get {
            return this.callPriorityFieldSpecified;
        }
        set {
            this.callPriorityFieldSpecified = value;
        }
    }
    
    /// Location of the call.
    public outageLocation location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }
    
    public messageList messageList {
        get {
            return this.messageListField;
        }
        set {
            this.messageListField = value;
        }
    }
    
    public resolvedLevel resolvedLevel {
        get {
            return this.resolvedLevelField;
        }
        set {
            this.resolvedLevelField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool resolvedLevelSpecified {
        get {
            return this.resolvedLevelFieldSpecified;
        }
        set {
            this.resolvedLevelFieldSpecified = value;
        }
    }

}
