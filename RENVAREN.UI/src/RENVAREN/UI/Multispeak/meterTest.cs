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
	public partial class meterTest {
		
		private System.DateTime testDateField;
		
		private bool testDateFieldSpecified;
		
		private asFound asFoundField;
		
		private asLeft asLeftField;
		
		private string reasonField;
		
		private string testersInitialsField;
		
		private string testCompanyField;
		
		private string commentsField;
		
		private float revolutionsField;
		
		private bool revolutionsFieldSpecified;
		
		/// <remarks/>
		public System.DateTime testDate {
			get {
				return this.testDateField;
			}
			set {
				this.testDateField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool testDateSpecified {
			get {
				return this.testDateFieldSpecified;
			}
			set {
				this.testDateFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public asFound asFound {
			get {
				return this.asFoundField;
			}
			set {
				this.asFoundField = value;
			}
		}
		
		/// <remarks/>
		public asLeft asLeft {
			get {
				return this.asLeftField;
			}
			set {
				this.asLeftField = value;
			}
		}
		
		/// <remarks/>
		public string reason {
			get {
				return this.reasonField;
			}
			set {
				this.reasonField = value;
			}
		}
		
		/// <remarks/>
		public string testersInitials {
			get {
				return this.testersInitialsField;
			}
			set {
				this.testersInitialsField = value;
			}
		}
		
		/// <remarks/>
		public string testCompany {
			get {
				return this.testCompanyField;
			}
			set {
				this.testCompanyField = value;
			}
		}
		
		/// <remarks/>
		public string comments {
			get {
				return this.commentsField;
			}
			set {
				this.commentsField = value;
			}
		}

	    /// <remarks/>
		public float revolutions {
			get {
				return this.revolutionsField;
			}
			set {
				this.revolutionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool revolutionsSpecified {
			get {
				return this.revolutionsFieldSpecified;
			}
			set {
				this.revolutionsFieldSpecified = value;
			}
		}
	}
}
