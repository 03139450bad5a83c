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
public class eMailAddress {
    
    private string eMailField;

    private eMailAddressEMailType eMailTypeField;

    private bool eMailTypeFieldSpecified;

    private string priorityOrderField;

    public string eMail {
        get {
            return this.eMailField;
        }
        set {
            this.eMailField = value;
        }
    }

    public eMailAddressEMailType eMailType {
        get {
            return this.eMailTypeField;
        }
        set {
            this.eMailTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool eMailTypeSpecified {
        get {
            return this.eMailTypeFieldSpecified;
        }
        set {
            this.eMailTypeFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string priorityOrder {
        get {
            return this.priorityOrderField;
        }
        set {
            this.priorityOrderField = value;
        }
    }
}
