using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class assessmentLocation : mspPointObject {
    
    private address addressField;
    
    private string locationOffsetField;
    
    private assessmentList assessmentListField;
    
    private gpsLocation gpsLocationField;
    
    private base64Image photoField;
    
    public assessmentLocation() {
        this.locationOffsetField = "";
    }
    
    public address address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string locationOffset {
        get {
            return this.locationOffsetField;
        }
        set {
            this.locationOffsetField = value;
        }
    }
    
    public assessmentList assessmentList {
        get {
            return this.assessmentListField;
        }
        set {
            this.assessmentListField = value;
        }
    }
    
    public gpsLocation gpsLocation {
        get {
            return this.gpsLocationField;
        }
        set {
            this.gpsLocationField = value;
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class assessmentList {
    
    private assessment[] assessmentField;
    
    [System.Xml.Serialization.XmlElementAttribute("assessment")]
    public assessment[] assessment {
        get {
            return this.assessmentField;
        }
        set {
            this.assessmentField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class backgroundGraphics : mspObject {
    
    private genericAnnotationFeature[] genericAnnotationFeatureListField;
    
    private genericPointFeature[] genericPointFeatureListField;
    
    private genericLineFeature[] genericLineFeatureListField;
    
    private graphicSymbol[] graphicSymbolListField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericAnnotationFeature[] genericAnnotationFeatureList {
        get {
            return this.genericAnnotationFeatureListField;
        }
        set {
            this.genericAnnotationFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericPointFeature[] genericPointFeatureList {
        get {
            return this.genericPointFeatureListField;
        }
        set {
            this.genericPointFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericLineFeature[] genericLineFeatureList {
        get {
            return this.genericLineFeatureListField;
        }
        set {
            this.genericLineFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public graphicSymbol[] graphicSymbolList {
        get {
            return this.graphicSymbolListField;
        }
        set {
            this.graphicSymbolListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class genericPointFeature : mspPointObject {
    
    private string featureTypeField;
    
    private string featureSubtypeField;
    
    private graphicSymbol graphicSymbolField;
    
    public string featureType {
        get {
            return this.featureTypeField;
        }
        set {
            this.featureTypeField = value;
        }
    }
    
    public string featureSubtype {
        get {
            return this.featureSubtypeField;
        }
        set {
            this.featureSubtypeField = value;
        }
    }
    
    public graphicSymbol graphicSymbol {
        get {
            return this.graphicSymbolField;
        }
        set {
            this.graphicSymbolField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class genericLineFeature : mspLineObject {
    
    private string featureTypeField;
    
    private string featureSubtypeField;
    
    public string featureType {
        get {
            return this.featureTypeField;
        }
        set {
            this.featureTypeField = value;
        }
    }
    
    public string featureSubtype {
        get {
            return this.featureSubtypeField;
        }
        set {
            this.featureSubtypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class billingAccountLoad : mspObject {
    
    private string accountNumberField;
    
    private eaLoc eaLocField;
    
    private string substationField;
    
    private string feederField;
    
    private phaseCd phaseCdField;
    
    private bool phaseCdFieldSpecified;
    
    private float kwhUseField;
    
    private bool kwhUseFieldSpecified;
    
    private long demandField;
    
    private bool demandFieldSpecified;
    
    private float hpField;
    
    private bool hpFieldSpecified;
    
    private long kvarDemandField;
    
    private bool kvarDemandFieldSpecified;
    
    private long stLiteKwhField;
    
    private bool stLiteKwhFieldSpecified;
    
    private string meterNoField;
    
    private string servTypeField;
    
    private string revenueClassField;
    
    private float kwhAdjField;
    
    private bool kwhAdjFieldSpecified;
    
    private long kwAdjField;
    
    private bool kwAdjFieldSpecified;
    
    private long xfmrKvaField;
    
    private bool xfmrKvaFieldSpecified;
    
    private string gLCodeField;
    
    private string zoneField;
    
    private PointType mapLocationField;
    
    private string gridLocationField;
    
    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
        }
    }
    
    public eaLoc eaLoc {
        get {
            return this.eaLocField;
        }
        set {
            this.eaLocField = value;
        }
    }
    
    public string substation {
        get {
            return this.substationField;
        }
        set {
            this.substationField = value;
        }
    }
    
    public string feeder {
        get {
            return this.feederField;
        }
        set {
            this.feederField = value;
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
    
    public float kwhUse {
        get {
            return this.kwhUseField;
        }
        set {
            this.kwhUseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kwhUseSpecified {
        get {
            return this.kwhUseFieldSpecified;
        }
        set {
            this.kwhUseFieldSpecified = value;
        }
    }
    
    public long demand {
        get {
            return this.demandField;
        }
        set {
            this.demandField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool demandSpecified {
        get {
            return this.demandFieldSpecified;
        }
        set {
            this.demandFieldSpecified = value;
        }
    }
    
    public float hp {
        get {
            return this.hpField;
        }
        set {
            this.hpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hpSpecified {
        get {
            return this.hpFieldSpecified;
        }
        set {
            this.hpFieldSpecified = value;
        }
    }
    
    public long kvarDemand {
        get {
            return this.kvarDemandField;
        }
        set {
            this.kvarDemandField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kvarDemandSpecified {
        get {
            return this.kvarDemandFieldSpecified;
        }
        set {
            this.kvarDemandFieldSpecified = value;
        }
    }
    
    public long stLiteKwh {
        get {
            return this.stLiteKwhField;
        }
        set {
            this.stLiteKwhField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool stLiteKwhSpecified {
        get {
            return this.stLiteKwhFieldSpecified;
        }
        set {
            this.stLiteKwhFieldSpecified = value;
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
    
    public string servType {
        get {
            return this.servTypeField;
        }
        set {
            this.servTypeField = value;
        }
    }
    
    public string revenueClass {
        get {
            return this.revenueClassField;
        }
        set {
            this.revenueClassField = value;
        }
    }
    
    public float kwhAdj {
        get {
            return this.kwhAdjField;
        }
        set {
            this.kwhAdjField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kwhAdjSpecified {
        get {
            return this.kwhAdjFieldSpecified;
        }
        set {
            this.kwhAdjFieldSpecified = value;
        }
    }
    
    public long kwAdj {
        get {
            return this.kwAdjField;
        }
        set {
            this.kwAdjField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kwAdjSpecified {
        get {
            return this.kwAdjFieldSpecified;
        }
        set {
            this.kwAdjFieldSpecified = value;
        }
    }
    
    public long xfmrKva {
        get {
            return this.xfmrKvaField;
        }
        set {
            this.xfmrKvaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool xfmrKvaSpecified {
        get {
            return this.xfmrKvaFieldSpecified;
        }
        set {
            this.xfmrKvaFieldSpecified = value;
        }
    }
    
    public string gLCode {
        get {
            return this.gLCodeField;
        }
        set {
            this.gLCodeField = value;
        }
    }
    
    public string zone {
        get {
            return this.zoneField;
        }
        set {
            this.zoneField = value;
        }
    }
    
    public PointType mapLocation {
        get {
            return this.mapLocationField;
        }
        set {
            this.mapLocationField = value;
        }
    }
    
    public string gridLocation {
        get {
            return this.gridLocationField;
        }
        set {
            this.gridLocationField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class callBackList : mspObject {
    
    private string outageEventIDField;
    
    private outageStatus outageStatusField;
    
    private bool outageStatusFieldSpecified;
    
    private string outageDescriptionField;
    
    private outageCustomer[] outageCustomerListField;
    
    private message messageField;
    
    private string callBackListTypeField;
    
    public string outageEventID {
        get {
            return this.outageEventIDField;
        }
        set {
            this.outageEventIDField = value;
        }
    }
    
    public outageStatus outageStatus {
        get {
            return this.outageStatusField;
        }
        set {
            this.outageStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool outageStatusSpecified {
        get {
            return this.outageStatusFieldSpecified;
        }
        set {
            this.outageStatusFieldSpecified = value;
        }
    }
    
    public string outageDescription {
        get {
            return this.outageDescriptionField;
        }
        set {
            this.outageDescriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public outageCustomer[] outageCustomerList {
        get {
            return this.outageCustomerListField;
        }
        set {
            this.outageCustomerListField = value;
        }
    }
    
    public message message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
        }
    }
    
    public string callBackListType {
        get {
            return this.callBackListTypeField;
        }
        set {
            this.callBackListTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class circuitElement : mspObject {
    
    private string elementNameField;
    
    private string parentNameField;
    
    private circuitElementElementType elementTypeField;
    
    private bool elementTypeFieldSpecified;
    
    private string substationNameField;
    
    private string feederNameField;
    
    private string feederNoField;
    
    private phaseCd phaseField;
    
    private bool phaseFieldSpecified;
    
    public string elementName {
        get {
            return this.elementNameField;
        }
        set {
            this.elementNameField = value;
        }
    }
    
    public string parentName {
        get {
            return this.parentNameField;
        }
        set {
            this.parentNameField = value;
        }
    }
    
    public circuitElementElementType elementType {
        get {
            return this.elementTypeField;
        }
        set {
            this.elementTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool elementTypeSpecified {
        get {
            return this.elementTypeFieldSpecified;
        }
        set {
            this.elementTypeFieldSpecified = value;
        }
    }
    
    public string substationName {
        get {
            return this.substationNameField;
        }
        set {
            this.substationNameField = value;
        }
    }
    
    public string feederName {
        get {
            return this.feederNameField;
        }
        set {
            this.feederNameField = value;
        }
    }
    
    public string feederNo {
        get {
            return this.feederNoField;
        }
        set {
            this.feederNoField = value;
        }
    }
    
    public phaseCd phase {
        get {
            return this.phaseField;
        }
        set {
            this.phaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phaseSpecified {
        get {
            return this.phaseFieldSpecified;
        }
        set {
            this.phaseFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class configurationGroup : mspObject {
    
    private string groupNameField;

    private meterRefList meterRefListField;
    
    private configuredReadingTypes configuredReadingTypesField;
    
    public string groupName {
        get {
            return this.groupNameField;
        }
        set {
            this.groupNameField = value;
        }
    }
    
    public meterRefList meterRefList {
        get {
            return this.meterRefListField;
        }
        set {
            this.meterRefListField = value;
        }
    }
    
    public configuredReadingTypes configuredReadingTypes {
        get {
            return this.configuredReadingTypesField;
        }
        set {
            this.configuredReadingTypesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class meterRefList {
    
    private meterRef[] meterRefField;
    
    [System.Xml.Serialization.XmlElementAttribute("meterRef")]
    public meterRef[] meterRef {
        get {
            return this.meterRefField;
        }
        set {
            this.meterRefField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class meterRef {
    
    private string meterNoField;
    
    private string meterIDField;
    
    private serviceType serviceTypeField;
    
    private bool serviceTypeFieldSpecified;
    
    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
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
    
    public serviceType serviceType {
        get {
            return this.serviceTypeField;
        }
        set {
            this.serviceTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceTypeSpecified {
        get {
            return this.serviceTypeFieldSpecified;
        }
        set {
            this.serviceTypeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class configuredReadingTypes {
    
    private configuredReadingType[] configuredReadingTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("configuredReadingType")]
    public configuredReadingType[] configuredReadingType {
        get {
            return this.configuredReadingTypeField;
        }
        set {
            this.configuredReadingTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class connectDisconnectEvent : mspObject {
    
    private string servLocField;
    
    private string custIDField;
    
    private string gridLocationField;
    
    private string accountNumberField;
    
    private string meterIDField;
    
    private loadActionCode loadActionCodeField;
    
    private bool loadActionCodeFieldSpecified;
    
    private float powerLimitationValueField;
    
    private bool powerLimitationValueFieldSpecified;
    
    private powerLimitationUnits powerLimitationUnitsField;
    
    private bool powerLimitationUnitsFieldSpecified;
    
    private reasonCode reasonCodeField;
    
    private bool reasonCodeFieldSpecified;
    
    private float amountDueField;
    
    private bool amountDueFieldSpecified;
    
    private string meterNoField;
    
    private string billingTermsField;
    
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }
    
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }
    
    public string gridLocation {
        get {
            return this.gridLocationField;
        }
        set {
            this.gridLocationField = value;
        }
    }
    
    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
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
    
    public float powerLimitationValue {
        get {
            return this.powerLimitationValueField;
        }
        set {
            this.powerLimitationValueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool powerLimitationValueSpecified {
        get {
            return this.powerLimitationValueFieldSpecified;
        }
        set {
            this.powerLimitationValueFieldSpecified = value;
        }
    }
    
    public powerLimitationUnits powerLimitationUnits {
        get {
            return this.powerLimitationUnitsField;
        }
        set {
            this.powerLimitationUnitsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool powerLimitationUnitsSpecified {
        get {
            return this.powerLimitationUnitsFieldSpecified;
        }
        set {
            this.powerLimitationUnitsFieldSpecified = value;
        }
    }
    
    public reasonCode reasonCode {
        get {
            return this.reasonCodeField;
        }
        set {
            this.reasonCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool reasonCodeSpecified {
        get {
            return this.reasonCodeFieldSpecified;
        }
        set {
            this.reasonCodeFieldSpecified = value;
        }
    }
    
    public float amountDue {
        get {
            return this.amountDueField;
        }
        set {
            this.amountDueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool amountDueSpecified {
        get {
            return this.amountDueFieldSpecified;
        }
        set {
            this.amountDueFieldSpecified = value;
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
    
    public string billingTerms {
        get {
            return this.billingTermsField;
        }
        set {
            this.billingTermsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class connectDisconnectList : mspObject {
    
    private System.DateTime disconnectDateField;
    
    private bool disconnectDateFieldSpecified;
    
    private CDCustomer[] cDListField;

    public System.DateTime disconnectDate {
        get {
            return this.disconnectDateField;
        }
        set {
            this.disconnectDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool disconnectDateSpecified {
        get {
            return this.disconnectDateFieldSpecified;
        }
        set {
            this.disconnectDateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public CDCustomer[] CDList {
        get {
            return this.cDListField;
        }
        set {
            this.cDListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class crew : mspObject {
    
    private string foremanField;
    
    private contactInfo contactInfoField;
    
    private bool isForeignField;
    
    private bool isForeignFieldSpecified;
    
    private string baseLocationField;
    
    private string crewTypeField;
    
    private truck[] truckListField;
    
    private employee[] employeeListField;
    
    private equipment[] equipmentListField;
    
    private bool isActiveField;
    
    private bool isActiveFieldSpecified;
    
    public string foreman {
        get {
            return this.foremanField;
        }
        set {
            this.foremanField = value;
        }
    }
    
    public contactInfo contactInfo {
        get {
            return this.contactInfoField;
        }
        set {
            this.contactInfoField = value;
        }
    }
    
    public bool isForeign {
        get {
            return this.isForeignField;
        }
        set {
            this.isForeignField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isForeignSpecified {
        get {
            return this.isForeignFieldSpecified;
        }
        set {
            this.isForeignFieldSpecified = value;
        }
    }
    
    public string baseLocation {
        get {
            return this.baseLocationField;
        }
        set {
            this.baseLocationField = value;
        }
    }
    
    public string crewType {
        get {
            return this.crewTypeField;
        }
        set {
            this.crewTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public truck[] truckList {
        get {
            return this.truckListField;
        }
        set {
            this.truckListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public employee[] employeeList {
        get {
            return this.employeeListField;
        }
        set {
            this.employeeListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public equipment[] equipmentList {
        get {
            return this.equipmentListField;
        }
        set {
            this.equipmentListField = value;
        }
    }
    
    public bool IsActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsActiveSpecified {
        get {
            return this.isActiveFieldSpecified;
        }
        set {
            this.isActiveFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class truck : vehicle {
    
    private string truckTypeField;
    
    private contactInfo contactInfoField;
    
    private bool isCompanyOwnedField;
    
    private bool isCompanyOwnedFieldSpecified;
    
    public string truckType {
        get {
            return this.truckTypeField;
        }
        set {
            this.truckTypeField = value;
        }
    }
    
    public contactInfo contactInfo {
        get {
            return this.contactInfoField;
        }
        set {
            this.contactInfoField = value;
        }
    }
    
    public bool isCompanyOwned {
        get {
            return this.isCompanyOwnedField;
        }
        set {
            this.isCompanyOwnedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isCompanyOwnedSpecified {
        get {
            return this.isCompanyOwnedFieldSpecified;
        }
        set {
            this.isCompanyOwnedFieldSpecified = value;
        }
    }
}

[System.Xml.Serialization.XmlIncludeAttribute(typeof(truck))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class vehicle : mspObject {
    
    private string nameField;
    
    private string aVLIDField;
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string AVLID {
        get {
            return this.aVLIDField;
        }
        set {
            this.aVLIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public partial class employee : mspObject {
    
    private string employeeNameField;
    
    private contactInfo contactInfoField;
    
    private bool isEmployeeField;
    
    private bool isEmployeeFieldSpecified;
    
    private string skillTypeField;
    
    public string employeeName {
        get {
            return this.employeeNameField;
        }
        set {
            this.employeeNameField = value;
        }
    }
    
    public contactInfo contactInfo {
        get {
            return this.contactInfoField;
        }
        set {
            this.contactInfoField = value;
        }
    }
    
    public bool isEmployee {
        get {
            return this.isEmployeeField;
        }
        set {
            this.isEmployeeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isEmployeeSpecified {
        get {
            return this.isEmployeeFieldSpecified;
        }
        set {
            this.isEmployeeFieldSpecified = value;
        }
    }
    
    public string skillType {
        get {
            return this.skillTypeField;
        }
        set {
            this.skillTypeField = value;
        }
    }
}
