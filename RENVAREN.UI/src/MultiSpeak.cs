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
public class MultiSpeak {
    
    private mspObject[] itemsField;

    private extensions extensionsField;

    private documentType documentTypeField;

    private connectivityModel connectivityModelField;

    private bool connectivityModelFieldSpecified;

    public MultiSpeak() {
        this.documentTypeField = RENVAREN.UI.Multispeak3.documentType.incremental;
    }

    [System.Xml.Serialization.XmlElementAttribute("CDState", typeof(CDState))]
    [System.Xml.Serialization.XmlElementAttribute("assessment", typeof(assessment))]
    [System.Xml.Serialization.XmlElementAttribute("assessmentLocation", typeof(assessmentLocation))]
    [System.Xml.Serialization.XmlElementAttribute("backgroundGraphics", typeof(backgroundGraphics))]
    [System.Xml.Serialization.XmlElementAttribute("billingAccountLoad", typeof(billingAccountLoad))]
    [System.Xml.Serialization.XmlElementAttribute("callBackList", typeof(callBackList))]
    [System.Xml.Serialization.XmlElementAttribute("capacitor", typeof(capacitor))]
    [System.Xml.Serialization.XmlElementAttribute("circuitElement", typeof(circuitElement))]
    [System.Xml.Serialization.XmlElementAttribute("configurationGroup", typeof(configurationGroup))]
    [System.Xml.Serialization.XmlElementAttribute("connectDisconnectEvent", typeof(connectDisconnectEvent))]
    [System.Xml.Serialization.XmlElementAttribute("connectDisconnectList", typeof(connectDisconnectList))]
    [System.Xml.Serialization.XmlElementAttribute("crew", typeof(crew))]
    [System.Xml.Serialization.XmlElementAttribute("crewActionEvent", typeof(crewActionEvent))]
    [System.Xml.Serialization.XmlElementAttribute("customer", typeof(customer))]
    [System.Xml.Serialization.XmlElementAttribute("customerCall", typeof(customerCall))]
    [System.Xml.Serialization.XmlElementAttribute("customersAffectedbyOutage", typeof(customersAffectedByOutage))]
    [System.Xml.Serialization.XmlElementAttribute("customersAttachedToDevice", typeof(customersAttachedToDevice))]
    [System.Xml.Serialization.XmlElementAttribute("employee", typeof(employee))]
    [System.Xml.Serialization.XmlElementAttribute("employeeTimeRecord", typeof(employeeTimeRecord))]
    [System.Xml.Serialization.XmlElementAttribute("equipment", typeof(equipment))]
    [System.Xml.Serialization.XmlElementAttribute("feederObject", typeof(feederObject))]
    [System.Xml.Serialization.XmlElementAttribute("gpsLocation", typeof(gpsLocation))]
    [System.Xml.Serialization.XmlElementAttribute("historyLog", typeof(historyLog))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplay", typeof(inHomeDisplay))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayBillingMessage", typeof(inHomeDisplayBillingMessage))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayExchange", typeof(inHomeDisplayExchange))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayGroup", typeof(inHomeDisplayGroup))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayMessage", typeof(inHomeDisplayMessage))]
    [System.Xml.Serialization.XmlElementAttribute("laborCategory", typeof(laborCategory))]
    [System.Xml.Serialization.XmlElementAttribute("loadManagementEvent", typeof(loadManagementEvent))]
    [System.Xml.Serialization.XmlElementAttribute("materialItem", typeof(materialItem))]
    [System.Xml.Serialization.XmlElementAttribute("materialManagementAssembly", typeof(materialManagementAssembly))]
    [System.Xml.Serialization.XmlElementAttribute("measurement", typeof(measurement))]
    [System.Xml.Serialization.XmlElementAttribute("message", typeof(message))]
    [System.Xml.Serialization.XmlElementAttribute("meterConnectivity", typeof(meterConnectivity))]
    [System.Xml.Serialization.XmlElementAttribute("meterGroup", typeof(meterGroup))]
    [System.Xml.Serialization.XmlElementAttribute("meterGroups", typeof(meterGroups))]
    [System.Xml.Serialization.XmlElementAttribute("meterRead", typeof(meterRead))]
    [System.Xml.Serialization.XmlElementAttribute("mspDevice", typeof(mspDevice))]
    [System.Xml.Serialization.XmlElementAttribute("mspLineObject", typeof(mspLineObject))]
    [System.Xml.Serialization.XmlElementAttribute("mspSwitchingDevice", typeof(mspSwitchingDevice))]
    [System.Xml.Serialization.XmlElementAttribute("outageDetectionEvent", typeof(outageDetectionEvent))]
    [System.Xml.Serialization.XmlElementAttribute("outageEvent", typeof(outageEvent))]
    [System.Xml.Serialization.XmlElementAttribute("outageEventStatus", typeof(outageEventStatus))]
    [System.Xml.Serialization.XmlElementAttribute("outageLocation", typeof(outageLocation))]
    [System.Xml.Serialization.XmlElementAttribute("powerFactorManagementEvent", typeof(powerFactorManagementEvent))]
    [System.Xml.Serialization.XmlElementAttribute("powerMonitor", typeof(powerMonitor))]
    [System.Xml.Serialization.XmlElementAttribute("profileObject", typeof(profileObject))]
    [System.Xml.Serialization.XmlElementAttribute("readingObject", typeof(readingObject))]
    [System.Xml.Serialization.XmlElementAttribute("readingSchedule", typeof(readingSchedule))]
    [System.Xml.Serialization.XmlElementAttribute("regulator", typeof(regulator))]
    [System.Xml.Serialization.XmlElementAttribute("scadaAnalog", typeof(scadaAnalog))]
    [System.Xml.Serialization.XmlElementAttribute("scadaPoints", typeof(scadaPoints))]
    [System.Xml.Serialization.XmlElementAttribute("scadaStatus", typeof(scadaStatus))]
    [System.Xml.Serialization.XmlElementAttribute("schedule", typeof(schedule))]
    [System.Xml.Serialization.XmlElementAttribute("securityLight", typeof(securityLight))]
    [System.Xml.Serialization.XmlElementAttribute("serviceLocations", typeof(serviceLocations))]
    [System.Xml.Serialization.XmlElementAttribute("spatialFeatureGroup", typeof(spatialFeatureGroup))]
    [System.Xml.Serialization.XmlElementAttribute("substationLoadControlStatus", typeof(substationLoadControlStatus))]
    [System.Xml.Serialization.XmlElementAttribute("surgeArrestor", typeof(surgeArrestor))]
    [System.Xml.Serialization.XmlElementAttribute("switchingOrder", typeof(switchingOrder))]
    [System.Xml.Serialization.XmlElementAttribute("switchingSchedule", typeof(switchingSchedule))]
    [System.Xml.Serialization.XmlElementAttribute("switchingStep", typeof(switchingStep))]
    [System.Xml.Serialization.XmlElementAttribute("timesheet", typeof(timesheet))]
    [System.Xml.Serialization.XmlElementAttribute("trafficLight", typeof(trafficLight))]
    [System.Xml.Serialization.XmlElementAttribute("transformer", typeof(transformer))]
    [System.Xml.Serialization.XmlElementAttribute("truck", typeof(truck))]
    [System.Xml.Serialization.XmlElementAttribute("usage", typeof(usage))]
    [System.Xml.Serialization.XmlElementAttribute("workOrder", typeof(workOrder))]
    [System.Xml.Serialization.XmlElementAttribute("workOrderSelection", typeof(workOrderSelection))]
    [System.Xml.Serialization.XmlElementAttribute("workTicket", typeof(workTicket))]
    public mspObject[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }

    public extensions extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(RENVAREN.UI.Multispeak3.documentType.incremental)]
    public documentType documentType {
        get {
            return this.documentTypeField;
        }
        set {
            this.documentTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public connectivityModel connectivityModel {
        get {
            return this.connectivityModelField;
        }
        set {
            this.connectivityModelField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectivityModelSpecified {
        get {
            return this.connectivityModelFieldSpecified;
        }
        set {
            this.connectivityModelFieldSpecified = value;
        }
    }
}
