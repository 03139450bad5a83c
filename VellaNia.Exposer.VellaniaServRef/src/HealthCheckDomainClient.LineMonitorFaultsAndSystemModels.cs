#pragma warning disable 1591

namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <remarks/>
        public void GetLineMonitorSetFaultHistoryAsync(string nodeName, VellaNia.Exposer.VellaniaServRef.User aUser) {
            // Passing null as userState means handlers of the completed event see a null
            // UserState, so they cannot use it to tell this call apart from other calls that also
            // passed null.
            this.GetLineMonitorSetFaultHistoryAsync(nodeName, aUser, null);
        }
        
        /// <remarks/>
        public void GetLineMonitorSetFaultHistoryAsync(string nodeName, VellaNia.Exposer.VellaniaServRef.User aUser, object userState) {
            // Each of the three delegate fields is created on the first Async call and then kept
            // for the life of this client, so later calls reuse the same instances. The three
            // checks are independent, so a field that is still null is filled in on the next call
            // without touching the others.
            if ((this.onBeginGetLineMonitorSetFaultHistoryDelegate == null)) {
                this.onBeginGetLineMonitorSetFaultHistoryDelegate = new BeginOperationDelegate(this.OnBeginGetLineMonitorSetFaultHistory);
            }
            if ((this.onEndGetLineMonitorSetFaultHistoryDelegate == null)) {
                this.onEndGetLineMonitorSetFaultHistoryDelegate = new EndOperationDelegate(this.OnEndGetLineMonitorSetFaultHistory);
            }
            if ((this.onGetLineMonitorSetFaultHistoryCompletedDelegate == null)) {
                this.onGetLineMonitorSetFaultHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorSetFaultHistoryCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the reply arrives, and posts the completion callback to the synchronization context
            // captured when the call started, so Completed handlers run there (for example on a UI
            // thread). The array order must match the indices the OnBegin handler reads: nodeName
            // first, aUser second.
            base.InvokeAsync(this.onBeginGetLineMonitorSetFaultHistoryDelegate, new object[] {
                        nodeName,
                        aUser}, this.onEndGetLineMonitorSetFaultHistoryDelegate, this.onGetLineMonitorSetFaultHistoryCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> GetLineMonitorsFaultHistoryForDateRange(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            // Blocks until the service replies, then returns the list of GSSet as received. This
            // code does not check that startDate precedes endDate, so any range, reversed or
            // empty, is sent unchanged and its handling is left to the service.
            return base.Channel.GetLineMonitorsFaultHistoryForDateRange(startDate, endDate, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorsFaultHistoryForDateRange(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // Starts the call without blocking. The callback runs when the operation finishes, and
            // asyncState is carried on the returned IAsyncResult. Each Begin needs exactly one
            // matching End call with the same IAsyncResult to collect the list.
            return base.Channel.BeginGetLineMonitorsFaultHistoryForDateRange(startDate, endDate, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> EndGetLineMonitorsFaultHistoryForDateRange(System.IAsyncResult result) {
            // Blocks if the operation has not finished yet. Errors from the remote call, such as
            // faults or timeouts, are thrown here rather than from the Begin call.
            return base.Channel.EndGetLineMonitorsFaultHistoryForDateRange(result);
        }
        
        /// <summary>
        /// Reads the positional array built by GetLineMonitorsFaultHistoryForDateRangeAsync: index
        /// 0 is startDate, 1 is endDate and 2 is usr. The DateTime casts unbox, so if the two sides
        /// fall out of step (say usr lands at index 0) this throws InvalidCastException, and
        /// InvokeAsync reports it through the completed event.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorsFaultHistoryForDateRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetLineMonitorsFaultHistoryForDateRange(startDate, endDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync expects the end delegate to return object[], so the single list is wrapped
        /// in a one-element array. That array reaches the completion callback as e.Results.
        /// </summary>
        private object[] OnEndGetLineMonitorsFaultHistoryForDateRange(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> retVal = this.EndGetLineMonitorsFaultHistoryForDateRange(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context after InvokeAsync finishes. With no subscribers the outcome
        /// is dropped silently, including any Error. The state object carries Results, Error,
        /// Cancelled and UserState, and all four are copied into the typed event args for the
        /// handler.
        /// </summary>
        private void OnGetLineMonitorsFaultHistoryForDateRangeCompleted(object state) {
            if ((this.GetLineMonitorsFaultHistoryForDateRangeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorsFaultHistoryForDateRangeCompleted(this, new GetLineMonitorsFaultHistoryForDateRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetLineMonitorsFaultHistoryForDateRangeAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            // Uses a null userState. Callers that need to match a completion to its request should
            // use the four-argument overload.
            this.GetLineMonitorsFaultHistoryForDateRangeAsync(startDate, endDate, usr, null);
        }
        
        /// <remarks/>
        public void GetLineMonitorsFaultHistoryForDateRangeAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // Builds the delegates once and then reuses them, like the other Async methods, so
            // repeated calls allocate only the argument array.
            if ((this.onBeginGetLineMonitorsFaultHistoryForDateRangeDelegate == null)) {
                this.onBeginGetLineMonitorsFaultHistoryForDateRangeDelegate = new BeginOperationDelegate(this.OnBeginGetLineMonitorsFaultHistoryForDateRange);
            }
            if ((this.onEndGetLineMonitorsFaultHistoryForDateRangeDelegate == null)) {
                this.onEndGetLineMonitorsFaultHistoryForDateRangeDelegate = new EndOperationDelegate(this.OnEndGetLineMonitorsFaultHistoryForDateRange);
            }
            if ((this.onGetLineMonitorsFaultHistoryForDateRangeCompletedDelegate == null)) {
                this.onGetLineMonitorsFaultHistoryForDateRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorsFaultHistoryForDateRangeCompleted);
            }
            // Puts startDate, endDate and usr at indices 0, 1 and 2, the positions
            // OnBeginGetLineMonitorsFaultHistoryForDateRange reads.
            base.InvokeAsync(this.onBeginGetLineMonitorsFaultHistoryForDateRangeDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetLineMonitorsFaultHistoryForDateRangeDelegate, this.onGetLineMonitorsFaultHistoryForDateRangeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> GetLineMonitorDataIntegrity(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime endDate) {
            // Returns one string-to-string dictionary per list entry, exactly as the service sends
            // it. Unlike the date-range fault history call, the user comes first and only an end
            // date is passed.
            return base.Channel.GetLineMonitorDataIntegrity(usr, endDate);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorDataIntegrity(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            // Argument order is usr then endDate, the same as the blocking overload. The returned
            // IAsyncResult must be passed to EndGetLineMonitorDataIntegrity.
            return base.Channel.BeginGetLineMonitorDataIntegrity(usr, endDate, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> EndGetLineMonitorDataIntegrity(System.IAsyncResult result) {
            // Collects the list of dictionaries and rethrows any error raised by the remote call.
            return base.Channel.EndGetLineMonitorDataIntegrity(result);
        }
        
        /// <summary>
        /// Index 0 holds the User and index 1 the DateTime. This is the reverse of the date-range
        /// operation, so copying its unpacking code here would cause an invalid cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorDataIntegrity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            return this.BeginGetLineMonitorDataIntegrity(usr, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in a one-element array so it travels through InvokeAsync as e.Results.
        /// </summary>
        private object[] OnEndGetLineMonitorDataIntegrity(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> retVal = this.EndGetLineMonitorDataIntegrity(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLineMonitorDataIntegrityCompleted only when a handler is attached. Otherwise
        /// the result or error is discarded.
        /// </summary>
        private void OnGetLineMonitorDataIntegrityCompleted(object state) {
            if ((this.GetLineMonitorDataIntegrityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorDataIntegrityCompleted(this, new GetLineMonitorDataIntegrityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetLineMonitorDataIntegrityAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime endDate) {
            // Passes null as userState to the three-argument overload.
            this.GetLineMonitorDataIntegrityAsync(usr, endDate, null);
        }
        
        /// <remarks/>
        public void GetLineMonitorDataIntegrityAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime endDate, object userState) {
            // Caches the begin, end and completed delegates on first use so every later call uses
            // the same instances.
            if ((this.onBeginGetLineMonitorDataIntegrityDelegate == null)) {
                this.onBeginGetLineMonitorDataIntegrityDelegate = new BeginOperationDelegate(this.OnBeginGetLineMonitorDataIntegrity);
            }
            if ((this.onEndGetLineMonitorDataIntegrityDelegate == null)) {
                this.onEndGetLineMonitorDataIntegrityDelegate = new EndOperationDelegate(this.OnEndGetLineMonitorDataIntegrity);
            }
            if ((this.onGetLineMonitorDataIntegrityCompletedDelegate == null)) {
                this.onGetLineMonitorDataIntegrityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorDataIntegrityCompleted);
            }
            // Array order usr then endDate matches what OnBeginGetLineMonitorDataIntegrity reads.
            base.InvokeAsync(this.onBeginGetLineMonitorDataIntegrityDelegate, new object[] {
                        usr,
                        endDate}, this.onEndGetLineMonitorDataIntegrityDelegate, this.onGetLineMonitorDataIntegrityCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> GetSuggestedGSSetsForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchterm, System.DateTime date) {
            // The search term is forwarded unchanged. This code does not trim it or reject null or
            // empty values, so any filtering is left to the service.
            return base.Channel.GetSuggestedGSSetsForMap(usr, searchterm, date);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestedGSSetsForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchterm, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            // The date follows searchterm in the argument list. The callback and asyncState are
            // passed straight to the channel.
            return base.Channel.BeginGetSuggestedGSSetsForMap(usr, searchterm, date, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> EndGetSuggestedGSSetsForMap(System.IAsyncResult result) {
            // Returns the suggested GSSet list, or throws the remote call's error.
            return base.Channel.EndGetSuggestedGSSetsForMap(result);
        }
        
        /// <summary>
        /// Index 0 is usr, 1 is searchterm and 2 is date. A null searchterm passes the string cast
        /// as null, while a missing date would fail the DateTime unboxing.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestedGSSetsForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string searchterm = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            return this.BeginGetSuggestedGSSetsForMap(usr, searchterm, date, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list so InvokeAsync can hand it to the completion callback as e.Results.
        /// </summary>
        private object[] OnEndGetSuggestedGSSetsForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> retVal = this.EndGetSuggestedGSSetsForMap(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers reach the list through GetSuggestedGSSetsForMapCompletedEventArgs, which is
        /// built from the raw Results array.
        /// </summary>
        private void OnGetSuggestedGSSetsForMapCompleted(object state) {
            if ((this.GetSuggestedGSSetsForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestedGSSetsForMapCompleted(this, new GetSuggestedGSSetsForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSuggestedGSSetsForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchterm, System.DateTime date) {
            // Forwards with a null userState.
            this.GetSuggestedGSSetsForMapAsync(usr, searchterm, date, null);
        }
        
        /// <remarks/>
        public void GetSuggestedGSSetsForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchterm, System.DateTime date, object userState) {
            // Lazily creates and caches the three delegates for this operation.
            if ((this.onBeginGetSuggestedGSSetsForMapDelegate == null)) {
                this.onBeginGetSuggestedGSSetsForMapDelegate = new BeginOperationDelegate(this.OnBeginGetSuggestedGSSetsForMap);
            }
            if ((this.onEndGetSuggestedGSSetsForMapDelegate == null)) {
                this.onEndGetSuggestedGSSetsForMapDelegate = new EndOperationDelegate(this.OnEndGetSuggestedGSSetsForMap);
            }
            if ((this.onGetSuggestedGSSetsForMapCompletedDelegate == null)) {
                this.onGetSuggestedGSSetsForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedGSSetsForMapCompleted);
            }
            // Argument order must stay usr, searchterm, date to match the indices read in
            // OnBeginGetSuggestedGSSetsForMap.
            base.InvokeAsync(this.onBeginGetSuggestedGSSetsForMapDelegate, new object[] {
                        usr,
                        searchterm,
                        date}, this.onEndGetSuggestedGSSetsForMapDelegate, this.onGetSuggestedGSSetsForMapCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetSystemModelAtDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate) {
            // Returns one DessModel for the given date, as the service builds it.
            return base.Channel.GetSystemModelAtDate(usr, aDate);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemModelAtDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must be passed to EndGetSystemModelAtDate to get the
            // model.
            return base.Channel.BeginGetSystemModelAtDate(usr, aDate, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetSystemModelAtDate(System.IAsyncResult result) {
            // Rethrows remote errors. A second End call with the same IAsyncResult is not
            // supported.
            return base.Channel.EndGetSystemModelAtDate(result);
        }
        
        /// <summary>
        /// Index 0 is the user and index 1 is aDate, matching the order in
        /// GetSystemModelAtDateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemModelAtDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            return this.BeginGetSystemModelAtDate(usr, aDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the model in a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndGetSystemModelAtDate(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetSystemModelAtDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Fires GetSystemModelAtDateCompleted on the captured context when at least one handler is
        /// attached.
        /// </summary>
        private void OnGetSystemModelAtDateCompleted(object state) {
            if ((this.GetSystemModelAtDateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemModelAtDateCompleted(this, new GetSystemModelAtDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSystemModelAtDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate) {
            // Passes a null userState.
            this.GetSystemModelAtDateAsync(usr, aDate, null);
        }
        
        /// <remarks/>
        public void GetSystemModelAtDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, object userState) {
            // Creates the three delegates once per client instance.
            if ((this.onBeginGetSystemModelAtDateDelegate == null)) {
                this.onBeginGetSystemModelAtDateDelegate = new BeginOperationDelegate(this.OnBeginGetSystemModelAtDate);
            }
            if ((this.onEndGetSystemModelAtDateDelegate == null)) {
                this.onEndGetSystemModelAtDateDelegate = new EndOperationDelegate(this.OnEndGetSystemModelAtDate);
            }
            if ((this.onGetSystemModelAtDateCompletedDelegate == null)) {
                this.onGetSystemModelAtDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemModelAtDateCompleted);
            }
            // Puts usr at index 0 and aDate at index 1.
            base.InvokeAsync(this.onBeginGetSystemModelAtDateDelegate, new object[] {
                        usr,
                        aDate}, this.onEndGetSystemModelAtDateDelegate, this.onGetSystemModelAtDateCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetSystemModelInfoForDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            // Same parameters and return type as GetSystemModelAtDate, but it calls a different
            // channel operation, GetSystemModelInfoForDate, so the two are not interchangeable
            // here.
            return base.Channel.GetSystemModelInfoForDate(usr, date);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemModelInfoForDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            // Starts GetSystemModelInfoForDate on the channel and returns its IAsyncResult for the
            // matching End call.
            return base.Channel.BeginGetSystemModelInfoForDate(usr, date, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetSystemModelInfoForDate(System.IAsyncResult result) {
            // Gets the DessModel for the Info variant, or throws the error of the remote call.
            return base.Channel.EndGetSystemModelInfoForDate(result);
        }
        
        /// <summary>
        /// Unpacks usr from index 0 and date from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemModelInfoForDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetSystemModelInfoForDate(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the model so InvokeAsync can pass it on as e.Results.
        /// </summary>
        private object[] OnEndGetSystemModelInfoForDate(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetSystemModelInfoForDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A missing handler means the reply, or any error, is dropped without notice.
        /// </summary>
        private void OnGetSystemModelInfoForDateCompleted(object state) {
            if ((this.GetSystemModelInfoForDateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemModelInfoForDateCompleted(this, new GetSystemModelInfoForDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSystemModelInfoForDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            // Uses a null userState.
            this.GetSystemModelInfoForDateAsync(usr, date, null);
        }
        
        /// <remarks/>
        public void GetSystemModelInfoForDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            // Lazily builds the delegates for the Info-for-date operation.
            if ((this.onBeginGetSystemModelInfoForDateDelegate == null)) {
                this.onBeginGetSystemModelInfoForDateDelegate = new BeginOperationDelegate(this.OnBeginGetSystemModelInfoForDate);
            }
            if ((this.onEndGetSystemModelInfoForDateDelegate == null)) {
                this.onEndGetSystemModelInfoForDateDelegate = new EndOperationDelegate(this.OnEndGetSystemModelInfoForDate);
            }
            if ((this.onGetSystemModelInfoForDateCompletedDelegate == null)) {
                this.onGetSystemModelInfoForDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemModelInfoForDateCompleted);
            }
            // Argument order usr, date must match OnBeginGetSystemModelInfoForDate.
            base.InvokeAsync(this.onBeginGetSystemModelInfoForDateDelegate, new object[] {
                        usr,
                        date}, this.onEndGetSystemModelInfoForDateDelegate, this.onGetSystemModelInfoForDateCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetCurrentSystemModel(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Takes only the user, so the service alone decides which model counts as current.
            return base.Channel.GetCurrentSystemModel(usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentSystemModel(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // The single user argument is followed only by the callback and asyncState.
            return base.Channel.BeginGetCurrentSystemModel(usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetCurrentSystemModel(System.IAsyncResult result) {
            // Returns the current DessModel, or throws the remote call's error.
            return base.Channel.EndGetCurrentSystemModel(result);
        }
        
        /// <summary>
        /// The argument array has one element, the user at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentSystemModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentSystemModel(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned model in a one-element array.
        /// </summary>
        private object[] OnEndGetCurrentSystemModel(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetCurrentSystemModel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCurrentSystemModelCompleted with the results, error, cancel flag and user
        /// state copied from InvokeAsync.
        /// </summary>
        private void OnGetCurrentSystemModelCompleted(object state) {
            if ((this.GetCurrentSystemModelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentSystemModelCompleted(this, new GetCurrentSystemModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCurrentSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Passes a null userState.
            this.GetCurrentSystemModelAsync(usr, null);
        }
        
        /// <remarks/>
        public void GetCurrentSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // Caches the delegates on first use.
            if ((this.onBeginGetCurrentSystemModelDelegate == null)) {
                this.onBeginGetCurrentSystemModelDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentSystemModel);
            }
            if ((this.onEndGetCurrentSystemModelDelegate == null)) {
                this.onEndGetCurrentSystemModelDelegate = new EndOperationDelegate(this.OnEndGetCurrentSystemModel);
            }
            if ((this.onGetCurrentSystemModelCompletedDelegate == null)) {
                this.onGetCurrentSystemModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentSystemModelCompleted);
            }
            // Sends a one-element array holding only usr.
            base.InvokeAsync(this.onBeginGetCurrentSystemModelDelegate, new object[] {
                        usr}, this.onEndGetCurrentSystemModelDelegate, this.onGetCurrentSystemModelCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetCurrentSystemModelInfo(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Shares its signature with GetCurrentSystemModel but calls the separate
            // GetCurrentSystemModelInfo operation on the channel.
            return base.Channel.GetCurrentSystemModelInfo(usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentSystemModelInfo(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // Starts the Info variant and returns the IAsyncResult for
            // EndGetCurrentSystemModelInfo.
            return base.Channel.BeginGetCurrentSystemModelInfo(usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetCurrentSystemModelInfo(System.IAsyncResult result) {
            // Returns the DessModel, or throws the error of the remote call.
            return base.Channel.EndGetCurrentSystemModelInfo(result);
        }
        
        /// <summary>
        /// Reads the user from index 0 of the one-element array.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentSystemModelInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentSystemModelInfo(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the model for delivery as e.Results.
        /// </summary>
        private object[] OnEndGetCurrentSystemModelInfo(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetCurrentSystemModelInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers run on the context captured when GetCurrentSystemModelInfoAsync was called.
        /// </summary>
        private void OnGetCurrentSystemModelInfoCompleted(object state) {
            if ((this.GetCurrentSystemModelInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentSystemModelInfoCompleted(this, new GetCurrentSystemModelInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCurrentSystemModelInfoAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Passes a null userState.
            this.GetCurrentSystemModelInfoAsync(usr, null);
        }
        
        /// <remarks/>
        public void GetCurrentSystemModelInfoAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // Builds the delegates once per client.
            if ((this.onBeginGetCurrentSystemModelInfoDelegate == null)) {
                this.onBeginGetCurrentSystemModelInfoDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentSystemModelInfo);
            }
            if ((this.onEndGetCurrentSystemModelInfoDelegate == null)) {
                this.onEndGetCurrentSystemModelInfoDelegate = new EndOperationDelegate(this.OnEndGetCurrentSystemModelInfo);
            }
            if ((this.onGetCurrentSystemModelInfoCompletedDelegate == null)) {
                this.onGetCurrentSystemModelInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentSystemModelInfoCompleted);
            }
            // Sends only usr in the argument array.
            base.InvokeAsync(this.onBeginGetCurrentSystemModelInfoDelegate, new object[] {
                        usr}, this.onEndGetCurrentSystemModelInfoDelegate, this.onGetCurrentSystemModelInfoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DessModel> GetModelsForUser(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Returns a list of DessModel for the given user. An empty list or null comes straight
            // from the service without a check here.
            return base.Channel.GetModelsForUser(usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelsForUser(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // Starts the list request. The returned IAsyncResult must be passed to
            // EndGetModelsForUser.
            return base.Channel.BeginGetModelsForUser(usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DessModel> EndGetModelsForUser(System.IAsyncResult result) {
            // Returns the model list, or throws the remote call's error.
            return base.Channel.EndGetModelsForUser(result);
        }
        
        /// <summary>
        /// Reads the user from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelsForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetModelsForUser(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in a one-element array.
        /// </summary>
        private object[] OnEndGetModelsForUser(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DessModel> retVal = this.EndGetModelsForUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetModelsForUserCompleted only when a handler is attached.
        /// </summary>
        private void OnGetModelsForUserCompleted(object state) {
            if ((this.GetModelsForUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetModelsForUserCompleted(this, new GetModelsForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetModelsForUserAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            // Uses a null userState.
            this.GetModelsForUserAsync(usr, null);
        }
        
        /// <remarks/>
        public void GetModelsForUserAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // Lazily creates and caches the three delegates for this operation.
            if ((this.onBeginGetModelsForUserDelegate == null)) {
                this.onBeginGetModelsForUserDelegate = new BeginOperationDelegate(this.OnBeginGetModelsForUser);
            }
            if ((this.onEndGetModelsForUserDelegate == null)) {
                this.onEndGetModelsForUserDelegate = new EndOperationDelegate(this.OnEndGetModelsForUser);
            }
            if ((this.onGetModelsForUserCompletedDelegate == null)) {
                this.onGetModelsForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelsForUserCompleted);
            }
            // Sends a one-element array holding usr.
            base.InvokeAsync(this.onBeginGetModelsForUserDelegate, new object[] {
                        usr}, this.onEndGetModelsForUserDelegate, this.onGetModelsForUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetUserModelForID(VellaNia.Exposer.VellaniaServRef.User usr, int id) {
            // Forwards the integer id unchanged. This code does not check for zero or negative
            // ids.
            return base.Channel.GetUserModelForID(usr, id);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserModelForID(VellaNia.Exposer.VellaniaServRef.User usr, int id, System.AsyncCallback callback, object asyncState) {
            // Passes usr and id in that order, followed by the callback and asyncState.
            return base.Channel.BeginGetUserModelForID(usr, id, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetUserModelForID(System.IAsyncResult result) {
            // Returns the DessModel for the id, or throws the remote call's error.
            return base.Channel.EndGetUserModelForID(result);
        }
        
        /// <summary>
        /// Index 0 is the user and index 1 the id. The cast unboxes a boxed int, so a value boxed
        /// as another numeric type, such as long, would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserModelForID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int id = ((int)(inValues[1]));
            return this.BeginGetUserModelForID(usr, id, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single model for InvokeAsync.
        /// </summary>
        private object[] OnEndGetUserModelForID(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetUserModelForID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the InvokeAsync outcome into GetUserModelForIDCompletedEventArgs for subscribers.
        /// </summary>
        private void OnGetUserModelForIDCompleted(object state) {
            if ((this.GetUserModelForIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserModelForIDCompleted(this, new GetUserModelForIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetUserModelForIDAsync(VellaNia.Exposer.VellaniaServRef.User usr, int id) {
            // Passes null as userState, so completions of overlapping calls cannot be matched to
            // their requests through UserState.
            this.GetUserModelForIDAsync(usr, id, null);
        }
    }
}

#pragma warning restore 1591
