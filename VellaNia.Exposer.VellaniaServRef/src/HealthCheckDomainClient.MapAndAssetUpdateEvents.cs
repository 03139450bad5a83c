namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {

        public event System.EventHandler<GetRealtimeTransformersForMapCompletedEventArgs> GetRealtimeTransformersForMapCompleted;

        public event System.EventHandler<GetRealtimeLinesForMapCompletedEventArgs> GetRealtimeLinesForMapCompleted;

        public event System.EventHandler<GetCurrentMetersAndOutagesCompletedEventArgs> GetCurrentMetersAndOutagesCompleted;

        public event System.EventHandler<GetRealtimeBoundaryMeterMapDataCompletedEventArgs> GetRealtimeBoundaryMeterMapDataCompleted;

        public event System.EventHandler<GetCurrentMeterOutagesByBoundsCompletedEventArgs> GetCurrentMeterOutagesByBoundsCompleted;

        public event System.EventHandler<GetCurrentOutagesForMapCompletedEventArgs> GetCurrentOutagesForMapCompleted;

        public event System.EventHandler<GetSystemModelUpdatesCountCompletedEventArgs> GetSystemModelUpdatesCountCompleted;

        public event System.EventHandler<GetAllMetersCompletedEventArgs> GetAllMetersCompleted;

        public event System.EventHandler<GetAllLineMonitorSetsCompletedEventArgs> GetAllLineMonitorSetsCompleted;

        public event System.EventHandler<GetSwitchLocationsCompletedEventArgs> GetSwitchLocationsCompleted;

        public event System.EventHandler<GetBoundaryMeterByMeterNumberCompletedEventArgs> GetBoundaryMeterByMeterNumberCompleted;

        public event System.EventHandler<GetAllBoundaryMetersCompletedEventArgs> GetAllBoundaryMetersCompleted;

        public event System.EventHandler<GetSystemModelPathCompletedEventArgs> GetSystemModelPathCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSystemLineUpdatesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAssetUpdatesCompleted;

        public event System.EventHandler<GetMeterUpdatesCompletedEventArgs> GetMeterUpdatesCompleted;

        public event System.EventHandler<GetTransformerUpdatesCompletedEventArgs> GetTransformerUpdatesCompleted;

        public event System.EventHandler<GetSwitchUpdatesCompletedEventArgs> GetSwitchUpdatesCompleted;

        public event System.EventHandler<GetDeclinedSystemModelUpdatesCompletedEventArgs> GetDeclinedSystemModelUpdatesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOutageByAreaStatusCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewOutageEmailCompleted;
    }
}
