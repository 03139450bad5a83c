using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

/// <summary>
/// Electrical device for protecting electric equipment against high ‘surge’ voltage either due to switching or lightning.
/// XSD Type: surgeArrestor
/// </summary>
[Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
public class surgeArrestor : mspObject {

    private assetFields assetFieldsField;
    public assetFields assetFields {
        get {
            return this.assetFieldsField;
        }
        set {
            this.assetFieldsField = value;
        }
    }
    
    private float ratedVoltageField;    
    private bool ratedVoltageFieldSpecified;
    public float ratedVoltage {
        get {
            return this.ratedVoltageField;
        }
        set {
            this.ratedVoltageField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ratedVoltageSpecified {
        get {
            return this.ratedVoltageFieldSpecified;
        }
        set {
            this.ratedVoltageFieldSpecified = value;
        }
    }

    private float continuousOperatingVoltageField;    
    private bool continuousOperatingVoltageFieldSpecified;
    public float continuousOperatingVoltage {
        get {
            return this.continuousOperatingVoltageField;
        }
        set {
            this.continuousOperatingVoltageField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool continuousOperatingVoltageSpecified {
        get {
            return this.continuousOperatingVoltageFieldSpecified;
        }
        set {
            this.continuousOperatingVoltageFieldSpecified = value;
        }
    }

    private float nominalDischargeCurrentField;   
    private bool nominalDischargeCurrentFieldSpecified;
    public float nominalDischargeCurrent {
        get {
            return this.nominalDischargeCurrentField;
        }
        set {
            this.nominalDischargeCurrentField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool nominalDischargeCurrentSpecified {
        get {
            return this.nominalDischargeCurrentFieldSpecified;
        }
        set {
            this.nominalDischargeCurrentFieldSpecified = value;
        }
    }

    private lineDischargeClass lineDischargeClassField;
    private bool lineDischargeClassFieldSpecified;
    public lineDischargeClass lineDischargeClass {
        get {
            return this.lineDischargeClassField;
        }
        set {
            this.lineDischargeClassField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lineDischargeClassSpecified {
        get {
            return this.lineDischargeClassFieldSpecified;
        }
        set {
            this.lineDischargeClassFieldSpecified = value;
        }
    }
    
    private float impulseWithstandField;
    private bool impulseWithstandFieldSpecified;
    public float impulseWithstand {
        get {
            return this.impulseWithstandField;
        }
        set {
            this.impulseWithstandField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool impulseWithstandSpecified {
        get {
            return this.impulseWithstandFieldSpecified;
        }
        set {
            this.impulseWithstandFieldSpecified = value;
        }
    }

    private float creepageDistanceField;    
    private bool creepageDistanceFieldSpecified;
    public float creepageDistance {
        get {
            return this.creepageDistanceField;
        }
        set {
            this.creepageDistanceField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool creepageDistanceSpecified {
        get {
            return this.creepageDistanceFieldSpecified;
        }
        set {
            this.creepageDistanceFieldSpecified = value;
        }
    }
    
    private float flashoverDistanceField;   
    private bool flashoverDistanceFieldSpecified;
    public float flashoverDistance {
        get {
            return this.flashoverDistanceField;
        }
        set {
            this.flashoverDistanceField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool flashoverDistanceSpecified {
        get {
            return this.flashoverDistanceFieldSpecified;
        }
        set {
            this.flashoverDistanceFieldSpecified = value;
        }
    }

    private float leakageCurrentField;    
    private bool leakageCurrentFieldSpecified;
    public float leakageCurrent {
        get {
            return this.leakageCurrentField;
        }
        set {
            this.leakageCurrentField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool leakageCurrentSpecified {
        get {
            return this.leakageCurrentFieldSpecified;
        }
        set {
            this.leakageCurrentFieldSpecified = value;
        }
    }
}
