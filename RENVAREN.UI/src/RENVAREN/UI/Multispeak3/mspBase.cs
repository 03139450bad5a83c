// MultiSpeak 3.0 base types that the generated schema classes and MultiSpeakEngine derive from or fill in.
using System.Xml;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class mspObject
    {
        /// <summary>
        /// An enum attribute with no Specified partner and no default value is written every time;
        /// since action only has New, that gives verb="New".
        /// </summary>
        [XmlAttribute] public action verb { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class mspTimeStampedObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class mspDeviceObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class spatialObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class mspPointObject
    {
        public string facilityID { get; set; }
        public PointType mapLocation { get; set; }
    }

    /// <summary>A point object tied into the connectivity: its parent section and its own section.</summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspConnectivityPoint : mspPointObject
    {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: an objectRef goes out as parentSectionID
        /// and a string as sectionID, and the ItemsChoiceType entry at the same index must name
        /// that element.
        /// </summary>
        [XmlElement("parentSectionID", typeof(objectRef))]
        [XmlElement("sectionID", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class mspDevice : mspDeviceObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspMeter : mspDevice { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspServiceLocation : mspPointObject { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspResultsBase : mspObject { }

    /// <summary>A line drawn on the map: its path.</summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class mspLineObject : mspObject
    {
        /// <summary>
        /// complexLine is left out of the XML when null.
        /// </summary>
        public LineStringType complexLine { get; set; }
    }

    /// <summary>A conductor section: its parent section and own section, phases and operating voltage.</summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspElectricLine : mspLineObject
    {
        /// <summary>
        /// Same parallel-array pattern as mspConnectivityPoint.Items, but the element names come
        /// from ItemsChoiceType2.
        /// </summary>
        [XmlElement("parentSectionID", typeof(objectRef))]
        [XmlElement("sectionID", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }

        public phaseCd phaseCode { get; set; }
        /// <summary>
        /// phaseCode and operVolt are written only while their Specified flags are true, so a phase
        /// code set without its flag is dropped.
        /// </summary>
        [XmlIgnore] public bool phaseCodeSpecified { get; set; }
        public float operVolt { get; set; }
        [XmlIgnore] public bool operVoltSpecified { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class ohPrimaryLine : mspElectricLine { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class ugPrimaryLine : mspElectricLine { }

    /// <summary>A reference to another object: its type name (noun), its objectID and, as text, its name.</summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class objectRef
    {
        [XmlAttribute] public XmlQualifiedName noun { get; set; }
        [XmlAttribute] public string objectID { get; set; }
        /// <summary>
        /// name becomes the element's text content rather than a child element, beside the noun and
        /// objectID attributes.
        /// </summary>
        [XmlText] public string name { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class nodeIdentifier { }

    // Geometry (GML): a point holds one coordinate, a line string a run of them.
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class AbstractGeometryType { }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class PointType : AbstractGeometryType
    {
        /// <summary>
        /// The runtime type of Item chooses the element: a CoordType is written as coord, a
        /// CoordinatesType as coordinates, and any other object makes serialization fail.
        /// </summary>
        [XmlElement("coord", typeof(CoordType))]
        [XmlElement("coordinates", typeof(CoordinatesType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class LineStringType : AbstractGeometryType
    {
        /// <summary>
        /// With XmlElement on an array there is no wrapper element: each item is written directly
        /// inside the line string, named coord or coordinates by its type.
        /// </summary>
        [XmlElement("coord", typeof(CoordType))]
        [XmlElement("coordinates", typeof(CoordinatesType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class CoordType
    {
        /// <summary>
        /// X is always written, Y only while YSpecified is true; decimal keeps the coordinate
        /// digits as read instead of rounding them to binary floating point.
        /// </summary>
        public decimal X { get; set; }
        public decimal Y { get; set; }
        [XmlIgnore] public bool YSpecified { get; set; }
    }

    /// <summary>
    /// Declares no members, so a coordinates element is written empty and any content read into it
    /// is dropped.
    /// </summary>
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class CoordinatesType { }
}
