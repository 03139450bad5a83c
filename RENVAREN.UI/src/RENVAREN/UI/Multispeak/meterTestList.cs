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
	public partial class meterTestList {
		
		private meterTest[] meterTestField;

	    /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("meterTest")]
		public meterTest[] meterTest {
			get {
				return this.meterTestField;
			}
			set {
				this.meterTestField = value;
			}
		}
	}
}
