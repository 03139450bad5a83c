namespace VellaNia.Exposer.VellaniaServRef
{
    
    
    /// <remarks/>
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMOutagesImpactingCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, bool onlyCurrent, System.AsyncCallback callback, object asyncState) {
            // Begin and End follow the APM pattern. The IAsyncResult returned here must be passed
            // to EndGetOMOutagesImpactingCustomer to collect the list or the exception the
            // operation raised.
            return base.Channel.BeginGetOMOutagesImpactingCustomer(usr, customer, onlyCurrent, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Outage> EndGetOMOutagesImpactingCustomer(System.IAsyncResult result) {
            // This must get the IAsyncResult from the matching Begin call. A fault from the
            // service is rethrown here, not at Begin.
            return base.Channel.EndGetOMOutagesImpactingCustomer(result);
        }
        
        /// <summary>
        /// The inValues slots are read by position, so they must match the order of the array built
        /// in GetOMOutagesImpactingCustomerAsync: 0 user, 1 customer, 2 onlyCurrent. Reordering
        /// either side without the other causes an InvalidCastException or swapped arguments of the
        /// same type.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMOutagesImpactingCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.Customer customer = ((VellaNia.Exposer.VellaniaServRef.Customer)(inValues[1]));
            // This unboxes a value-type slot, so the slot must hold a boxed bool. The array built
            // at the InvokeAsync call always holds one, because onlyCurrent there is a bool
            // parameter. A null here would throw NullReferenceException rather than giving false.
            bool onlyCurrent = ((bool)(inValues[2]));
            return this.BeginGetOMOutagesImpactingCustomer(usr, customer, onlyCurrent, callback, asyncState);
        }
        
        /// <summary>
        /// The single return value goes in slot 0 of a one-element array. This array becomes
        /// e.Results, which the completed callback passes on unchanged.
        /// </summary>
        private object[] OnEndGetOMOutagesImpactingCustomer(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Outage> retVal = this.EndGetOMOutagesImpactingCustomer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the SendOrPostCallback that InvokeAsync posts when the call ends. If no handler
        /// is attached, nothing is raised, so the result and any e.Error of that call are dropped
        /// without notice.
        /// </summary>
        private void OnGetOMOutagesImpactingCustomerCompleted(object state) {
            if ((this.GetOMOutagesImpactingCustomerCompleted != null)) {
                // ClientBase hands this callback its own InvokeAsyncCompletedEventArgs as state,
                // so the cast holds for every completion routed through InvokeAsync.
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the object array returned by OnEndGetOMOutagesImpactingCustomer
                // when the call succeeded. When the end call throws, the exception arrives in
                // e.Error instead of propagating here.
                this.GetOMOutagesImpactingCustomerCompleted(this, new GetOMOutagesImpactingCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOMOutagesImpactingCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, bool onlyCurrent) {
            // With userState null, handlers cannot use e.UserState to tell overlapping calls of
            // this operation apart.
            this.GetOMOutagesImpactingCustomerAsync(usr, customer, onlyCurrent, null);
        }
        
        /// <remarks/>
        public void GetOMOutagesImpactingCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, bool onlyCurrent, object userState) {
            // The three delegates are created on first use and cached in fields. Later calls reuse
            // them instead of allocating new delegates each time.
            if ((this.onBeginGetOMOutagesImpactingCustomerDelegate == null)) {
                this.onBeginGetOMOutagesImpactingCustomerDelegate = new BeginOperationDelegate(this.OnBeginGetOMOutagesImpactingCustomer);
            }
            if ((this.onEndGetOMOutagesImpactingCustomerDelegate == null)) {
                this.onEndGetOMOutagesImpactingCustomerDelegate = new EndOperationDelegate(this.OnEndGetOMOutagesImpactingCustomer);
            }
            if ((this.onGetOMOutagesImpactingCustomerCompletedDelegate == null)) {
                this.onGetOMOutagesImpactingCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMOutagesImpactingCustomerCompleted);
            }
            // ClientBase.InvokeAsync calls the begin delegate with this array and passes the end
            // delegate's result to the completed callback. It posts that callback through the
            // SynchronizationContext current at this call, so a call made on a UI thread raises
            // the Completed event back on that thread.
            base.InvokeAsync(this.onBeginGetOMOutagesImpactingCustomerDelegate, new object[] {
                        usr,
                        customer,
                        onlyCurrent}, this.onEndGetOMOutagesImpactingCustomerDelegate, this.onGetOMOutagesImpactingCustomerCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> GetOMOutageCallsForCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer) {
            // This synchronous call blocks the calling thread until the reply arrives. Service
            // faults and transport failures surface as exceptions from the channel.
            return base.Channel.GetOMOutageCallsForCustomer(usr, customer);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMOutageCallsForCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMOutageCallsForCustomer(usr, customer, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> EndGetOMOutageCallsForCustomer(System.IAsyncResult result) {
            return base.Channel.EndGetOMOutageCallsForCustomer(result);
        }
        
        /// <summary>
        /// Slot order is 0 user and 1 customer, matching the array built at the InvokeAsync call in
        /// GetOMOutageCallsForCustomerAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMOutageCallsForCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.Customer customer = ((VellaNia.Exposer.VellaniaServRef.Customer)(inValues[1]));
            return this.BeginGetOMOutageCallsForCustomer(usr, customer, callback, asyncState);
        }
        
        private object[] OnEndGetOMOutageCallsForCustomer(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> retVal = this.EndGetOMOutageCallsForCustomer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the result and any error of the call are discarded.
        /// </summary>
        private void OnGetOMOutageCallsForCustomerCompleted(object state) {
            if ((this.GetOMOutageCallsForCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMOutageCallsForCustomerCompleted(this, new GetOMOutageCallsForCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOMOutageCallsForCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer) {
            this.GetOMOutageCallsForCustomerAsync(usr, customer, null);
        }
        
        /// <remarks/>
        public void GetOMOutageCallsForCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, object userState) {
            // The delegates for this operation are created on first use and reused afterwards.
            if ((this.onBeginGetOMOutageCallsForCustomerDelegate == null)) {
                this.onBeginGetOMOutageCallsForCustomerDelegate = new BeginOperationDelegate(this.OnBeginGetOMOutageCallsForCustomer);
            }
            if ((this.onEndGetOMOutageCallsForCustomerDelegate == null)) {
                this.onEndGetOMOutageCallsForCustomerDelegate = new EndOperationDelegate(this.OnEndGetOMOutageCallsForCustomer);
            }
            if ((this.onGetOMOutageCallsForCustomerCompletedDelegate == null)) {
                this.onGetOMOutageCallsForCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMOutageCallsForCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMOutageCallsForCustomerDelegate, new object[] {
                        usr,
                        customer}, this.onEndGetOMOutageCallsForCustomerDelegate, this.onGetOMOutageCallsForCustomerCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> GetOMProposedOutagesByCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer) {
            return base.Channel.GetOMProposedOutagesByCustomer(usr, customer);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMProposedOutagesByCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMProposedOutagesByCustomer(usr, customer, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> EndGetOMProposedOutagesByCustomer(System.IAsyncResult result) {
            return base.Channel.EndGetOMProposedOutagesByCustomer(result);
        }
        
        /// <summary>
        /// Slot order is 0 user and 1 customer, matching the array passed to InvokeAsync in
        /// GetOMProposedOutagesByCustomerAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMProposedOutagesByCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.Customer customer = ((VellaNia.Exposer.VellaniaServRef.Customer)(inValues[1]));
            return this.BeginGetOMProposedOutagesByCustomer(usr, customer, callback, asyncState);
        }
        
        private object[] OnEndGetOMProposedOutagesByCustomer(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> retVal = this.EndGetOMProposedOutagesByCustomer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the result and any error of the call are discarded.
        /// </summary>
        private void OnGetOMProposedOutagesByCustomerCompleted(object state) {
            if ((this.GetOMProposedOutagesByCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMProposedOutagesByCustomerCompleted(this, new GetOMProposedOutagesByCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOMProposedOutagesByCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer) {
            this.GetOMProposedOutagesByCustomerAsync(usr, customer, null);
        }
        
        /// <remarks/>
        public void GetOMProposedOutagesByCustomerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, object userState) {
            if ((this.onBeginGetOMProposedOutagesByCustomerDelegate == null)) {
                this.onBeginGetOMProposedOutagesByCustomerDelegate = new BeginOperationDelegate(this.OnBeginGetOMProposedOutagesByCustomer);
            }
            if ((this.onEndGetOMProposedOutagesByCustomerDelegate == null)) {
                this.onEndGetOMProposedOutagesByCustomerDelegate = new EndOperationDelegate(this.OnEndGetOMProposedOutagesByCustomer);
            }
            if ((this.onGetOMProposedOutagesByCustomerCompletedDelegate == null)) {
                this.onGetOMProposedOutagesByCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMProposedOutagesByCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMProposedOutagesByCustomerDelegate, new object[] {
                        usr,
                        customer}, this.onEndGetOMProposedOutagesByCustomerDelegate, this.onGetOMProposedOutagesByCustomerCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public VellaNia.Exposer.VellaniaServRef.Outage UpdateOMOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Outage outage) {
            return base.Channel.UpdateOMOutage(usr, outage);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateOMOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Outage outage, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOMOutage(usr, outage, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Outage EndUpdateOMOutage(System.IAsyncResult result) {
            return base.Channel.EndUpdateOMOutage(result);
        }
        
        /// <summary>
        /// Slot order is 0 user and 1 outage, matching the array passed to InvokeAsync in
        /// UpdateOMOutageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateOMOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.Outage outage = ((VellaNia.Exposer.VellaniaServRef.Outage)(inValues[1]));
            return this.BeginUpdateOMOutage(usr, outage, callback, asyncState);
        }
        
        /// <summary>
        /// The Outage returned by the service sits in slot 0. It is a separate deserialized object,
        /// not the instance that was passed in.
        /// </summary>
        private object[] OnEndUpdateOMOutage(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Outage retVal = this.EndUpdateOMOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the updated Outage and any error are discarded.
        /// </summary>
        private void OnUpdateOMOutageCompleted(object state) {
            if ((this.UpdateOMOutageCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOMOutageCompleted(this, new UpdateOMOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateOMOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Outage outage) {
            this.UpdateOMOutageAsync(usr, outage, null);
        }
        
        /// <remarks/>
        public void UpdateOMOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Outage outage, object userState) {
            if ((this.onBeginUpdateOMOutageDelegate == null)) {
                this.onBeginUpdateOMOutageDelegate = new BeginOperationDelegate(this.OnBeginUpdateOMOutage);
            }
            if ((this.onEndUpdateOMOutageDelegate == null)) {
                this.onEndUpdateOMOutageDelegate = new EndOperationDelegate(this.OnEndUpdateOMOutage);
            }
            if ((this.onUpdateOMOutageCompletedDelegate == null)) {
                this.onUpdateOMOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOMOutageCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateOMOutageDelegate, new object[] {
                        usr,
                        outage}, this.onEndUpdateOMOutageDelegate, this.onUpdateOMOutageCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool UpdateOMOutageCall(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageCall call, string emailTo) {
            return base.Channel.UpdateOMOutageCall(usr, call, emailTo);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateOMOutageCall(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageCall call, string emailTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOMOutageCall(usr, call, emailTo, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateOMOutageCall(System.IAsyncResult result) {
            return base.Channel.EndUpdateOMOutageCall(result);
        }
        
        /// <summary>
        /// Slot order is 0 user, 1 call and 2 emailTo. A null emailTo passes through the string
        /// cast unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateOMOutageCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.OutageCall call = ((VellaNia.Exposer.VellaniaServRef.OutageCall)(inValues[1]));
            string emailTo = ((string)(inValues[2]));
            return this.BeginUpdateOMOutageCall(usr, call, emailTo, callback, asyncState);
        }
        
        private object[] OnEndUpdateOMOutageCall(System.IAsyncResult result) {
            // The bool is boxed into slot 0 of the result array, which becomes e.Results.
            bool retVal = this.EndUpdateOMOutageCall(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the bool result and any error are discarded.
        /// </summary>
        private void OnUpdateOMOutageCallCompleted(object state) {
            if ((this.UpdateOMOutageCallCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOMOutageCallCompleted(this, new UpdateOMOutageCallCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateOMOutageCallAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageCall call, string emailTo) {
            this.UpdateOMOutageCallAsync(usr, call, emailTo, null);
        }
        
        /// <remarks/>
        public void UpdateOMOutageCallAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageCall call, string emailTo, object userState) {
            if ((this.onBeginUpdateOMOutageCallDelegate == null)) {
                this.onBeginUpdateOMOutageCallDelegate = new BeginOperationDelegate(this.OnBeginUpdateOMOutageCall);
            }
            if ((this.onEndUpdateOMOutageCallDelegate == null)) {
                this.onEndUpdateOMOutageCallDelegate = new EndOperationDelegate(this.OnEndUpdateOMOutageCall);
            }
            if ((this.onUpdateOMOutageCallCompletedDelegate == null)) {
                this.onUpdateOMOutageCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOMOutageCallCompleted);
            }
            // The argument order here fixes the slot indexes read back in
            // OnBeginUpdateOMOutageCall.
            base.InvokeAsync(this.onBeginUpdateOMOutageCallDelegate, new object[] {
                        usr,
                        call,
                        emailTo}, this.onEndUpdateOMOutageCallDelegate, this.onUpdateOMOutageCallCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> AddUpdateOMRestoreSteps(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> restoreSteps) {
            return base.Channel.AddUpdateOMRestoreSteps(usr, restoreSteps);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateOMRestoreSteps(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> restoreSteps, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateOMRestoreSteps(usr, restoreSteps, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> EndAddUpdateOMRestoreSteps(System.IAsyncResult result) {
            return base.Channel.EndAddUpdateOMRestoreSteps(result);
        }
        
        /// <summary>
        /// Slot order is 0 user and 1 restoreSteps. A null list passes through the cast and reaches
        /// the channel as null.
        /// </summary>
        private System.IAsyncResult OnBeginAddUpdateOMRestoreSteps(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> restoreSteps = ((System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep>)(inValues[1]));
            return this.BeginAddUpdateOMRestoreSteps(usr, restoreSteps, callback, asyncState);
        }
        
        /// <summary>
        /// The list in slot 0 is the one returned by the service, not the restoreSteps list that
        /// was sent.
        /// </summary>
        private object[] OnEndAddUpdateOMRestoreSteps(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> retVal = this.EndAddUpdateOMRestoreSteps(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the returned steps and any error are discarded.
        /// </summary>
        private void OnAddUpdateOMRestoreStepsCompleted(object state) {
            if ((this.AddUpdateOMRestoreStepsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddUpdateOMRestoreStepsCompleted(this, new AddUpdateOMRestoreStepsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddUpdateOMRestoreStepsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> restoreSteps) {
            this.AddUpdateOMRestoreStepsAsync(usr, restoreSteps, null);
        }
        
        /// <remarks/>
        public void AddUpdateOMRestoreStepsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> restoreSteps, object userState) {
            if ((this.onBeginAddUpdateOMRestoreStepsDelegate == null)) {
                this.onBeginAddUpdateOMRestoreStepsDelegate = new BeginOperationDelegate(this.OnBeginAddUpdateOMRestoreSteps);
            }
            if ((this.onEndAddUpdateOMRestoreStepsDelegate == null)) {
                this.onEndAddUpdateOMRestoreStepsDelegate = new EndOperationDelegate(this.OnEndAddUpdateOMRestoreSteps);
            }
            if ((this.onAddUpdateOMRestoreStepsCompletedDelegate == null)) {
                this.onAddUpdateOMRestoreStepsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateOMRestoreStepsCompleted);
            }
            base.InvokeAsync(this.onBeginAddUpdateOMRestoreStepsDelegate, new object[] {
                        usr,
                        restoreSteps}, this.onEndAddUpdateOMRestoreStepsDelegate, this.onAddUpdateOMRestoreStepsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool RestoreOMImpactedMeters(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.Collections.Generic.List<string> impactedMeters) {
            return base.Channel.RestoreOMImpactedMeters(usr, outageID, impactedMeters);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestoreOMImpactedMeters(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.Collections.Generic.List<string> impactedMeters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreOMImpactedMeters(usr, outageID, impactedMeters, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRestoreOMImpactedMeters(System.IAsyncResult result) {
            return base.Channel.EndRestoreOMImpactedMeters(result);
        }
        
        /// <summary>
        /// Slot 1 must hold a boxed int. Boxing any other numeric type there would make the (int)
        /// unbox throw InvalidCastException, and the array built in RestoreOMImpactedMetersAsync
        /// only ever boxes the int parameter.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreOMImpactedMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            // A null impactedMeters list passes through this cast and is sent as null.
            System.Collections.Generic.List<string> impactedMeters = ((System.Collections.Generic.List<string>)(inValues[2]));
            return this.BeginRestoreOMImpactedMeters(usr, outageID, impactedMeters, callback, asyncState);
        }
        
        private object[] OnEndRestoreOMImpactedMeters(System.IAsyncResult result) {
            bool retVal = this.EndRestoreOMImpactedMeters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the bool result and any error are discarded.
        /// </summary>
        private void OnRestoreOMImpactedMetersCompleted(object state) {
            if ((this.RestoreOMImpactedMetersCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreOMImpactedMetersCompleted(this, new RestoreOMImpactedMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RestoreOMImpactedMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.Collections.Generic.List<string> impactedMeters) {
            this.RestoreOMImpactedMetersAsync(usr, outageID, impactedMeters, null);
        }
        
        /// <remarks/>
        public void RestoreOMImpactedMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.Collections.Generic.List<string> impactedMeters, object userState) {
            if ((this.onBeginRestoreOMImpactedMetersDelegate == null)) {
                this.onBeginRestoreOMImpactedMetersDelegate = new BeginOperationDelegate(this.OnBeginRestoreOMImpactedMeters);
            }
            if ((this.onEndRestoreOMImpactedMetersDelegate == null)) {
                this.onEndRestoreOMImpactedMetersDelegate = new EndOperationDelegate(this.OnEndRestoreOMImpactedMeters);
            }
            if ((this.onRestoreOMImpactedMetersCompletedDelegate == null)) {
                this.onRestoreOMImpactedMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreOMImpactedMetersCompleted);
            }
            // The order user, outageID, impactedMeters must stay in step with the indexes read in
            // OnBeginRestoreOMImpactedMeters.
            base.InvokeAsync(this.onBeginRestoreOMImpactedMetersDelegate, new object[] {
                        usr,
                        outageID,
                        impactedMeters}, this.onEndRestoreOMImpactedMetersDelegate, this.onRestoreOMImpactedMetersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void AssignOMProposedOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, int outageID) {
            // The operation has no return value, so success is known only because no exception was
            // thrown.
            base.Channel.AssignOMProposedOutage(usr, proposedOutage, outageID);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignOMProposedOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignOMProposedOutage(usr, proposedOutage, outageID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssignOMProposedOutage(System.IAsyncResult result) {
            base.Channel.EndAssignOMProposedOutage(result);
        }
        
        /// <summary>
        /// Slot order is 0 user, 1 proposedOutage and 2 outageID. Slot 2 is unboxed and must hold a
        /// boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginAssignOMProposedOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage = ((VellaNia.Exposer.VellaniaServRef.OMProposedOutage)(inValues[1]));
            int outageID = ((int)(inValues[2]));
            return this.BeginAssignOMProposedOutage(usr, proposedOutage, outageID, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so there is no result array. Returning null leaves
        /// e.Results null, which is why the completed callback builds a plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndAssignOMProposedOutage(System.IAsyncResult result) {
            this.EndAssignOMProposedOutage(result);
            return null;
        }
        
        /// <summary>
        /// With no handler attached, any error from the assignment is discarded.
        /// </summary>
        private void OnAssignOMProposedOutageCompleted(object state) {
            if ((this.AssignOMProposedOutageCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // AsyncCompletedEventArgs carries only Error, Cancelled and UserState. Handlers of
                // this event learn of success only from Error being null.
                this.AssignOMProposedOutageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AssignOMProposedOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, int outageID) {
            this.AssignOMProposedOutageAsync(usr, proposedOutage, outageID, null);
        }
        
        /// <remarks/>
        public void AssignOMProposedOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, int outageID, object userState) {
            if ((this.onBeginAssignOMProposedOutageDelegate == null)) {
                this.onBeginAssignOMProposedOutageDelegate = new BeginOperationDelegate(this.OnBeginAssignOMProposedOutage);
            }
            if ((this.onEndAssignOMProposedOutageDelegate == null)) {
                this.onEndAssignOMProposedOutageDelegate = new EndOperationDelegate(this.OnEndAssignOMProposedOutage);
            }
            if ((this.onAssignOMProposedOutageCompletedDelegate == null)) {
                this.onAssignOMProposedOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignOMProposedOutageCompleted);
            }
            // The argument order here fixes the slot indexes read in
            // OnBeginAssignOMProposedOutage.
            base.InvokeAsync(this.onBeginAssignOMProposedOutageDelegate, new object[] {
                        usr,
                        proposedOutage,
                        outageID}, this.onEndAssignOMProposedOutageDelegate, this.onAssignOMProposedOutageCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void RejectOMProposedOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage) {
            base.Channel.RejectOMProposedOutage(usr, proposedOutage);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRejectOMProposedOutage(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRejectOMProposedOutage(usr, proposedOutage, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRejectOMProposedOutage(System.IAsyncResult result) {
            base.Channel.EndRejectOMProposedOutage(result);
        }
        
        /// <summary>
        /// Slot order is 0 user and 1 proposedOutage, matching the array passed to InvokeAsync in
        /// RejectOMProposedOutageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRejectOMProposedOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage = ((VellaNia.Exposer.VellaniaServRef.OMProposedOutage)(inValues[1]));
            return this.BeginRejectOMProposedOutage(usr, proposedOutage, callback, asyncState);
        }
        
        /// <summary>
        /// This follows the same rule as OnEndAssignOMProposedOutage: a void operation yields a
        /// null result array, and calling End still surfaces any fault through e.Error.
        /// </summary>
        private object[] OnEndRejectOMProposedOutage(System.IAsyncResult result) {
            this.EndRejectOMProposedOutage(result);
            return null;
        }
        
        /// <summary>
        /// With no handler attached, any error from the rejection is discarded.
        /// </summary>
        private void OnRejectOMProposedOutageCompleted(object state) {
            if ((this.RejectOMProposedOutageCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // There are no results to pass, so handlers see only Error, Cancelled and
                // UserState.
                this.RejectOMProposedOutageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RejectOMProposedOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage) {
            this.RejectOMProposedOutageAsync(usr, proposedOutage, null);
        }
        
        /// <remarks/>
        public void RejectOMProposedOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OMProposedOutage proposedOutage, object userState) {
            if ((this.onBeginRejectOMProposedOutageDelegate == null)) {
                this.onBeginRejectOMProposedOutageDelegate = new BeginOperationDelegate(this.OnBeginRejectOMProposedOutage);
            }
            if ((this.onEndRejectOMProposedOutageDelegate == null)) {
                this.onEndRejectOMProposedOutageDelegate = new EndOperationDelegate(this.OnEndRejectOMProposedOutage);
            }
            if ((this.onRejectOMProposedOutageCompletedDelegate == null)) {
                this.onRejectOMProposedOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRejectOMProposedOutageCompleted);
            }
            base.InvokeAsync(this.onBeginRejectOMProposedOutageDelegate, new object[] {
                        usr,
                        proposedOutage}, this.onEndRejectOMProposedOutageDelegate, this.onRejectOMProposedOutageCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.IdNameTuple> GetOMAllDeviceTypes(VellaNia.Exposer.VellaniaServRef.User usr) {
            // This blocks until the service returns the list of IdNameTuple entries for the given
            // user.
            return base.Channel.GetOMAllDeviceTypes(usr);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAllDeviceTypes(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be passed to the matching End call to obtain the
            // list or the fault.
            return base.Channel.BeginGetOMAllDeviceTypes(usr, callback, asyncState);
        }
    }
}
