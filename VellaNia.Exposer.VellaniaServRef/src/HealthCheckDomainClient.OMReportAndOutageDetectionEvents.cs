namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <remarks/>
        public event System.EventHandler<GetOMAllRestoreCodesCompletedEventArgs> GetOMAllRestoreCodesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMAllProposedOutagesCompletedEventArgs> GetOMAllProposedOutagesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMReportSetByNamesCompletedEventArgs> GetOMReportSetByNamesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMDictionaryReportByNameCompletedEventArgs> GetOMDictionaryReportByNameCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMReportByNameCompletedEventArgs> GetOMReportByNameCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMARsForDateRangeCompletedEventArgs> GetOMARsForDateRangeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOMFrequencyReportCompletedEventArgs> GetOMFrequencyReportCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AddOMNoteToARCompletedEventArgs> AddOMNoteToARCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RunOutageDetectionCompletedEventArgs> RunOutageDetectionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RunOutageDetectionForLineMonitorFaultCompletedEventArgs> RunOutageDetectionForLineMonitorFaultCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RunOutageDetectionForBoundaryMeterOutageCompletedEventArgs> RunOutageDetectionForBoundaryMeterOutageCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RunOutageDetectionForLineMonitorOutageCompletedEventArgs> RunOutageDetectionForLineMonitorOutageCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RunOutageDetectionForReclosureOperationCompletedEventArgs> RunOutageDetectionForReclosureOperationCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetMeterCurrentAveragesCompletedEventArgs> GetMeterCurrentAveragesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransformerCurrentAveragesCompletedEventArgs> GetTransformerCurrentAveragesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLineMonitorMapDataByDateAndGeoBoundsCompletedEventArgs> GetLineMonitorMapDataByDateAndGeoBoundsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLineMonitorMapDataByGeoBoundsCompletedEventArgs> GetLineMonitorMapDataByGeoBoundsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLineMonitorMapDataCompletedEventArgs> GetLineMonitorMapDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetNumberOfLineMonitorFaultsCompletedEventArgs> GetNumberOfLineMonitorFaultsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLineMonitorSetReadingsCompletedEventArgs> GetLineMonitorSetReadingsCompleted;
    }
}
