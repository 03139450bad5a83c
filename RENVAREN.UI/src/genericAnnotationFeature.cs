namespace RENVAREN.UI.Multispeak3;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
public class genericAnnotationFeature : mspPointObject {
    private string featureTypeField;
    private string featureSubtypeField;
    private float scaleField;
    private bool scaleFieldSpecified;
    private string annotationField;

    public genericAnnotationFeature() {
    }

    public string featureType {
        get { return this.featureTypeField; }
        set { this.featureTypeField = value; }
    }

    public string featureSubtype {
        get { return this.featureSubtypeField; }
        set { this.featureSubtypeField = value; }
    }

    public float scale {
        get { return this.scaleField; }
        set { this.scaleField = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool scaleSpecified {
        get { return this.scaleFieldSpecified; }
        set { this.scaleFieldSpecified = value; }
    }

    public string annotation {
        get { return this.annotationField; }
        set { this.annotationField = value; }
    }
}
