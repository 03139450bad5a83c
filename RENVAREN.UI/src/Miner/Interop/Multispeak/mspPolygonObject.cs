using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{

    /// <remarks/>
    [Serializable]
    [XmlIncludeAttribute(typeof(parcel))]
    [XmlIncludeAttribute(typeof(genericPolygonFeature))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract class mspPolygonObject : mspObject
    {
        private PolygonType polygonField;

        /// <remarks/>
        public PolygonType Polygon
        {
            get
            {
                return polygonField;
            }
            set
            {
                polygonField = value;
            }
        }
    }
}
