/*
 * Wraps the operations of the IHealthCheckDomain service contract in a client proxy that offers
 * each operation in up to three calling styles: a blocking call, a Begin/End pair, and an
 * event-based Async method. The blocking and Begin/End members forward straight to base.Channel.
 * Each event-based call packs its arguments into an object array and hands ClientBase.InvokeAsync
 * three lazily cached delegates. The first is an OnBegin adapter that unpacks the array into a
 * Begin call. The second is an OnEnd adapter that wraps the End result in an array, and the third
 * is a completion callback that raises the matching Completed event. The array positions written
 * by each Async method must match the indexes its OnBegin adapter reads, so the two always change
 * together.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    /// <remarks/>
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Passes a null userState, so the completion event args report UserState as null.
        /// Overlapping calls started through this overload cannot be told apart by their events.
        /// </summary>
        public void GetOutageReasonListAsync(User usr) {
            this.GetOutageReasonListAsync(usr, null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is created on the first call and reused on later ones,
        /// so repeated calls allocate no new delegates. The argument array holds only usr, at index
        /// 0, and userState travels unchanged to the completion event args.
        /// </summary>
        public void GetOutageReasonListAsync(User usr, object userState) {
            if ((this.onBeginGetOutageReasonListDelegate == null)) {
                this.onBeginGetOutageReasonListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOutageReasonList);
            }
            if ((this.onEndGetOutageReasonListDelegate == null)) {
                this.onEndGetOutageReasonListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOutageReasonList);
            }
            if ((this.onGetOutageReasonListCompletedDelegate == null)) {
                this.onGetOutageReasonListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageReasonListCompleted);
            }
            // InvokeAsync returns at once. The begin delegate starts the call, and the end
            // delegate runs when the reply arrives. The completion callback is posted through the
            // synchronization context captured at this point, so a call started on a UI thread
            // raises its event on that thread.
            base.InvokeAsync(this.onBeginGetOutageReasonListDelegate, new object[] {
                        usr}, this.onEndGetOutageReasonListDelegate, this.onGetOutageReasonListCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public string GetLocationList(string areaTown, User usr) {
            // Blocks the calling thread until the service replies. Any communication or fault
            // exception reaches the caller directly, unlike the event-based form.
            return base.Channel.GetLocationList(areaTown, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLocationList(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            // For callers who manage the IAsyncResult themselves; callback and asyncState go to
            // the channel unchanged. The returned IAsyncResult must later be passed to
            // EndGetLocationList to obtain the string and observe any failure.
            return base.Channel.BeginGetLocationList(areaTown, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetLocationList(System.IAsyncResult result) {
            // Accepts only an IAsyncResult from BeginGetLocationList on this client. It waits if
            // the call is still running and rethrows any error the operation produced.
            return base.Channel.EndGetLocationList(result);
        }
        
        /// <summary>
        /// Matches BeginOperationDelegate. InvokeAsync passes back the array built in
        /// GetLocationListAsync, so index 0 is areaTown and index 1 is usr. Reordering one side
        /// without the other makes these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetLocationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetLocationList(areaTown, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate and runs when the call completes. It wraps the string in a
        /// one-element array, which ClientBase exposes as Results on the completion state. An
        /// exception from EndGetLocationList is caught by ClientBase and reported as Error rather
        /// than thrown to the caller.
        /// </summary>
        private object[] OnEndGetLocationList(System.IAsyncResult result) {
            string retVal = this.EndGetLocationList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs that ClientBase built, as an untyped state
        /// object. With no subscribers the result is simply dropped. Otherwise Results, Error,
        /// Cancelled and UserState are copied into the operation-specific event args.
        /// </summary>
        private void OnGetLocationListCompleted(object state) {
            if ((this.GetLocationListCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLocationListCompleted(this, new GetLocationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetLocationListAsync(string areaTown, User usr) {
            // Forwards with a null userState, so GetLocationListCompleted reports UserState as
            // null.
            this.GetLocationListAsync(areaTown, usr, null);
        }
        
        /// <remarks/>
        public void GetLocationListAsync(string areaTown, User usr, object userState) {
            // The delegates are set up lazily, as for every Async method here. For example,
            // GetLocationListAsync("North", u, token) packs {"North", u}. OnBeginGetLocationList
            // then reads "North" from index 0 and u from index 1, and token comes back as
            // UserState on GetLocationListCompleted.
            if ((this.onBeginGetLocationListDelegate == null)) {
                this.onBeginGetLocationListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLocationList);
            }
            if ((this.onEndGetLocationListDelegate == null)) {
                this.onEndGetLocationListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLocationList);
            }
            if ((this.onGetLocationListCompletedDelegate == null)) {
                this.onGetLocationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLocationListCompleted);
            }
            // The array order areaTown, usr is the layout OnBeginGetLocationList depends on.
            base.InvokeAsync(this.onBeginGetLocationListDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetLocationListDelegate, this.onGetLocationListCompletedDelegate, userState);
        }

        /// <remarks/>
        public int GetNumImpactedCustomers(string areaTown, User usr) {
            // Returns the service's int count synchronously, blocking until the reply arrives.
            return base.Channel.GetNumImpactedCustomers(areaTown, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNumImpactedCustomers(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be handed to EndGetNumImpactedCustomers to
            // retrieve the count.
            return base.Channel.BeginGetNumImpactedCustomers(areaTown, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetNumImpactedCustomers(System.IAsyncResult result) {
            // Blocks if the call has not finished and rethrows any error from the service call.
            return base.Channel.EndGetNumImpactedCustomers(result);
        }
        
        /// <summary>
        /// Reads areaTown from index 0 and usr from index 1, mirroring the array built in
        /// GetNumImpactedCustomersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetNumImpactedCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetNumImpactedCustomers(areaTown, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into the one-element array. The completed event args receive it in that
        /// boxed form through Results.
        /// </summary>
        private object[] OnEndGetNumImpactedCustomers(System.IAsyncResult result) {
            int retVal = this.EndGetNumImpactedCustomers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing unless a handler is attached. Otherwise it forwards the completion state,
        /// including any error, into GetNumImpactedCustomersEventArgs form.
        /// </summary>
        private void OnGetNumImpactedCustomersCompleted(object state) {
            if ((this.GetNumImpactedCustomersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNumImpactedCustomersCompleted(this, new GetNumImpactedCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetNumImpactedCustomersAsync(string areaTown, User usr) {
            // Null userState overload; completions from concurrent calls made this way carry no
            // distinguishing token.
            this.GetNumImpactedCustomersAsync(areaTown, usr, null);
        }
        
        /// <remarks/>
        public void GetNumImpactedCustomersAsync(string areaTown, User usr, object userState) {
            // Lazily creates and caches the begin, end and completion delegates for this
            // operation.
            if ((this.onBeginGetNumImpactedCustomersDelegate == null)) {
                this.onBeginGetNumImpactedCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetNumImpactedCustomers);
            }
            if ((this.onEndGetNumImpactedCustomersDelegate == null)) {
                this.onEndGetNumImpactedCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetNumImpactedCustomers);
            }
            if ((this.onGetNumImpactedCustomersCompletedDelegate == null)) {
                this.onGetNumImpactedCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNumImpactedCustomersCompleted);
            }
            // The two-element array areaTown, usr must keep the order that
            // OnBeginGetNumImpactedCustomers reads.
            base.InvokeAsync(this.onBeginGetNumImpactedCustomersDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetNumImpactedCustomersDelegate, this.onGetNumImpactedCustomersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int GetNumRestoredCustomers(string areaTown, System.DateTime outageDate, User usr) {
            // Passes outageDate to the service alongside areaTown and usr and blocks for the int
            // result.
            return base.Channel.GetNumRestoredCustomers(areaTown, outageDate, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNumRestoredCustomers(string areaTown, System.DateTime outageDate, User usr, System.AsyncCallback callback, object asyncState) {
            // Same argument order as the blocking form, followed by callback and state.
            return base.Channel.BeginGetNumRestoredCustomers(areaTown, outageDate, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetNumRestoredCustomers(System.IAsyncResult result) {
            return base.Channel.EndGetNumRestoredCustomers(result);
        }
        
        /// <summary>
        /// Uses a three-element layout: areaTown at 0, outageDate at 1 and usr at 2. outageDate
        /// arrives boxed, and the (System.DateTime) unbox succeeds only if a DateTime was stored
        /// there. A string or other representation would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetNumRestoredCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            System.DateTime outageDate = ((System.DateTime)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetNumRestoredCustomers(areaTown, outageDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int count into Results, to be delivered through
        /// GetNumRestoredCustomersCompleted.
        /// </summary>
        private object[] OnEndGetNumRestoredCustomers(System.IAsyncResult result) {
            int retVal = this.EndGetNumRestoredCustomers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetNumRestoredCustomersCompleted only if a handler is attached. Errors from the
        /// call reach handlers through the Error property.
        /// </summary>
        private void OnGetNumRestoredCustomersCompleted(object state) {
            if ((this.GetNumRestoredCustomersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNumRestoredCustomersCompleted(this, new GetNumRestoredCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetNumRestoredCustomersAsync(string areaTown, System.DateTime outageDate, User usr) {
            // Forwards with a null userState.
            this.GetNumRestoredCustomersAsync(areaTown, outageDate, usr, null);
        }
        
        /// <remarks/>
        public void GetNumRestoredCustomersAsync(string areaTown, System.DateTime outageDate, User usr, object userState) {
            // Caches the three delegates on first use, so later calls reuse the same instances.
            if ((this.onBeginGetNumRestoredCustomersDelegate == null)) {
                this.onBeginGetNumRestoredCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetNumRestoredCustomers);
            }
            if ((this.onEndGetNumRestoredCustomersDelegate == null)) {
                this.onEndGetNumRestoredCustomersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetNumRestoredCustomers);
            }
            if ((this.onGetNumRestoredCustomersCompletedDelegate == null)) {
                this.onGetNumRestoredCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNumRestoredCustomersCompleted);
            }
            // For example, GetNumRestoredCustomersAsync("North", d, u, s) packs {"North", d, u}.
            // The begin adapter unpacks them in the same positions, and s returns as UserState.
            base.InvokeAsync(this.onBeginGetNumRestoredCustomersDelegate, new object[] {
                        areaTown,
                        outageDate,
                        usr}, this.onEndGetNumRestoredCustomersDelegate, this.onGetNumRestoredCustomersCompletedDelegate, userState);
        }

        /// <remarks/>
        public OutageByArea GetOutageAreaDetails(int outageByAreaID, User usr) {
            // Looks up by an integer id and blocks until the OutageByArea result arrives.
            return base.Channel.GetOutageAreaDetails(outageByAreaID, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageAreaDetails(int outageByAreaID, User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be handed to EndGetOutageAreaDetails to receive
            // the OutageByArea.
            return base.Channel.BeginGetOutageAreaDetails(outageByAreaID, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OutageByArea EndGetOutageAreaDetails(System.IAsyncResult result) {
            // Rethrows any error from the call and blocks if it is still running.
            return base.Channel.EndGetOutageAreaDetails(result);
        }
        
        /// <summary>
        /// The (int) unbox requires exactly a boxed int at index 0. A boxed long or short throws
        /// InvalidCastException even when the value would fit. GetOutageAreaDetailsAsync stores its
        /// int parameter directly, which satisfies this.
        /// </summary>
        private System.IAsyncResult OnBeginGetOutageAreaDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int outageByAreaID = ((int)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetOutageAreaDetails(outageByAreaID, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the OutageByArea, possibly null, in a one-element array for the completion event.
        /// </summary>
        private object[] OnEndGetOutageAreaDetails(System.IAsyncResult result) {
            OutageByArea retVal = this.EndGetOutageAreaDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOutageAreaDetailsCompleted only when it has subscribers, copying the
        /// ClientBase completion state into the typed args.
        /// </summary>
        private void OnGetOutageAreaDetailsCompleted(object state) {
            if ((this.GetOutageAreaDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOutageAreaDetailsCompleted(this, new GetOutageAreaDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOutageAreaDetailsAsync(int outageByAreaID, User usr) {
            // Convenience overload with a null userState.
            this.GetOutageAreaDetailsAsync(outageByAreaID, usr, null);
        }
        
        /// <remarks/>
        public void GetOutageAreaDetailsAsync(int outageByAreaID, User usr, object userState) {
            // Caches the begin, end and completion delegates the first time this operation runs
            // asynchronously.
            if ((this.onBeginGetOutageAreaDetailsDelegate == null)) {
                this.onBeginGetOutageAreaDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOutageAreaDetails);
            }
            if ((this.onEndGetOutageAreaDetailsDelegate == null)) {
                this.onEndGetOutageAreaDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOutageAreaDetails);
            }
            if ((this.onGetOutageAreaDetailsCompletedDelegate == null)) {
                this.onGetOutageAreaDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageAreaDetailsCompleted);
            }
            // Order outageByAreaID, usr matches what OnBeginGetOutageAreaDetails reads.
            base.InvokeAsync(this.onBeginGetOutageAreaDetailsDelegate, new object[] {
                        outageByAreaID,
                        usr}, this.onEndGetOutageAreaDetailsDelegate, this.onGetOutageAreaDetailsCompletedDelegate, userState);
        }

        /// <remarks/>
        public EmailToList GetAreaTownEmailList(int areaTownID, User usr) {
            // Fetches the EmailToList for a numeric area id, blocking until the reply arrives.
            return base.Channel.GetAreaTownEmailList(areaTownID, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAreaTownEmailList(int areaTownID, User usr, System.AsyncCallback callback, object asyncState) {
            // Callback and asyncState pass through to the channel unchanged.
            return base.Channel.BeginGetAreaTownEmailList(areaTownID, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EmailToList EndGetAreaTownEmailList(System.IAsyncResult result) {
            // Completes the Begin call and returns its EmailToList, or rethrows the call's error.
            return base.Channel.EndGetAreaTownEmailList(result);
        }
        
        /// <summary>
        /// Unboxes areaTownID from index 0 and casts usr from index 1, matching
        /// GetAreaTownEmailListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAreaTownEmailList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int areaTownID = ((int)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetAreaTownEmailList(areaTownID, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the EmailToList into Results for the completion callback.
        /// </summary>
        private object[] OnEndGetAreaTownEmailList(System.IAsyncResult result) {
            EmailToList retVal = this.EndGetAreaTownEmailList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached the fetched list is discarded; otherwise it is forwarded with
        /// Error, Cancelled and UserState.
        /// </summary>
        private void OnGetAreaTownEmailListCompleted(object state) {
            if ((this.GetAreaTownEmailListCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAreaTownEmailListCompleted(this, new GetAreaTownEmailListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAreaTownEmailListAsync(int areaTownID, User usr) {
            // Forwards with a null userState.
            this.GetAreaTownEmailListAsync(areaTownID, usr, null);
        }
        
        /// <remarks/>
        public void GetAreaTownEmailListAsync(int areaTownID, User usr, object userState) {
            // Delegates are created once and reused for every later call on this client instance.
            if ((this.onBeginGetAreaTownEmailListDelegate == null)) {
                this.onBeginGetAreaTownEmailListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAreaTownEmailList);
            }
            if ((this.onEndGetAreaTownEmailListDelegate == null)) {
                this.onEndGetAreaTownEmailListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAreaTownEmailList);
            }
            if ((this.onGetAreaTownEmailListCompletedDelegate == null)) {
                this.onGetAreaTownEmailListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAreaTownEmailListCompleted);
            }
            // Array order areaTownID, usr is the contract with OnBeginGetAreaTownEmailList.
            base.InvokeAsync(this.onBeginGetAreaTownEmailListDelegate, new object[] {
                        areaTownID,
                        usr}, this.onEndGetAreaTownEmailListDelegate, this.onGetAreaTownEmailListCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void UpdateAreaTownEmailList(EmailToList emailToList, User usr) {
            // Returns nothing but still blocks until the service replies, so failures surface here
            // as exceptions.
            base.Channel.UpdateAreaTownEmailList(emailToList, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAreaTownEmailList(EmailToList emailToList, User usr, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must still be ended to complete the update and observe
            // errors.
            return base.Channel.BeginUpdateAreaTownEmailList(emailToList, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAreaTownEmailList(System.IAsyncResult result) {
            // Has no value to return, but calling it is the only way the Begin/End caller learns
            // whether the update failed.
            base.Channel.EndUpdateAreaTownEmailList(result);
        }
        
        /// <summary>
        /// Reads emailToList from index 0 and usr from index 1; both are reference casts, so a null
        /// element passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateAreaTownEmailList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            EmailToList emailToList = ((EmailToList)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginUpdateAreaTownEmailList(emailToList, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of an array because the operation yields no value. The completion
        /// callback for this operation never reads Results.
        /// </summary>
        private object[] OnEndUpdateAreaTownEmailList(System.IAsyncResult result) {
            this.EndUpdateAreaTownEmailList(result);
            return null;
        }
        
        /// <summary>
        /// Guards against having no subscribers before it casts and forwards the state.
        /// </summary>
        private void OnUpdateAreaTownEmailListCompleted(object state) {
            if ((this.UpdateAreaTownEmailListCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs, which carries only Error, Cancelled and
                // UserState, since there is no result to hand over. Handlers must check Error to
                // learn whether the update failed.
                this.UpdateAreaTownEmailListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateAreaTownEmailListAsync(EmailToList emailToList, User usr) {
            // Null userState overload of the event-based update.
            this.UpdateAreaTownEmailListAsync(emailToList, usr, null);
        }
        
        /// <remarks/>
        public void UpdateAreaTownEmailListAsync(EmailToList emailToList, User usr, object userState) {
            // Lazily caches the delegates that connect this update to InvokeAsync.
            if ((this.onBeginUpdateAreaTownEmailListDelegate == null)) {
                this.onBeginUpdateAreaTownEmailListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateAreaTownEmailList);
            }
            if ((this.onEndUpdateAreaTownEmailListDelegate == null)) {
                this.onEndUpdateAreaTownEmailListDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateAreaTownEmailList);
            }
            if ((this.onUpdateAreaTownEmailListCompletedDelegate == null)) {
                this.onUpdateAreaTownEmailListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAreaTownEmailListCompleted);
            }
            // Array order emailToList, usr must match OnBeginUpdateAreaTownEmailList.
            base.InvokeAsync(this.onBeginUpdateAreaTownEmailListDelegate, new object[] {
                        emailToList,
                        usr}, this.onEndUpdateAreaTownEmailListDelegate, this.onUpdateAreaTownEmailListCompletedDelegate, userState);
        }

        /// <remarks/>
        public System.DateTime GetOldestLastGaspByOutageArea(string areaTown, User usr) {
            // Returns the DateTime from the service synchronously.
            return base.Channel.GetOldestLastGaspByOutageArea(areaTown, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOldestLastGaspByOutageArea(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be handed to EndGetOldestLastGaspByOutageArea to
            // obtain the DateTime.
            return base.Channel.BeginGetOldestLastGaspByOutageArea(areaTown, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetOldestLastGaspByOutageArea(System.IAsyncResult result) {
            // Blocks until the call finishes and rethrows its error, if any.
            return base.Channel.EndGetOldestLastGaspByOutageArea(result);
        }
        
        /// <summary>
        /// Reads areaTown at index 0 and usr at index 1, matching
        /// GetOldestLastGaspByOutageAreaAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOldestLastGaspByOutageArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetOldestLastGaspByOutageArea(areaTown, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The DateTime is a value type, so it is boxed into the one-element Results array.
        /// </summary>
        private object[] OnEndGetOldestLastGaspByOutageArea(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetOldestLastGaspByOutageArea(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOldestLastGaspByOutageAreaCompleted only if a handler is attached.
        /// </summary>
        private void OnGetOldestLastGaspByOutageAreaCompleted(object state) {
            if ((this.GetOldestLastGaspByOutageAreaCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOldestLastGaspByOutageAreaCompleted(this, new GetOldestLastGaspByOutageAreaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOldestLastGaspByOutageAreaAsync(string areaTown, User usr) {
            // Passes a null userState.
            this.GetOldestLastGaspByOutageAreaAsync(areaTown, usr, null);
        }
        
        /// <remarks/>
        public void GetOldestLastGaspByOutageAreaAsync(string areaTown, User usr, object userState) {
            // Creates the three delegates on the first asynchronous call and reuses them
            // afterwards.
            if ((this.onBeginGetOldestLastGaspByOutageAreaDelegate == null)) {
                this.onBeginGetOldestLastGaspByOutageAreaDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOldestLastGaspByOutageArea);
            }
            if ((this.onEndGetOldestLastGaspByOutageAreaDelegate == null)) {
                this.onEndGetOldestLastGaspByOutageAreaDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOldestLastGaspByOutageArea);
            }
            if ((this.onGetOldestLastGaspByOutageAreaCompletedDelegate == null)) {
                this.onGetOldestLastGaspByOutageAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOldestLastGaspByOutageAreaCompleted);
            }
            // Packs areaTown then usr, the order the begin adapter unpacks.
            base.InvokeAsync(this.onBeginGetOldestLastGaspByOutageAreaDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetOldestLastGaspByOutageAreaDelegate, this.onGetOldestLastGaspByOutageAreaCompletedDelegate, userState);
        }

        /// <remarks/>
        public System.Collections.Generic.List<double> GetAvgCoordinates(string areaTown, User usr) {
            // Returns the List<double> the service sends, blocking until the reply arrives.
            return base.Channel.GetAvgCoordinates(areaTown, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvgCoordinates(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be handed to EndGetAvgCoordinates to obtain the
            // list.
            return base.Channel.BeginGetAvgCoordinates(areaTown, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<double> EndGetAvgCoordinates(System.IAsyncResult result) {
            // Completes the call and returns the deserialized list, or rethrows the call's error.
            return base.Channel.EndGetAvgCoordinates(result);
        }
        
        /// <summary>
        /// Reads areaTown at index 0 and usr at index 1, matching GetAvgCoordinatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAvgCoordinates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetAvgCoordinates(areaTown, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list is stored as a single element of the Results array, not spread across it, so
        /// Results always has length one.
        /// </summary>
        private object[] OnEndGetAvgCoordinates(System.IAsyncResult result) {
            System.Collections.Generic.List<double> retVal = this.EndGetAvgCoordinates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to GetAvgCoordinatesCompleted handlers, if any are attached.
        /// </summary>
        private void OnGetAvgCoordinatesCompleted(object state) {
            if ((this.GetAvgCoordinatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvgCoordinatesCompleted(this, new GetAvgCoordinatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAvgCoordinatesAsync(string areaTown, User usr) {
            // Null userState overload.
            this.GetAvgCoordinatesAsync(areaTown, usr, null);
        }
        
        /// <remarks/>
        public void GetAvgCoordinatesAsync(string areaTown, User usr, object userState) {
            // Caches the begin, end and completion delegates for reuse across calls.
            if ((this.onBeginGetAvgCoordinatesDelegate == null)) {
                this.onBeginGetAvgCoordinatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAvgCoordinates);
            }
            if ((this.onEndGetAvgCoordinatesDelegate == null)) {
                this.onEndGetAvgCoordinatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAvgCoordinates);
            }
            if ((this.onGetAvgCoordinatesCompletedDelegate == null)) {
                this.onGetAvgCoordinatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvgCoordinatesCompleted);
            }
            // Array order areaTown, usr matches OnBeginGetAvgCoordinates.
            base.InvokeAsync(this.onBeginGetAvgCoordinatesDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetAvgCoordinatesDelegate, this.onGetAvgCoordinatesCompletedDelegate, userState);
        }

        /// <remarks/>
        public bool DeleteOutage(Outage outage, User usr) {
            // Returns the service's bool result; a communication failure throws instead of
            // returning false.
            return base.Channel.DeleteOutage(outage, usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteOutage(Outage outage, User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be handed to EndDeleteOutage to read the bool.
            return base.Channel.BeginDeleteOutage(outage, usr, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteOutage(System.IAsyncResult result) {
            // Blocks until the call completes and rethrows its error, if any.
            return base.Channel.EndDeleteOutage(result);
        }
        
        /// <summary>
        /// Reads outage at index 0 and usr at index 1, matching DeleteOutageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Outage outage = ((Outage)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginDeleteOutage(outage, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool into the one-element Results array.
        /// </summary>
        private object[] OnEndDeleteOutage(System.IAsyncResult result) {
            bool retVal = this.EndDeleteOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteOutageCompleted only with subscribers present. A failed call shows up as
        /// Error rather than as a false result.
        /// </summary>
        private void OnDeleteOutageCompleted(object state) {
            if ((this.DeleteOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteOutageCompleted(this, new DeleteOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteOutageAsync(Outage outage, User usr) {
            // Forwards with a null userState.
            this.DeleteOutageAsync(outage, usr, null);
        }
        
        /// <remarks/>
        public void DeleteOutageAsync(Outage outage, User usr, object userState) {
            // Creates the delegates once per client instance, on the first asynchronous delete.
            if ((this.onBeginDeleteOutageDelegate == null)) {
                this.onBeginDeleteOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDeleteOutage);
            }
            if ((this.onEndDeleteOutageDelegate == null)) {
                this.onEndDeleteOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDeleteOutage);
            }
            if ((this.onDeleteOutageCompletedDelegate == null)) {
                this.onDeleteOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteOutageCompleted);
            }
            // Packs outage then usr, in the order OnBeginDeleteOutage unpacks.
            base.InvokeAsync(this.onBeginDeleteOutageDelegate, new object[] {
                        outage,
                        usr}, this.onEndDeleteOutageDelegate, this.onDeleteOutageCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Customer> GetMatchingCustomers(User usr, Customer criteria) {
            // Unlike the other operations, usr comes first here and criteria second.
            return base.Channel.GetMatchingCustomers(usr, criteria);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMatchingCustomers(User usr, Customer criteria, System.AsyncCallback callback, object asyncState) {
            // Keeps the same usr-first order as the blocking call.
            return base.Channel.BeginGetMatchingCustomers(usr, criteria, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Customer> EndGetMatchingCustomers(System.IAsyncResult result) {
            // Completes the call and returns the customer list, or rethrows the call's error.
            return base.Channel.EndGetMatchingCustomers(result);
        }
        
        /// <summary>
        /// Reads User from index 0 and Customer from index 1, following this operation's own
        /// usr-first order. Any argument array built for this adapter must use the same layout.
        /// </summary>
        private System.IAsyncResult OnBeginGetMatchingCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            Customer criteria = ((Customer)(inValues[1]));
            return this.BeginGetMatchingCustomers(usr, criteria, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the customer list as the single element of the array that ClientBase exposes as
        /// Results.
        /// </summary>
        private object[] OnEndGetMatchingCustomers(System.IAsyncResult result) {
            System.Collections.Generic.List<Customer> retVal = this.EndGetMatchingCustomers(result);
            return new object[] {
                    retVal};
        }
    }
}
