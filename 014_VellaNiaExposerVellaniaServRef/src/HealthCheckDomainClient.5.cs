namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Each completion event below keeps its handlers through explicit add and remove
        /// accessors, so callers subscribe and unsubscribe with += and -= exactly as with an
        /// ordinary event.
        /// </summary>
        public event System.EventHandler<GetPendingSwitchOperationsCompletedEventArgs> GetPendingSwitchOperationsCompleted {
            // Adding the same handler twice makes it run twice per completion; adding to an event
            // with no handlers yet just stores that handler.
            add { fy += value; }
            // Removing a handler that was never added changes nothing; if it was added twice, only
            // its last occurrence is removed.
            remove { fy -= value; }
        }
        
        /// <summary>
        /// Events typed with the plain AsyncCompletedEventArgs carry no result, so handlers can
        /// read only Error, Cancelled and UserState and should check Error before treating the
        /// operation as done.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSwitchOperationCompleted {
            add { fz += value; }
            remove { fz -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestoreOutageMeterCompleted {
            add { ga += value; }
            remove { ga -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetOutageMeterStatusCompleted {
            add { gb += value; }
            remove { gb -= value; }
        }
        
        /// <summary>
        /// From here on each event has its own args type, which carries whatever the finished
        /// request returned.
        /// </summary>
        public event System.EventHandler<GetBoundaryMetersByDateCompletedEventArgs> GetBoundaryMetersByDateCompleted {
            add { gc += value; }
            remove { gc -= value; }
        }
        
        public event System.EventHandler<CheckRealtimeUpdatedCompletedEventArgs> CheckRealtimeUpdatedCompleted {
            add { gd += value; }
            remove { gd -= value; }
        }
        
        public event System.EventHandler<CheckSystemModelUpdatedCompletedEventArgs> CheckSystemModelUpdatedCompleted {
            add { ge += value; }
            remove { ge -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PopulateRealtimeTableCompleted {
            add { gf += value; }
            remove { gf -= value; }
        }
        
        public event System.EventHandler<GetRealtimeDataCompletedEventArgs> GetRealtimeDataCompleted {
            add { gg += value; }
            remove { gg -= value; }
        }
        
        public event System.EventHandler<GetLineMonitorCurrentFaultsCompletedEventArgs> GetLineMonitorCurrentFaultsCompleted {
            add { gh += value; }
            remove { gh -= value; }
        }
        
        public event System.EventHandler<GetReconciliationPointsRealtimeCompletedEventArgs> GetReconciliationPointsRealtimeCompleted {
            add { gi += value; }
            remove { gi -= value; }
        }
        
        public event System.EventHandler<GetReconciliationPointsByRangeCompletedEventArgs> GetReconciliationPointsByRangeCompleted {
            add { gj += value; }
            remove { gj -= value; }
        }
        
        public event System.EventHandler<GetLineDetailsCompletedEventArgs> GetLineDetailsCompleted {
            add { gk += value; }
            remove { gk -= value; }
        }
        
        public event System.EventHandler<GetLineLoadCompletedEventArgs> GetLineLoadCompleted {
            add { gl += value; }
            remove { gl -= value; }
        }
        
        public event System.EventHandler<GetLineVoltageCompletedEventArgs> GetLineVoltageCompleted {
            add { gm += value; }
            remove { gm -= value; }
        }
        
        public event System.EventHandler<GetLineOverloadCompletedEventArgs> GetLineOverloadCompleted {
            add { gn += value; }
            remove { gn -= value; }
        }
        
        public event System.EventHandler<GetCurrentMetersCompletedEventArgs> GetCurrentMetersCompleted {
            add { go += value; }
            remove { go -= value; }
        }
        
        public event System.EventHandler<GetCurrentTransformersCompletedEventArgs> GetCurrentTransformersCompleted {
            add { gp += value; }
            remove { gp -= value; }
        }
        
        public event System.EventHandler<GetCurrentLineMonitorsCompletedEventArgs> GetCurrentLineMonitorsCompleted {
            add { gq += value; }
            remove { gq -= value; }
        }
        
        public event System.EventHandler<GetCurrentBoundaryMetersCompletedEventArgs> GetCurrentBoundaryMetersCompleted {
            add { gr += value; }
            remove { gr -= value; }
        }
        
        public event System.EventHandler<GetCurrentLinesCompletedEventArgs> GetCurrentLinesCompleted {
            add { gs += value; }
            remove { gs -= value; }
        }
    }
}
