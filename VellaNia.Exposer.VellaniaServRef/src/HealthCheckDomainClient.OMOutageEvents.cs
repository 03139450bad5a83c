/*
 * Declares completion events on the service client for outage-management operations: outages,
 * calls, notes, attachments, restore steps, impacted meters, feeders, proposed outages and device
 * types. Most events carry an event-args type specific to their operation, so a subscriber gets
 * that operation's outcome as a typed argument. These are field-like events, so each keeps its own
 * handler list and stays null until a handler is attached.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// Handlers are attached per event with += on the client instance, and a handler attached
        /// to one event never sees another event's completion.
        /// </summary>
        public event System.EventHandler<GetOMAllOutagesCompletedEventArgs> GetOMAllOutagesCompleted;
        public event System.EventHandler<AddOMOutageNotesCompletedEventArgs> AddOMOutageNotesCompleted;
        public event System.EventHandler<AddOMOutageAttachmentsCompletedEventArgs> AddOMOutageAttachmentsCompleted;
        public event System.EventHandler<GetOMOutageCallsForOutageCompletedEventArgs> GetOMOutageCallsForOutageCompleted;
        public event System.EventHandler<GetOMNotesForOutageCompletedEventArgs> GetOMNotesForOutageCompleted;
        public event System.EventHandler<GetOMAttachmentsForOutageCompletedEventArgs> GetOMAttachmentsForOutageCompleted;
        public event System.EventHandler<GetOMRestoreStepsForOutageCompletedEventArgs> GetOMRestoreStepsForOutageCompleted;
        public event System.EventHandler<DownloadOMAttachmentCompletedEventArgs> DownloadOMAttachmentCompleted;
        public event System.EventHandler<GetOMImpactedMetersForOutageCompletedEventArgs> GetOMImpactedMetersForOutageCompleted;
        public event System.EventHandler<GetProtectionElementAndSourceCompletedEventArgs> GetProtectionElementAndSourceCompleted;
        public event System.EventHandler<GetFeederDetailsCompletedEventArgs> GetFeederDetailsCompleted;
        public event System.EventHandler<GetOMOutagesImpactingCustomerCompletedEventArgs> GetOMOutagesImpactingCustomerCompleted;
        public event System.EventHandler<GetOMOutageCallsForCustomerCompletedEventArgs> GetOMOutageCallsForCustomerCompleted;
        public event System.EventHandler<GetOMProposedOutagesByCustomerCompletedEventArgs> GetOMProposedOutagesByCustomerCompleted;
        public event System.EventHandler<UpdateOMOutageCompletedEventArgs> UpdateOMOutageCompleted;
        public event System.EventHandler<UpdateOMOutageCallCompletedEventArgs> UpdateOMOutageCallCompleted;
        public event System.EventHandler<AddUpdateOMRestoreStepsCompletedEventArgs> AddUpdateOMRestoreStepsCompleted;
        public event System.EventHandler<RestoreOMImpactedMetersCompletedEventArgs> RestoreOMImpactedMetersCompleted;
        /// <summary>
        /// Unlike the events above, this one and the next use the base AsyncCompletedEventArgs,
        /// which carries only error, cancellation and user-state data and no typed result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignOMProposedOutageCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RejectOMProposedOutageCompleted;
        /// <summary>
        /// This event returns to the pattern of an operation-specific event-args type.
        /// </summary>
        public event System.EventHandler<GetOMAllDeviceTypesCompletedEventArgs> GetOMAllDeviceTypesCompleted;
    }
}
