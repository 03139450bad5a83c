/*
 * Wraps the outage-management operations of a WCF service contract in a client proxy, offering
 * three calling styles per operation: a blocking call, a Begin/End pair, and an event-based Async
 * method. Blocking and Begin/End members forward straight to the channel that ClientBase opens.
 * For the event-based style, an XAsync method packs its arguments into an object array and hands
 * ClientBase.InvokeAsync a begin adapter that unpacks the array by index, an end adapter that
 * wraps the result in a one-element array, and a completion callback. The completion callback
 * turns ClientBase's generic completion arguments into the operation's typed event arguments and
 * raises the matching Completed event. The adapter delegates live in instance fields and are
 * created on first use, then reused by later calls.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// Completion callback passed to InvokeAsync for the matching-customers call; ClientBase
        /// delivers its completion arguments here as the untyped state, and if nobody has
        /// subscribed to GetMatchingCustomersCompleted the result, any error and the cancel flag
        /// are all discarded without notice.
        /// </summary>
        private void OnGetMatchingCustomersCompleted(object state) {
            if ((this.GetMatchingCustomersCompleted != null)) {
                // The cast holds because InvokeAsync is the only caller of this callback, and it
                // always passes its own InvokeAsyncCompletedEventArgs as the state.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the object array built by the end adapter, or null when the call
                // failed; the typed event arguments expose it to handlers together with Error,
                // Cancelled and the caller's UserState token.
                this.GetMatchingCustomersCompleted(this, new GetMatchingCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes no userState, so a handler cannot tell apart two
        /// overlapping calls started this way.
        /// </summary>
        public void GetMatchingCustomersAsync(User usr, Customer criteria) {
            this.GetMatchingCustomersAsync(usr, criteria, null);
        }

        /// <summary>
        /// The three delegate fields are filled on the first call only, and later calls reuse the
        /// same instances; the argument array must keep usr at index 0 and criteria at index 1,
        /// because the begin adapter reads the values back by position.
        /// </summary>
        public void GetMatchingCustomersAsync(User usr, Customer criteria, object userState) {
            if ((this.onBeginGetMatchingCustomersDelegate == null)) {
                this.onBeginGetMatchingCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMatchingCustomers);
            }
            if ((this.onEndGetMatchingCustomersDelegate == null)) {
                this.onEndGetMatchingCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMatchingCustomers);
            }
            if ((this.onGetMatchingCustomersCompletedDelegate == null)) {
                this.onGetMatchingCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMatchingCustomersCompleted);
            }
            // InvokeAsync returns at once; the begin delegate starts the channel call, the end
            // delegate collects its result, and the completion delegate is then invoked with the
            // userState echoed back.
            base.InvokeAsync(this.onBeginGetMatchingCustomersDelegate, new object[] {
                        usr,
                        criteria}, this.onEndGetMatchingCustomersDelegate, this.onGetMatchingCustomersCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call on the channel; a service fault or transport failure comes back to the
        /// caller as an exception, not as a false or empty result.
        /// </summary>
        public System.Collections.Generic.List<OutageCall> GetOMUnassignedOutageCalls(User usr) {
            return base.Channel.GetOMUnassignedOutageCalls(usr);
        }

        /// <summary>
        /// Advanced browsable state keeps this Begin/End pair out of the default IntelliSense list;
        /// the channel's own asynchronous begin is returned unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMUnassignedOutageCalls(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMUnassignedOutageCalls(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetOMUnassignedOutageCalls, and is where
        /// an error raised on the channel is rethrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageCall> EndGetOMUnassignedOutageCalls(System.IAsyncResult result) {
            return base.Channel.EndGetOMUnassignedOutageCalls(result);
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync: inValues is the array built in
        /// GetOMUnassignedOutageCallsAsync, so slot 0 is the user; reordering that array would make
        /// this cast fail at run time.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMUnassignedOutageCalls(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOMUnassignedOutageCalls(usr, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter: wraps the returned list in a one-element array, which later surfaces as
        /// e.Results in the completion callback.
        /// </summary>
        private object[] OnEndGetOMUnassignedOutageCalls(System.IAsyncResult result) {
            System.Collections.Generic.List<OutageCall> retVal = this.EndGetOMUnassignedOutageCalls(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOMUnassignedOutageCallsCompleted with typed arguments; with no subscriber, the
        /// outcome is dropped.
        /// </summary>
        private void OnGetOMUnassignedOutageCallsCompleted(object state) {
            if ((this.GetOMUnassignedOutageCallsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMUnassignedOutageCallsCompleted(this, new GetOMUnassignedOutageCallsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState token.
        /// </summary>
        public void GetOMUnassignedOutageCallsAsync(User usr) {
            this.GetOMUnassignedOutageCallsAsync(usr, null);
        }
        
        /// <summary>
        /// The adapter delegates are created lazily and cached in fields, so repeated calls
        /// allocate only the argument array.
        /// </summary>
        public void GetOMUnassignedOutageCallsAsync(User usr, object userState) {
            if ((this.onBeginGetOMUnassignedOutageCallsDelegate == null)) {
                this.onBeginGetOMUnassignedOutageCallsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMUnassignedOutageCalls);
            }
            if ((this.onEndGetOMUnassignedOutageCallsDelegate == null)) {
                this.onEndGetOMUnassignedOutageCallsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMUnassignedOutageCalls);
            }
            if ((this.onGetOMUnassignedOutageCallsCompletedDelegate == null)) {
                this.onGetOMUnassignedOutageCallsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMUnassignedOutageCallsCompleted);
            }
            // A one-element array is packed here because the begin adapter reads only inValues[0].
            base.InvokeAsync(this.onBeginGetOMUnassignedOutageCallsDelegate, new object[] {
                        usr}, this.onEndGetOMUnassignedOutageCallsDelegate, this.onGetOMUnassignedOutageCallsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the outage-call list from the channel; exceptions propagate to the
        /// caller.
        /// </summary>
        public System.Collections.Generic.List<OutageCall> GetOMAllOutageCalls(User usr) {
            return base.Channel.GetOMAllOutageCalls(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAllOutageCalls(User usr, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel's asynchronous begin; the callback and asyncState pass
            // through untouched.
            return base.Channel.BeginGetOMAllOutageCalls(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageCall> EndGetOMAllOutageCalls(System.IAsyncResult result) {
            // Pairs with BeginGetOMAllOutageCalls and must be given the IAsyncResult that call
            // returned.
            return base.Channel.EndGetOMAllOutageCalls(result);
        }
        
        /// <summary>
        /// Unpacks the single user argument from slot 0 of the array built in
        /// GetOMAllOutageCallsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAllOutageCalls(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOMAllOutageCalls(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the list as the only element of the result array.
        /// </summary>
        private object[] OnEndGetOMAllOutageCalls(System.IAsyncResult result) {
            System.Collections.Generic.List<OutageCall> retVal = this.EndGetOMAllOutageCalls(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for the all-outage-calls request; this does nothing when the event has
        /// no handler.
        /// </summary>
        private void OnGetOMAllOutageCallsCompleted(object state) {
            if ((this.GetOMAllOutageCallsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAllOutageCallsCompleted(this, new GetOMAllOutageCallsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMAllOutageCallsAsync(User usr) {
            this.GetOMAllOutageCallsAsync(usr, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods, using this operation's own three
        /// fields, so adapters for different operations never mix.
        /// </summary>
        public void GetOMAllOutageCallsAsync(User usr, object userState) {
            if ((this.onBeginGetOMAllOutageCallsDelegate == null)) {
                this.onBeginGetOMAllOutageCallsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMAllOutageCalls);
            }
            if ((this.onEndGetOMAllOutageCallsDelegate == null)) {
                this.onEndGetOMAllOutageCallsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMAllOutageCalls);
            }
            if ((this.onGetOMAllOutageCallsCompletedDelegate == null)) {
                this.onGetOMAllOutageCallsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAllOutageCallsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAllOutageCallsDelegate, new object[] {
                        usr}, this.onEndGetOMAllOutageCallsDelegate, this.onGetOMAllOutageCallsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one outage call together with a recipient string and returns the service's boolean
        /// answer; the proxy does not check emailTo.
        /// </summary>
        public bool AddOMOutageCall(User usr, OutageCall call, string emailTo) {
            return base.Channel.AddOMOutageCall(usr, call, emailTo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOMOutageCall(User usr, OutageCall call, string emailTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOMOutageCall(usr, call, emailTo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddOMOutageCall(System.IAsyncResult result) {
            return base.Channel.EndAddOMOutageCall(result);
        }
        
        /// <summary>
        /// Three slots are read in the order usr, call, emailTo, matching the array built in
        /// AddOMOutageCallAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddOMOutageCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.OutageCall call = ((VellaNia.Exposer.VellaniaServRef.OutageCall)(inValues[1]));
            // Casting a null object to string yields null without throwing, so a null emailTo
            // reaches the service as null.
            string emailTo = ((string)(inValues[2]));
            return this.BeginAddOMOutageCall(usr, call, emailTo, callback, asyncState);
        }
        
        /// <summary>
        /// The boolean is boxed into the single result slot; for example, a true reply becomes
        /// e.Results[0] holding a boxed true.
        /// </summary>
        private object[] OnEndAddOMOutageCall(System.IAsyncResult result) {
            bool retVal = this.EndAddOMOutageCall(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddOMOutageCallCompleted; when an error occurs, e.Error is set and the typed
        /// arguments carry it to the handler.
        /// </summary>
        private void OnAddOMOutageCallCompleted(object state) {
            if ((this.AddOMOutageCallCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddOMOutageCallCompleted(this, new AddOMOutageCallCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddOMOutageCallAsync(User usr, OutageCall call, string emailTo) {
            this.AddOMOutageCallAsync(usr, call, emailTo, null);
        }
        
        /// <summary>
        /// The array order usr, call, emailTo here is the contract with OnBeginAddOMOutageCall's
        /// indexes 0, 1 and 2.
        /// </summary>
        public void AddOMOutageCallAsync(User usr, OutageCall call, string emailTo, object userState) {
            if ((this.onBeginAddOMOutageCallDelegate == null)) {
                this.onBeginAddOMOutageCallDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddOMOutageCall);
            }
            if ((this.onEndAddOMOutageCallDelegate == null)) {
                this.onEndAddOMOutageCallDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddOMOutageCall);
            }
            if ((this.onAddOMOutageCallCompletedDelegate == null)) {
                this.onAddOMOutageCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOMOutageCallCompleted);
            }
            base.InvokeAsync(this.onBeginAddOMOutageCallDelegate, new object[] {
                        usr,
                        call,
                        emailTo}, this.onEndAddOMOutageCallDelegate, this.onAddOMOutageCallCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a new outage, a list of outage-call IDs and a recipient string, and returns a
        /// nullable integer from the service, so callers must handle a reply with no value.
        /// </summary>
        public System.Nullable<int> AddOMNewOutage(User usr, Outage outage, System.Collections.Generic.List<int> outageCallsToLink, string emailTo) {
            return base.Channel.AddOMNewOutage(usr, outage, outageCallsToLink, emailTo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOMNewOutage(User usr, Outage outage, System.Collections.Generic.List<int> outageCallsToLink, string emailTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOMNewOutage(usr, outage, outageCallsToLink, emailTo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<int> EndAddOMNewOutage(System.IAsyncResult result) {
            return base.Channel.EndAddOMNewOutage(result);
        }
        
        /// <summary>
        /// Four positional slots: 0 user, 1 outage, 2 the ID list, 3 the recipient string;
        /// reference casts let null values pass through unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginAddOMNewOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.Outage outage = ((VellaNia.Exposer.VellaniaServRef.Outage)(inValues[1]));
            System.Collections.Generic.List<int> outageCallsToLink = ((System.Collections.Generic.List<int>)(inValues[2]));
            string emailTo = ((string)(inValues[3]));
            return this.BeginAddOMNewOutage(usr, outage, outageCallsToLink, emailTo, callback, asyncState);
        }
        
        /// <summary>
        /// Boxing a Nullable&lt;int&gt; stores either the plain int or a null reference, so a reply
        /// of 42 puts a boxed 42 in e.Results[0], and a reply with no value puts null there.
        /// </summary>
        private object[] OnEndAddOMNewOutage(System.IAsyncResult result) {
            System.Nullable<int> retVal = this.EndAddOMNewOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for AddOMNewOutage; unwrapping Results[0] back into the nullable is
        /// left to the event-arguments class.
        /// </summary>
        private void OnAddOMNewOutageCompleted(object state) {
            if ((this.AddOMNewOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddOMNewOutageCompleted(this, new AddOMNewOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddOMNewOutageAsync(User usr, Outage outage, System.Collections.Generic.List<int> outageCallsToLink, string emailTo) {
            this.AddOMNewOutageAsync(usr, outage, outageCallsToLink, emailTo, null);
        }
        
        /// <summary>
        /// Packs four arguments in the order the begin adapter expects, then hands the call to
        /// InvokeAsync with this operation's cached delegates.
        /// </summary>
        public void AddOMNewOutageAsync(User usr, Outage outage, System.Collections.Generic.List<int> outageCallsToLink, string emailTo, object userState) {
            if ((this.onBeginAddOMNewOutageDelegate == null)) {
                this.onBeginAddOMNewOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddOMNewOutage);
            }
            if ((this.onEndAddOMNewOutageDelegate == null)) {
                this.onEndAddOMNewOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddOMNewOutage);
            }
            if ((this.onAddOMNewOutageCompletedDelegate == null)) {
                this.onAddOMNewOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOMNewOutageCompleted);
            }
            base.InvokeAsync(this.onBeginAddOMNewOutageDelegate, new object[] {
                        usr,
                        outage,
                        outageCallsToLink,
                        emailTo}, this.onEndAddOMNewOutageDelegate, this.onAddOMNewOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes one outage ID with two ID lists, calls to link and calls to remove, and returns
        /// the service's boolean answer.
        /// </summary>
        public bool OMLinkOutageCallsToOutage(User usr, int outageID, System.Collections.Generic.List<int> outageCallsIDs, System.Collections.Generic.List<int> removeCallsIDs) {
            return base.Channel.OMLinkOutageCallsToOutage(usr, outageID, outageCallsIDs, removeCallsIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOMLinkOutageCallsToOutage(User usr, int outageID, System.Collections.Generic.List<int> outageCallsIDs, System.Collections.Generic.List<int> removeCallsIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOMLinkOutageCallsToOutage(usr, outageID, outageCallsIDs, removeCallsIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndOMLinkOutageCallsToOutage(System.IAsyncResult result) {
            return base.Channel.EndOMLinkOutageCallsToOutage(result);
        }
        
        private System.IAsyncResult OnBeginOMLinkOutageCallsToOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Unboxes slot 1; the value was boxed from the int parameter in
            // OMLinkOutageCallsToOutageAsync, so it is always an int here, and putting any other
            // type in that slot would throw InvalidCastException.
            int outageID = ((int)(inValues[1]));
            System.Collections.Generic.List<int> outageCallsIDs = ((System.Collections.Generic.List<int>)(inValues[2]));
            System.Collections.Generic.List<int> removeCallsIDs = ((System.Collections.Generic.List<int>)(inValues[3]));
            return this.BeginOMLinkOutageCallsToOutage(usr, outageID, outageCallsIDs, removeCallsIDs, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the boolean reply as the single element of e.Results.
        /// </summary>
        private object[] OnEndOMLinkOutageCallsToOutage(System.IAsyncResult result) {
            bool retVal = this.EndOMLinkOutageCallsToOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises OMLinkOutageCallsToOutageCompleted; without a handler, the link result is lost.
        /// </summary>
        private void OnOMLinkOutageCallsToOutageCompleted(object state) {
            if ((this.OMLinkOutageCallsToOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.OMLinkOutageCallsToOutageCompleted(this, new OMLinkOutageCallsToOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OMLinkOutageCallsToOutageAsync(User usr, int outageID, System.Collections.Generic.List<int> outageCallsIDs, System.Collections.Generic.List<int> removeCallsIDs) {
            this.OMLinkOutageCallsToOutageAsync(usr, outageID, outageCallsIDs, removeCallsIDs, null);
        }
        
        /// <summary>
        /// outageID is boxed into the argument array at index 1, between the user and the two
        /// lists; OnBeginOMLinkOutageCallsToOutage depends on that layout.
        /// </summary>
        public void OMLinkOutageCallsToOutageAsync(User usr, int outageID, System.Collections.Generic.List<int> outageCallsIDs, System.Collections.Generic.List<int> removeCallsIDs, object userState) {
            if ((this.onBeginOMLinkOutageCallsToOutageDelegate == null)) {
                this.onBeginOMLinkOutageCallsToOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginOMLinkOutageCallsToOutage);
            }
            if ((this.onEndOMLinkOutageCallsToOutageDelegate == null)) {
                this.onEndOMLinkOutageCallsToOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndOMLinkOutageCallsToOutage);
            }
            if ((this.onOMLinkOutageCallsToOutageCompletedDelegate == null)) {
                this.onOMLinkOutageCallsToOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOMLinkOutageCallsToOutageCompleted);
            }
            base.InvokeAsync(this.onBeginOMLinkOutageCallsToOutageDelegate, new object[] {
                        usr,
                        outageID,
                        outageCallsIDs,
                        removeCallsIDs}, this.onEndOMLinkOutageCallsToOutageDelegate, this.onOMLinkOutageCallsToOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of an outage list for the given user from the channel.
        /// </summary>
        public System.Collections.Generic.List<Outage> GetOmOutagesAndFuturePlanned(User usr) {
            return base.Channel.GetOmOutagesAndFuturePlanned(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOmOutagesAndFuturePlanned(User usr, System.AsyncCallback callback, object asyncState) {
            // Forwards the begin call together with the caller's callback and state.
            return base.Channel.BeginGetOmOutagesAndFuturePlanned(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Outage> EndGetOmOutagesAndFuturePlanned(System.IAsyncResult result) {
            // Completes a call started by BeginGetOmOutagesAndFuturePlanned; channel errors
            // surface here.
            return base.Channel.EndGetOmOutagesAndFuturePlanned(result);
        }
        
        /// <summary>
        /// Slot 0 holds the user packed in GetOmOutagesAndFuturePlannedAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOmOutagesAndFuturePlanned(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOmOutagesAndFuturePlanned(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The returned list becomes the single element of the completion results.
        /// </summary>
        private object[] OnEndGetOmOutagesAndFuturePlanned(System.IAsyncResult result) {
            System.Collections.Generic.List<Outage> retVal = this.EndGetOmOutagesAndFuturePlanned(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the completion state to typed arguments and raises the event only if a handler
        /// is attached.
        /// </summary>
        private void OnGetOmOutagesAndFuturePlannedCompleted(object state) {
            if ((this.GetOmOutagesAndFuturePlannedCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOmOutagesAndFuturePlannedCompleted(this, new GetOmOutagesAndFuturePlannedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOmOutagesAndFuturePlannedAsync(User usr) {
            this.GetOmOutagesAndFuturePlannedAsync(usr, null);
        }
        
        /// <summary>
        /// Lazily caches the adapter delegates for this operation, then starts the call with a
        /// one-element argument array.
        /// </summary>
        public void GetOmOutagesAndFuturePlannedAsync(User usr, object userState) {
            if ((this.onBeginGetOmOutagesAndFuturePlannedDelegate == null)) {
                this.onBeginGetOmOutagesAndFuturePlannedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOmOutagesAndFuturePlanned);
            }
            if ((this.onEndGetOmOutagesAndFuturePlannedDelegate == null)) {
                this.onEndGetOmOutagesAndFuturePlannedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOmOutagesAndFuturePlanned);
            }
            if ((this.onGetOmOutagesAndFuturePlannedCompletedDelegate == null)) {
                this.onGetOmOutagesAndFuturePlannedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOmOutagesAndFuturePlannedCompleted);
            }
            base.InvokeAsync(this.onBeginGetOmOutagesAndFuturePlannedDelegate, new object[] {
                        usr}, this.onEndGetOmOutagesAndFuturePlannedDelegate, this.onGetOmOutagesAndFuturePlannedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches one outage by integer id; whatever the service returns for an unknown id is
        /// passed back unchanged.
        /// </summary>
        public Outage GetOMOutageForID(User usr, int id) {
            return base.Channel.GetOMOutageForID(usr, id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMOutageForID(User usr, int id, System.AsyncCallback callback, object asyncState) {
            // The id travels as a separate argument after the user in the begin call.
            return base.Channel.BeginGetOMOutageForID(usr, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Outage EndGetOMOutageForID(System.IAsyncResult result) {
            return base.Channel.EndGetOMOutageForID(result);
        }
        
        private System.IAsyncResult OnBeginGetOMOutageForID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Unboxes the id that GetOMOutageForIDAsync boxed at index 1, so the cast always sees
            // an int.
            int id = ((int)(inValues[1]));
            return this.BeginGetOMOutageForID(usr, id, callback, asyncState);
        }
        
        /// <summary>
        /// A null outage from the service is stored as a null element, and the array itself is
        /// still non-null.
        /// </summary>
        private object[] OnEndGetOMOutageForID(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Outage retVal = this.EndGetOMOutageForID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOMOutageForIDCompleted with the outage wrapped in typed arguments.
        /// </summary>
        private void OnGetOMOutageForIDCompleted(object state) {
            if ((this.GetOMOutageForIDCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMOutageForIDCompleted(this, new GetOMOutageForIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMOutageForIDAsync(User usr, int id) {
            this.GetOMOutageForIDAsync(usr, id, null);
        }
        
        /// <summary>
        /// Builds the array with usr at index 0 and id at index 1, matching
        /// OnBeginGetOMOutageForID.
        /// </summary>
        public void GetOMOutageForIDAsync(User usr, int id, object userState) {
            if ((this.onBeginGetOMOutageForIDDelegate == null)) {
                this.onBeginGetOMOutageForIDDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMOutageForID);
            }
            if ((this.onEndGetOMOutageForIDDelegate == null)) {
                this.onEndGetOMOutageForIDDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMOutageForID);
            }
            if ((this.onGetOMOutageForIDCompletedDelegate == null)) {
                this.onGetOMOutageForIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMOutageForIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMOutageForIDDelegate, new object[] {
                        usr,
                        id}, this.onEndGetOMOutageForIDDelegate, this.onGetOMOutageForIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the outage list for the user.
        /// </summary>
        public System.Collections.Generic.List<Outage> GetOMAllOutages(User usr) {
            return base.Channel.GetOMAllOutages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAllOutages(User usr, System.AsyncCallback callback, object asyncState) {
            // Advanced-browsable begin that passes straight through to the channel.
            return base.Channel.BeginGetOMAllOutages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Outage> EndGetOMAllOutages(System.IAsyncResult result) {
            // Ends a GetOMAllOutages call started with BeginGetOMAllOutages.
            return base.Channel.EndGetOMAllOutages(result);
        }
        
        /// <summary>
        /// Reads the user back from slot 0 of the array built in GetOMAllOutagesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAllOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOMAllOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the list as the only result element.
        /// </summary>
        private object[] OnEndGetOMAllOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<Outage> retVal = this.EndGetOMAllOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for the all-outages request; with no subscriber, nothing happens.
        /// </summary>
        private void OnGetOMAllOutagesCompleted(object state) {
            if ((this.GetOMAllOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAllOutagesCompleted(this, new GetOMAllOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMAllOutagesAsync(User usr) {
            this.GetOMAllOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// Creates this operation's three adapter delegates on first use, then starts the
        /// asynchronous call.
        /// </summary>
        public void GetOMAllOutagesAsync(User usr, object userState) {
            if ((this.onBeginGetOMAllOutagesDelegate == null)) {
                this.onBeginGetOMAllOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMAllOutages);
            }
            if ((this.onEndGetOMAllOutagesDelegate == null)) {
                this.onEndGetOMAllOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMAllOutages);
            }
            if ((this.onGetOMAllOutagesCompletedDelegate == null)) {
                this.onGetOMAllOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAllOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAllOutagesDelegate, new object[] {
                        usr}, this.onEndGetOMAllOutagesDelegate, this.onGetOMAllOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a list of outage notes and returns a list of notes from the service; the returned
        /// list is whatever the channel delivers, not the argument object.
        /// </summary>
        public System.Collections.Generic.List<OutageNote> AddOMOutageNotes(User usr, System.Collections.Generic.List<OutageNote> notes) {
            return base.Channel.AddOMOutageNotes(usr, notes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOMOutageNotes(User usr, System.Collections.Generic.List<OutageNote> notes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOMOutageNotes(usr, notes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageNote> EndAddOMOutageNotes(System.IAsyncResult result) {
            return base.Channel.EndAddOMOutageNotes(result);
        }
        
        /// <summary>
        /// Slot 0 holds the user and slot 1 holds the note list, in the order the Async method
        /// packs them.
        /// </summary>
        private System.IAsyncResult OnBeginAddOMOutageNotes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.Collections.Generic.List<OutageNote> notes = ((System.Collections.Generic.List<OutageNote>)(inValues[1]));
            return this.BeginAddOMOutageNotes(usr, notes, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned note list as the single element of e.Results.
        /// </summary>
        private object[] OnEndAddOMOutageNotes(System.IAsyncResult result) {
            System.Collections.Generic.List<OutageNote> retVal = this.EndAddOMOutageNotes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddOMOutageNotesCompleted with typed arguments, or drops the outcome when no
        /// handler is attached.
        /// </summary>
        private void OnAddOMOutageNotesCompleted(object state) {
            if ((this.AddOMOutageNotesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddOMOutageNotesCompleted(this, new AddOMOutageNotesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that starts the note upload with a null userState token.
        /// </summary>
        public void AddOMOutageNotesAsync(User usr, System.Collections.Generic.List<OutageNote> notes) {
            this.AddOMOutageNotesAsync(usr, notes, null);
        }
    }
}
