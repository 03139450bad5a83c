using System.ComponentModel;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    /// <summary>
    /// A common data structure that can be used for any services that need to do service locations.
    /// Ideal for Network/Facilities
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class serviceLocations : mspObject
    {
        private electricServiceLocations electricServiceLocationsField;

        private waterServiceLocations waterServiceLocationsField;

        private gasServiceLocations gasServiceLocationsField;

        private propaneServiceLocations propaneServiceLocationsField;

        /// <remarks/>
        public electricServiceLocations electricServiceLocations
        {
            get
            {
                return this.electricServiceLocationsField;
            }
            set
            {
                this.electricServiceLocationsField = value;
            }
        }

        /// <remarks/>
        public waterServiceLocations waterServiceLocations
        {
            get
            {
                return this.waterServiceLocationsField;
            }
            set
            {
                this.waterServiceLocationsField = value;
            }
        }

        /// <remarks/>
        public gasServiceLocations gasServiceLocations
        {
            get
            {
                return this.gasServiceLocationsField;
            }
            set
            {
                this.gasServiceLocationsField = value;
            }
        }

        /// <remarks/>
        public propaneServiceLocations propaneServiceLocations
        {
            get
            {
                return this.propaneServiceLocationsField;
            }
            set
            {
                this.propaneServiceLocationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class electricServiceLocations
    {

        private electricServiceLocation[] electricServiceLocationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("electricServiceLocation")]
        public electricServiceLocation[] electricServiceLocation
        {
            get
            {
                return this.electricServiceLocationField;
            }
            set
            {
                this.electricServiceLocationField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class electricServiceLocation : mspServiceLocation
    {

        private object[] itemsField;

        private ItemsChoiceType3[] itemsElementNameField;

        private powerStatus outageStatusField;

        private bool outageStatusFieldSpecified;

        private string specialNeedsField;

        private string loadMgmtField;

        private bool isCogenerationSiteField;

        private bool isCogenerationSiteFieldSpecified;

        private phaseCd phaseCodeField;

        private bool phaseCodeFieldSpecified;

        private mspLoadGroup loadField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fromNodeID", typeof(nodeIdentifier))]
        [System.Xml.Serialization.XmlElementAttribute("parentSectionID", typeof(objectRef))]
        [System.Xml.Serialization.XmlElementAttribute("sectionID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("toNodeID", typeof(nodeIdentifier))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        public powerStatus outageStatus
        {
            get
            {
                return this.outageStatusField;
            }
            set
            {
                this.outageStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageStatusSpecified
        {
            get
            {
                return this.outageStatusFieldSpecified;
            }
            set
            {
                this.outageStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string specialNeeds
        {
            get
            {
                return this.specialNeedsField;
            }
            set
            {
                this.specialNeedsField = value;
            }
        }

        /// <remarks/>
        public string loadMgmt
        {
            get
            {
                return this.loadMgmtField;
            }
            set
            {
                this.loadMgmtField = value;
            }
        }

        /// <remarks/>
        public bool isCogenerationSite
        {
            get
            {
                return this.isCogenerationSiteField;
            }
            set
            {
                this.isCogenerationSiteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCogenerationSiteSpecified
        {
            get
            {
                return this.isCogenerationSiteFieldSpecified;
            }
            set
            {
                this.isCogenerationSiteFieldSpecified = value;
            }
        }

        /// <remarks/>
        public phaseCd phaseCode
        {
            get
            {
                return this.phaseCodeField;
            }
            set
            {
                this.phaseCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCodeSpecified
        {
            get
            {
                return this.phaseCodeFieldSpecified;
            }
            set
            {
                this.phaseCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public mspLoadGroup load
        {
            get
            {
                return this.loadField;
            }
            set
            {
                this.loadField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class waterServiceLocations
    {

        private waterServiceLocation[] waterServiceLocationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("waterServiceLocation")]
        public waterServiceLocation[] waterServiceLocation
        {
            get
            {
                return this.waterServiceLocationField;
            }
            set
            {
                this.waterServiceLocationField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class waterServiceLocation : mspServiceLocation
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class gasServiceLocations
    {

        private gasServiceLocation[] gasServiceLocationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gasServiceLocation")]
        public gasServiceLocation[] gasServiceLocation
        {
            get
            {
                return this.gasServiceLocationField;
            }
            set
            {
                this.gasServiceLocationField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class gasServiceLocation : mspServiceLocation
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class propaneServiceLocations
    {

        private propaneServiceLocation[] propaneServiceLocationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("propaneServiceLocation")]
        public propaneServiceLocation[] propaneServiceLocation
        {
            get
            {
                return this.propaneServiceLocationField;
            }
            set
            {
                this.propaneServiceLocationField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class propaneServiceLocation : mspServiceLocation
    {
    }
}
