using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
    /// <summary>
    /// A common data structure that can be used for data access services that can represent the status of a Operable device.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRoot(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class scadaStatus : mspObject
    {
        private qualityDescription qualityField;

        private bool qualityFieldSpecified;

        private statusIdentifier statusField;

        private bool statusFieldSpecified;

        private long changeCounterField;

        private bool changeCounterFieldSpecified;

        private System.DateTime timeStampField;

        private bool timeStampFieldSpecified;

        /// <remarks/>
        public qualityDescription quality
        {
            get
            {
                return this.qualityField;
            }
            set
            {
                this.qualityField = value;
            }
        }

        [XmlIgnore()]
        public bool qualitySpecified
        {
            get
            {
                return this.qualityFieldSpecified;
            }
            set
            {
                this.qualityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public statusIdentifier status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlIgnore()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long changeCounter
        {
            get
            {
                return this.changeCounterField;
            }
            set
            {
                this.changeCounterField = value;
            }
        }

        [XmlIgnore()]
        public bool changeCounterSpecified
        {
            get
            {
                return this.changeCounterFieldSpecified;
            }
            set
            {
                this.changeCounterFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime timeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }

        [XmlIgnore()]
        public bool timeStampSpecified
        {
            get
            {
                return this.timeStampFieldSpecified;
            }
            set
            {
                this.timeStampFieldSpecified = value;
            }
        }
    }
}
