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
	public partial class electricNameplate {
		
		private float khField;
		
		private bool khFieldSpecified;
		
		private float krField;
		
		private bool krFieldSpecified;
		
		private frequency frequencyField;
		
		private bool frequencyFieldSpecified;
		
		private numberOfElement numberOfElementsField;
		
		private bool numberOfElementsFieldSpecified;
		
		private baseType baseTypeField;
		
		private bool baseTypeFieldSpecified;
		
		private string accuracyClassField;
		
		private elementsVoltage elementsVoltageField;
		
		private bool elementsVoltageFieldSpecified;
		
		private supplyVoltage supplyVoltageField;
		
		private bool supplyVoltageFieldSpecified;
		
		private float maxAmperageField;
		
		private bool maxAmperageFieldSpecified;
		
		private float testAmperageField;
		
		private bool testAmperageFieldSpecified;
		
		private float regRatioField;
		
		private bool regRatioFieldSpecified;
		
		private long phasesField;
		
		private bool phasesFieldSpecified;
		
		private long wiresField;
		
		private bool wiresFieldSpecified;
		
		private long dialsField;
		
		private bool dialsFieldSpecified;
		
		private string formField;
		
		private long multiplierField;
		
		private bool multiplierFieldSpecified;
		
		private float demandMultField;
		
		private bool demandMultFieldSpecified;
		
		/// <remarks/>
		public float kh {
			get {
				return this.khField;
			}
			set {
				this.khField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool khSpecified {
			get {
				return this.khFieldSpecified;
			}
			set {
				this.khFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float kr {
			get {
				return this.krField;
			}
			set {
				this.krField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool krSpecified {
			get {
				return this.krFieldSpecified;
			}
			set {
				this.krFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public frequency frequency {
			get {
				return this.frequencyField;
			}
			set {
				this.frequencyField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool frequencySpecified {
			get {
				return this.frequencyFieldSpecified;
			}
			set {
				this.frequencyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public numberOfElement numberOfElements {
			get {
				return this.numberOfElementsField;
			}
			set {
				this.numberOfElementsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfElementsSpecified {
			get {
				return this.numberOfElementsFieldSpecified;
			}
			set {
				this.numberOfElementsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public baseType baseType {
			get {
				return this.baseTypeField;
			}
			set {
				this.baseTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool baseTypeSpecified {
			get {
				return this.baseTypeFieldSpecified;
			}
			set {
				this.baseTypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string accuracyClass {
			get {
				return this.accuracyClassField;
			}
			set {
				this.accuracyClassField = value;
			}
		}
		
		/// <remarks/>
		public elementsVoltage elementsVoltage {
			get {
				return this.elementsVoltageField;
			}
			set {
				this.elementsVoltageField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool elementsVoltageSpecified {
			get {
				return this.elementsVoltageFieldSpecified;
			}
			set {
				this.elementsVoltageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public supplyVoltage supplyVoltage {
			get {
				return this.supplyVoltageField;
			}
			set {
				this.supplyVoltageField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool supplyVoltageSpecified {
			get {
				return this.supplyVoltageFieldSpecified;
			}
			set {
				this.supplyVoltageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float maxAmperage {
			get {
				return this.maxAmperageField;
			}
			set {
				this.maxAmperageField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxAmperageSpecified {
			get {
				return this.maxAmperageFieldSpecified;
			}
			set {
				this.maxAmperageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float testAmperage {
			get {
				return this.testAmperageField;
			}
			set {
				this.testAmperageField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool testAmperageSpecified {
			get {
				return this.testAmperageFieldSpecified;
			}
			set {
				this.testAmperageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float regRatio {
			get {
				return this.regRatioField;
			}
			set {
				this.regRatioField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool regRatioSpecified {
			get {
				return this.regRatioFieldSpecified;
			}
			set {
				this.regRatioFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public long phases {
			get {
				return this.phasesField;
			}
			set {
				this.phasesField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool phasesSpecified {
			get {
				return this.phasesFieldSpecified;
			}
			set {
				this.phasesFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public long wires {
			get {
				return this.wiresField;
			}
			set {
				this.wiresField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool wiresSpecified {
			get {
				return this.wiresFieldSpecified;
			}
			set {
				this.wiresFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public long dials {
			get {
				return this.dialsField;
			}
			set {
				this.dialsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool dialsSpecified {
			get {
				return this.dialsFieldSpecified;
			}
			set {
				this.dialsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string form {
			get {
				return this.formField;
			}
			set {
				this.formField = value;
			}
		}
		
		/// <remarks/>
		public long multiplier {
			get {
				return this.multiplierField;
			}
			set {
				this.multiplierField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool multiplierSpecified {
			get {
				return this.multiplierFieldSpecified;
			}
			set {
				this.multiplierFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float demandMult {
			get {
				return this.demandMultField;
			}
			set {
				this.demandMultField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool demandMultSpecified {
			get {
				return this.demandMultFieldSpecified;
			}
			set {
				this.demandMultFieldSpecified = value;
			}
		}
	}
}
