using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class outageDetectionDevice : mspPointObject {
    
    private string serialNumberField;
    
    private outageDetectDeviceType outageDetectDeviceTypeField;
    
    private bool outageDetectDeviceTypeFieldSpecified;
    
    private string manufacturerField;
    
    private long phasesField;
    
    private bool phasesFieldSpecified;
    
    private phaseCd phaseCdField;
    
    private bool phaseCdFieldSpecified;
    
    private string meterNoField;
    
    private outageDetectDeviceStatus outageDetectDeviceStatusField;
    
    private bool outageDetectDeviceStatusFieldSpecified;
    
    private GPS gPSField;
    
    public string serialNumber {
        get {
            return this.serialNumberField;
        }
        set {
            this.serialNumberField = value;
        }
    }
    
    public outageDetectDeviceType outageDetectDeviceType {
        get {
            return this.outageDetectDeviceTypeField;
        }
        set {
            this.outageDetectDeviceTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool outageDetectDeviceTypeSpecified {
        get {
            return this.outageDetectDeviceTypeFieldSpecified;
        }
        set {
            this.outageDetectDeviceTypeFieldSpecified = value;
        }
    }
    
    public string manufacturer {
        get {
            return this.manufacturerField;
        }
        set {
            this.manufacturerField = value;
        }
    }
    
    public long phases {
        get {
            return this.phasesField;
        }
        set {
            this.phasesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phasesSpecified {
        get {
            return this.phasesFieldSpecified;
        }
        set {
            this.phasesFieldSpecified = value;
        }
    }
    
    public phaseCd phaseCd {
        get {
            return this.phaseCdField;
        }
        set {
            this.phaseCdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phaseCdSpecified {
        get {
            return this.phaseCdFieldSpecified;
        }
        set {
            this.phaseCdFieldSpecified = value;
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
    
    public outageDetectDeviceStatus outageDetectDeviceStatus {
        get {
            return this.outageDetectDeviceStatusField;
        }
        set {
            this.outageDetectDeviceStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool outageDetectDeviceStatusSpecified {
        get {
            return this.outageDetectDeviceStatusFieldSpecified;
        }
        set {
            this.outageDetectDeviceStatusFieldSpecified = value;
        }
    }
    
    public GPS GPS {
        get {
            return this.gPSField;
        }
        set {
            this.gPSField = value;
        }
    }
}
