// MultiSpeak 3.0 enumerations. Values are those the schema classes and MultiSpeakEngine use.
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    /// <summary>
    /// Being the only value, New is also the default, so every mspObject's verb holds New.
    /// </summary>
    public enum action { New }
    public enum connectivityModel { Sectional }
    /// <summary>
    /// Written by value name, as dump or incremental.
    /// </summary>
    public enum documentType { dump, incremental }
    /// <summary>
    /// XmlSerializer matches choice values to element names, so each value here must equal a name
    /// given in the XmlElement attributes on mspConnectivityPoint.Items.
    /// </summary>
    public enum ItemsChoiceType { parentSectionID, sectionID }
    /// <summary>
    /// Its one value names the only element mspSwitchDeviceList.Items allows, so every
    /// ItemsElementName entry there is mspSwitchingDevice.
    /// </summary>
    public enum ItemsChoiceType1 { mspSwitchingDevice }
    /// <summary>
    /// Holds the same names as ItemsChoiceType but is the type mspElectricLine.ItemsElementName
    /// uses.
    /// </summary>
    public enum ItemsChoiceType2 { parentSectionID, sectionID }
    public enum ItemsChoiceType3 { fromNodeID, parentSectionID, sectionID, toNodeID }
    public enum mounting { Polemounted, Vaultmounted }
    public enum mspPhase { A }
    /// <summary>
    /// Written as the value name, so a three-phase code appears as ABC; the first value, A, is what
    /// an unset phaseCode holds.
    /// </summary>
    public enum phaseCd { A, AB, ABC, AC, B, BC, C, Unknown }
    public enum position { Closed, Open }
    public enum swStatus { On }
    public enum swType { Current, Manual, ReactiveAmps, Time, Voltage }
    public enum wdgCode { DD }

    // Enumerations that the schema classes hold as fields, with no value named in the code. Each has one
    // value, Unknown, so that XmlSerializer can map it.
    public enum actionCode { Unknown }
    /// <summary>
    /// Unknown is the first and only value, so it is 0 and a field of this type left unset holds
    /// it.
    /// </summary>
    public enum adjustmentItemBalanceType { Unknown }
    public enum anchorStatus { Unknown }
    public enum baseType { Unknown }
    public enum callBackStatus { Unknown }
    public enum callBackType { Unknown }
    public enum callType { Unknown }
    public enum capacitorSwitchStatus { Unknown }
    public enum circuitElementElementType { Unknown }
    public enum circuitElementState { Unknown }
    public enum configuredReadingType { Unknown }
    public enum connectionCode { Unknown }
    public enum connectorStatus { Unknown }
    public enum constGrade { Unknown }
    public enum deviceStatus { Unknown }
    public enum elementsVoltage { Unknown }
    public enum eMailAddressEMailType { Unknown }
    public enum frequency { Unknown }
    public enum guyGuyAgainst { Unknown }
    public enum guyGuyType { Unknown }
    public enum guyStatus { Unknown }
    public enum imageType { Unknown }
    public enum ldCon { Unknown }
    public enum lineDischargeClass { Unknown }
    public enum loadActionCode { Unknown }
    public enum loadDistr { Unknown }
    public enum loadDistrict { Unknown }
    public enum loadInterruptibleType { Unknown }
    public enum locationOutageStatus { Unknown }
    public enum measurementDeviceStatus { Unknown }
    public enum measurementDeviceType { Unknown }
    public enum measurementType { Unknown }
    public enum meterConnectionStatus { Unknown }
    public enum meterStatus { Unknown }
    public enum numberOfElement { Unknown }
    public enum outageDetectDeviceStatus { Unknown }
    public enum outageDetectDeviceType { Unknown }
    public enum outageStatus { Unknown }
    public enum phoneNumberPhoneType { Unknown }
    public enum powerLimitationUnits { Unknown }
    public enum powerStatus { Unknown }
    public enum priorityType { Unknown }
    public enum qualityDescription { Unknown }
    public enum RCDState { Unknown }
    public enum readingValueReadingValueType { Unknown }
    public enum reasonCode { Unknown }
    public enum remoteReconnectSetting { Unknown }
    public enum resolvedLevel { Unknown }
    public enum responseCode { Unknown }
    public enum scadaControlControlCode { Unknown }
    public enum scadaControlControlStatus { Unknown }
    public enum scadaControlFunction { Unknown }
    public enum scadaControlRelayType { Unknown }
    public enum scadaPointType { Unknown }
    public enum serviceType { Unknown }
    public enum statusIdentifier { Unknown }
    public enum supplyVoltage { Unknown }
    public enum waterNameplateDriveType { Unknown }
    public enum waterNameplateFluidType { Unknown }
    public enum waterNameplateInstallType { Unknown }
    public enum waterNameplatePipeSize { Unknown }
    public enum zUnit { Unknown }
}
