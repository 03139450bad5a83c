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
	public partial class waterNameplate {
		
		private waterNameplateInstallType installTypeField;
		
		private bool installTypeFieldSpecified;
		
		private waterNameplateFluidType fluidTypeField;
		
		private bool fluidTypeFieldSpecified;
		
		private waterNameplateDriveType driveTypeField;
		
		private bool driveTypeFieldSpecified;
		
		private waterNameplatePipeSize pipeSizeField;
		
		private bool pipeSizeFieldSpecified;
		
		/// <remarks/>
		public waterNameplateInstallType installType {
			get {
				return this.installTypeField;
			}
			set {
				this.installTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool installTypeSpecified {
			get {
				return this.installTypeFieldSpecified;
			}
			set {
				this.installTypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public waterNameplateFluidType fluidType {
			get {
				return this.fluidTypeField;
			}
			set {
				this.fluidTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool fluidTypeSpecified {
			get {
				return this.fluidTypeFieldSpecified;
			}
			set {
				this.fluidTypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public waterNameplateDriveType driveType {
			get {
				return this.driveTypeField;
			}
			set {
				this.driveTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool driveTypeSpecified {
			get {
				return this.driveTypeFieldSpecified;
			}
			set {
				this.driveTypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public waterNameplatePipeSize pipeSize {
			get {
				return this.pipeSizeField;
			}
			set {
				this.pipeSizeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool pipeSizeSpecified {
			get {
				return this.pipeSizeFieldSpecified;
			}
			set {
				this.pipeSizeFieldSpecified = value;
			}
		}
	}
}
