// MultiSpeak 3.0 banks and their units as MultiSpeakEngine fills them in: transformers, regulators, switches, feeders.
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class transformerBank : mspBankObject
    {
        public string transDescr { get; set; }
        public mounting mounting { get; set; }
        public wdgCode wdgCode { get; set; }
        public float vInput { get; set; }
        /// <summary>
        /// XmlSerializer writes vInput only while vInputSpecified is true and sets the flag when it
        /// reads the element; XmlIgnore keeps the flag itself out of the XML. vOut works the same
        /// way.
        /// </summary>
        [XmlIgnore] public bool vInputSpecified { get; set; }
        public float vOut { get; set; }
        [XmlIgnore] public bool vOutSpecified { get; set; }
        /// <summary>
        /// Each entry becomes a transformer element inside a transformerList wrapper; with
        /// IsNullable false a null entry is not written as an xsi:nil element.
        /// </summary>
        [XmlArrayItem(IsNullable = false)]
        public transformer[] transformerList { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class transformer : mspObject
    {
        public string facilityID { get; set; }
        public string eaEquipment { get; set; }
        public float kva { get; set; }
        [XmlIgnore] public bool kvaSpecified { get; set; }
        public int phases { get; set; }
        [XmlIgnore] public bool phasesSpecified { get; set; }
        /// <summary>
        /// impedance and nLLoss have no Specified flag, so they are always written, as 0 when never
        /// set.
        /// </summary>
        public float impedance { get; set; }
        public float nLLoss { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class regulatorBank : mspBankObject
    {
        [XmlArrayItem(IsNullable = false)]
        public regulator[] regulatorList { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class regulator : mspObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class switchDeviceBank : mspSwitchingBank
    {
        public mspSwitchDeviceList mspSwitchDeviceList { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class mspSwitchDeviceList
    {
        /// <summary>
        /// ItemsElementName must be as long as Items, each entry naming the element written for the
        /// item at the same index; the only choice here is mspSwitchingDevice.
        /// </summary>
        [XmlElement("mspSwitchingDevice", typeof(mspSwitchingDevice))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public mspSwitchingDevice[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class feederObject : mspObject
    {
        public string substationName { get; set; }
        /// <summary>
        /// Null strings among these three are left out of the XML.
        /// </summary>
        public string feederName { get; set; }
        public string feederNo { get; set; }
    }
}
