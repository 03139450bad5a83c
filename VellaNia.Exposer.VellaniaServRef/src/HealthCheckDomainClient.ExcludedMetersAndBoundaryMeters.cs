namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// End methods are hidden from editor completion because they belong to the Begin/End pair.
        /// They must receive the IAsyncResult returned by the matching Begin call. Calling one
        /// blocks until that call completes and rethrows any fault the service returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OMMeterOutage> EndGetOMLatestMeterOutages(System.IAsyncResult result) {
            // base.Channel opens the client on first use if it has not been opened already, so the
            // first call of any operation may also pay the connection cost.
            return base.Channel.EndGetOMLatestMeterOutages(result);
        }
        
        private System.IAsyncResult OnBeginGetOMLatestMeterOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOMLatestMeterOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The typed list becomes the single element of the results array. ClientBase hands that
        /// array to the completion callback as e.Results, where it is passed into
        /// GetOMLatestMeterOutagesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetOMLatestMeterOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<OMMeterOutage> retVal = this.EndGetOMLatestMeterOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase calls this through the SendOrPostCallback on the synchronization context
        /// captured when the Async method was called, so a UI caller gets the event on its own
        /// thread. When nobody has subscribed, the outcome, including any exception in e.Error, is
        /// dropped without being raised.
        /// </summary>
        private void OnGetOMLatestMeterOutagesCompleted(object state) {
            if ((this.GetOMLatestMeterOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMLatestMeterOutagesCompleted(this, new GetOMLatestMeterOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// This overload passes a null userState, so handlers cannot tell which call finished. Use
        /// the two-argument form when more than one call may be outstanding.
        /// </summary>
        public void GetOMLatestMeterOutagesAsync(User usr) {
            this.GetOMLatestMeterOutagesAsync(usr, null);
        }

        /// <summary>
        /// The three delegates are created on first use and kept in fields, so later calls reuse
        /// the same instances instead of allocating new ones. The begin delegate unpacks the array,
        /// the end delegate packs the result, and the SendOrPostCallback raises the Completed
        /// event.
        /// </summary>
        public void GetOMLatestMeterOutagesAsync(User usr, object userState) {
            if ((this.onBeginGetOMLatestMeterOutagesDelegate == null)) {
                this.onBeginGetOMLatestMeterOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMLatestMeterOutages);
            }
            if ((this.onEndGetOMLatestMeterOutagesDelegate == null)) {
                this.onEndGetOMLatestMeterOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMLatestMeterOutages);
            }
            if ((this.onGetOMLatestMeterOutagesCompletedDelegate == null)) {
                this.onGetOMLatestMeterOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMLatestMeterOutagesCompleted);
            }
            // userState travels untouched to e.UserState, which lets a caller with several calls
            // in flight tell the completions apart. The one-argument overload passes null.
            base.InvokeAsync(this.onBeginGetOMLatestMeterOutagesDelegate, new object[] {
                        usr}, this.onEndGetOMLatestMeterOutagesDelegate, this.onGetOMLatestMeterOutagesCompletedDelegate, userState);
        }

        /// <summary>
        /// This is a synchronous call: it blocks until the service replies, and service faults
        /// surface here as exceptions.
        /// </summary>
        public void AddUpdateExcludedMeter(string meterNumbers, System.DateTime excludedDate, System.DateTime endExcludeDate, string userName, string notes, User usr) {
            base.Channel.AddUpdateExcludedMeter(meterNumbers, excludedDate, endExcludeDate, userName, notes, usr);
        }
        
        /// <summary>
        /// The callback runs when the request finishes, on whatever thread completes it rather than
        /// on the caller's context. asyncState is returned through IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateExcludedMeter(string meterNumbers, System.DateTime excludedDate, System.DateTime endExcludeDate, string userName, string notes, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateExcludedMeter(meterNumbers, excludedDate, endExcludeDate, userName, notes, usr, callback, asyncState);
        }
        
        /// <summary>
        /// This throws any exception the operation produced. If End is never called, errors from
        /// the Begin call go unobserved.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddUpdateExcludedMeter(System.IAsyncResult result) {
            base.Channel.EndAddUpdateExcludedMeter(result);
        }
        
        /// <summary>
        /// The indices read here must match the order in which AddUpdateExcludedMeterAsync builds
        /// its array. Index 5 is cast to User and indices 1 and 2 are unboxed to DateTime, so a
        /// shift of one place throws InvalidCastException. Three of the values are strings and two
        /// are DateTimes, though, so swapping two of the same type passes unnoticed and sends the
        /// wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginAddUpdateExcludedMeter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string meterNumbers = ((string)(inValues[0]));
            System.DateTime excludedDate = ((System.DateTime)(inValues[1]));
            System.DateTime endExcludeDate = ((System.DateTime)(inValues[2]));
            string userName = ((string)(inValues[3]));
            string notes = ((string)(inValues[4]));
            User usr = ((User)(inValues[5]));
            return this.BeginAddUpdateExcludedMeter(meterNumbers, excludedDate, endExcludeDate, userName, notes, usr, callback, asyncState);
        }
        
        /// <summary>
        /// This operation returns nothing, so there is no results array. The completion handler for
        /// it builds a plain AsyncCompletedEventArgs and never reads e.Results, so null is never
        /// dereferenced.
        /// </summary>
        private object[] OnEndAddUpdateExcludedMeter(System.IAsyncResult result) {
            this.EndAddUpdateExcludedMeter(result);
            return null;
        }
        
        /// <summary>
        /// Failures of the call arrive here in e.Error rather than being thrown. Without a
        /// subscriber to AddUpdateExcludedMeterCompleted, a failed update is never observed.
        /// </summary>
        private void OnAddUpdateExcludedMeterCompleted(object state) {
            if ((this.AddUpdateExcludedMeterCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddUpdateExcludedMeterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddUpdateExcludedMeterAsync(string meterNumbers, System.DateTime excludedDate, System.DateTime endExcludeDate, string userName, string notes, User usr) {
            this.AddUpdateExcludedMeterAsync(meterNumbers, excludedDate, endExcludeDate, userName, notes, usr, null);
        }
        
        /// <summary>
        /// The call returns as soon as the request is started, not when it completes. The outcome
        /// is reported only through AddUpdateExcludedMeterCompleted.
        /// </summary>
        public void AddUpdateExcludedMeterAsync(string meterNumbers, System.DateTime excludedDate, System.DateTime endExcludeDate, string userName, string notes, User usr, object userState) {
            if ((this.onBeginAddUpdateExcludedMeterDelegate == null)) {
                this.onBeginAddUpdateExcludedMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddUpdateExcludedMeter);
            }
            if ((this.onEndAddUpdateExcludedMeterDelegate == null)) {
                this.onEndAddUpdateExcludedMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddUpdateExcludedMeter);
            }
            if ((this.onAddUpdateExcludedMeterCompletedDelegate == null)) {
                this.onAddUpdateExcludedMeterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateExcludedMeterCompleted);
            }
            // This array order is the contract with OnBeginAddUpdateExcludedMeter. Add, remove or
            // reorder elements in both places together.
            base.InvokeAsync(this.onBeginAddUpdateExcludedMeterDelegate, new object[] {
                        meterNumbers,
                        excludedDate,
                        endExcludeDate,
                        userName,
                        notes,
                        usr}, this.onEndAddUpdateExcludedMeterDelegate, this.onAddUpdateExcludedMeterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This call blocks the calling thread until the service responds, and it throws on a
        /// fault.
        /// </summary>
        public void AddUpdateExcludedLM(string device, bool isExcluded, bool disableData, User usr) {
            base.Channel.AddUpdateExcludedLM(device, isExcluded, disableData, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateExcludedLM(string device, bool isExcluded, bool disableData, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateExcludedLM(device, isExcluded, disableData, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddUpdateExcludedLM(System.IAsyncResult result) {
            base.Channel.EndAddUpdateExcludedLM(result);
        }
        
        /// <summary>
        /// device, isExcluded, disableData and usr must sit at the same indices as in the array
        /// built by AddUpdateExcludedLMAsync. isExcluded and disableData are both bool, so swapping
        /// them throws nothing and silently sends the wrong flags.
        /// </summary>
        private System.IAsyncResult OnBeginAddUpdateExcludedLM(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string device = ((string)(inValues[0]));
            bool isExcluded = ((bool)(inValues[1]));
            bool disableData = ((bool)(inValues[2]));
            User usr = ((User)(inValues[3]));
            return this.BeginAddUpdateExcludedLM(device, isExcluded, disableData, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Null is returned for the same reason as the other void operations:
        /// OnAddUpdateExcludedLMCompleted passes only Error, Cancelled and UserState on.
        /// </summary>
        private object[] OnEndAddUpdateExcludedLM(System.IAsyncResult result) {
            this.EndAddUpdateExcludedLM(result);
            return null;
        }
        
        /// <summary>
        /// Errors from the service are reported only through e.Error on this event. If the event
        /// has no handler, they are not seen at all.
        /// </summary>
        private void OnAddUpdateExcludedLMCompleted(object state) {
            if ((this.AddUpdateExcludedLMCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddUpdateExcludedLMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddUpdateExcludedLMAsync(string device, bool isExcluded, bool disableData, User usr) {
            this.AddUpdateExcludedLMAsync(device, isExcluded, disableData, usr, null);
        }
        
        /// <summary>
        /// The call returns immediately, and the outcome is reported through
        /// AddUpdateExcludedLMCompleted.
        /// </summary>
        public void AddUpdateExcludedLMAsync(string device, bool isExcluded, bool disableData, User usr, object userState) {
            if ((this.onBeginAddUpdateExcludedLMDelegate == null)) {
                this.onBeginAddUpdateExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddUpdateExcludedLM);
            }
            if ((this.onEndAddUpdateExcludedLMDelegate == null)) {
                this.onEndAddUpdateExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddUpdateExcludedLM);
            }
            if ((this.onAddUpdateExcludedLMCompletedDelegate == null)) {
                this.onAddUpdateExcludedLMCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateExcludedLMCompleted);
            }
            // The element order here must match the indices read in OnBeginAddUpdateExcludedLM.
            base.InvokeAsync(this.onBeginAddUpdateExcludedLMDelegate, new object[] {
                        device,
                        isExcluded,
                        disableData,
                        usr}, this.onEndAddUpdateExcludedLMDelegate, this.onAddUpdateExcludedLMCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The list comes back from the service deserialized. Changes to it stay on the client.
        /// </summary>
        public System.Collections.Generic.List<Meter> GetAllExcludedMeters(User usr) {
            return base.Channel.GetAllExcludedMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllExcludedMeters(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllExcludedMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetAllExcludedMeters(System.IAsyncResult result) {
            return base.Channel.EndGetAllExcludedMeters(result);
        }
        
        private System.IAsyncResult OnBeginGetAllExcludedMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllExcludedMeters(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list is wrapped as the only element of the results array that reaches
        /// OnGetAllExcludedMetersCompleted through e.Results.
        /// </summary>
        private object[] OnEndGetAllExcludedMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetAllExcludedMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllExcludedMetersCompleted(object state) {
            if ((this.GetAllExcludedMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllExcludedMetersCompleted(this, new GetAllExcludedMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllExcludedMetersAsync(User usr) {
            this.GetAllExcludedMetersAsync(usr, null);
        }
        
        public void GetAllExcludedMetersAsync(User usr, object userState) {
            if ((this.onBeginGetAllExcludedMetersDelegate == null)) {
                this.onBeginGetAllExcludedMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllExcludedMeters);
            }
            if ((this.onEndGetAllExcludedMetersDelegate == null)) {
                this.onEndGetAllExcludedMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllExcludedMeters);
            }
            if ((this.onGetAllExcludedMetersCompletedDelegate == null)) {
                this.onGetAllExcludedMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllExcludedMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllExcludedMetersDelegate, new object[] {
                        usr}, this.onEndGetAllExcludedMetersDelegate, this.onGetAllExcludedMetersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The dictionary is serialized and sent whole. Changes the caller makes after this call
        /// are not sent.
        /// </summary>
        public void AddUpdateOutageAlertMails(System.Collections.Generic.Dictionary<string, string> mails, User usr) {
            base.Channel.AddUpdateOutageAlertMails(mails, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateOutageAlertMails(System.Collections.Generic.Dictionary<string, string> mails, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateOutageAlertMails(mails, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddUpdateOutageAlertMails(System.IAsyncResult result) {
            base.Channel.EndAddUpdateOutageAlertMails(result);
        }
        
        private System.IAsyncResult OnBeginAddUpdateOutageAlertMails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the dictionary and index 1 the User, in the order
            // AddUpdateOutageAlertMailsAsync builds the array.
            System.Collections.Generic.Dictionary<string, string> mails = ((System.Collections.Generic.Dictionary<string, string>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginAddUpdateOutageAlertMails(mails, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no return value, so null stands for "no results". The completion
        /// handler never reads e.Results.
        /// </summary>
        private object[] OnEndAddUpdateOutageAlertMails(System.IAsyncResult result) {
            this.EndAddUpdateOutageAlertMails(result);
            return null;
        }
        
        /// <summary>
        /// With no handler attached, the result of the call, success or failure, is discarded here.
        /// </summary>
        private void OnAddUpdateOutageAlertMailsCompleted(object state) {
            if ((this.AddUpdateOutageAlertMailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddUpdateOutageAlertMailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddUpdateOutageAlertMailsAsync(System.Collections.Generic.Dictionary<string, string> mails, User usr) {
            this.AddUpdateOutageAlertMailsAsync(mails, usr, null);
        }
        
        public void AddUpdateOutageAlertMailsAsync(System.Collections.Generic.Dictionary<string, string> mails, User usr, object userState) {
            if ((this.onBeginAddUpdateOutageAlertMailsDelegate == null)) {
                this.onBeginAddUpdateOutageAlertMailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddUpdateOutageAlertMails);
            }
            if ((this.onEndAddUpdateOutageAlertMailsDelegate == null)) {
                this.onEndAddUpdateOutageAlertMailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddUpdateOutageAlertMails);
            }
            if ((this.onAddUpdateOutageAlertMailsCompletedDelegate == null)) {
                this.onAddUpdateOutageAlertMailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateOutageAlertMailsCompleted);
            }
            // The element order must match the indices read in OnBeginAddUpdateOutageAlertMails.
            base.InvokeAsync(this.onBeginAddUpdateOutageAlertMailsDelegate, new object[] {
                        mails,
                        usr}, this.onEndAddUpdateOutageAlertMailsDelegate, this.onAddUpdateOutageAlertMailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks until the dictionary is returned.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetOMOutageAlertMails(User usr) {
            return base.Channel.GetOMOutageAlertMails(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMOutageAlertMails(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMOutageAlertMails(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetOMOutageAlertMails(System.IAsyncResult result) {
            return base.Channel.EndGetOMOutageAlertMails(result);
        }
        
        private System.IAsyncResult OnBeginGetOMOutageAlertMails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOMOutageAlertMails(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary is the only element of the results array read by the completion event
        /// args.
        /// </summary>
        private object[] OnEndGetOMOutageAlertMails(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetOMOutageAlertMails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completion is raised on the context captured by GetOMOutageAlertMailsAsync. Without
        /// a subscriber, the dictionary and any error are dropped.
        /// </summary>
        private void OnGetOMOutageAlertMailsCompleted(object state) {
            if ((this.GetOMOutageAlertMailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMOutageAlertMailsCompleted(this, new GetOMOutageAlertMailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMOutageAlertMailsAsync(User usr) {
            this.GetOMOutageAlertMailsAsync(usr, null);
        }
        
        public void GetOMOutageAlertMailsAsync(User usr, object userState) {
            if ((this.onBeginGetOMOutageAlertMailsDelegate == null)) {
                this.onBeginGetOMOutageAlertMailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMOutageAlertMails);
            }
            if ((this.onEndGetOMOutageAlertMailsDelegate == null)) {
                this.onEndGetOMOutageAlertMailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMOutageAlertMails);
            }
            if ((this.onGetOMOutageAlertMailsCompletedDelegate == null)) {
                this.onGetOMOutageAlertMailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMOutageAlertMailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMOutageAlertMailsDelegate, new object[] {
                        usr}, this.onEndGetOMOutageAlertMailsDelegate, this.onGetOMOutageAlertMailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks the caller until the service returns the list.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetNonExcludedLM(User usr) {
            return base.Channel.GetNonExcludedLM(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNonExcludedLM(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNonExcludedLM(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetNonExcludedLM(System.IAsyncResult result) {
            return base.Channel.EndGetNonExcludedLM(result);
        }
        
        private System.IAsyncResult OnBeginGetNonExcludedLM(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetNonExcludedLM(usr, callback, asyncState);
        }
        
        private object[] OnEndGetNonExcludedLM(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetNonExcludedLM(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Results, error and cancellation flag are forwarded unchanged to
        /// GetNonExcludedLMCompletedEventArgs. When the event has no subscriber, nothing happens.
        /// </summary>
        private void OnGetNonExcludedLMCompleted(object state) {
            if ((this.GetNonExcludedLMCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNonExcludedLMCompleted(this, new GetNonExcludedLMCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNonExcludedLMAsync(User usr) {
            this.GetNonExcludedLMAsync(usr, null);
        }
        
        public void GetNonExcludedLMAsync(User usr, object userState) {
            if ((this.onBeginGetNonExcludedLMDelegate == null)) {
                this.onBeginGetNonExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetNonExcludedLM);
            }
            if ((this.onEndGetNonExcludedLMDelegate == null)) {
                this.onEndGetNonExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetNonExcludedLM);
            }
            if ((this.onGetNonExcludedLMCompletedDelegate == null)) {
                this.onGetNonExcludedLMCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNonExcludedLMCompleted);
            }
            base.InvokeAsync(this.onBeginGetNonExcludedLMDelegate, new object[] {
                        usr}, this.onEndGetNonExcludedLMDelegate, this.onGetNonExcludedLMCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<GSSet> GetAllExcludedLM(User usr) {
            return base.Channel.GetAllExcludedLM(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllExcludedLM(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllExcludedLM(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetAllExcludedLM(System.IAsyncResult result) {
            return base.Channel.EndGetAllExcludedLM(result);
        }
        
        private System.IAsyncResult OnBeginGetAllExcludedLM(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllExcludedLM(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllExcludedLM(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetAllExcludedLM(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber to GetAllExcludedLMCompleted, the returned list is discarded.
        /// </summary>
        private void OnGetAllExcludedLMCompleted(object state) {
            if ((this.GetAllExcludedLMCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllExcludedLMCompleted(this, new GetAllExcludedLMCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllExcludedLMAsync(User usr) {
            this.GetAllExcludedLMAsync(usr, null);
        }
        
        public void GetAllExcludedLMAsync(User usr, object userState) {
            if ((this.onBeginGetAllExcludedLMDelegate == null)) {
                this.onBeginGetAllExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllExcludedLM);
            }
            if ((this.onEndGetAllExcludedLMDelegate == null)) {
                this.onEndGetAllExcludedLMDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllExcludedLM);
            }
            if ((this.onGetAllExcludedLMCompletedDelegate == null)) {
                this.onGetAllExcludedLMCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllExcludedLMCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllExcludedLMDelegate, new object[] {
                        usr}, this.onEndGetAllExcludedLMDelegate, this.onGetAllExcludedLMCompletedDelegate, userState);
        }

        /// <summary>
        /// This call blocks until the readings arrive, and faults are thrown as exceptions.
        /// </summary>
        public System.Collections.Generic.List<BoundaryMeterReading> GetAllBoundaryMetersLastReadings(User usr) {
            return base.Channel.GetAllBoundaryMetersLastReadings(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllBoundaryMetersLastReadings(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllBoundaryMetersLastReadings(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<BoundaryMeterReading> EndGetAllBoundaryMetersLastReadings(System.IAsyncResult result) {
            return base.Channel.EndGetAllBoundaryMetersLastReadings(result);
        }
        
        private System.IAsyncResult OnBeginGetAllBoundaryMetersLastReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllBoundaryMetersLastReadings(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllBoundaryMetersLastReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<BoundaryMeterReading> retVal = this.EndGetAllBoundaryMetersLastReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completion is raised on the synchronization context of the original Async call. With
        /// no handler, the readings are lost.
        /// </summary>
        private void OnGetAllBoundaryMetersLastReadingsCompleted(object state) {
            if ((this.GetAllBoundaryMetersLastReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllBoundaryMetersLastReadingsCompleted(this, new GetAllBoundaryMetersLastReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllBoundaryMetersLastReadingsAsync(User usr) {
            this.GetAllBoundaryMetersLastReadingsAsync(usr, null);
        }
        
        public void GetAllBoundaryMetersLastReadingsAsync(User usr, object userState) {
            if ((this.onBeginGetAllBoundaryMetersLastReadingsDelegate == null)) {
                this.onBeginGetAllBoundaryMetersLastReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllBoundaryMetersLastReadings);
            }
            if ((this.onEndGetAllBoundaryMetersLastReadingsDelegate == null)) {
                this.onEndGetAllBoundaryMetersLastReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllBoundaryMetersLastReadings);
            }
            if ((this.onGetAllBoundaryMetersLastReadingsCompletedDelegate == null)) {
                this.onGetAllBoundaryMetersLastReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllBoundaryMetersLastReadingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllBoundaryMetersLastReadingsDelegate, new object[] {
                        usr}, this.onEndGetAllBoundaryMetersLastReadingsDelegate, this.onGetAllBoundaryMetersLastReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// startDate and endDate are sent in this order. Nothing here checks that startDate comes
        /// before endDate.
        /// </summary>
        public System.Collections.Generic.List<BoundaryMeterMinMaxAvg> GetAllBoundaryMeterLoadMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr) {
            return base.Channel.GetAllBoundaryMeterLoadMinMaxAvg(startDate, endDate, usr);
        }
        
        /// <summary>
        /// The arguments are passed in the same order as the synchronous overload. The callback and
        /// asyncState follow the operation arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllBoundaryMeterLoadMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllBoundaryMeterLoadMinMaxAvg(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<BoundaryMeterMinMaxAvg> EndGetAllBoundaryMeterLoadMinMaxAvg(System.IAsyncResult result) {
            return base.Channel.EndGetAllBoundaryMeterLoadMinMaxAvg(result);
        }
        
        /// <summary>
        /// startDate is read from index 0 and endDate from index 1, matching the order the caller
        /// packs them. Both are DateTime, so a reversed pair is not caught here and reaches the
        /// service as is.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllBoundaryMeterLoadMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetAllBoundaryMeterLoadMinMaxAvg(startDate, endDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list is wrapped as the sole element of the results array that reaches the completion
        /// callback as e.Results.
        /// </summary>
        private object[] OnEndGetAllBoundaryMeterLoadMinMaxAvg(System.IAsyncResult result) {
            System.Collections.Generic.List<BoundaryMeterMinMaxAvg> retVal = this.EndGetAllBoundaryMeterLoadMinMaxAvg(result);
            return new object[] {
                    retVal};
        }
    }
}
