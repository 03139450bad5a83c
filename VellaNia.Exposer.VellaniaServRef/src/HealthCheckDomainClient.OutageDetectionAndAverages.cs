namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {

        /// <summary>
        /// Event-based overload. It returns at once, and the outcome arrives through the completed
        /// event with userState echoed back. The caller can use userState to tell overlapping calls
        /// apart.
        /// </summary>
        public void RunOutageDetectionAsync(User usr, string meterNumber, System.DateTime outage_ts, object userState) {
            // Each delegate is created on the first async call and kept in a field. Later calls on
            // this client reuse the same instances instead of allocating new ones.
            if ((this.onBeginRunOutageDetectionDelegate == null)) {
                this.onBeginRunOutageDetectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunOutageDetection);
            }
            if ((this.onEndRunOutageDetectionDelegate == null)) {
                this.onEndRunOutageDetectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunOutageDetection);
            }
            // The completion delegate is cached like the other two. All three must be set before
            // InvokeAsync, because the base class takes them as arguments.
            if ((this.onRunOutageDetectionCompletedDelegate == null)) {
                this.onRunOutageDetectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOutageDetectionCompleted);
            }
            // The base class runs the begin delegate, then the end delegate, then posts the
            // completed callback. The array order here must match the casts in
            // OnBeginRunOutageDetection: user, then meter number, then timestamp.
            base.InvokeAsync(this.onBeginRunOutageDetectionDelegate, new object[] {
                        usr,
                        meterNumber,
                        outage_ts}, this.onEndRunOutageDetectionDelegate, this.onRunOutageDetectionCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous call. It blocks the calling thread for the full round trip, and any
        /// communication or fault exception is thrown straight to the caller.
        /// </summary>
        public bool RunOutageDetectionForLineMonitorFault(User usr, string device_id, double fault_current, System.DateTime fault_ts) {
            return base.Channel.RunOutageDetectionForLineMonitorFault(usr, device_id, fault_current, fault_ts);
        }

        /// <summary>
        /// The Begin/End pair is hidden from the default IntelliSense view. Each End call must
        /// receive the IAsyncResult returned by its own Begin call on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunOutageDetectionForLineMonitorFault(User usr, string device_id, double fault_current, System.DateTime fault_ts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOutageDetectionForLineMonitorFault(usr, device_id, fault_current, fault_ts, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the reply is in if the operation has not finished. Faults and communication
        /// errors from the service are thrown here, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRunOutageDetectionForLineMonitorFault(System.IAsyncResult result) {
            return base.Channel.EndRunOutageDetectionForLineMonitorFault(result);
        }
        
        /// <summary>
        /// Bridges the object[] form used by InvokeAsync to the typed Begin method. Indexes must
        /// match the array built in RunOutageDetectionForLineMonitorFaultAsync: user, device_id,
        /// fault_current, fault_ts.
        /// </summary>
        private System.IAsyncResult OnBeginRunOutageDetectionForLineMonitorFault(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The element at index 0 may be null. The reference cast passes null through, and it
            // goes to the service as given.
            User usr = ((User)(inValues[0]));
            string device_id = ((string)(inValues[1]));
            double fault_current = ((double)(inValues[2]));
            System.DateTime fault_ts = ((System.DateTime)(inValues[3]));
            return this.BeginRunOutageDetectionForLineMonitorFault(usr, device_id, fault_current, fault_ts, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array because the base class carries
        /// results as object[]. The bool is boxed here.
        /// </summary>
        private object[] OnEndRunOutageDetectionForLineMonitorFault(System.IAsyncResult result) {
            bool retVal = this.EndRunOutageDetectionForLineMonitorFault(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback, so it reaches the synchronization context captured
        /// by InvokeAsync. With a UI context, handlers run on the UI thread.
        /// </summary>
        private void OnRunOutageDetectionForLineMonitorFaultCompleted(object state) {
            // When no handler is subscribed, the result is dropped, and so is any error the call
            // raised. A fire-and-forget caller never sees a failure from the service.
            if ((this.RunOutageDetectionForLineMonitorFaultCompleted != null)) {
                // The state posted by InvokeAsync is always the InvokeAsyncCompletedEventArgs
                // built by the base class. Results is the array returned from
                // OnEndRunOutageDetectionForLineMonitorFault, so it has one element, and element 0
                // is the boxed bool.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOutageDetectionForLineMonitorFaultCompleted(this, new RunOutageDetectionForLineMonitorFaultCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event's UserState is null. Handlers cannot use
        /// it to tell concurrent calls apart.
        /// </summary>
        public void RunOutageDetectionForLineMonitorFaultAsync(User usr, string device_id, double fault_current, System.DateTime fault_ts) {
            this.RunOutageDetectionForLineMonitorFaultAsync(usr, device_id, fault_current, fault_ts, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching and InvokeAsync sequence as RunOutageDetectionAsync.
        /// </summary>
        public void RunOutageDetectionForLineMonitorFaultAsync(User usr, string device_id, double fault_current, System.DateTime fault_ts, object userState) {
            if ((this.onBeginRunOutageDetectionForLineMonitorFaultDelegate == null)) {
                this.onBeginRunOutageDetectionForLineMonitorFaultDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunOutageDetectionForLineMonitorFault);
            }
            if ((this.onEndRunOutageDetectionForLineMonitorFaultDelegate == null)) {
                this.onEndRunOutageDetectionForLineMonitorFaultDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunOutageDetectionForLineMonitorFault);
            }
            if ((this.onRunOutageDetectionForLineMonitorFaultCompletedDelegate == null)) {
                this.onRunOutageDetectionForLineMonitorFaultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOutageDetectionForLineMonitorFaultCompleted);
            }
            // Array order is user, device_id, fault_current, fault_ts, matching indexes 0 to 3 in
            // OnBeginRunOutageDetectionForLineMonitorFault.
            base.InvokeAsync(this.onBeginRunOutageDetectionForLineMonitorFaultDelegate, new object[] {
                        usr,
                        device_id,
                        fault_current,
                        fault_ts}, this.onEndRunOutageDetectionForLineMonitorFaultDelegate, this.onRunOutageDetectionForLineMonitorFaultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. Both the meter number and the phase string go to the service
        /// unchanged, with no local check for null or empty values.
        /// </summary>
        public bool RunOutageDetectionForBoundaryMeterOutage(User usr, string wsmeter_number, string phase_string, System.DateTime outage_ts) {
            return base.Channel.RunOutageDetectionForBoundaryMeterOutage(usr, wsmeter_number, phase_string, outage_ts);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunOutageDetectionForBoundaryMeterOutage(User usr, string wsmeter_number, string phase_string, System.DateTime outage_ts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOutageDetectionForBoundaryMeterOutage(usr, wsmeter_number, phase_string, outage_ts, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRunOutageDetectionForBoundaryMeterOutage(System.IAsyncResult result) {
            return base.Channel.EndRunOutageDetectionForBoundaryMeterOutage(result);
        }
        
        /// <summary>
        /// Indexes: 0 user, 1 wsmeter_number, 2 phase_string, 3 outage_ts. Both strings are
        /// reference casts, so swapping them would not throw. It would silently send the values in
        /// the wrong fields.
        /// </summary>
        private System.IAsyncResult OnBeginRunOutageDetectionForBoundaryMeterOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string wsmeter_number = ((string)(inValues[1]));
            string phase_string = ((string)(inValues[2]));
            System.DateTime outage_ts = ((System.DateTime)(inValues[3]));
            return this.BeginRunOutageDetectionForBoundaryMeterOutage(usr, wsmeter_number, phase_string, outage_ts, callback, asyncState);
        }
        
        private object[] OnEndRunOutageDetectionForBoundaryMeterOutage(System.IAsyncResult result) {
            bool retVal = this.EndRunOutageDetectionForBoundaryMeterOutage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRunOutageDetectionForBoundaryMeterOutageCompleted(object state) {
            if ((this.RunOutageDetectionForBoundaryMeterOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOutageDetectionForBoundaryMeterOutageCompleted(this, new RunOutageDetectionForBoundaryMeterOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RunOutageDetectionForBoundaryMeterOutageAsync(User usr, string wsmeter_number, string phase_string, System.DateTime outage_ts) {
            this.RunOutageDetectionForBoundaryMeterOutageAsync(usr, wsmeter_number, phase_string, outage_ts, null);
        }
        
        public void RunOutageDetectionForBoundaryMeterOutageAsync(User usr, string wsmeter_number, string phase_string, System.DateTime outage_ts, object userState) {
            if ((this.onBeginRunOutageDetectionForBoundaryMeterOutageDelegate == null)) {
                this.onBeginRunOutageDetectionForBoundaryMeterOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunOutageDetectionForBoundaryMeterOutage);
            }
            if ((this.onEndRunOutageDetectionForBoundaryMeterOutageDelegate == null)) {
                this.onEndRunOutageDetectionForBoundaryMeterOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunOutageDetectionForBoundaryMeterOutage);
            }
            if ((this.onRunOutageDetectionForBoundaryMeterOutageCompletedDelegate == null)) {
                this.onRunOutageDetectionForBoundaryMeterOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOutageDetectionForBoundaryMeterOutageCompleted);
            }
            // Keep the two strings in this order. A mix-up here is not caught at runtime.
            base.InvokeAsync(this.onBeginRunOutageDetectionForBoundaryMeterOutageDelegate, new object[] {
                        usr,
                        wsmeter_number,
                        phase_string,
                        outage_ts}, this.onEndRunOutageDetectionForBoundaryMeterOutageDelegate, this.onRunOutageDetectionForBoundaryMeterOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. It blocks for the round trip and throws communication or fault
        /// exceptions directly.
        /// </summary>
        public bool RunOutageDetectionForLineMonitorOutage(User usr, string device_id, System.DateTime outage_ts) {
            return base.Channel.RunOutageDetectionForLineMonitorOutage(usr, device_id, outage_ts);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunOutageDetectionForLineMonitorOutage(User usr, string device_id, System.DateTime outage_ts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOutageDetectionForLineMonitorOutage(usr, device_id, outage_ts, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRunOutageDetectionForLineMonitorOutage(System.IAsyncResult result) {
            return base.Channel.EndRunOutageDetectionForLineMonitorOutage(result);
        }
        
        /// <summary>
        /// Indexes: 0 user, 1 device_id, 2 outage_ts. The DateTime at index 2 must be boxed as
        /// DateTime for the unboxing cast to succeed.
        /// </summary>
        private System.IAsyncResult OnBeginRunOutageDetectionForLineMonitorOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string device_id = ((string)(inValues[1]));
            System.DateTime outage_ts = ((System.DateTime)(inValues[2]));
            return this.BeginRunOutageDetectionForLineMonitorOutage(usr, device_id, outage_ts, callback, asyncState);
        }
        
        private object[] OnEndRunOutageDetectionForLineMonitorOutage(System.IAsyncResult result) {
            bool retVal = this.EndRunOutageDetectionForLineMonitorOutage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRunOutageDetectionForLineMonitorOutageCompleted(object state) {
            if ((this.RunOutageDetectionForLineMonitorOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOutageDetectionForLineMonitorOutageCompleted(this, new RunOutageDetectionForLineMonitorOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RunOutageDetectionForLineMonitorOutageAsync(User usr, string device_id, System.DateTime outage_ts) {
            this.RunOutageDetectionForLineMonitorOutageAsync(usr, device_id, outage_ts, null);
        }
        
        public void RunOutageDetectionForLineMonitorOutageAsync(User usr, string device_id, System.DateTime outage_ts, object userState) {
            if ((this.onBeginRunOutageDetectionForLineMonitorOutageDelegate == null)) {
                this.onBeginRunOutageDetectionForLineMonitorOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunOutageDetectionForLineMonitorOutage);
            }
            if ((this.onEndRunOutageDetectionForLineMonitorOutageDelegate == null)) {
                this.onEndRunOutageDetectionForLineMonitorOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunOutageDetectionForLineMonitorOutage);
            }
            if ((this.onRunOutageDetectionForLineMonitorOutageCompletedDelegate == null)) {
                this.onRunOutageDetectionForLineMonitorOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOutageDetectionForLineMonitorOutageCompleted);
            }
            base.InvokeAsync(this.onBeginRunOutageDetectionForLineMonitorOutageDelegate, new object[] {
                        usr,
                        device_id,
                        outage_ts}, this.onEndRunOutageDetectionForLineMonitorOutageDelegate, this.onRunOutageDetectionForLineMonitorOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. customer_id, device_id and fault_distance are forwarded unchanged, and
        /// any range checks happen on the service side, if at all.
        /// </summary>
        public bool RunOutageDetectionForReclosureOperation(User usr, int customer_id, string device_id, double fault_distance, System.DateTime fault_ts) {
            return base.Channel.RunOutageDetectionForReclosureOperation(usr, customer_id, device_id, fault_distance, fault_ts);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunOutageDetectionForReclosureOperation(User usr, int customer_id, string device_id, double fault_distance, System.DateTime fault_ts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOutageDetectionForReclosureOperation(usr, customer_id, device_id, fault_distance, fault_ts, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRunOutageDetectionForReclosureOperation(System.IAsyncResult result) {
            return base.Channel.EndRunOutageDetectionForReclosureOperation(result);
        }
        
        /// <summary>
        /// Unpacks the array built by RunOutageDetectionForReclosureOperationAsync. The index of
        /// each cast must match the position it was given there: 0 user, 1 customer_id, 2
        /// device_id, 3 fault_distance, 4 fault_ts. Value types arrive boxed, and unboxing needs
        /// the exact type. A customer_id of 42 boxed as int can be read back with (int) but not
        /// with (double), which throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginRunOutageDetectionForReclosureOperation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Index 1 must hold a boxed int. If this slot and the double at index 3 are swapped in
            // the caller's array, the call fails before any request is sent.
            int customer_id = ((int)(inValues[1]));
            string device_id = ((string)(inValues[2]));
            // Index 3 must hold a boxed double. A boxed int or float here would throw on unboxing.
            double fault_distance = ((double)(inValues[3]));
            System.DateTime fault_ts = ((System.DateTime)(inValues[4]));
            return this.BeginRunOutageDetectionForReclosureOperation(usr, customer_id, device_id, fault_distance, fault_ts, callback, asyncState);
        }
        
        private object[] OnEndRunOutageDetectionForReclosureOperation(System.IAsyncResult result) {
            bool retVal = this.EndRunOutageDetectionForReclosureOperation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRunOutageDetectionForReclosureOperationCompleted(object state) {
            if ((this.RunOutageDetectionForReclosureOperationCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOutageDetectionForReclosureOperationCompleted(this, new RunOutageDetectionForReclosureOperationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RunOutageDetectionForReclosureOperationAsync(User usr, int customer_id, string device_id, double fault_distance, System.DateTime fault_ts) {
            this.RunOutageDetectionForReclosureOperationAsync(usr, customer_id, device_id, fault_distance, fault_ts, null);
        }
        
        public void RunOutageDetectionForReclosureOperationAsync(User usr, int customer_id, string device_id, double fault_distance, System.DateTime fault_ts, object userState) {
            if ((this.onBeginRunOutageDetectionForReclosureOperationDelegate == null)) {
                this.onBeginRunOutageDetectionForReclosureOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunOutageDetectionForReclosureOperation);
            }
            if ((this.onEndRunOutageDetectionForReclosureOperationDelegate == null)) {
                this.onEndRunOutageDetectionForReclosureOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunOutageDetectionForReclosureOperation);
            }
            if ((this.onRunOutageDetectionForReclosureOperationCompletedDelegate == null)) {
                this.onRunOutageDetectionForReclosureOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOutageDetectionForReclosureOperationCompleted);
            }
            // The order of this array is the contract with
            // OnBeginRunOutageDetectionForReclosureOperation. Adding or reordering a parameter
            // means changing both places together.
            base.InvokeAsync(this.onBeginRunOutageDetectionForReclosureOperationDelegate, new object[] {
                        usr,
                        customer_id,
                        device_id,
                        fault_distance,
                        fault_ts}, this.onEndRunOutageDetectionForReclosureOperationDelegate, this.onRunOutageDetectionForReclosureOperationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns the list produced by the reply. This client does not map a
        /// null or empty reply to anything else.
        /// </summary>
        public System.Collections.Generic.List<AssetCurrentAverage> GetMeterCurrentAverages(User usr) {
            return base.Channel.GetMeterCurrentAverages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterCurrentAverages(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterCurrentAverages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<AssetCurrentAverage> EndGetMeterCurrentAverages(System.IAsyncResult result) {
            return base.Channel.EndGetMeterCurrentAverages(result);
        }
        
        /// <summary>
        /// The single input sits at index 0 of the posted array.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterCurrentAverages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetMeterCurrentAverages(usr, callback, asyncState);
        }
        
        private object[] OnEndGetMeterCurrentAverages(System.IAsyncResult result) {
            System.Collections.Generic.List<AssetCurrentAverage> retVal = this.EndGetMeterCurrentAverages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Results[0] holds the List&lt;AssetCurrentAverage&gt;. When no handler is subscribed, it
        /// and any error are discarded.
        /// </summary>
        private void OnGetMeterCurrentAveragesCompleted(object state) {
            if ((this.GetMeterCurrentAveragesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterCurrentAveragesCompleted(this, new GetMeterCurrentAveragesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterCurrentAveragesAsync(User usr) {
            this.GetMeterCurrentAveragesAsync(usr, null);
        }
        
        /// <summary>
        /// Lazy delegate creation as above, with a one-element input array.
        /// </summary>
        public void GetMeterCurrentAveragesAsync(User usr, object userState) {
            if ((this.onBeginGetMeterCurrentAveragesDelegate == null)) {
                this.onBeginGetMeterCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterCurrentAverages);
            }
            if ((this.onEndGetMeterCurrentAveragesDelegate == null)) {
                this.onEndGetMeterCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterCurrentAverages);
            }
            if ((this.onGetMeterCurrentAveragesCompletedDelegate == null)) {
                this.onGetMeterCurrentAveragesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterCurrentAveragesCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeterCurrentAveragesDelegate, new object[] {
                        usr}, this.onEndGetMeterCurrentAveragesDelegate, this.onGetMeterCurrentAveragesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call with the same shape as GetMeterCurrentAverages, but it reaches its own
        /// service operation.
        /// </summary>
        public System.Collections.Generic.List<AssetCurrentAverage> GetTransformerCurrentAverages(User usr) {
            return base.Channel.GetTransformerCurrentAverages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerCurrentAverages(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerCurrentAverages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<AssetCurrentAverage> EndGetTransformerCurrentAverages(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerCurrentAverages(result);
        }
        
        private System.IAsyncResult OnBeginGetTransformerCurrentAverages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetTransformerCurrentAverages(usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformerCurrentAverages(System.IAsyncResult result) {
            System.Collections.Generic.List<AssetCurrentAverage> retVal = this.EndGetTransformerCurrentAverages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerCurrentAveragesCompleted(object state) {
            if ((this.GetTransformerCurrentAveragesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerCurrentAveragesCompleted(this, new GetTransformerCurrentAveragesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerCurrentAveragesAsync(User usr) {
            this.GetTransformerCurrentAveragesAsync(usr, null);
        }
        
        public void GetTransformerCurrentAveragesAsync(User usr, object userState) {
            if ((this.onBeginGetTransformerCurrentAveragesDelegate == null)) {
                this.onBeginGetTransformerCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerCurrentAverages);
            }
            if ((this.onEndGetTransformerCurrentAveragesDelegate == null)) {
                this.onEndGetTransformerCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerCurrentAverages);
            }
            if ((this.onGetTransformerCurrentAveragesCompletedDelegate == null)) {
                this.onGetTransformerCurrentAveragesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerCurrentAveragesCompleted);
            }
            // One-element array, so OnBeginGetTransformerCurrentAverages reads only index 0.
            base.InvokeAsync(this.onBeginGetTransformerCurrentAveragesDelegate, new object[] {
                        usr}, this.onEndGetTransformerCurrentAveragesDelegate, this.onGetTransformerCurrentAveragesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. The date and the four bounds are forwarded unchanged, with no local
        /// check that left is below right or that top and bottom are ordered.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorMapDataByDateAndGeoBounds(User usr, System.DateTime date, double left, double top, double right, double bottom) {
            return base.Channel.GetLineMonitorMapDataByDateAndGeoBounds(usr, date, left, top, right, bottom);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorMapDataByDateAndGeoBounds(User usr, System.DateTime date, double left, double top, double right, double bottom, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorMapDataByDateAndGeoBounds(usr, date, left, top, right, bottom, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorMapDataByDateAndGeoBounds(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorMapDataByDateAndGeoBounds(result);
        }
        
        /// <summary>
        /// The date overload puts the date at index 1, which shifts the bounds to indexes 2 to 5.
        /// Left is read from index 2 here but from index 1 in
        /// OnBeginGetLineMonitorMapDataByGeoBounds. Copying casts between the two methods misaligns
        /// every bound.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorMapDataByDateAndGeoBounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            // Bounds are read in the order left, top, right, bottom, the same order the public
            // methods declare them. A caller passing min/max longitude and latitude must map them
            // to this order.
            double left = ((double)(inValues[2]));
            double top = ((double)(inValues[3]));
            double right = ((double)(inValues[4]));
            double bottom = ((double)(inValues[5]));
            return this.BeginGetLineMonitorMapDataByDateAndGeoBounds(usr, date, left, top, right, bottom, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorMapDataByDateAndGeoBounds(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorMapDataByDateAndGeoBounds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLineMonitorMapDataByDateAndGeoBoundsCompleted(object state) {
            if ((this.GetLineMonitorMapDataByDateAndGeoBoundsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorMapDataByDateAndGeoBoundsCompleted(this, new GetLineMonitorMapDataByDateAndGeoBoundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorMapDataByDateAndGeoBoundsAsync(User usr, System.DateTime date, double left, double top, double right, double bottom) {
            this.GetLineMonitorMapDataByDateAndGeoBoundsAsync(usr, date, left, top, right, bottom, null);
        }
        
        public void GetLineMonitorMapDataByDateAndGeoBoundsAsync(User usr, System.DateTime date, double left, double top, double right, double bottom, object userState) {
            if ((this.onBeginGetLineMonitorMapDataByDateAndGeoBoundsDelegate == null)) {
                this.onBeginGetLineMonitorMapDataByDateAndGeoBoundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorMapDataByDateAndGeoBounds);
            }
            if ((this.onEndGetLineMonitorMapDataByDateAndGeoBoundsDelegate == null)) {
                this.onEndGetLineMonitorMapDataByDateAndGeoBoundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorMapDataByDateAndGeoBounds);
            }
            if ((this.onGetLineMonitorMapDataByDateAndGeoBoundsCompletedDelegate == null)) {
                this.onGetLineMonitorMapDataByDateAndGeoBoundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorMapDataByDateAndGeoBoundsCompleted);
            }
            // Array order is user, date, left, top, right, bottom. It is six elements, matching
            // indexes 0 to 5 in OnBeginGetLineMonitorMapDataByDateAndGeoBounds.
            base.InvokeAsync(this.onBeginGetLineMonitorMapDataByDateAndGeoBoundsDelegate, new object[] {
                        usr,
                        date,
                        left,
                        top,
                        right,
                        bottom}, this.onEndGetLineMonitorMapDataByDateAndGeoBoundsDelegate, this.onGetLineMonitorMapDataByDateAndGeoBoundsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same bounds order as the dated variant, without the date filter.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorMapDataByGeoBounds(User usr, double left, double top, double right, double bottom) {
            return base.Channel.GetLineMonitorMapDataByGeoBounds(usr, left, top, right, bottom);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorMapDataByGeoBounds(User usr, double left, double top, double right, double bottom, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorMapDataByGeoBounds(usr, left, top, right, bottom, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorMapDataByGeoBounds(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorMapDataByGeoBounds(result);
        }
        
        /// <summary>
        /// Without a date, the four bounds occupy indexes 1 to 4 of the posted array.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorMapDataByGeoBounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Index 1 here is left. In the dated variant, index 1 is the date.
            double left = ((double)(inValues[1]));
            double top = ((double)(inValues[2]));
            double right = ((double)(inValues[3]));
            double bottom = ((double)(inValues[4]));
            return this.BeginGetLineMonitorMapDataByGeoBounds(usr, left, top, right, bottom, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorMapDataByGeoBounds(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorMapDataByGeoBounds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLineMonitorMapDataByGeoBoundsCompleted(object state) {
            if ((this.GetLineMonitorMapDataByGeoBoundsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorMapDataByGeoBoundsCompleted(this, new GetLineMonitorMapDataByGeoBoundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completed event carries a null UserState.
        /// </summary>
        public void GetLineMonitorMapDataByGeoBoundsAsync(User usr, double left, double top, double right, double bottom) {
            this.GetLineMonitorMapDataByGeoBoundsAsync(usr, left, top, right, bottom, null);
        }
	}
}
