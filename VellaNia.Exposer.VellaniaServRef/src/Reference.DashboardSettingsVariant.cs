namespace VellaNia.Exposer.VellaniaServRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemaTempuri/")]
    public partial class GetDefaultDashboardSettings {
        public GetDefaultDashboardSettings() {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://VellaNia.SubSystem.Analytics.WeatherInformer.Datamodel/Analytics.Wea" +
        "ther")]
    public partial class DefaultDashboardSettings {
        private string dashboardIdField;
        
        private TileModel[] tileListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DashboardId {
            get {
                return this.dashboardIdField;
            }
            set {
                this.dashboardIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TileModel[] TileList {
            get {
                return this.tileListField;
            }
            set {
                this.tileListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://VellaNia.SubSystem.Analytics.WeatherInformer.Datamodel/Analytics.Wea" +
        "ther")]
    public partial class TileModel {
        private IndividualTileModel bottomLeftQuartersTileField;
        
        private IndividualTileModel bottomRightQuartersTileField;
        
        private IndividualTileModel topHalfTileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IndividualTileModel BottomLeftQuartersTile {
            get {
                return this.bottomLeftQuartersTileField;
            }
            set {
                this.bottomLeftQuartersTileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IndividualTileModel BottomRightQuartersTile {
            get {
                return this.bottomRightQuartersTileField;
            }
            set {
                this.bottomRightQuartersTileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IndividualTileModel TopHalfTile {
            get {
                return this.topHalfTileField;
            }
            set {
                this.topHalfTileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://VellaNia.SubSystem.Analytics.WeatherInformer.Datamodel/Analytics.Wea" +
        "ther")]
    public partial class IndividualTileModel {
        private string IDField;
        
        private string colourCodeField;
        
        private string displayTitleField;
        
        private string displayValueField;
        
        private string displayValueTitleField;
        
        private string longDisplayTextField;
        
        private string positionField;
        
        private bool showFullTextField;
        
        private string tileSizeField;
        
        private string tileTypeField;
        
        private string urlField;
        
        private string shortDisplayTextField;
        
        private int displayValueWidthPercentageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string colourCode {
            get {
                return this.colourCodeField;
            }
            set {
                this.colourCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string displayTitle {
            get {
                return this.displayTitleField;
            }
            set {
                this.displayTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string displayValue {
            get {
                return this.displayValueField;
            }
            set {
                this.displayValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string displayValueTitle {
            get {
                return this.displayValueTitleField;
            }
            set {
                this.displayValueTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string longDisplayText {
            get {
                return this.longDisplayTextField;
            }
            set {
                this.longDisplayTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool showFullText {
            get {
                return this.showFullTextField;
            }
            set {
                this.showFullTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string tileSize {
            get {
                return this.tileSizeField;
            }
            set {
                this.tileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string tileType {
            get {
                return this.tileTypeField;
            }
            set {
                this.tileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string shortDisplayText {
            get {
                return this.shortDisplayTextField;
            }
            set {
                this.shortDisplayTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int displayValueWidthPercentage {
            get {
                return this.displayValueWidthPercentageField;
            }
            set {
                this.displayValueWidthPercentageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemaTempuri/")]
    public partial class GetDefaultDashboardSettingsResponse {
        private DefaultDashboardSettings getDefaultDashboardSettingsResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DefaultDashboardSettings GetDefaultDashboardSettingsResult {
            get {
                return this.getDefaultDashboardSettingsResultField;
            }
            set {
                this.getDefaultDashboardSettingsResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VellaniaServRef.IHealthCheckDomain")]
    public interface IHealthCheckDomain {
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetUserDashboardTiles", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetUserDashboardTilesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings GetUserDashboardTiles(string userIdentifier);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/SetUserDashboardTiles", ReplyAction="http://tempuri.org/IHealthCheckDomain/SetUserDashboardTilesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetUserDashboardTiles(VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings dashboardSettings);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/UpdateDashboardTile", ReplyAction="http://tempuri.org/IHealthCheckDomain/UpdateDashboardTileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateDashboardTile(string userIdentifier, VellaNia.HealthCheck.Datamodel.IndividualTileModel tileBeingUpdated, VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings tilesDoNotUpdate, bool restoreToDefault);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetDefaultDashboardSettings", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetDefaultDashboardSettingsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.Exposer.VellaniaServRef.GetDefaultDashboardSettingsResponse GetDefaultDashboardSettings(VellaNia.Exposer.VellaniaServRef.GetDefaultDashboardSettings request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/SetDefaultDashboardSettings", ReplyAction="http://tempuri.org/IHealthCheckDomain/SetDefaultDashboardSettingsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetDefaultDashboardSettings(VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings dashboardSettings);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/PingMeter", ReplyAction="http://tempuri.org/IHealthCheckDomain/PingMeterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool PingMeter(string meterSerialNumber);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/PingMeterLocalTime", ReplyAction="http://tempuri.org/IHealthCheckDomain/PingMeterLocalTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Nullable<System.DateTime> PingMeterLocalTime(string meterSerialNumber);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/PingMeters", ReplyAction="http://tempuri.org/IHealthCheckDomain/PingMetersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.PingMeterTransmissionResult[] PingMeters(string[] serviceIds);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetTemperaturesBetweenDates", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetTemperaturesBetweenDatesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.MaxMinAvgReading[] GetTemperaturesBetweenDates(System.DateTime startDate, System.DateTime endDate, double? minutesInterval);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetTemperatureForInterval", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetTemperatureForIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.MaxMinAvgReading GetTemperatureForInterval(System.DateTime periodBeginning, int durationInMinutes);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetModelStartDate", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetModelStartDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Nullable<System.DateTime> GetModelStartDate();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetMetersWithoutReadingsForXDays", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetMetersWithoutReadingsForXDaysResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.MeterReadingExpectation[] GetMetersWithoutReadingsForXDays(int numberOfDays);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetMeterModelCDRDiscrepancies", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetMeterModelCDRDiscrepanciesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.MeterModelCDRDiscrepancy[] GetMeterModelCDRDiscrepancies();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/UpdateMonitoredMeters", ReplyAction="http://tempuri.org/IHealthCheckDomain/UpdateMonitoredMetersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateMonitoredMeters(string[] monitoredSerialNumbers);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetAllSystemModelVersionsInfo", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetAllSystemModelVersionsInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.SystemModelInfo[] GetAllSystemModelVersionsInfo();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetInitialSmartMeterVoltageReadingDate", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetInitialSmartMeterVoltageReadingDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Nullable<System.DateTime> GetInitialSmartMeterVoltageReadingDate(string serviceLocationId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetMetersMinMaxAvgVoltageOverSpanForTx", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetMetersMinMaxAvgVoltageOverSpanForTxResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.MeterMinMaxAvgVoltagesForTx GetMetersMinMaxAvgVoltageOverSpanForTx(string transformerServiceId, System.DateTime startDate, System.DateTime endDate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetSystemLoads", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetSystemLoadsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.SystemLoads GetSystemLoads(System.DateTime startDate, bool isCrossSympliDataRequired, bool isIntegratrixCrossReference);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetScadaData", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetScadaDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.ScadaMeterData[] GetScadaData(System.DateTime fromDate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetTransformersCurrentlyOut", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetTransformersCurrentlyOutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.TransformersOut GetTransformersCurrentlyOut();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHealthCheckDomain/GetSystemModelWithTxLoads", ReplyAction="http://tempuri.org/IHealthCheckDomain/GetSystemModelWithTxLoadsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VellaNia.HealthCheck.Datamodel.TxAndMetersWithNetworkModel GetSystemModelWithTxLoads();
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetUserDashboardTilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserDashboardTilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.DefaultDashboardSettings)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetDefaultDashboardSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDefaultDashboardSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.GetDefaultDashboardSettingsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.Exposer.VellaniaServRef.GetDefaultDashboardSettingsResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PingMeterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingMeterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PingMeterLocalTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingMeterLocalTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<System.DateTime>)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PingMetersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingMetersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.PingMeterTransmissionResult[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.PingMeterTransmissionResult[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetTemperaturesBetweenDatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTemperaturesBetweenDatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.MaxMinAvgReading[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.MaxMinAvgReading[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetTemperatureForIntervalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTemperatureForIntervalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.MaxMinAvgReading Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.MaxMinAvgReading)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetModelStartDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetModelStartDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<System.DateTime>)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetMetersWithoutReadingsForXDaysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMetersWithoutReadingsForXDaysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.MeterReadingExpectation[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.MeterReadingExpectation[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetMeterModelCDRDiscrepanciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMeterModelCDRDiscrepanciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.MeterModelCDRDiscrepancy[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.MeterModelCDRDiscrepancy[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAllSystemModelVersionsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllSystemModelVersionsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.SystemModelInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.SystemModelInfo[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetInitialSmartMeterVoltageReadingDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInitialSmartMeterVoltageReadingDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<System.DateTime>)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetMetersMinMaxAvgVoltageOverSpanForTxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMetersMinMaxAvgVoltageOverSpanForTxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.MeterMinMaxAvgVoltagesForTx Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.MeterMinMaxAvgVoltagesForTx)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSystemLoadsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSystemLoadsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.SystemLoads Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.SystemLoads)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetScadaDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetScadaDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.ScadaMeterData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.ScadaMeterData[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetTransformersCurrentlyOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTransformersCurrentlyOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.TransformersOut Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.TransformersOut)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSystemModelWithTxLoadsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSystemModelWithTxLoadsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VellaNia.HealthCheck.Datamodel.TxAndMetersWithNetworkModel Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VellaNia.HealthCheck.Datamodel.TxAndMetersWithNetworkModel)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <remarks/>
        public event System.EventHandler<GetUserDashboardTilesCompletedEventArgs> GetUserDashboardTilesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserDashboardTilesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardTileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetDefaultDashboardSettingsCompletedEventArgs> GetDefaultDashboardSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDefaultDashboardSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PingMeterCompletedEventArgs> PingMeterCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PingMeterLocalTimeCompletedEventArgs> PingMeterLocalTimeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PingMetersCompletedEventArgs> PingMetersCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTemperaturesBetweenDatesCompletedEventArgs> GetTemperaturesBetweenDatesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTemperatureForIntervalCompletedEventArgs> GetTemperatureForIntervalCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetModelStartDateCompletedEventArgs> GetModelStartDateCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetMetersWithoutReadingsForXDaysCompletedEventArgs> GetMetersWithoutReadingsForXDaysCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetMeterModelCDRDiscrepanciesCompletedEventArgs> GetMeterModelCDRDiscrepanciesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateMonitoredMetersCompletedEventArgs> UpdateMonitoredMetersCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllSystemModelVersionsInfoCompletedEventArgs> GetAllSystemModelVersionsInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetInitialSmartMeterVoltageReadingDateCompletedEventArgs> GetInitialSmartMeterVoltageReadingDateCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetMetersMinMaxAvgVoltageOverSpanForTxCompletedEventArgs> GetMetersMinMaxAvgVoltageOverSpanForTxCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSystemLoadsCompletedEventArgs> GetSystemLoadsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetScadaDataCompletedEventArgs> GetScadaDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransformersCurrentlyOutCompletedEventArgs> GetTransformersCurrentlyOutCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSystemModelWithTxLoadsCompletedEventArgs> GetSystemModelWithTxLoadsCompleted;
    }
}
