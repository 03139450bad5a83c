// MultiSpeak 3.0 objects that the schema classes name (as MultiSpeak items, included types or field types)
// with no member used in the code.
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    // Objects that a MultiSpeak document lists
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class comFibreCableSpec : mspObject { }
    /// <summary>
    /// With XmlRoot, XmlSerializer can write a crewActionEvent as a document's root, named after
    /// the class in the MultiSpeak 3.0 namespace; IsNullable false means a null root is not written
    /// with xsi:nil.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class crewActionEvent : mspObject { }
    /// <summary>
    /// A customer carries mspObject's verb attribute; when one is read, child elements with no
    /// mapped member are skipped.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class customer : mspObject { }
    /// <summary>
    /// Element names come straight from the class names, case included, as no ElementName is given;
    /// renaming one of these classes renames its XML element.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class customersAffectedByOutage : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class customersAttachedToDevice : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class employeeTimeRecord : mspObject { }
    /// <summary>
    /// Child elements read into an equipment that have no member raise the serializer's
    /// UnknownElement event and are otherwise ignored.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class equipment : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class gpsLocation : mspObject { }
    /// <summary>
    /// Can be created with new and used wherever an mspObject is expected; its own contribution is
    /// its element name.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class historyLog : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class inHomeDisplay : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class inHomeDisplayBillingMessage : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class inHomeDisplayExchange : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class inHomeDisplayGroup : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class inHomeDisplayMessage : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class loadManagementEvent : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class materialItem : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class materialManagementAssembly : mspObject { }
    /// <summary>
    /// Derives from mspObject, not mspConnectivityPoint, so it has no parentSectionID or sectionID
    /// choice items.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class meterConnectivity : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class meterGroup : mspObject { }
    /// <summary>
    /// meterGroup and meterGroups are separate types with separate element names; meterGroups
    /// declares no list of meterGroup.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class meterGroups : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class meterRead : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class outageDetectionEvent : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class outageEvent : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class outageEventStatus : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class outageLocation : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class powerFactorManagementEvent : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class powerMonitor : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class profileObject : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class readingObject : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class readingSchedule : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class scadaAnalog : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class scadaPoints : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class schedule : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class substationLoadControlStatus : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class switchingSchedule : mspObject { }
    /// <summary>
    /// switchingSchedule and switchingStep are separate roots; nothing here links a step to its
    /// schedule.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class switchingStep : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class timesheet : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class trafficLight : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class usage : mspObject { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class workTicket : mspObject { }

    // Switching devices
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class cut : mspSwitchingDevice { }
    /// <summary>
    /// Being an mspSwitchingDevice, an elbow can be placed in mspSwitchDeviceList.Items, with
    /// ItemsChoiceType1.mspSwitchingDevice in the matching ItemsElementName slot; cut and jumper
    /// fit the same way.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class elbow : mspSwitchingDevice { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0"), XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class jumper : mspSwitchingDevice { }

    // Parts and lists held in fields
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class address { }
    /// <summary>
    /// These types have only XmlType and derive from object, so unlike the mspObject types they
    /// have no verb attribute and serialize as empty elements.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class allowableTransactionTypes { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class assetFields { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class CDDevice { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class chargeItemList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class eaLoc { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class eventInstances { }
    /// <summary>
    /// Extension data read into extensions or extensionsList is dropped, since neither declares a
    /// member or an XmlAnyElement field.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class extensions { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class extensionsList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class gasNameplate { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class graphicSymbol { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class intervalBlock { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class intervalProfile { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class messageList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class moduleList { }
    /// <summary>
    /// Unlike ohPrimaryLine, which derives from mspElectricLine, this has no path, section
    /// references, phase code or voltage.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class ohSecondaryLine { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class payableItem { }
    /// <summary>
    /// Not partial and without members, so a pole read from XML keeps none of its content.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class pole { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class powerSystemDevice { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class premiseList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class premiseServiceList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class primaryCabinet { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class riser { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class serviceLocationList { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class spanGuy { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class station { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class streetLight { }
    /// <summary>
    /// Empty as well, unlike ugPrimaryLine with its section references, phase code and voltage.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class ugSecondaryLine { }
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")] public class usageItemList { }
}
