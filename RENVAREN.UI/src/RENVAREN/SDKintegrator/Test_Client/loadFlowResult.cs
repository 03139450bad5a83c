using System.ComponentModel;
using System.Xml.Serialization;

namespace RENVAREN.UI.Multispeak3 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [XmlRootAttribute("loadFlowResult", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class loadFlowResult : mspResultsBase {
        
        private float priKvAField;

        private bool priKvAFieldSpecified;

        private float priKvBField;

        private bool priKvBFieldSpecified;

        private float priKvCField;

        private bool priKvCFieldSpecified;

        private float priKvBalField;

        private bool priKvBalFieldSpecified;

        private float sectionDropAField;

        private bool sectionDropAFieldSpecified;

        private float sectionDropBField;

        private bool sectionDropBFieldSpecified;

        private float sectionDropCField;

        private bool sectionDropCFieldSpecified;

        private float sectionDropBalField;

        private bool sectionDropBalFieldSpecified;

        private float cumulativeDropAField;

        private bool cumulativeDropAFieldSpecified;

        private float cumulativeDropBField;

        private bool cumulativeDropBFieldSpecified;

        private float cumulativeDropCField;

        private bool cumulativeDropCFieldSpecified;

        private float cumulativeDropBalField;

        private bool cumulativeDropBalFieldSpecified;

        private float thruCurrentAField;

        private bool thruCurrentAFieldSpecified;

        private float thruCurrentBField;

        private bool thruCurrentBFieldSpecified;

        private float thruCurrentCField;

        private bool thruCurrentCFieldSpecified;

        private float thruCurrentBalField;

        private bool thruCurrentBalFieldSpecified;

        private float pctCapAField;

        private bool pctCapAFieldSpecified;

        private float pctCapBField;

        private bool pctCapBFieldSpecified;

        private float pctCapCField;

        private bool pctCapCFieldSpecified;

        private float pctCapBalField;

        private bool pctCapBalFieldSpecified;

        private float thruKwAField;

        private bool thruKwAFieldSpecified;

        private float thruKwBField;

        private bool thruKwBFieldSpecified;

        private float thruKwCField;

        private bool thruKwCFieldSpecified;

        private float thruKwBalField;

        private bool thruKwBalFieldSpecified;

        private float thruKvarAField;

        private bool thruKvarAFieldSpecified;

        private float thruKvarBField;

        private bool thruKvarBFieldSpecified;

        private float thruKvarCField;

        private bool thruKvarCFieldSpecified;

        private float thruKvarBalField;

        private bool thruKvarBalFieldSpecified;

        private float pctPfAField;

        private bool pctPfAFieldSpecified;

        private float pctPfBField;

        private bool pctPfBFieldSpecified;

        private float pctPfCField;

        private bool pctPfCFieldSpecified;

        private float pctPfBalField;

        private bool pctPfBalFieldSpecified;

        private float pctLossField;

        private bool pctLossFieldSpecified;

        private long sectKwAField;

        private bool sectKwAFieldSpecified;

        private long sectKwBField;

        private bool sectKwBFieldSpecified;

        private long sectKwCField;

        private bool sectKwCFieldSpecified;

        private long sectKwBalField;

        private bool sectKwBalFieldSpecified;

        private float secKvarAField;

        private bool secKvarAFieldSpecified;

        private float secKvarBField;

        private bool secKvarBFieldSpecified;

        private float secKvarCField;

        private bool secKvarCFieldSpecified;

        private float secKvarBalField;

        private bool secKvarBalFieldSpecified;

        private long consOnAField;

        private bool consOnAFieldSpecified;

        private long consOnBField;

        private bool consOnBFieldSpecified;

        private long consOnCField;

        private bool consOnCFieldSpecified;

        private long consOnBalField;

        private bool consOnBalFieldSpecified;

        private long consThruAField;

        private bool consThruAFieldSpecified;

        private long consThruBField;

        private bool consThruBFieldSpecified;

        private long consThruCField;

        private bool consThruCFieldSpecified;

        private long consThruBalField;

        private bool consThruBalFieldSpecified;

        private float baseKvCalcField;

        private bool baseKvCalcFieldSpecified;
        
        /// <remarks/>
        public float priKvA {
            get {
                return this.priKvAField;
            }
            set {
                this.priKvAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool priKvASpecified {
            get {
                return this.priKvAFieldSpecified;
            }
            set {
                this.priKvAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float priKvB {
            get {
                return this.priKvBField;
            }
            set {
                this.priKvBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool priKvBSpecified {
            get {
                return this.priKvBFieldSpecified;
            }
            set {
                this.priKvBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float priKvC {
            get {
                return this.priKvCField;
            }
            set {
                this.priKvCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool priKvCSpecified {
            get {
                return this.priKvCFieldSpecified;
            }
            set {
                this.priKvCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float priKvBal {
            get {
                return this.priKvBalField;
            }
            set {
                this.priKvBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool priKvBalSpecified {
            get {
                return this.priKvBalFieldSpecified;
            }
            set {
                this.priKvBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float sectionDropA {
            get {
                return this.sectionDropAField;
            }
            set {
                this.sectionDropAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectionDropASpecified {
            get {
                return this.sectionDropAFieldSpecified;
            }
            set {
                this.sectionDropAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float sectionDropB {
            get {
                return this.sectionDropBField;
            }
            set {
                this.sectionDropBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectionDropBSpecified {
            get {
                return this.sectionDropBFieldSpecified;
            }
            set {
                this.sectionDropBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float sectionDropC {
            get {
                return this.sectionDropCField;
            }
            set {
                this.sectionDropCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectionDropCSpecified {
            get {
                return this.sectionDropCFieldSpecified;
            }
            set {
                this.sectionDropCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float sectionDropBal {
            get {
                return this.sectionDropBalField;
            }
            set {
                this.sectionDropBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectionDropBalSpecified {
            get {
                return this.sectionDropBalFieldSpecified;
            }
            set {
                this.sectionDropBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float cumulativeDropA {
            get {
                return this.cumulativeDropAField;
            }
            set {
                this.cumulativeDropAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool cumulativeDropASpecified {
            get {
                return this.cumulativeDropAFieldSpecified;
            }
            set {
                this.cumulativeDropAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float cumulativeDropB {
            get {
                return this.cumulativeDropBField;
            }
            set {
                this.cumulativeDropBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool cumulativeDropBSpecified {
            get {
                return this.cumulativeDropBFieldSpecified;
            }
            set {
                this.cumulativeDropBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float cumulativeDropC {
            get {
                return this.cumulativeDropCField;
            }
            set {
                this.cumulativeDropCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool cumulativeDropCSpecified {
            get {
                return this.cumulativeDropCFieldSpecified;
            }
            set {
                this.cumulativeDropCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float cumulativeDropBal {
            get {
                return this.cumulativeDropBalField;
            }
            set {
                this.cumulativeDropBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool cumulativeDropBalSpecified {
            get {
                return this.cumulativeDropBalFieldSpecified;
            }
            set {
                this.cumulativeDropBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruCurrentA {
            get {
                return this.thruCurrentAField;
            }
            set {
                this.thruCurrentAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruCurrentASpecified {
            get {
                return this.thruCurrentAFieldSpecified;
            }
            set {
                this.thruCurrentAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruCurrentB {
            get {
                return this.thruCurrentBField;
            }
            set {
                this.thruCurrentBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruCurrentBSpecified {
            get {
                return this.thruCurrentBFieldSpecified;
            }
            set {
                this.thruCurrentBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruCurrentC {
            get {
                return this.thruCurrentCField;
            }
            set {
                this.thruCurrentCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruCurrentCSpecified {
            get {
                return this.thruCurrentCFieldSpecified;
            }
            set {
                this.thruCurrentCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruCurrentBal {
            get {
                return this.thruCurrentBalField;
            }
            set {
                this.thruCurrentBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruCurrentBalSpecified {
            get {
                return this.thruCurrentBalFieldSpecified;
            }
            set {
                this.thruCurrentBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctCapA {
            get {
                return this.pctCapAField;
            }
            set {
                this.pctCapAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctCapASpecified {
            get {
                return this.pctCapAFieldSpecified;
            }
            set {
                this.pctCapAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctCapB {
            get {
                return this.pctCapBField;
            }
            set {
                this.pctCapBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctCapBSpecified {
            get {
                return this.pctCapBFieldSpecified;
            }
            set {
                this.pctCapBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctCapC {
            get {
                return this.pctCapCField;
            }
            set {
                this.pctCapCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctCapCSpecified {
            get {
                return this.pctCapCFieldSpecified;
            }
            set {
                this.pctCapCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctCapBal {
            get {
                return this.pctCapBalField;
            }
            set {
                this.pctCapBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctCapBalSpecified {
            get {
                return this.pctCapBalFieldSpecified;
            }
            set {
                this.pctCapBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKwA {
            get {
                return this.thruKwAField;
            }
            set {
                this.thruKwAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKwASpecified {
            get {
                return this.thruKwAFieldSpecified;
            }
            set {
                this.thruKwAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKwB {
            get {
                return this.thruKwBField;
            }
            set {
                this.thruKwBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKwBSpecified {
            get {
                return this.thruKwBFieldSpecified;
            }
            set {
                this.thruKwBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKwC {
            get {
                return this.thruKwCField;
            }
            set {
                this.thruKwCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKwCSpecified {
            get {
                return this.thruKwCFieldSpecified;
            }
            set {
                this.thruKwCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKwBal {
            get {
                return this.thruKwBalField;
            }
            set {
                this.thruKwBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKwBalSpecified {
            get {
                return this.thruKwBalFieldSpecified;
            }
            set {
                this.thruKwBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKvarA {
            get {
                return this.thruKvarAField;
            }
            set {
                this.thruKvarAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKvarASpecified {
            get {
                return this.thruKvarAFieldSpecified;
            }
            set {
                this.thruKvarAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKvarB {
            get {
                return this.thruKvarBField;
            }
            set {
                this.thruKvarBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKvarBSpecified {
            get {
                return this.thruKvarBFieldSpecified;
            }
            set {
                this.thruKvarBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKvarC {
            get {
                return this.thruKvarCField;
            }
            set {
                this.thruKvarCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKvarCSpecified {
            get {
                return this.thruKvarCFieldSpecified;
            }
            set {
                this.thruKvarCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float thruKvarBal {
            get {
                return this.thruKvarBalField;
            }
            set {
                this.thruKvarBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool thruKvarBalSpecified {
            get {
                return this.thruKvarBalFieldSpecified;
            }
            set {
                this.thruKvarBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctPfA {
            get {
                return this.pctPfAField;
            }
            set {
                this.pctPfAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctPfASpecified {
            get {
                return this.pctPfAFieldSpecified;
            }
            set {
                this.pctPfAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctPfB {
            get {
                return this.pctPfBField;
            }
            set {
                this.pctPfBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctPfBSpecified {
            get {
                return this.pctPfBFieldSpecified;
            }
            set {
                this.pctPfBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctPfC {
            get {
                return this.pctPfCField;
            }
            set {
                this.pctPfCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctPfCSpecified {
            get {
                return this.pctPfCFieldSpecified;
            }
            set {
                this.pctPfCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctPfBal {
            get {
                return this.pctPfBalField;
            }
            set {
                this.pctPfBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctPfBalSpecified {
            get {
                return this.pctPfBalFieldSpecified;
            }
            set {
                this.pctPfBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float pctLoss {
            get {
                return this.pctLossField;
            }
            set {
                this.pctLossField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pctLossSpecified {
            get {
                return this.pctLossFieldSpecified;
            }
            set {
                this.pctLossFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long sectKwA {
            get {
                return this.sectKwAField;
            }
            set {
                this.sectKwAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectKwASpecified {
            get {
                return this.sectKwAFieldSpecified;
            }
            set {
                this.sectKwAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long sectKwB {
            get {
                return this.sectKwBField;
            }
            set {
                this.sectKwBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectKwBSpecified {
            get {
                return this.sectKwBFieldSpecified;
            }
            set {
                this.sectKwBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long sectKwC {
            get {
                return this.sectKwCField;
            }
            set {
                this.sectKwCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectKwCSpecified {
            get {
                return this.sectKwCFieldSpecified;
            }
            set {
                this.sectKwCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long sectKwBal {
            get {
                return this.sectKwBalField;
            }
            set {
                this.sectKwBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sectKwBalSpecified {
            get {
                return this.sectKwBalFieldSpecified;
            }
            set {
                this.sectKwBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float secKvarA {
            get {
                return this.secKvarAField;
            }
            set {
                this.secKvarAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool secKvarASpecified {
            get {
                return this.secKvarAFieldSpecified;
            }
            set {
                this.secKvarAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float secKvarB {
            get {
                return this.secKvarBField;
            }
            set {
                this.secKvarBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool secKvarBSpecified {
            get {
                return this.secKvarBFieldSpecified;
            }
            set {
                this.secKvarBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float secKvarC {
            get {
                return this.secKvarCField;
            }
            set {
                this.secKvarCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool secKvarCSpecified {
            get {
                return this.secKvarCFieldSpecified;
            }
            set {
                this.secKvarCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float secKvarBal {
            get {
                return this.secKvarBalField;
            }
            set {
                this.secKvarBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool secKvarBalSpecified {
            get {
                return this.secKvarBalFieldSpecified;
            }
            set {
                this.secKvarBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consOnA {
            get {
                return this.consOnAField;
            }
            set {
                this.consOnAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consOnASpecified {
            get {
                return this.consOnAFieldSpecified;
            }
            set {
                this.consOnAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consOnB {
            get {
                return this.consOnBField;
            }
            set {
                this.consOnBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consOnBSpecified {
            get {
                return this.consOnBFieldSpecified;
            }
            set {
                this.consOnBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consOnC {
            get {
                return this.consOnCField;
            }
            set {
                this.consOnCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consOnCSpecified {
            get {
                return this.consOnCFieldSpecified;
            }
            set {
                this.consOnCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consOnBal {
            get {
                return this.consOnBalField;
            }
            set {
                this.consOnBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consOnBalSpecified {
            get {
                return this.consOnBalFieldSpecified;
            }
            set {
                this.consOnBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consThruA {
            get {
                return this.consThruAField;
            }
            set {
                this.consThruAField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consThruASpecified {
            get {
                return this.consThruAFieldSpecified;
            }
            set {
                this.consThruAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consThruB {
            get {
                return this.consThruBField;
            }
            set {
                this.consThruBField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consThruBSpecified {
            get {
                return this.consThruBFieldSpecified;
            }
            set {
                this.consThruBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consThruC {
            get {
                return this.consThruCField;
            }
            set {
                this.consThruCField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consThruCSpecified {
            get {
                return this.consThruCFieldSpecified;
            }
            set {
                this.consThruCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long consThruBal {
            get {
                return this.consThruBalField;
            }
            set {
                this.consThruBalField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool consThruBalSpecified {
            get {
                return this.consThruBalFieldSpecified;
            }
            set {
                this.consThruBalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float baseKvCalc {
            get {
                return this.baseKvCalcField;
            }
            set {
                this.baseKvCalcField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool baseKvCalcSpecified {
            get {
                return this.baseKvCalcFieldSpecified;
            }
            set {
                this.baseKvCalcFieldSpecified = value;
            }
        }
    }
    
}
