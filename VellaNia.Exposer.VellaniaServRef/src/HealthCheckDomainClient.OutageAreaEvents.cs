namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : global::System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <summary>
        /// Occurs when the GetOutageEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageEmailListCompletedEventArgs> GetOutageEmailListCompleted {
            // Subscribing the same handler twice makes it run twice per completion, and adding
            // null changes nothing. Add and remove must both name the same field, or removing
            // would leave the handler attached.
            add { this.getOutageEmailListCompleted += value; }
            // Removing drops only the most recently added copy of a handler, so an earlier
            // duplicate stays attached. Removing a handler that was never added, or null, changes
            // nothing.
            remove { this.getOutageEmailListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetAllAreas operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAllAreasCompletedEventArgs> GetAllAreasCompleted {
            // Each event keeps its own field. If two events shared one, a handler on one would
            // also receive the other's completion notices.
            add { this.getAllAreasCompleted += value; }
            remove { this.getAllAreasCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetFeederList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetFeederListCompletedEventArgs> GetFeederListCompleted {
            add { this.getFeederListCompleted += value; }
            remove { this.getFeederListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetImpactedFeeders operation completes.
        /// </summary>
        public event global::System.EventHandler<GetImpactedFeedersCompletedEventArgs> GetImpactedFeedersCompleted {
            add { this.getImpactedFeedersCompleted += value; }
            remove { this.getImpactedFeedersCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOutageReasonList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageReasonListCompletedEventArgs> GetOutageReasonListCompleted {
            add { this.getOutageReasonListCompleted += value; }
            remove { this.getOutageReasonListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetLocationList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetLocationListCompletedEventArgs> GetLocationListCompleted {
            add { this.getLocationListCompleted += value; }
            remove { this.getLocationListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetNumImpactedCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetNumImpactedCustomersCompletedEventArgs> GetNumImpactedCustomersCompleted {
            add { this.getNumImpactedCustomersCompleted += value; }
            remove { this.getNumImpactedCustomersCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetNumRestoredCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetNumRestoredCustomersCompletedEventArgs> GetNumRestoredCustomersCompleted {
            add { this.getNumRestoredCustomersCompleted += value; }
            remove { this.getNumRestoredCustomersCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOutageAreaDetails operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageAreaDetailsCompletedEventArgs> GetOutageAreaDetailsCompleted {
            add { this.getOutageAreaDetailsCompleted += value; }
            remove { this.getOutageAreaDetailsCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetAreaTownEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAreaTownEmailListCompletedEventArgs> GetAreaTownEmailListCompleted {
            add { this.getAreaTownEmailListCompleted += value; }
            remove { this.getAreaTownEmailListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the UpdateAreaTownEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateAreaTownEmailListCompleted {
            // The event uses plain AsyncCompletedEventArgs because this operation carries no
            // result. Handlers can only read Error, Cancelled and UserState.
            add { this.updateAreaTownEmailListCompleted += value; }
            remove { this.updateAreaTownEmailListCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOldestLastGaspByOutageArea operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOldestLastGaspByOutageAreaCompletedEventArgs> GetOldestLastGaspByOutageAreaCompleted {
            add { this.getOldestLastGaspByOutageAreaCompleted += value; }
            remove { this.getOldestLastGaspByOutageAreaCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetAvgCoordinates operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAvgCoordinatesCompletedEventArgs> GetAvgCoordinatesCompleted {
            add { this.getAvgCoordinatesCompleted += value; }
            remove { this.getAvgCoordinatesCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the DeleteOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<DeleteOutageCompletedEventArgs> DeleteOutageCompleted {
            add { this.deleteOutageCompleted += value; }
            remove { this.deleteOutageCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetMatchingCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetMatchingCustomersCompletedEventArgs> GetMatchingCustomersCompleted {
            add { this.getMatchingCustomersCompleted += value; }
            remove { this.getMatchingCustomersCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMUnassignedOutageCalls operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMUnassignedOutageCallsCompletedEventArgs> GetOMUnassignedOutageCallsCompleted {
            // Subscribe and unsubscribe from one thread at a time. The += and -= here read the
            // field, combine and write it back without a lock, so two concurrent changes can
            // overwrite each other.
            add { this.getOMUnassignedOutageCallsCompleted += value; }
            remove { this.getOMUnassignedOutageCallsCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMAllOutageCalls operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMAllOutageCallsCompletedEventArgs> GetOMAllOutageCallsCompleted {
            add { this.getOMAllOutageCallsCompleted += value; }
            remove { this.getOMAllOutageCallsCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the AddOMOutageCall operation completes.
        /// </summary>
        public event global::System.EventHandler<AddOMOutageCallCompletedEventArgs> AddOMOutageCallCompleted {
            add { this.addOMOutageCallCompleted += value; }
            remove { this.addOMOutageCallCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the AddOMNewOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<AddOMNewOutageCompletedEventArgs> AddOMNewOutageCompleted {
            add { this.addOMNewOutageCompleted += value; }
            remove { this.addOMNewOutageCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the OMLinkOutageCallsToOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<OMLinkOutageCallsToOutageCompletedEventArgs> OMLinkOutageCallsToOutageCompleted {
            add { this.oMLinkOutageCallsToOutageCompleted += value; }
            remove { this.oMLinkOutageCallsToOutageCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOmOutagesAndFuturePlanned operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOmOutagesAndFuturePlannedCompletedEventArgs> GetOmOutagesAndFuturePlannedCompleted {
            add { this.getOmOutagesAndFuturePlannedCompleted += value; }
            remove { this.getOmOutagesAndFuturePlannedCompleted -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMOutageForID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMOutageForIDCompletedEventArgs> GetOMOutageForIDCompleted {
            add { this.getOMOutageForIDCompleted += value; }
            remove { this.getOMOutageForIDCompleted -= value; }
        }
    }
}
