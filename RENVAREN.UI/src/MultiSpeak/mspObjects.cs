using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace RENVAREN.UI.Multispeak3
{
    #region mspObjects
    [Serializable, XmlInclude(typeof(comFibreCableSpec))]
    public partial class mspObject
    {
        private string objectIDField;
        private string nameField;

        /// <remarks/>
        public string objectID
        {
            get
            {
                return this.objectIDField;
            }
            set
            {
                this.objectIDField = value;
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
    }

    //mspTimeStampedObject
    [Serializable, XmlInclude(typeof(mspDeviceObject)), XmlInclude(typeof(meter))]
    public partial class mspTimeStampedObject : mspObject
    {

        /// <remarks/>
        public System.DateTime lastModified;
    }

    [Serializable, XmlInclude(typeof(mspDevice)), XmlInclude(typeof(meter))]
    public partial class mspDeviceObject : mspTimeStampedObject
    {
        private string deviceIDField;

        /// <remarks/>
        public string deviceID
        {
            get
            {
                return this.deviceIDField;
            }
            set
            {
                this.deviceIDField = value;
            }
        }
    }

    [Serializable]
    public partial class spatialObject : mspDeviceObject
    {
        private string geoCoordField;

        /// <remarks/>
        public string geoCoord
        {
            get
            {
                return this.geoCoordField;
            }
            set
            {
                this.geoCoordField = value;
            }
        }
    }
    [Serializable]
    public partial class mspPointObject : spatialObject
    {
        /// <remarks/>
        public string kVLevel;

        /// <remarks/>
        public string x;

        /// <remarks/>
        public string y;
    }


    #endregion

    [Serializable,
	System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class premise : mspPointObject
    {
        private string descriptionField;

        private serviceLocationList serviceLocationListField;

        private string ownerField;

        private string parcelIDField;

        private premiseServiceList premiseServiceListField;

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public serviceLocationList serviceLocationList
        {
            get
            {
                return this.serviceLocationListField;
            }
            set
            {
                this.serviceLocationListField = value;
            }
        }

        /// <remarks/>
        public string owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
            }
        }

        /// <remarks/>
        public string parcelID
        {
            get
            {
                return this.parcelIDField;
            }
            set
            {
                this.parcelIDField = value;
            }
        }

        /// <remarks/>
        public premiseServiceList premiseServiceList
        {
            get
            {
                return this.premiseServiceListField;
            }
            set
            {
                this.premiseServiceListField = value;
            }
        }
    }

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
	[XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
	public partial class controlItem
	{
		private string numberOfItemsField;

		private string numberOfControlledItemsField;

		private string descriptionField;

		/// <remarks/>
		[XmlElementAttribute(DataType = "integer")]
		public string numberOfItems
		{
			get
			{
				return this.numberOfItemsField;
			}
			set
			{
				this.numberOfItemsField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(DataType = "integer")]
		public string numberOfControlledItems
		{
			get
			{
				return this.numberOfControlledItemsField;
			}
			set
			{
				this.numberOfControlledItemsField = value;
			}
		}

		/// <remarks/>
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}
	}

	[Serializable,
	System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
	[XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
	public partial class switchingOrder : mspObject
	{
        private string titleField;

		private string descriptionField;

		private string purposeField;

		private string revisionField;

		private string requestedByField;

		private System.DateTime requestedDateTimeField;

		private bool requestedDateTimeFieldSpecified;

		private string createdByField;

		private System.DateTime createdDateTimeField;

		private bool createdDateTimeFieldSpecified;

		private string checkedByField;

		private System.DateTime checkedDateTimeField;

		private bool checkedDateTimeFieldSpecified;

		private string releasedByField;

		private System.DateTime releasedDateTimeField;

		private bool releasedDateTimeFieldSpecified;

		private System.DateTime lastModifiedDateTimeField;

		private bool lastModifiedDateTimeFieldSpecified;

		private string documentStatusField;

		private switchingSchedule switchingScheduleField;

        /// <remarks/>
        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <remarks/>
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		/// <remarks/>
		public string purpose
		{
			get
			{
				return this.purposeField;
			}
			set
			{
				this.purposeField = value;
			}
		}

		/// <remarks/>
		public string revision
		{
			get
			{
				return this.revisionField;
			}
			set
			{
				this.revisionField = value;
			}
		}

		/// <remarks/>
		public string requestedBy
		{
			get
			{
				return this.requestedByField;
			}
			set
			{
				this.requestedByField = value;
			}
		}

		/// <remarks/>
		public System.DateTime requestedDateTime
		{
			get
			{
				return this.requestedDateTimeField;
			}
			set
			{
				this.requestedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool requestedDateTimeSpecified
		{
			get
			{
				return this.requestedDateTimeFieldSpecified;
			}
			set
			{
				this.requestedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string createdBy
		{
			get
			{
				return this.createdByField;
			}
			set
			{
				this.createdByField = value;
			}
		}

		/// <remarks/>
		public System.DateTime createdDateTime
		{
			get
			{
				return this.createdDateTimeField;
			}
			set
			{
				this.createdDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool createdDateTimeSpecified
		{
			get
			{
				return this.createdDateTimeFieldSpecified;
			}
			set
			{
				this.createdDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string checkedBy
		{
			get
			{
				return this.checkedByField;
			}
			set
			{
				this.checkedByField = value;
			}
		}

		/// <remarks/>
		public System.DateTime checkedDateTime
		{
			get
			{
				return this.checkedDateTimeField;
			}
			set
			{
				this.checkedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool checkedDateTimeSpecified
		{
			get
			{
				return this.checkedDateTimeFieldSpecified;
			}
			set
			{
				this.checkedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string releasedBy
		{
			get
			{
				return this.releasedByField;
			}
			set
			{
				this.releasedByField = value;
			}
		}

		/// <remarks/>
		public System.DateTime releasedDateTime
		{
			get
			{
				return this.releasedDateTimeField;
			}
			set
			{
				this.releasedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool releasedDateTimeSpecified
		{
			get
			{
				return this.releasedDateTimeFieldSpecified;
			}
			set
			{
				this.releasedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public System.DateTime lastModifiedDateTime
		{
			get
			{
				return this.lastModifiedDateTimeField;
			}
			set
			{
				this.lastModifiedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool lastModifiedDateTimeSpecified
		{
			get
			{
				return this.lastModifiedDateTimeFieldSpecified;
			}
			set
			{
				this.lastModifiedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string documentStatus
		{
			get
			{
				return this.documentStatusField;
			}
			set
			{
				this.documentStatusField = value;
			}
		}

        /// <remarks/>
		public switchingSchedule switchingSchedule
		{
			get
			{
				return this.switchingScheduleField;
			}
			set
			{
				this.switchingScheduleField = value;
			}
		}
	}
}
