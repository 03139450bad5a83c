/*
 * Declares completion events on a partial WCF client for the IHealthCheckDomain contract, covering
 * CDR meters, outages, last-gasp messages, excluded meters and LMs, outage alert mails and
 * boundary-meter statistics. Each event is typed by its own event-args class, so a handler
 * receives data shaped for that one operation.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        public event System.EventHandler<GetAllCDRMetersCompletedEventArgs> GetAllCDRMetersCompleted;
        public event System.EventHandler<GetCurrentOutagesCompletedEventArgs> GetCurrentOutagesCompleted;
        public event System.EventHandler<GetLastGaspMessagesCompletedEventArgs> GetLastGaspMessagesCompleted;
        public event System.EventHandler<GetLastGaspMessagesForOutageCompletedEventArgs> GetLastGaspMessagesForOutageCompleted;
        /// <summary>
        /// The base AsyncCompletedEventArgs exposes only Error, Cancelled and UserState, so
        /// handlers of this event get no result value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateLastGaspHandledFlagCompleted;
        public event System.EventHandler<GetOMCurrentProposedOutagesCompletedEventArgs> GetOMCurrentProposedOutagesCompleted;
        public event System.EventHandler<GetOMLatestMeterOutagesCompletedEventArgs> GetOMLatestMeterOutagesCompleted;
        /// <summary>
        /// Like the event above, the next two add/update events carry no result, only error,
        /// cancellation and user state.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateExcludedMeterCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateExcludedLMCompleted;
        public event System.EventHandler<GetAllExcludedMetersCompletedEventArgs> GetAllExcludedMetersCompleted;
        /// <summary>
        /// Also carries no result, unlike GetOMOutageAlertMailsCompleted below, which has its own
        /// args type.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateOutageAlertMailsCompleted;
        public event System.EventHandler<GetOMOutageAlertMailsCompletedEventArgs> GetOMOutageAlertMailsCompleted;
        public event System.EventHandler<GetNonExcludedLMCompletedEventArgs> GetNonExcludedLMCompleted;
        public event System.EventHandler<GetAllExcludedLMCompletedEventArgs> GetAllExcludedLMCompleted;
        /// <summary>
        /// Boundary-meter events each use a separate args type, one for last readings and one each
        /// for load, voltage and SCADA min/max/avg.
        /// </summary>
        public event System.EventHandler<GetAllBoundaryMetersLastReadingsCompletedEventArgs> GetAllBoundaryMetersLastReadingsCompleted;
        public event System.EventHandler<GetAllBoundaryMeterLoadMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterLoadMinMaxAvgCompleted;
        public event System.EventHandler<GetAllBoundaryMeterVoltageMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterVoltageMinMaxAvgCompleted;
        public event System.EventHandler<GetAllBoundaryMeterScadaMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterScadaMinMaxAvgCompleted;
        public event System.EventHandler<GetBMVoltageMinMaxAvgCompletedEventArgs> GetBMVoltageMinMaxAvgCompleted;
        public event System.EventHandler<GetBMScadaMinMaxAvgCompletedEventArgs> GetBMScadaMinMaxAvgCompleted;
    }
}
