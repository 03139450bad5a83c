namespace RENVAREN.UI.Multispeak3;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
public class readingValue {
    private extensions extensionsField;
    private extensionsList extensionsListField;
    private string unitsField;
    private string valueField;
    private string readingTypeField;
    private readingValueReadingValueType readingValueTypeField;
    private bool readingValueTypeFieldSpecified;
    private string nameField;
    private System.DateTime dateTimeField;
    private bool dateTimeFieldSpecified;
    private string fieldNameField;

    public readingValue() {
    }

    public extensions extensions {
        get { return this.extensionsField; }
        set { this.extensionsField = value; }
    }

    public extensionsList extensionsList {
        get { return this.extensionsListField; }
        set { this.extensionsListField = value; }
    }

    public string units {
        get { return this.unitsField; }
        set { this.unitsField = value; }
    }

    public string value {
        get { return this.valueField; }
        set { this.valueField = value; }
    }

    public string readingType {
        get { return this.readingTypeField; }
        set { this.readingTypeField = value; }
    }

    public readingValueReadingValueType readingValueType {
        get { return this.readingValueTypeField; }
        set { this.readingValueTypeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool readingValueTypeSpecified {
        get { return this.readingValueTypeFieldSpecified; }
        set { this.readingValueTypeFieldSpecified = value; }
    }

    public string name {
        get { return this.nameField; }
        set { this.nameField = value; }
    }

    public System.DateTime dateTime {
        get { return this.dateTimeField; }
        set { this.dateTimeField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool dateTimeSpecified {
        get { return this.dateTimeFieldSpecified; }
        set { this.dateTimeFieldSpecified = value; }
    }

    public string fieldName {
        get { return this.fieldNameField; }
        set { this.fieldNameField = value; }
    }
}
