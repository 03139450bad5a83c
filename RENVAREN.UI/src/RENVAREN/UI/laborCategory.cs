namespace RENVAREN.UI.Multispeak3
{
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class laborCategory : mspObject
    {
        private string descriptionField;

        private float installCostField;

        private bool installCostFieldSpecified;

        private float retireCostField;

        private bool retireCostFieldSpecified;

        private float salvageCostField;

        private bool salvageCostFieldSpecified;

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
        public float installCost
        {
            get
            {
                return this.installCostField;
            }
            set
            {
                this.installCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installCostSpecified
        {
            get
            {
                return this.installCostFieldSpecified;
            }
            set
            {
                this.installCostFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float retireCost
        {
            get
            {
                return this.retireCostField;
            }
            set
            {
                this.retireCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retireCostSpecified
        {
            get
            {
                return this.retireCostFieldSpecified;
            }
            set
            {
                this.retireCostFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float salvageCost
        {
            get
            {
                return this.salvageCostField;
            }
            set
            {
                this.salvageCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salvageCostSpecified
        {
            get
            {
                return this.salvageCostFieldSpecified;
            }
            set
            {
                this.salvageCostFieldSpecified = value;
            }
        }
    }
}
