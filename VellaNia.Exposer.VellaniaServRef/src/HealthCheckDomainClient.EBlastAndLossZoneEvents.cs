/*
 * Declares completion events on a WCF client proxy for the IHealthCheckDomain contract: one event
 * per service operation, covering e-blasts, repowering outages, feeder peak data,
 * meter-to-transformer mappings, line monitor averages, loss detection and loss zones, phase
 * labels, LRID meter mappings, generators and map boundaries. Callers subscribe a handler to the
 * event matching an operation, and each event carries an argument type specific to that operation.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Like every event here, this is a field-like event, so with no subscribers its delegate
        /// is null and any code raising it must check for that first.
        /// </summary>
        public event System.EventHandler<GetEBlastDefaultsCompletedEventArgs> GetEBlastDefaultsCompleted;
        
        public event System.EventHandler<SendEBlastCompletedEventArgs> SendEBlastCompleted;
        
        public event System.EventHandler<GetAllEBlastsForOutageCompletedEventArgs> GetAllEBlastsForOutageCompleted;
        
        public event System.EventHandler<GetSystemRepoweringOutagesCompletedEventArgs> GetSystemRepoweringOutagesCompleted;
        
        public event System.EventHandler<GetFeederPeakLoadDateTimesCompletedEventArgs> GetFeederPeakLoadDateTimesCompleted;
        
        public event System.EventHandler<GetFeederPeakDataCompletedEventArgs> GetFeederPeakDataCompleted;
        
        public event System.EventHandler<GetMetersMappedToTransformersCompletedEventArgs> GetMetersMappedToTransformersCompleted;
        
        public event System.EventHandler<GetMetersMappedToTransformerByDateCompletedEventArgs> GetMetersMappedToTransformerByDateCompleted;
        
        public event System.EventHandler<GetLineMonitorHourlyAveragesCompletedEventArgs> GetLineMonitorHourlyAveragesCompleted;
        
        /// <summary>
        /// AsyncCompletedEventArgs exposes only Error, Cancelled and UserState, so handlers learn
        /// whether the detection run succeeded but receive no result data.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RunNonTechnicalLossesDetectionCompleted;
        
        public event System.EventHandler<GetLossZonesByDateCompletedEventArgs> GetLossZonesByDateCompleted;
        
        public event System.EventHandler<GetLossZoneReadingsByDateAndLossZoneCompletedEventArgs> GetLossZoneReadingsByDateAndLossZoneCompleted;
        
        public event System.EventHandler<GetZonesOfInterestForDateRangeCompletedEventArgs> GetZonesOfInterestForDateRangeCompleted;
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, so handlers get completion status and errors but
        /// no returned payload.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateCTPTsForBoundaryMetersCompleted;
        
        public event System.EventHandler<GetPhaseLabelsCompletedEventArgs> GetPhaseLabelsCompleted;
        
        public event System.EventHandler<GetPhaseLabelLookupCompletedEventArgs> GetPhaseLabelLookupCompleted;
        
        public event System.EventHandler<GetLRIDMeterMappingsCompletedEventArgs> GetLRIDMeterMappingsCompleted;
        
        public event System.EventHandler<GetRealtimeGeneratorsCompletedEventArgs> GetRealtimeGeneratorsCompleted;
        
        public event System.EventHandler<GetGeneratorMaxKWReadingsForDayCompletedEventArgs> GetGeneratorMaxKWReadingsForDayCompleted;
        
        public event System.EventHandler<GetSuggestedGeneratorsForMapCompletedEventArgs> GetSuggestedGeneratorsForMapCompleted;
        
        /// <summary>
        /// The client keeps a reference to each subscribed handler, so subscribers stay reachable
        /// until they unsubscribe with -= or the client itself is released.
        /// </summary>
        public event System.EventHandler<GetMapBoundariesCompletedEventArgs> GetMapBoundariesCompleted;
    }
}
