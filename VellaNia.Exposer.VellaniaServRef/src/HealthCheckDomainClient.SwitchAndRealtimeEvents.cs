/*
 * Exposes the completion events for the asynchronous switch-operation, outage-meter,
 * boundary-meter, realtime and line or equipment queries of a WCF client built on
 * ClientBase<IHealthCheckDomain>. Each event has explicit add and remove accessors that only
 * attach or detach the caller's handler on a matching lowercase delegate field. Nothing here
 * raises an event or starts a service call; these members only manage who is subscribed.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Adding the same handler twice makes it run twice for each completion. Removal detaches
        /// only its last occurrence, and removing a handler that was never attached, or a null one,
        /// leaves the field unchanged.
        /// </summary>
        public event System.EventHandler<GetPendingSwitchOperationsCompletedEventArgs> GetPendingSwitchOperationsCompleted {
            // The += here is a plain read, combine and write on the field, not the atomic update a
            // field-like event gets, so subscribing from several threads at once needs outside
            // locking.
            add { getPendingSwitchOperationsCompleted += value; }
            remove { getPendingSwitchOperationsCompleted -= value; }
        }
        
        /// <summary>
        /// This event uses the plain AsyncCompletedEventArgs, which carries only Error, Cancelled
        /// and UserState. Handlers of this and the other events typed this way get no returned data
        /// and should check Error first.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSwitchOperationCompleted {
            add { deleteSwitchOperationCompleted += value; }
            remove { deleteSwitchOperationCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestoreOutageMeterCompleted {
            add { restoreOutageMeterCompleted += value; }
            remove { restoreOutageMeterCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetOutageMeterStatusCompleted {
            add { setOutageMeterStatusCompleted += value; }
            remove { setOutageMeterStatusCompleted -= value; }
        }
        
        public event System.EventHandler<GetBoundaryMetersByDateCompletedEventArgs> GetBoundaryMetersByDateCompleted {
            add { getBoundaryMetersByDateCompleted += value; }
            remove { getBoundaryMetersByDateCompleted -= value; }
        }
        
        public event System.EventHandler<CheckRealtimeUpdatedCompletedEventArgs> CheckRealtimeUpdatedCompleted {
            add { checkRealtimeUpdatedCompleted += value; }
            remove { checkRealtimeUpdatedCompleted -= value; }
        }
        
        public event System.EventHandler<CheckSystemModelUpdatedCompletedEventArgs> CheckSystemModelUpdatedCompleted {
            add { checkSystemModelUpdatedCompleted += value; }
            remove { checkSystemModelUpdatedCompleted -= value; }
        }
        
        /// <summary>
        /// As with the delete and outage-meter events, a handler here learns only whether the
        /// operation succeeded, failed or was cancelled. The realtime query events next to it use
        /// their own typed argument classes instead.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PopulateRealtimeTableCompleted {
            add { populateRealtimeTableCompleted += value; }
            remove { populateRealtimeTableCompleted -= value; }
        }
        
        public event System.EventHandler<GetRealtimeDataCompletedEventArgs> GetRealtimeDataCompleted {
            add { getRealtimeDataCompleted += value; }
            remove { getRealtimeDataCompleted -= value; }
        }
        
        /// <summary>
        /// Unsubscribing with a new lambda does not detach an earlier one with the same body,
        /// because delegate equality compares the target and the method. Keep the handler in a
        /// variable if it must be removed later.
        /// </summary>
        public event System.EventHandler<GetLineMonitorCurrentFaultsCompletedEventArgs> GetLineMonitorCurrentFaultsCompleted {
            add { getLineMonitorCurrentFaultsCompleted += value; }
            remove { getLineMonitorCurrentFaultsCompleted -= value; }
        }
        
        public event System.EventHandler<GetReconciliationPointsRealtimeCompletedEventArgs> GetReconciliationPointsRealtimeCompleted {
            add { getReconciliationPointsRealtimeCompleted += value; }
            remove { getReconciliationPointsRealtimeCompleted -= value; }
        }
        
        public event System.EventHandler<GetReconciliationPointsByRangeCompletedEventArgs> GetReconciliationPointsByRangeCompleted {
            add { getReconciliationPointsByRangeCompleted += value; }
            remove { getReconciliationPointsByRangeCompleted -= value; }
        }
        
        public event System.EventHandler<GetLineDetailsCompletedEventArgs> GetLineDetailsCompleted {
            add { getLineDetailsCompleted += value; }
            remove { getLineDetailsCompleted -= value; }
        }
        
        public event System.EventHandler<GetLineLoadCompletedEventArgs> GetLineLoadCompleted {
            add { getLineLoadCompleted += value; }
            remove { getLineLoadCompleted -= value; }
        }
        
        public event System.EventHandler<GetLineVoltageCompletedEventArgs> GetLineVoltageCompleted {
            add { getLineVoltageCompleted += value; }
            remove { getLineVoltageCompleted -= value; }
        }
        
        public event System.EventHandler<GetLineOverloadCompletedEventArgs> GetLineOverloadCompleted {
            add { getLineOverloadCompleted += value; }
            remove { getLineOverloadCompleted -= value; }
        }
        
        public event System.EventHandler<GetCurrentMetersCompletedEventArgs> GetCurrentMetersCompleted {
            add { getCurrentMetersCompleted += value; }
            remove { getCurrentMetersCompleted -= value; }
        }
        
        public event System.EventHandler<GetCurrentTransformersCompletedEventArgs> GetCurrentTransformersCompleted {
            add { getCurrentTransformersCompleted += value; }
            remove { getCurrentTransformersCompleted -= value; }
        }
        
        public event System.EventHandler<GetCurrentLineMonitorsCompletedEventArgs> GetCurrentLineMonitorsCompleted {
            add { getCurrentLineMonitorsCompleted += value; }
            remove { getCurrentLineMonitorsCompleted -= value; }
        }
        
        public event System.EventHandler<GetCurrentBoundaryMetersCompletedEventArgs> GetCurrentBoundaryMetersCompleted {
            add { getCurrentBoundaryMetersCompleted += value; }
            remove { getCurrentBoundaryMetersCompleted -= value; }
        }
        
        /// <summary>
        /// As with every event in this class, the backing field is null until the first handler is
        /// added and becomes null again once the last one is removed. Whatever raises the event
        /// must therefore test for null.
        /// </summary>
        public event System.EventHandler<GetCurrentLinesCompletedEventArgs> GetCurrentLinesCompleted {
            add { getCurrentLinesCompleted += value; }
            remove { getCurrentLinesCompleted -= value; }
        }
    }
}
