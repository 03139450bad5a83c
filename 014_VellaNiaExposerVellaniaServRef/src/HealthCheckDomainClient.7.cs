namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : global::System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <summary>
        /// Occurs when the GetOutageEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageEmailListCompletedEventArgs> GetOutageEmailListCompleted {
            // Subscribing the same handler twice makes it run twice per completion, and adding
            // null changes nothing. Add and remove must both name the same field, or removing
            // would leave the handler attached.
            add { this.ho += value; }
            // Removing drops only the most recently added copy of a handler, so an earlier
            // duplicate stays attached. Removing a handler that was never added, or null, changes
            // nothing.
            remove { this.ho -= value; }
        }

        /// <summary>
        /// Occurs when the GetAllAreas operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAllAreasCompletedEventArgs> GetAllAreasCompleted {
            // Each event keeps its own field. If two events shared one, a handler on one would
            // also receive the other's completion notices.
            add { this.hp += value; }
            remove { this.hp -= value; }
        }

        /// <summary>
        /// Occurs when the GetFeederList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetFeederListCompletedEventArgs> GetFeederListCompleted {
            add { this.hq += value; }
            remove { this.hq -= value; }
        }

        /// <summary>
        /// Occurs when the GetImpactedFeeders operation completes.
        /// </summary>
        public event global::System.EventHandler<GetImpactedFeedersCompletedEventArgs> GetImpactedFeedersCompleted {
            add { this.hr += value; }
            remove { this.hr -= value; }
        }

        /// <summary>
        /// Occurs when the GetOutageReasonList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageReasonListCompletedEventArgs> GetOutageReasonListCompleted {
            add { this.hs += value; }
            remove { this.hs -= value; }
        }

        /// <summary>
        /// Occurs when the GetLocationList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetLocationListCompletedEventArgs> GetLocationListCompleted {
            add { this.ht += value; }
            remove { this.ht -= value; }
        }

        /// <summary>
        /// Occurs when the GetNumImpactedCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetNumImpactedCustomersCompletedEventArgs> GetNumImpactedCustomersCompleted {
            add { this.hu += value; }
            remove { this.hu -= value; }
        }

        /// <summary>
        /// Occurs when the GetNumRestoredCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetNumRestoredCustomersCompletedEventArgs> GetNumRestoredCustomersCompleted {
            add { this.hv += value; }
            remove { this.hv -= value; }
        }

        /// <summary>
        /// Occurs when the GetOutageAreaDetails operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOutageAreaDetailsCompletedEventArgs> GetOutageAreaDetailsCompleted {
            add { this.hw += value; }
            remove { this.hw -= value; }
        }

        /// <summary>
        /// Occurs when the GetAreaTownEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAreaTownEmailListCompletedEventArgs> GetAreaTownEmailListCompleted {
            add { this.hx += value; }
            remove { this.hx -= value; }
        }

        /// <summary>
        /// Occurs when the UpdateAreaTownEmailList operation completes.
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateAreaTownEmailListCompleted {
            // The event uses plain AsyncCompletedEventArgs because this operation carries no
            // result. Handlers can only read Error, Cancelled and UserState.
            add { this.hy += value; }
            remove { this.hy -= value; }
        }

        /// <summary>
        /// Occurs when the GetOldestLastGaspByOutageArea operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOldestLastGaspByOutageAreaCompletedEventArgs> GetOldestLastGaspByOutageAreaCompleted {
            add { this.hz += value; }
            remove { this.hz -= value; }
        }

        /// <summary>
        /// Occurs when the GetAvgCoordinates operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAvgCoordinatesCompletedEventArgs> GetAvgCoordinatesCompleted {
            add { this.ia += value; }
            remove { this.ia -= value; }
        }

        /// <summary>
        /// Occurs when the DeleteOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<DeleteOutageCompletedEventArgs> DeleteOutageCompleted {
            add { this.ib += value; }
            remove { this.ib -= value; }
        }

        /// <summary>
        /// Occurs when the GetMatchingCustomers operation completes.
        /// </summary>
        public event global::System.EventHandler<GetMatchingCustomersCompletedEventArgs> GetMatchingCustomersCompleted {
            add { this.ic += value; }
            remove { this.ic -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMUnassignedOutageCalls operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMUnassignedOutageCallsCompletedEventArgs> GetOMUnassignedOutageCallsCompleted {
            // Subscribe and unsubscribe from one thread at a time. The += and -= here read the
            // field, combine and write it back without a lock, so two concurrent changes can
            // overwrite each other.
            add { this.ie += value; }
            remove { this.ie -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMAllOutageCalls operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMAllOutageCallsCompletedEventArgs> GetOMAllOutageCallsCompleted {
            add { this.ig += value; }
            remove { this.ig -= value; }
        }

        /// <summary>
        /// Occurs when the AddOMOutageCall operation completes.
        /// </summary>
        public event global::System.EventHandler<AddOMOutageCallCompletedEventArgs> AddOMOutageCallCompleted {
            add { this.ih += value; }
            remove { this.ih -= value; }
        }

        /// <summary>
        /// Occurs when the AddOMNewOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<AddOMNewOutageCompletedEventArgs> AddOMNewOutageCompleted {
            add { this.ii += value; }
            remove { this.ii -= value; }
        }

        /// <summary>
        /// Occurs when the OMLinkOutageCallsToOutage operation completes.
        /// </summary>
        public event global::System.EventHandler<OMLinkOutageCallsToOutageCompletedEventArgs> OMLinkOutageCallsToOutageCompleted {
            add { this.ij += value; }
            remove { this.ij -= value; }
        }

        /// <summary>
        /// Occurs when the GetOmOutagesAndFuturePlanned operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOmOutagesAndFuturePlannedCompletedEventArgs> GetOmOutagesAndFuturePlannedCompleted {
            add { this.ik += value; }
            remove { this.ik -= value; }
        }

        /// <summary>
        /// Occurs when the GetOMOutageForID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetOMOutageForIDCompletedEventArgs> GetOMOutageForIDCompleted {
            add { this.il += value; }
            remove { this.il -= value; }
        }
    }
}
