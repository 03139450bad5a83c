namespace VellaNia.Exposer.VellaniaServRef {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InterruptingDevice", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public class InterruptingDevice : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DeviceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OutageIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceID {
            get {
                return this.DeviceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceIDField, value) != true)) {
                    this.DeviceIDField = value;
                    this.RaisePropertyChanged("DeviceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DeviceType {
            get {
                return this.DeviceTypeField;
            }
            set {
                if ((this.DeviceTypeField.Equals(value) != true)) {
                    this.DeviceTypeField = value;
                    this.RaisePropertyChanged("DeviceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutageID {
            get {
                return this.OutageIDField;
            }
            set {
                if ((this.OutageIDField.Equals(value) != true)) {
                    this.OutageIDField = value;
                    this.RaisePropertyChanged("OutageID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OMRestoreStep", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public class OMRestoreStep : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaTownField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CustomerMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DurationMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromDeviceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InterruptionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfCustomersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OutageIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RestoreDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RestoreStepIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Outage SecondaryOutageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecondaryOutageCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StepNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToDeviceIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaTown {
            get {
                return this.AreaTownField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaTownField, value) != true)) {
                    this.AreaTownField = value;
                    this.RaisePropertyChanged("AreaTown");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CustomerMinutes {
            get {
                return this.CustomerMinutesField;
            }
            set {
                if ((this.CustomerMinutesField.Equals(value) != true)) {
                    this.CustomerMinutesField = value;
                    this.RaisePropertyChanged("CustomerMinutes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DurationMinutes {
            get {
                return this.DurationMinutesField;
            }
            set {
                if ((this.DurationMinutesField.Equals(value) != true)) {
                    this.DurationMinutesField = value;
                    this.RaisePropertyChanged("DurationMinutes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromDeviceID {
            get {
                return this.FromDeviceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.FromDeviceIDField, value) != true)) {
                    this.FromDeviceIDField = value;
                    this.RaisePropertyChanged("FromDeviceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InterruptionDate {
            get {
                return this.InterruptionDateField;
            }
            set {
                if ((this.InterruptionDateField.Equals(value) != true)) {
                    this.InterruptionDateField = value;
                    this.RaisePropertyChanged("InterruptionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfCustomers {
            get {
                return this.NumberOfCustomersField;
            }
            set {
                if ((this.NumberOfCustomersField.Equals(value) != true)) {
                    this.NumberOfCustomersField = value;
                    this.RaisePropertyChanged("NumberOfCustomers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutageId {
            get {
                return this.OutageIdField;
            }
            set {
                if ((this.OutageIdField.Equals(value) != true)) {
                    this.OutageIdField = value;
                    this.RaisePropertyChanged("OutageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RestoreDate {
            get {
                return this.RestoreDateField;
            }
            set {
                if ((this.RestoreDateField.Equals(value) != true)) {
                    this.RestoreDateField = value;
                    this.RaisePropertyChanged("RestoreDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RestoreStepId {
            get {
                return this.RestoreStepIdField;
            }
            set {
                if ((this.RestoreStepIdField.Equals(value) != true)) {
                    this.RestoreStepIdField = value;
                    this.RaisePropertyChanged("RestoreStepId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Outage SecondaryOutage {
            get {
                return this.SecondaryOutageField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryOutageField, value) != true)) {
                    this.SecondaryOutageField = value;
                    this.RaisePropertyChanged("SecondaryOutage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondaryOutageCreated {
            get {
                return this.SecondaryOutageCreatedField;
            }
            set {
                if ((this.SecondaryOutageCreatedField.Equals(value) != true)) {
                    this.SecondaryOutageCreatedField = value;
                    this.RaisePropertyChanged("SecondaryOutageCreated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StepNumber {
            get {
                return this.StepNumberField;
            }
            set {
                if ((this.StepNumberField.Equals(value) != true)) {
                    this.StepNumberField = value;
                    this.RaisePropertyChanged("StepNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToDeviceID {
            get {
                return this.ToDeviceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ToDeviceIDField, value) != true)) {
                    this.ToDeviceIDField = value;
                    this.RaisePropertyChanged("ToDeviceID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransformerLoad", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public class TransformerLoad : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LoadDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double LoadPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double LoadValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransformerCapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransformerIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionField, value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LoadDateTime {
            get {
                return this.LoadDateTimeField;
            }
            set {
                if ((this.LoadDateTimeField.Equals(value) != true)) {
                    this.LoadDateTimeField = value;
                    this.RaisePropertyChanged("LoadDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LoadPercentage {
            get {
                return this.LoadPercentageField;
            }
            set {
                if ((this.LoadPercentageField.Equals(value) != true)) {
                    this.LoadPercentageField = value;
                    this.RaisePropertyChanged("LoadPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LoadValue {
            get {
                return this.LoadValueField;
            }
            set {
                if ((this.LoadValueField.Equals(value) != true)) {
                    this.LoadValueField = value;
                    this.RaisePropertyChanged("LoadValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransformerCapacity {
            get {
                return this.TransformerCapacityField;
            }
            set {
                if ((this.TransformerCapacityField.Equals(value) != true)) {
                    this.TransformerCapacityField = value;
                    this.RaisePropertyChanged("TransformerCapacity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransformerID {
            get {
                return this.TransformerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TransformerIDField, value) != true)) {
                    this.TransformerIDField = value;
                    this.RaisePropertyChanged("TransformerID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GSDevice", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public class GSDevice : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ConnectedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhaseStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<GSDeviceReading> ReadingsField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ConnectedDate {
            get {
                return this.ConnectedDateField;
            }
            set {
                if ((this.ConnectedDateField.Equals(value) != true)) {
                    this.ConnectedDateField = value;
                    this.RaisePropertyChanged("ConnectedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phase {
            get {
                return this.PhaseField;
            }
            set {
                if ((object.ReferenceEquals(this.PhaseField, value) != true)) {
                    this.PhaseField = value;
                    this.RaisePropertyChanged("Phase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhaseString {
            get {
                return this.PhaseStringField;
            }
            set {
                if ((object.ReferenceEquals(this.PhaseStringField, value) != true)) {
                    this.PhaseStringField = value;
                    this.RaisePropertyChanged("PhaseString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<GSDeviceReading> Readings {
            get {
                return this.ReadingsField;
            }
            set {
                if ((object.ReferenceEquals(this.ReadingsField, value) != true)) {
                    this.ReadingsField = value;
                    this.RaisePropertyChanged("Readings");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GSDeviceReading", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public class GSDeviceReading : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CurrentAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FaultCurrentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFaultedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double LineTempField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MomentaryFaultTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OutageTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PermanentFaultTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReadingIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ShellTempField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentAvg {
            get {
                return this.CurrentAvgField;
            }
            set {
                if ((this.CurrentAvgField.Equals(value) != true)) {
                    this.CurrentAvgField = value;
                    this.RaisePropertyChanged("CurrentAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FaultCurrent {
            get {
                return this.FaultCurrentField;
            }
            set {
                if ((this.FaultCurrentField.Equals(value) != true)) {
                    this.FaultCurrentField = value;
                    this.RaisePropertyChanged("FaultCurrent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFaulted {
            get {
                return this.IsFaultedField;
            }
            set {
                if ((this.IsFaultedField.Equals(value) != true)) {
                    this.IsFaultedField = value;
                    this.RaisePropertyChanged("IsFaulted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LineTemp {
            get {
                return this.LineTempField;
            }
            set {
                if ((this.LineTempField.Equals(value) != true)) {
                    this.LineTempField = value;
                    this.RaisePropertyChanged("LineTemp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MomentaryFaultTimestamp {
            get {
                return this.MomentaryFaultTimestampField;
            }
            set {
                if ((this.MomentaryFaultTimestampField.Equals(value) != true)) {
                    this.MomentaryFaultTimestampField = value;
                    this.RaisePropertyChanged("MomentaryFaultTimestamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OutageTimestamp {
            get {
                return this.OutageTimestampField;
            }
            set {
                if ((this.OutageTimestampField.Equals(value) != true)) {
                    this.OutageTimestampField = value;
                    this.RaisePropertyChanged("OutageTimestamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PermanentFaultTimestamp {
            get {
                return this.PermanentFaultTimestampField;
            }
            set {
                if ((this.PermanentFaultTimestampField.Equals(value) != true)) {
                    this.PermanentFaultTimestampField = value;
                    this.RaisePropertyChanged("PermanentFaultTimestamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReadTime {
            get {
                return this.ReadTimeField;
            }
            set {
                if ((this.ReadTimeField.Equals(value) != true)) {
                    this.ReadTimeField = value;
                    this.RaisePropertyChanged("ReadTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReadingId {
            get {
                return this.ReadingIdField;
            }
            set {
                if ((this.ReadingIdField.Equals(value) != true)) {
                    this.ReadingIdField = value;
                    this.RaisePropertyChanged("ReadingId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ShellTemp {
            get {
                return this.ShellTempField;
            }
            set {
                if ((this.ShellTempField.Equals(value) != true)) {
                    this.ShellTempField = value;
                    this.RaisePropertyChanged("ShellTemp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                    while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
