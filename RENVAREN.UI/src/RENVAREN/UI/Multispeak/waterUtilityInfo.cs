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
	public partial class waterUtilityInfo {
		
		private string ownerField;
		
		private string districtField;
		
		private string serviceLocationIDField;
		
		private string accountNumberField;
		
		private string customerIDField;
		
		private PointType mapLocationField;
		
		/// <remarks/>
		public string owner {
			get {
				return this.ownerField;
			}
			set {
				this.ownerField = value;
			}
		}
		
		/// <remarks/>
		public string district {
			get {
				return this.districtField;
			}
			set {
				this.districtField = value;
			}
		}
		
		/// <remarks/>
		public string serviceLocationID {
			get {
				return this.serviceLocationIDField;
			}
			set {
				this.serviceLocationIDField = value;
			}
		}
		
		/// <remarks/>
		public string accountNumber {
			get {
				return this.accountNumberField;
			}
			set {
				this.accountNumberField = value;
			}
		}
		
		/// <remarks/>
		public string customerID {
			get {
				return this.customerIDField;
			}
			set {
				this.customerIDField = value;
			}
		}
		
		/// <remarks/>
		public PointType mapLocation {
			get {
				return this.mapLocationField;
			}
			set {
				this.mapLocationField = value;
			}
		}
	}
}
