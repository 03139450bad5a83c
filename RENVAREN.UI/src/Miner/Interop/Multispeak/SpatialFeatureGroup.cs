using System.Xml.Serialization;
using System;

namespace RENVAREN.UI.Multispeak3
{
    /// <remarks/>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class spatialFeatureGroup : mspPointObject
    {
        private capacitorBank[] capacitorBankField;

        private loadManagementDevice[] loadManagementDeviceField;

        private measurementDevice[] measurementDeviceField;

        private meter[] meterField;

        private outageDetectionDevice[] outageDetectionDeviceField;

        private overcurrentDeviceBank[] overcurrentDeviceBankField;

        private pole[] poleField;

        private powerSystemDevice[] powerSystemDeviceField;

        private regulatorBank[] regulatorBankField;

        private riser[] riserField;

        private serviceLocation[] serviceLocationField;

        private streetLight[] streetLightField;

        private substation[] substationField;

        private primaryCabinet[] primaryCabnetField;

        private switchDeviceBank[] switchDeviceBankField;

        private transformerBank[] transformerBankField;

        private ohPrimaryLine[] ohPrimaryLineField;

        private ohSecondaryLine[] ohSecondaryLineField;

        private ugPrimaryLine[] ugPrimaryLineField;

        private ugSecondaryLine[] ugSecondaryLineField;

        private secondaryJunctionBox[] secondaryJunctionBoxField;

        private parcel[] parcelField;

        private premise[] premiseField;

        private anchor[] anchorField;

        private guy[] guyField;

        private CDDevice[] cDDeviceField;

        private spanGuy[] spanGuyField;

        private surgeArrestor[] surgeArrestorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("capacitorBank")]
        public capacitorBank[] capacitorBank
        {
            get
            {
                return this.capacitorBankField;
            }
            set
            {
                this.capacitorBankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("loadManagementDevice")]
        public loadManagementDevice[] loadManagementDevice
        {
            get
            {
                return this.loadManagementDeviceField;
            }
            set
            {
                this.loadManagementDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("measurementDevice")]
        public measurementDevice[] measurementDevice
        {
            get
            {
                return this.measurementDeviceField;
            }
            set
            {
                this.measurementDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("meter")]
        public meter[] meter
        {
            get
            {
                return this.meterField;
            }
            set
            {
                this.meterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("outageDetectionDevice")]
        public outageDetectionDevice[] outageDetectionDevice
        {
            get
            {
                return this.outageDetectionDeviceField;
            }
            set
            {
                this.outageDetectionDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("overcurrentDeviceBank")]
        public overcurrentDeviceBank[] overcurrentDeviceBank
        {
            get
            {
                return this.overcurrentDeviceBankField;
            }
            set
            {
                this.overcurrentDeviceBankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("pole")]
        public pole[] pole
        {
            get
            {
                return this.poleField;
            }
            set
            {
                this.poleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("powerSystemDevice")]
        public powerSystemDevice[] powerSystemDevice
        {
            get
            {
                return this.powerSystemDeviceField;
            }
            set
            {
                this.powerSystemDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("regulatorBank")]
        public regulatorBank[] regulatorBank
        {
            get
            {
                return this.regulatorBankField;
            }
            set
            {
                this.regulatorBankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("riser")]
        public riser[] riser
        {
            get
            {
                return this.riserField;
            }
            set
            {
                this.riserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("serviceLocation")]
        public serviceLocation[] serviceLocation
        {
            get
            {
                return this.serviceLocationField;
            }
            set
            {
                this.serviceLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("streetLight")]
        public streetLight[] streetLight
        {
            get
            {
                return this.streetLightField;
            }
            set
            {
                this.streetLightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("substation")]
        public substation[] substation
        {
            get
            {
                return this.substationField;
            }
            set
            {
                this.substationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("primaryCabnet")]
        public primaryCabinet[] primaryCabnet
        {
            get
            {
                return this.primaryCabnetField;
            }
            set
            {
                this.primaryCabnetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("switchDeviceBank")]
        public switchDeviceBank[] switchDeviceBank
        {
            get
            {
                return this.switchDeviceBankField;
            }
            set
            {
                this.switchDeviceBankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("transformerBank")]
        public transformerBank[] transformerBank
        {
            get
            {
                return this.transformerBankField;
            }
            set
            {
                this.transformerBankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ohPrimaryLine")]
        public ohPrimaryLine[] ohPrimaryLine
        {
            get
            {
                return this.ohPrimaryLineField;
            }
            set
            {
                this.ohPrimaryLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ohSecondaryLine")]
        public ohSecondaryLine[] ohSecondaryLine
        {
            get
            {
                return this.ohSecondaryLineField;
            }
            set
            {
                this.ohSecondaryLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ugPrimaryLine")]
        public ugPrimaryLine[] ugPrimaryLine
        {
            get
            {
                return this.ugPrimaryLineField;
            }
            set
            {
                this.ugPrimaryLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ugSecondaryLine")]
        public ugSecondaryLine[] ugSecondaryLine
        {
            get
            {
                return this.ugSecondaryLineField;
            }
            set
            {
                this.ugSecondaryLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("secondaryJunctionBox")]
        public secondaryJunctionBox[] secondaryJunctionBox
        {
            get
            {
                return this.secondaryJunctionBoxField;
            }
            set
            {
                this.secondaryJunctionBoxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("parcel")]
        public parcel[] parcel
        {
            get
            {
                return this.parcelField;
            }
            set
            {
                this.parcelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("premise")]
        public premise[] premise
        {
            get
            {
                return this.premiseField;
            }
            set
            {
                this.premiseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("anchor")]
        public anchor[] anchor
        {
            get
            {
                return this.anchorField;
            }
            set
            {
                this.anchorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("guy")]
        public guy[] guy
        {
            get
            {
                return this.guyField;
            }
            set
            {
                this.guyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CDDevice")]
        public CDDevice[] CDDevice
        {
            get
            {
                return this.cDDeviceField;
            }
            set
            {
                this.cDDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("spanGuy")]
        public spanGuy[] spanGuy
        {
            get
            {
                return this.spanGuyField;
            }
            set
            {
                this.spanGuyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("surgeArrestor")]
        public surgeArrestor[] surgeArrestor
        {
            get
            {
                return this.surgeArrestorField;
            }
            set
            {
                this.surgeArrestorField = value;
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
    public class substation : mspElectricPoint
    {

        private string zMinField;

        private string zMaxField;

        private zUnit unitsField;

        private bool unitsFieldSpecified;

        private complexNum posSeqZField;

        private complexNum zeroSeqZField;

        private complexNum negSeqZField;

        private float busVoltsField;

        private bool busVoltsFieldSpecified;

        private float ohGndZField;

        private bool ohGndZFieldSpecified;

        private float ugGndZField;

        private bool ugGndZFieldSpecified;

        private float nomVoltsField;

        private bool nomVoltsFieldSpecified;

        private bool ldAollocField;

        private bool ldAollocFieldSpecified;

        private ldCon ldConField;

        private bool ldConFieldSpecified;

        private bool isRegulatedField;

        private bool isRegulatedFieldSpecified;

        private feederObject[] feederListField;

        private string nameField;

        private GPS gPSField;

        /// <summary>
        /// Adds the object to the given textwriter
        /// </summary>
        /// <param name="writer">StringWriter to add xml ouput of the object to</param>
        public void ToXml(System.IO.StringWriter writer)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(substation));
            serializer.Serialize(writer, this);
        }


        /// <summary>
        /// Write the Substation Object to Xml
        /// </summary>
        /// <param name="writer">Xml Writer to serialize the object to</param>
        public void ToXml(System.Xml.XmlWriter writer)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(substation));
            serializer.Serialize(writer, this);
        }

        /// <remarks/>
        public string zMin
        {
            get
            {
                return this.zMinField;
            }
            set
            {
                this.zMinField = value;
            }
        }

        /// <remarks/>
        public string zMax
        {
            get
            {
                return this.zMaxField;
            }
            set
            {
                this.zMaxField = value;
            }
        }

        /// <remarks/>
        public zUnit units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitsSpecified
        {
            get
            {
                return this.unitsFieldSpecified;
            }
            set
            {
                this.unitsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public complexNum posSeqZ
        {
            get
            {
                return this.posSeqZField;
            }
            set
            {
                this.posSeqZField = value;
            }
        }

        /// <remarks/>
        public complexNum zeroSeqZ
        {
            get
            {
                return this.zeroSeqZField;
            }
            set
            {
                this.zeroSeqZField = value;
            }
        }

        /// <remarks/>
        public complexNum negSeqZ
        {
            get
            {
                return this.negSeqZField;
            }
            set
            {
                this.negSeqZField = value;
            }
        }

        /// <remarks/>
        public float busVolts
        {
            get
            {
                return this.busVoltsField;
            }
            set
            {
                this.busVoltsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busVoltsSpecified
        {
            get
            {
                return this.busVoltsFieldSpecified;
            }
            set
            {
                this.busVoltsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float ohGndZ
        {
            get
            {
                return this.ohGndZField;
            }
            set
            {
                this.ohGndZField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ohGndZSpecified
        {
            get
            {
                return this.ohGndZFieldSpecified;
            }
            set
            {
                this.ohGndZFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float ugGndZ
        {
            get
            {
                return this.ugGndZField;
            }
            set
            {
                this.ugGndZField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ugGndZSpecified
        {
            get
            {
                return this.ugGndZFieldSpecified;
            }
            set
            {
                this.ugGndZFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float nomVolts
        {
            get
            {
                return this.nomVoltsField;
            }
            set
            {
                this.nomVoltsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nomVoltsSpecified
        {
            get
            {
                return this.nomVoltsFieldSpecified;
            }
            set
            {
                this.nomVoltsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool ldAolloc
        {
            get
            {
                return this.ldAollocField;
            }
            set
            {
                this.ldAollocField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldAollocSpecified
        {
            get
            {
                return this.ldAollocFieldSpecified;
            }
            set
            {
                this.ldAollocFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ldCon ldCon
        {
            get
            {
                return this.ldConField;
            }
            set
            {
                this.ldConField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldConSpecified
        {
            get
            {
                return this.ldConFieldSpecified;
            }
            set
            {
                this.ldConFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isRegulated
        {
            get
            {
                return this.isRegulatedField;
            }
            set
            {
                this.isRegulatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRegulatedSpecified
        {
            get
            {
                return this.isRegulatedFieldSpecified;
            }
            set
            {
                this.isRegulatedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public feederObject[] feederList
        {
            get
            {
                return this.feederListField;
            }
            set
            {
                this.feederListField = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public GPS GPS
        {
            get
            {
                return this.gPSField;
            }
            set
            {
                this.gPSField = value;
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
    public class complexNum
    {

        private float rField;

        private bool rFieldSpecified;

        private float xField;

        private bool xFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float r
        {
            get
            {
                return this.rField;
            }
            set
            {
                this.rField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rSpecified
        {
            get
            {
                return this.rFieldSpecified;
            }
            set
            {
                this.rFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified
        {
            get
            {
                return this.xFieldSpecified;
            }
            set
            {
                this.xFieldSpecified = value;
            }
        }
    }
}
