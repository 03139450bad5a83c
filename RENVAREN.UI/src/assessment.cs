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
public class assessment : mspObject {
    
    private string categoryField;

    private System.DateTime createdField;

    private bool createdFieldSpecified;

    private string createdByField;

    private string closedByField;

    private System.DateTime closedOnField;

    private bool closedOnFieldSpecified;

    private string elementNameField;

    private string elementTypeField;

    private float estimatedField;

    private string eventIDField;

    private string jobNumberField;

    private base64Image photoField;

    private string elementIDField;

    private System.DateTime expiresOnField;

    private bool expiresOnFieldSpecified;

    public assessment() {
        this.estimatedField = 0F;
    }

    public string category {
        get {
            return this.categoryField;
        }
        set {
            this.categoryField = value;
        }
    }

    public System.DateTime created {
        get {
            return this.createdField;
        }
        set {
            this.createdField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool createdSpecified {
        get {
            return this.createdFieldSpecified;
        }
        set {
            this.createdFieldSpecified = value;
        }
    }

    public string createdBy {
        get {
            return this.createdByField;
        }
        set {
            this.createdByField = value;
        }
    }

    public string closedBy {
        get {
            return this.closedByField;
        }
        set {
            this.closedByField = value;
        }
    }

    public System.DateTime closedOn {
        get {
            return this.closedOnField;
        }
        set {
            this.closedOnField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool closedOnSpecified {
        get {
            return this.closedOnFieldSpecified;
        }
        set {
            this.closedOnFieldSpecified = value;
        }
    }

    public string elementName {
        get {
            return this.elementNameField;
        }
        set {
            this.elementNameField = value;
        }
    }

    public string elementType {
        get {
            return this.elementTypeField;
        }
        set {
            this.elementTypeField = value;
        }
    }

    [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
    public float estimated {
        get {
            return this.estimatedField;
        }
        set {
            this.estimatedField = value;
        }
    }

    public string eventID {
        get {
            return this.eventIDField;
        }
        set {
            this.eventIDField = value;
        }
    }

    public string jobNumber {
        get {
            return this.jobNumberField;
        }
        set {
            this.jobNumberField = value;
        }
    }

    public base64Image photo {
        get {
            return this.photoField;
        }
        set {
            this.photoField = value;
        }
    }

    public string elementID {
        get {
            return this.elementIDField;
        }
        set {
            this.elementIDField = value;
        }
    }

    public System.DateTime expiresOn {
        get {
            return this.expiresOnField;
        }
        set {
            this.expiresOnField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool expiresOnSpecified {
        get {
            return this.expiresOnFieldSpecified;
        }
        set {
            this.expiresOnFieldSpecified = value;
        }
    }
}
