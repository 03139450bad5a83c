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
	public partial class asLeft {
		
		private string kWhReadingField;
		
		private float kWReadingField;
		
		private bool kWReadingFieldSpecified;
		
		private float kVArReadingField;
		
		private bool kVArReadingFieldSpecified;
		
		private float powerFactorReadingField;
		
		private bool powerFactorReadingFieldSpecified;
		
		private float resultHighField;
		
		private bool resultHighFieldSpecified;
		
		private float resultLowField;
		
		private bool resultLowFieldSpecified;
		
		private float resultLLField;
		
		private bool resultLLFieldSpecified;
		
		private float kWResultField;
		
		private bool kWResultFieldSpecified;
		
		private float kVArResultField;
		
		private bool kVArResultFieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string kWhReading {
			get {
				return this.kWhReadingField;
			}
			set {
				this.kWhReadingField = value;
			}
		}
		
		/// <remarks/>
		public float kWReading {
			get {
				return this.kWReadingField;
			}
			set {
				this.kWReadingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool kWReadingSpecified {
			get {
				return this.kWReadingFieldSpecified;
			}
			set {
				this.kWReadingFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float kVArReading {
			get {
				return this.kVArReadingField;
			}
			set {
				this.kVArReadingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool kVArReadingSpecified {
			get {
				return this.kVArReadingFieldSpecified;
			}
			set {
				this.kVArReadingFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float powerFactorReading {
			get {
				return this.powerFactorReadingField;
			}
			set {
				this.powerFactorReadingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool powerFactorReadingSpecified {
			get {
				return this.powerFactorReadingFieldSpecified;
			}
			set {
				this.powerFactorReadingFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float resultHigh {
			get {
				return this.resultHighField;
			}
			set {
				this.resultHighField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool resultHighSpecified {
			get {
				return this.resultHighFieldSpecified;
			}
			set {
				this.resultHighFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float resultLow {
			get {
				return this.resultLowField;
			}
			set {
				this.resultLowField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool resultLowSpecified {
			get {
				return this.resultLowFieldSpecified;
			}
			set {
				this.resultLowFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float resultLL {
			get {
				return this.resultLLField;
			}
			set {
				this.resultLLField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool resultLLSpecified {
			get {
				return this.resultLLFieldSpecified;
			}
			set {
				this.resultLLFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float kWResult {
			get {
				return this.kWResultField;
			}
			set {
				this.kWResultField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool kWResultSpecified {
			get {
				return this.kWResultFieldSpecified;
			}
			set {
				this.kWResultFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public float kVArResult {
			get {
				return this.kVArResultField;
			}
			set {
				this.kVArResultField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool kVArResultSpecified {
			get {
				return this.kVArResultFieldSpecified;
			}
			set {
				this.kVArResultFieldSpecified = value;
			}
		}
	}
}
