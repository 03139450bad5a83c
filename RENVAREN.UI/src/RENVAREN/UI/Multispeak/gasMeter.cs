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
	public partial class gasMeter : mspMeter {
		
		private gasNameplate gasNameplateField;
		
		private gasUtilityInfo gasUtilityInfoField;
		
		private meterStatusList meterStatusListField;
		
		private meterConnectionStatus meterConnectionStatusField;
		
		private bool meterConnectionStatusFieldSpecified;
		
		private string meterCommAddressField;
		
		private remoteReconnectSetting remoteReconnectSettingField;
		
		private bool remoteReconnectSettingFieldSpecified;
		
		/// <remarks/>
		public gasNameplate gasNameplate {
			get {
				return this.gasNameplateField;
			}
			set {
				this.gasNameplateField = value;
			}
		}
		
		/// <remarks/>
		public gasUtilityInfo gasUtilityInfo {
			get {
				return this.gasUtilityInfoField;
			}
			set {
				this.gasUtilityInfoField = value;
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
