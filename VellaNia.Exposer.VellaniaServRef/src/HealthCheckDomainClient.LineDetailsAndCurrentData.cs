/*
 * Forwards health-check queries to a WCF service through the client's channel. The queries cover
 * realtime data, line monitor faults, reconciliation points, line details, load, voltage and
 * overloads, meters, transformers and line monitors. Most operations come in three forms: a
 * blocking call on base.Channel, a Begin/End pair built on IAsyncResult, and an event-based Async
 * method. The Async form hands ClientBase.InvokeAsync three delegates. A begin delegate unpacks an
 * argument array by position and calls Begin. An end delegate wraps the End result in a
 * one-element array. A completion callback raises the matching Completed event. These delegates
 * live in per-operation fields that are created on first use and then reused by later calls.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <summary>
        /// ClientBase.InvokeAsync posts this method as the completion step once the realtime data
        /// call finishes, passing its InvokeAsyncCompletedEventArgs as the untyped state. The
        /// posting goes through the synchronization context captured when the call started, so
        /// handlers usually run on the caller's context, such as a UI thread. If nothing is
        /// subscribed to GetRealtimeDataCompleted, the result and any error are dropped without
        /// notice.
        /// </summary>
        private void OnGetRealtimeDataCompleted(object state) {
            if ((this.GetRealtimeDataCompleted != null)) {
                // The cast relies on InvokeAsync always passing its own completed-args type as
                // state; binding this method as some other SendOrPostCallback with a different
                // state would throw InvalidCastException.
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args, so a handler must check Error before reading the result: when the service
                // call failed, Results carries no value.
                this.GetRealtimeDataCompleted(this, new GetRealtimeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null user state. That is fine for a single outstanding call, but
        /// a caller that starts several at once cannot tell the completions apart in the handler.
        /// </summary>
        public void GetRealtimeDataAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetRealtimeDataAsync(usr, null);
        }
        
        /// <summary>
        /// Starts the realtime data call without blocking and returns at once. The outcome arrives
        /// later only through GetRealtimeDataCompleted. The userState object is handed back
        /// untouched in the event args, so callers can match a completion to its request.
        /// </summary>
        public void GetRealtimeDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // The three delegates are built only on the first call and kept in fields, so repeated
            // calls reuse one instance of each instead of allocating new ones every time.
            if ((this.onBeginGetRealtimeDataDelegate == null)) {
                this.onBeginGetRealtimeDataDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetRealtimeData);
            }
            if ((this.onEndGetRealtimeDataDelegate == null)) {
                this.onEndGetRealtimeDataDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetRealtimeData);
            }
            if ((this.onGetRealtimeDataCompletedDelegate == null)) {
                // The completion callback is a SendOrPostCallback because InvokeAsync posts it
                // through the captured synchronization context rather than calling it on the I/O
                // thread.
                this.onGetRealtimeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRealtimeDataCompleted);
            }
            // The single argument goes in at index 0, which is where the begin delegate reads it
            // back. InvokeAsync runs begin, then end, then posts the completion callback with the
            // end result and userState.
            base.InvokeAsync(this.onBeginGetRealtimeDataDelegate, new object[] {
                        usr}, this.onEndGetRealtimeDataDelegate, this.onGetRealtimeDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service returns the current line monitor faults. A
        /// fault or communication failure surfaces here as an exception rather than through an
        /// event.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineMonitorFault> GetLineMonitorCurrentFaults(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetLineMonitorCurrentFaults(usr);
        }
        
        /// <summary>
        /// EditorBrowsable(Advanced) hides this member from default IntelliSense listings; it is
        /// still public and callable. The callback and asyncState go straight to the channel, and
        /// the returned IAsyncResult must later be passed to EndGetLineMonitorCurrentFaults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorCurrentFaults(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorCurrentFaults(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call. It waits if the call is
        /// still running and rethrows any error the service call raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineMonitorFault> EndGetLineMonitorCurrentFaults(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorCurrentFaults(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape. It takes the user from inValues[0],
        /// exactly where GetLineMonitorCurrentFaultsAsync put it, and starts the channel call. The
        /// callback and asyncState it receives come from InvokeAsync, not from the caller.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorCurrentFaults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetLineMonitorCurrentFaults(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter with the EndOperationDelegate shape. It finishes the call and boxes the fault
        /// list into a one-element array, which becomes Results in the completed event args.
        /// </summary>
        private object[] OnEndGetLineMonitorCurrentFaults(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineMonitorFault> retVal = this.EndGetLineMonitorCurrentFaults(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineMonitorCurrentFaultsCompleted on the captured context. Without a
        /// subscriber the fault list, or the error, is discarded.
        /// </summary>
        private void OnGetLineMonitorCurrentFaultsCompleted(object state) {
            if ((this.GetLineMonitorCurrentFaultsCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorCurrentFaultsCompleted(this, new GetLineMonitorCurrentFaultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorCurrentFaultsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetLineMonitorCurrentFaultsAsync(usr, null);
        }
        
        /// <summary>
        /// Event-based entry for the fault query. The three cached delegates are tied to this
        /// operation's own fields, so its calls do not share state with other operations'
        /// delegates.
        /// </summary>
        public void GetLineMonitorCurrentFaultsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetLineMonitorCurrentFaultsDelegate == null)) {
                this.onBeginGetLineMonitorCurrentFaultsDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorCurrentFaults);
            }
            if ((this.onEndGetLineMonitorCurrentFaultsDelegate == null)) {
                this.onEndGetLineMonitorCurrentFaultsDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorCurrentFaults);
            }
            if ((this.onGetLineMonitorCurrentFaultsCompletedDelegate == null)) {
                this.onGetLineMonitorCurrentFaultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorCurrentFaultsCompleted);
            }
            // Array order must match OnBeginGetLineMonitorCurrentFaults: one element, the user, at
            // index 0.
            base.InvokeAsync(this.onBeginGetLineMonitorCurrentFaultsDelegate, new object[] {
                        usr}, this.onEndGetLineMonitorCurrentFaultsDelegate, this.onGetLineMonitorCurrentFaultsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a pair from the service in one call: Item1 is the list of NodeLoad and Item2 the
        /// list of Generator. Callers read both lists from the same Tuple.
        /// </summary>
        public System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> GetReconciliationPointsRealtime(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetReconciliationPointsRealtime(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReconciliationPointsRealtime(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReconciliationPointsRealtime(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> EndGetReconciliationPointsRealtime(System.IAsyncResult result) {
            return base.Channel.EndGetReconciliationPointsRealtime(result);
        }
        
        /// <summary>
        /// Reads only inValues[0] as the user; the realtime reconciliation query takes no time
        /// range.
        /// </summary>
        private System.IAsyncResult OnBeginGetReconciliationPointsRealtime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetReconciliationPointsRealtime(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The whole Tuple is stored as the single element of the result array, not split into two
        /// entries. A consumer of Results therefore sees one object, not separate lists.
        /// </summary>
        private object[] OnEndGetReconciliationPointsRealtime(System.IAsyncResult result) {
            System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> retVal = this.EndGetReconciliationPointsRealtime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetReconciliationPointsRealtimeCompleted when any handler is attached; with none,
        /// the pair of lists is lost.
        /// </summary>
        private void OnGetReconciliationPointsRealtimeCompleted(object state) {
            if ((this.GetReconciliationPointsRealtimeCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReconciliationPointsRealtimeCompleted(this, new GetReconciliationPointsRealtimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReconciliationPointsRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetReconciliationPointsRealtimeAsync(usr, null);
        }
        
        /// <summary>
        /// Event-based form of the realtime reconciliation query. It packs only the user, and the
        /// completed event carries the NodeLoad and Generator lists together as one Tuple.
        /// </summary>
        public void GetReconciliationPointsRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetReconciliationPointsRealtimeDelegate == null)) {
                this.onBeginGetReconciliationPointsRealtimeDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReconciliationPointsRealtime);
            }
            if ((this.onEndGetReconciliationPointsRealtimeDelegate == null)) {
                this.onEndGetReconciliationPointsRealtimeDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReconciliationPointsRealtime);
            }
            if ((this.onGetReconciliationPointsRealtimeCompletedDelegate == null)) {
                this.onGetReconciliationPointsRealtimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReconciliationPointsRealtimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetReconciliationPointsRealtimeDelegate, new object[] {
                        usr}, this.onEndGetReconciliationPointsRealtimeDelegate, this.onGetReconciliationPointsRealtimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same Tuple shape as the realtime query, but for a time window. Both start and end are
        /// sent to the service as given; this code does no range check or time-zone conversion on
        /// them.
        /// </summary>
        public System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> GetReconciliationPointsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            return base.Channel.GetReconciliationPointsByRange(usr, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReconciliationPointsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReconciliationPointsByRange(usr, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> EndGetReconciliationPointsByRange(System.IAsyncResult result) {
            return base.Channel.EndGetReconciliationPointsByRange(result);
        }
        
        /// <summary>
        /// Unpacks by position: index 0 is the user, 1 is start, 2 is end. DateTime is a value
        /// type, so the two casts unbox the stored values.
        /// </summary>
        private System.IAsyncResult OnBeginGetReconciliationPointsByRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // If the packing order in GetReconciliationPointsByRangeAsync were changed, for
            // example with start and end swapped, these casts would still succeed. The window
            // would then be reversed silently, with no error to reveal it.
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetReconciliationPointsByRange(usr, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ranged reconciliation Tuple as Results[0] for the completed event args.
        /// </summary>
        private object[] OnEndGetReconciliationPointsByRange(System.IAsyncResult result) {
            System.Tuple<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.NodeLoad>, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Generator>> retVal = this.EndGetReconciliationPointsByRange(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetReconciliationPointsByRangeCompleted. UserState lets a handler tell which of
        /// several overlapping range requests finished.
        /// </summary>
        private void OnGetReconciliationPointsByRangeCompleted(object state) {
            if ((this.GetReconciliationPointsByRangeCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReconciliationPointsByRangeCompleted(this, new GetReconciliationPointsByRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReconciliationPointsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            this.GetReconciliationPointsByRangeAsync(usr, start, end, null);
        }
        
        /// <summary>
        /// Event-based ranged query. Each call boxes start and end into a fresh object array, so
        /// later changes to the caller's variables do not affect a call already started.
        /// </summary>
        public void GetReconciliationPointsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetReconciliationPointsByRangeDelegate == null)) {
                this.onBeginGetReconciliationPointsByRangeDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReconciliationPointsByRange);
            }
            if ((this.onEndGetReconciliationPointsByRangeDelegate == null)) {
                this.onEndGetReconciliationPointsByRangeDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReconciliationPointsByRange);
            }
            if ((this.onGetReconciliationPointsByRangeCompletedDelegate == null)) {
                this.onGetReconciliationPointsByRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReconciliationPointsByRangeCompleted);
            }
            // Order here, {usr, start, end}, is the contract with
            // OnBeginGetReconciliationPointsByRange, which reads indexes 0, 1 and 2.
            base.InvokeAsync(this.onBeginGetReconciliationPointsByRangeDelegate, new object[] {
                        usr,
                        start,
                        end}, this.onEndGetReconciliationPointsByRangeDelegate, this.onGetReconciliationPointsByRangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches one LineDetails object for the given line, rather than a list. Any lineID value
        /// is passed through unchecked, so its validity is decided by the service.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.LineDetails GetLineDetails(VellaNia.Exposer.VellaniaServRef.User usr, int lineID) {
            return base.Channel.GetLineDetails(usr, lineID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineDetails(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineDetails(usr, lineID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.LineDetails EndGetLineDetails(System.IAsyncResult result) {
            return base.Channel.EndGetLineDetails(result);
        }
        
        /// <summary>
        /// inValues[1] is unboxed as int. It holds a boxed int because GetLineDetailsAsync stores
        /// the lineID parameter there; for lineID 42 the array is {usr, 42}, and this method
        /// rebuilds BeginGetLineDetails(usr, 42, callback, state).
        /// </summary>
        private System.IAsyncResult OnBeginGetLineDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // An unboxing cast to int requires exactly a boxed int. Storing a long or short at
            // this index would throw InvalidCastException, even for a value that fits.
            int lineID = ((int)(inValues[1]));
            return this.BeginGetLineDetails(usr, lineID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the single LineDetails result as Results[0] for GetLineDetailsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetLineDetails(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.LineDetails retVal = this.EndGetLineDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineDetailsCompleted. Without a subscriber the fetched details, or the error,
        /// are dropped.
        /// </summary>
        private void OnGetLineDetailsCompleted(object state) {
            if ((this.GetLineDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineDetailsCompleted(this, new GetLineDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineDetailsAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID) {
            this.GetLineDetailsAsync(usr, lineID, null);
        }
        
        /// <summary>
        /// Event-based single-line query. It caches its own begin, end and completion delegates the
        /// same way as the other operations.
        /// </summary>
        public void GetLineDetailsAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, object userState) {
            if ((this.onBeginGetLineDetailsDelegate == null)) {
                this.onBeginGetLineDetailsDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineDetails);
            }
            if ((this.onEndGetLineDetailsDelegate == null)) {
                this.onEndGetLineDetailsDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineDetails);
            }
            if ((this.onGetLineDetailsCompletedDelegate == null)) {
                this.onGetLineDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineDetailsCompleted);
            }
            // Packs {usr, lineID} in the order OnBeginGetLineDetails reads them.
            base.InvokeAsync(this.onBeginGetLineDetailsDelegate, new object[] {
                        usr,
                        lineID}, this.onEndGetLineDetailsDelegate, this.onGetLineDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a list of LineDetails for one line across a time window, whereas GetLineDetails
        /// returns a single object. The line id and both bounds go to the service unchanged.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> GetLineLoad(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end) {
            return base.Channel.GetLineLoad(usr, lineID, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineLoad(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineLoad(usr, lineID, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> EndGetLineLoad(System.IAsyncResult result) {
            return base.Channel.EndGetLineLoad(result);
        }
        
        /// <summary>
        /// Four arguments, by position: 0 is the user, 1 is lineID as a boxed int, 2 is start and 3
        /// is end. For the request (usr, 7, start, end) the array is {usr, 7, start, end}.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int lineID = ((int)(inValues[1]));
            // start and end share the DateTime type, so an order mistake between them would not be
            // caught by the casts.
            System.DateTime start = ((System.DateTime)(inValues[2]));
            System.DateTime end = ((System.DateTime)(inValues[3]));
            return this.BeginGetLineLoad(usr, lineID, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list of load samples as Results[0].
        /// </summary>
        private object[] OnEndGetLineLoad(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> retVal = this.EndGetLineLoad(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineLoadCompleted; the list reaches handlers only through the completed event
        /// args.
        /// </summary>
        private void OnGetLineLoadCompleted(object state) {
            if ((this.GetLineLoadCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineLoadCompleted(this, new GetLineLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineLoadAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end) {
            this.GetLineLoadAsync(usr, lineID, start, end, null);
        }
        
        /// <summary>
        /// Event-based load query for one line and window. Its delegates are cached separately from
        /// the voltage query, even though the two share the same argument and result shapes.
        /// </summary>
        public void GetLineLoadAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetLineLoadDelegate == null)) {
                this.onBeginGetLineLoadDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineLoad);
            }
            if ((this.onEndGetLineLoadDelegate == null)) {
                this.onEndGetLineLoadDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineLoad);
            }
            if ((this.onGetLineLoadCompletedDelegate == null)) {
                this.onGetLineLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineLoadCompleted);
            }
            // The order {usr, lineID, start, end} must match the indexes read in
            // OnBeginGetLineLoad.
            base.InvokeAsync(this.onBeginGetLineLoadDelegate, new object[] {
                        usr,
                        lineID,
                        start,
                        end}, this.onEndGetLineLoadDelegate, this.onGetLineLoadCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same signature and result type as GetLineLoad, but routed to the service's voltage
        /// operation. Swapping the two would still compile, so a wrong choice only shows up in the
        /// data.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> GetLineVoltage(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end) {
            return base.Channel.GetLineVoltage(usr, lineID, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineVoltage(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineVoltage(usr, lineID, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> EndGetLineVoltage(System.IAsyncResult result) {
            return base.Channel.EndGetLineVoltage(result);
        }
        
        /// <summary>
        /// Unpacks user, boxed lineID, start and end from indexes 0 to 3, mirroring
        /// GetLineVoltageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineVoltage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int lineID = ((int)(inValues[1]));
            System.DateTime start = ((System.DateTime)(inValues[2]));
            System.DateTime end = ((System.DateTime)(inValues[3]));
            return this.BeginGetLineVoltage(usr, lineID, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the voltage list as Results[0].
        /// </summary>
        private object[] OnEndGetLineVoltage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineDetails> retVal = this.EndGetLineVoltage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineVoltageCompleted only when at least one handler is attached.
        /// </summary>
        private void OnGetLineVoltageCompleted(object state) {
            if ((this.GetLineVoltageCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineVoltageCompleted(this, new GetLineVoltageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineVoltageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end) {
            this.GetLineVoltageAsync(usr, lineID, start, end, null);
        }
        
        /// <summary>
        /// Event-based voltage query for one line and window, using its own three cached delegates.
        /// </summary>
        public void GetLineVoltageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int lineID, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetLineVoltageDelegate == null)) {
                this.onBeginGetLineVoltageDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineVoltage);
            }
            if ((this.onEndGetLineVoltageDelegate == null)) {
                this.onEndGetLineVoltageDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineVoltage);
            }
            if ((this.onGetLineVoltageCompletedDelegate == null)) {
                this.onGetLineVoltageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineVoltageCompleted);
            }
            // Packing order must stay aligned with OnBeginGetLineVoltage: user, lineID, start,
            // end.
            base.InvokeAsync(this.onBeginGetLineVoltageDelegate, new object[] {
                        usr,
                        lineID,
                        start,
                        end}, this.onEndGetLineVoltageDelegate, this.onGetLineVoltageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Window query across lines. It takes no lineID and returns a list of LineOverload entries
        /// for the given start and end.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineOverload> GetLineOverload(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            return base.Channel.GetLineOverload(usr, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineOverload(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineOverload(usr, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineOverload> EndGetLineOverload(System.IAsyncResult result) {
            return base.Channel.EndGetLineOverload(result);
        }
        
        /// <summary>
        /// Reads the user, start and end from indexes 0, 1 and 2; the layout matches the ranged
        /// reconciliation query, but the result type differs.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineOverload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetLineOverload(usr, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the overload list as Results[0].
        /// </summary>
        private object[] OnEndGetLineOverload(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LineOverload> retVal = this.EndGetLineOverload(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineOverloadCompleted. Any error from the service arrives here in e.Error
        /// rather than being thrown.
        /// </summary>
        private void OnGetLineOverloadCompleted(object state) {
            if ((this.GetLineOverloadCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineOverloadCompleted(this, new GetLineOverloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineOverloadAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            this.GetLineOverloadAsync(usr, start, end, null);
        }
        
        /// <summary>
        /// Event-based overload query. Only the user and the two bounds travel in the argument
        /// array.
        /// </summary>
        public void GetLineOverloadAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetLineOverloadDelegate == null)) {
                this.onBeginGetLineOverloadDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineOverload);
            }
            if ((this.onEndGetLineOverloadDelegate == null)) {
                this.onEndGetLineOverloadDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineOverload);
            }
            if ((this.onGetLineOverloadCompletedDelegate == null)) {
                this.onGetLineOverloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineOverloadCompleted);
            }
            // Packs {usr, start, end} for OnBeginGetLineOverload.
            base.InvokeAsync(this.onBeginGetLineOverloadDelegate, new object[] {
                        usr,
                        start,
                        end}, this.onEndGetLineOverloadDelegate, this.onGetLineOverloadCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that takes only the user and returns the current Meter list.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> GetCurrentMeters(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentMeters(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndGetCurrentMeters(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentMeters(result);
        }
        
        /// <summary>
        /// Takes the user from index 0, the only argument this operation has.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentMeters(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the meter list as Results[0] for GetCurrentMetersCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCurrentMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndGetCurrentMeters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCurrentMetersCompleted; without a subscriber the meter list is lost.
        /// </summary>
        private void OnGetCurrentMetersCompleted(object state) {
            if ((this.GetCurrentMetersCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentMetersCompleted(this, new GetCurrentMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentMetersAsync(usr, null);
        }
        
        /// <summary>
        /// Event-based meter query. Its cached delegates are created on the first call and reused
        /// afterwards.
        /// </summary>
        public void GetCurrentMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentMetersDelegate == null)) {
                this.onBeginGetCurrentMetersDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetCurrentMeters);
            }
            if ((this.onEndGetCurrentMetersDelegate == null)) {
                this.onEndGetCurrentMetersDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetCurrentMeters);
            }
            if ((this.onGetCurrentMetersCompletedDelegate == null)) {
                this.onGetCurrentMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentMetersDelegate, new object[] {
                        usr}, this.onEndGetCurrentMetersDelegate, this.onGetCurrentMetersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call for the current Transformer list; the user is its only argument.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> GetCurrentTransformers(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentTransformers(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentTransformers(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentTransformers(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> EndGetCurrentTransformers(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentTransformers(result);
        }
        
        /// <summary>
        /// Reads the user from inValues[0], matching the one-element array built by
        /// GetCurrentTransformersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentTransformers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentTransformers(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the transformer list as Results[0].
        /// </summary>
        private object[] OnEndGetCurrentTransformers(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> retVal = this.EndGetCurrentTransformers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCurrentTransformersCompleted on the synchronization context captured when the
        /// call started.
        /// </summary>
        private void OnGetCurrentTransformersCompleted(object state) {
            if ((this.GetCurrentTransformersCompleted != null)) {
                System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentTransformersCompleted(this, new GetCurrentTransformersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentTransformersAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentTransformersAsync(usr, null);
        }
        
        /// <summary>
        /// Event-based transformer query, following the same begin, end and completion flow as the
        /// other current-data queries.
        /// </summary>
        public void GetCurrentTransformersAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentTransformersDelegate == null)) {
                this.onBeginGetCurrentTransformersDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetCurrentTransformers);
            }
            if ((this.onEndGetCurrentTransformersDelegate == null)) {
                this.onEndGetCurrentTransformersDelegate = new System.ServiceModel.ClientBase<global::VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetCurrentTransformers);
            }
            if ((this.onGetCurrentTransformersCompletedDelegate == null)) {
                this.onGetCurrentTransformersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentTransformersCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentTransformersDelegate, new object[] {
                        usr}, this.onEndGetCurrentTransformersDelegate, this.onGetCurrentTransformersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the current line monitors as a list of GSDevice. It waits on
        /// the channel until the service replies or throws.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSDevice> GetCurrentLineMonitors(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentLineMonitors(usr);
        }
    }
}
