using System;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
	public partial class electricMeter : mspMeter {
		
		private electricNameplate electricNameplateField;
		
		private utilityInfo utilityInfoField;
		
		private subMeterList subMeterListField;
		
		private parentMeterList parentMeterListField;
		
		private meterStatusList meterStatusListField;
		
		private meterConnectionStatus meterConnectionStatusField;
		
		private bool meterConnectionStatusFieldSpecified;
		
		private string meterCommAddressField;
		
		private remoteReconnectSetting remoteReconnectSettingField;
		
		private bool remoteReconnectSettingFieldSpecified;

	    /// <remarks/>
		public electricNameplate electricNameplate {
			get {
				return this.electricNameplateField;
			}
			set {
				this.electricNameplateField = value;
			}
		}
		
		/// <remarks/>
		public utilityInfo utilityInfo {
			get {
				return this.utilityInfoField;
			}
			set {
				this.utilityInfoField = value;
			}
		}
		
		/// <remarks/>
		public subMeterList subMeterList {
			get {
				return this.subMeterListField;
			}
			set {
				this.subMeterListField = value;
			}
		}
		
		/// <remarks/>
		public parentMeterList parentMeterList {
			get {
				return this.parentMeterListField;
			}
			set {
				this.parentMeterListField = value;
			}
		}
		
		/// <remarks/>
		public meterStatusList meterStatusList {
			get {
				return this.meterStatusListField;
			}
			set {
				this.meterStatusListField = value;
			}
		}
		
		/// <remarks/>
		public meterConnectionStatus meterConnectionStatus {
			get {
				return this.meterConnectionStatusField;
			}
			set {
				this.meterConnectionStatusField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool meterConnectionStatusSpecified {
			get {
				return this.meterConnectionStatusFieldSpecified;
			}
			set {
				this.meterConnectionStatusFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string meterCommAddress {
			get {
				return this.meterCommAddressField;
			}
			set {
				this.meterCommAddressField = value;
			}
		}
		
		/// <remarks/>
		public remoteReconnectSetting remoteReconnectSetting {
			get {
				return this.remoteReconnectSettingField;
			}
			set {
				this.remoteReconnectSettingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool remoteReconnectSettingSpecified {
			get {
				return this.remoteReconnectSettingFieldSpecified;
			}
			set {
				this.remoteReconnectSettingFieldSpecified = value;
			}
		}
	}
}
