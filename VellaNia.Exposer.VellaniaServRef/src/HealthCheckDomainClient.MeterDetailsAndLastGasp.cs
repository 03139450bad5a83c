#pragma warning disable 1591

namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <summary>
        /// This follows the same pattern as the operations below. The three cached delegates pair
        /// begin, end and completion for this one operation, and the array order startDate,
        /// endDate, usr is the order its begin handler reads by index.
        /// </summary>
        public void GetMetersOutsideVoltageThresholdAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMetersOutsideVoltageThresholdDelegate == null)) {
                this.onBeginGetMetersOutsideVoltageThresholdDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersOutsideVoltageThreshold);
            }
            if ((this.onEndGetMetersOutsideVoltageThresholdDelegate == null)) {
                this.onEndGetMetersOutsideVoltageThresholdDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersOutsideVoltageThreshold);
            }
            if ((this.onGetMetersOutsideVoltageThresholdCompletedDelegate == null)) {
                this.onGetMetersOutsideVoltageThresholdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersOutsideVoltageThresholdCompleted);
            }
            // InvokeAsync starts the call through the begin delegate and wraps the end delegate's
            // array as the completion Results. It then posts the completion delegate with
            // userState attached.
            base.InvokeAsync(this.onBeginGetMetersOutsideVoltageThresholdDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetMetersOutsideVoltageThresholdDelegate, this.onGetMetersOutsideVoltageThresholdCompletedDelegate, userState);
        }
        
        public VellaNia.Exposer.VellaniaServRef.Meter GetMeterVoltage(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            // This is synchronous: it blocks the calling thread until the service replies or the
            // binding's timeout elapses. Faults and communication errors surface as exceptions
            // from this call.
            return base.Channel.GetMeterVoltage(meterNumber, startDate, endDate, usr);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced only hides this from the default member list. It stays public
        /// and callable. The IAsyncResult it returns must be passed to EndGetMeterVoltage to
        /// collect the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterVoltage(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterVoltage(meterNumber, startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Meter EndGetMeterVoltage(System.IAsyncResult result) {
            // This collects the Meter for an earlier BeginGetMeterVoltage. Any fault or
            // communication error from that call is thrown here, not from Begin.
            return base.Channel.EndGetMeterVoltage(result);
        }
        
        private System.IAsyncResult OnBeginGetMeterVoltage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string meterNumber = ((string)(inValues[0]));
            // DateTime is a value type, so unboxing a null would throw. That cannot happen here
            // because this slot is filled from the non-nullable startDate parameter of
            // GetMeterVoltageAsync.
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginGetMeterVoltage(meterNumber, startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetMeterVoltage(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Meter retVal = this.EndGetMeterVoltage(result);
            // This single-element array becomes e.Results for GetMeterVoltageCompletedEventArgs,
            // so the Meter has to stay at index 0.
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeterVoltageCompleted(object state) {
            // This callback runs on the synchronization context captured when GetMeterVoltageAsync
            // was called. On a UI thread, handlers therefore run on that thread. With no
            // subscriber attached, the result and any error are dropped without a trace.
            if ((this.GetMeterVoltageCompleted != null)) {
                // ClientBase posts an InvokeAsyncCompletedEventArgs as the callback state, which
                // is why this cast holds. That object carries the end delegate's array as Results,
                // plus any exception raised by the call as Error.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterVoltageCompleted(this, new GetMeterVoltageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterVoltageAsync(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            // This overload passes a null userState. With several calls in flight, the Completed
            // handler then cannot tell which request a result belongs to, so callers that overlap
            // calls should use the overload below with a distinct userState.
            this.GetMeterVoltageAsync(meterNumber, startDate, endDate, usr, null);
        }
        
        public void GetMeterVoltageAsync(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // The three delegates are created on the first async call and kept in fields. Later
            // calls on the same client instance reuse them instead of allocating new ones each
            // time.
            if ((this.onBeginGetMeterVoltageDelegate == null)) {
                this.onBeginGetMeterVoltageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterVoltage);
            }
            if ((this.onEndGetMeterVoltageDelegate == null)) {
                this.onEndGetMeterVoltageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterVoltage);
            }
            if ((this.onGetMeterVoltageCompletedDelegate == null)) {
                this.onGetMeterVoltageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterVoltageCompleted);
            }
            // The array order meterNumber, startDate, endDate, usr is the index order that
            // OnBeginGetMeterVoltage reads back (0 to 3). startDate and endDate share a type, so
            // swapping them would raise no cast error and would silently invert the requested
            // range.
            base.InvokeAsync(this.onBeginGetMeterVoltageDelegate, new object[] {
                        meterNumber,
                        startDate,
                        endDate,
                        usr}, this.onEndGetMeterVoltageDelegate, this.onGetMeterVoltageCompletedDelegate, userState);
        }
        
        public VellaNia.Exposer.VellaniaServRef.Meter GetMeterDetails(string meterNumber, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMeterDetails(meterNumber, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterDetails(string meterNumber, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterDetails(meterNumber, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Meter EndGetMeterDetails(System.IAsyncResult result) {
            return base.Channel.EndGetMeterDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetMeterDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string meterNumber = ((string)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetMeterDetails(meterNumber, usr, callback, asyncState);
        }
        
        private object[] OnEndGetMeterDetails(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Meter retVal = this.EndGetMeterDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeterDetailsCompleted(object state) {
            if ((this.GetMeterDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterDetailsCompleted(this, new GetMeterDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterDetailsAsync(string meterNumber, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMeterDetailsAsync(meterNumber, usr, null);
        }
        
        public void GetMeterDetailsAsync(string meterNumber, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMeterDetailsDelegate == null)) {
                this.onBeginGetMeterDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterDetails);
            }
            if ((this.onEndGetMeterDetailsDelegate == null)) {
                this.onEndGetMeterDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterDetails);
            }
            if ((this.onGetMeterDetailsCompletedDelegate == null)) {
                this.onGetMeterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterDetailsCompleted);
            }
            // meterNumber goes at index 0 and usr at index 1, matching OnBeginGetMeterDetails.
            // Their types differ, so a swap would fail with InvalidCastException rather than send
            // wrong data.
            base.InvokeAsync(this.onBeginGetMeterDetailsDelegate, new object[] {
                        meterNumber,
                        usr}, this.onEndGetMeterDetailsDelegate, this.onGetMeterDetailsCompletedDelegate, userState);
        }
        
        public VellaNia.Exposer.VellaniaServRef.Meter GetCDRMeter(string meternumber, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCDRMeter(meternumber, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCDRMeter(string meternumber, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCDRMeter(meternumber, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Meter EndGetCDRMeter(System.IAsyncResult result) {
            return base.Channel.EndGetCDRMeter(result);
        }
        
        private System.IAsyncResult OnBeginGetCDRMeter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the meter number and index 1 the user, the same order GetCDRMeterAsync
            // builds the array in.
            string meternumber = ((string)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetCDRMeter(meternumber, usr, callback, asyncState);
        }
        
        private object[] OnEndGetCDRMeter(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Meter retVal = this.EndGetCDRMeter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The state cast holds because ClientBase always posts InvokeAsyncCompletedEventArgs to
        /// this callback.
        /// </summary>
        private void OnGetCDRMeterCompleted(object state) {
            if ((this.GetCDRMeterCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCDRMeterCompleted(this, new GetCDRMeterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCDRMeterAsync(string meternumber, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCDRMeterAsync(meternumber, usr, null);
        }
        
        public void GetCDRMeterAsync(string meternumber, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCDRMeterDelegate == null)) {
                this.onBeginGetCDRMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetCDRMeter);
            }
            if ((this.onEndGetCDRMeterDelegate == null)) {
                this.onEndGetCDRMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetCDRMeter);
            }
            if ((this.onGetCDRMeterCompletedDelegate == null)) {
                this.onGetCDRMeterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCDRMeterCompleted);
            }
            base.InvokeAsync(this.onBeginGetCDRMeterDelegate, new object[] {
                        meternumber,
                        usr}, this.onEndGetCDRMeterDelegate, this.onGetCDRMeterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The list is whatever the service deserializes into. Whether "no meters" arrives as an
        /// empty list or as null is decided by the service, so callers should handle both.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> GetAllCDRMeters(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllCDRMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllCDRMeters(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllCDRMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndGetAllCDRMeters(System.IAsyncResult result) {
            return base.Channel.EndGetAllCDRMeters(result);
        }
        
        private System.IAsyncResult OnBeginGetAllCDRMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllCDRMeters(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllCDRMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndGetAllCDRMeters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event args built here are what subscribers read the List&lt;Meter&gt; from. If
        /// nothing is subscribed, the list is discarded.
        /// </summary>
        private void OnGetAllCDRMetersCompleted(object state) {
            if ((this.GetAllCDRMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllCDRMetersCompleted(this, new GetAllCDRMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllCDRMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllCDRMetersAsync(usr, null);
        }
        
        public void GetAllCDRMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllCDRMetersDelegate == null)) {
                this.onBeginGetAllCDRMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllCDRMeters);
            }
            if ((this.onEndGetAllCDRMetersDelegate == null)) {
                this.onEndGetAllCDRMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllCDRMeters);
            }
            if ((this.onGetAllCDRMetersCompletedDelegate == null)) {
                this.onGetAllCDRMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllCDRMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllCDRMetersDelegate, new object[] {
                        usr}, this.onEndGetAllCDRMetersDelegate, this.onGetAllCDRMetersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This returns a bare count. The client applies no bounds check to it.
        /// </summary>
        public int GetCurrentOutages(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentOutages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentOutages(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentOutages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCurrentOutages(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentOutages(result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentOutages(usr, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentOutages(System.IAsyncResult result) {
            // The int is boxed into the results array here and must be unboxed as int by whoever
            // reads e.Results.
            int retVal = this.EndGetCurrentOutages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentOutagesCompleted(object state) {
            if ((this.GetCurrentOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentOutagesCompleted(this, new GetCurrentOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentOutagesAsync(usr, null);
        }
        
        public void GetCurrentOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentOutagesDelegate == null)) {
                this.onBeginGetCurrentOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetCurrentOutages);
            }
            if ((this.onEndGetCurrentOutagesDelegate == null)) {
                this.onEndGetCurrentOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetCurrentOutages);
            }
            if ((this.onGetCurrentOutagesCompletedDelegate == null)) {
                this.onGetCurrentOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentOutagesCompleted);
            }
            // usr is the only value and sits at index 0, which OnBeginGetCurrentOutages reads
            // back.
            base.InvokeAsync(this.onBeginGetCurrentOutagesDelegate, new object[] {
                        usr}, this.onEndGetCurrentOutagesDelegate, this.onGetCurrentOutagesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> GetLastGaspMessages(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, bool filtered, bool includeHandled) {
            return base.Channel.GetLastGaspMessages(usr, start, end, filtered, includeHandled);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLastGaspMessages(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, bool filtered, bool includeHandled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLastGaspMessages(usr, start, end, filtered, includeHandled, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> EndGetLastGaspMessages(System.IAsyncResult result) {
            return base.Channel.EndGetLastGaspMessages(result);
        }
        
        private System.IAsyncResult OnBeginGetLastGaspMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            bool filtered = ((bool)(inValues[3]));
            bool includeHandled = ((bool)(inValues[4]));
            return this.BeginGetLastGaspMessages(usr, start, end, filtered, includeHandled, callback, asyncState);
        }
        
        private object[] OnEndGetLastGaspMessages(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> retVal = this.EndGetLastGaspMessages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers run on the context captured at the async call. If none are attached, the
        /// message list and any error are discarded.
        /// </summary>
        private void OnGetLastGaspMessagesCompleted(object state) {
            if ((this.GetLastGaspMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLastGaspMessagesCompleted(this, new GetLastGaspMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so overlapping calls cannot be told apart in
        /// GetLastGaspMessagesCompleted.
        /// </summary>
        public void GetLastGaspMessagesAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, bool filtered, bool includeHandled) {
            this.GetLastGaspMessagesAsync(usr, start, end, filtered, includeHandled, null);
        }
        
        public void GetLastGaspMessagesAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, bool filtered, bool includeHandled, object userState) {
            if ((this.onBeginGetLastGaspMessagesDelegate == null)) {
                this.onBeginGetLastGaspMessagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLastGaspMessages);
            }
            if ((this.onEndGetLastGaspMessagesDelegate == null)) {
                this.onEndGetLastGaspMessagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLastGaspMessages);
            }
            if ((this.onGetLastGaspMessagesCompletedDelegate == null)) {
                this.onGetLastGaspMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastGaspMessagesCompleted);
            }
            // These five values must stay in this order because OnBeginGetLastGaspMessages reads
            // them back by index. Start and end are both DateTime, and filtered and includeHandled
            // are both bool, so swapping either pair here still compiles and runs but sends the
            // range or the flags reversed.
            base.InvokeAsync(this.onBeginGetLastGaspMessagesDelegate, new object[] {
                        usr,
                        start,
                        end,
                        filtered,
                        includeHandled}, this.onEndGetLastGaspMessagesDelegate, this.onGetLastGaspMessagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// outage_id is sent as given. No range or existence check happens on the client side.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> GetLastGaspMessagesForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outage_id) {
            return base.Channel.GetLastGaspMessagesForOutage(usr, outage_id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLastGaspMessagesForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outage_id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLastGaspMessagesForOutage(usr, outage_id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> EndGetLastGaspMessagesForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetLastGaspMessagesForOutage(result);
        }
        
        private System.IAsyncResult OnBeginGetLastGaspMessagesForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Unboxing needs the exact boxed type. Index 1 must therefore hold an int: a boxed
            // long or short would throw InvalidCastException even if the value fits.
            int outage_id = ((int)(inValues[1]));
            return this.BeginGetLastGaspMessagesForOutage(usr, outage_id, callback, asyncState);
        }
        
        private object[] OnEndGetLastGaspMessagesForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LastGaspMessage> retVal = this.EndGetLastGaspMessagesForOutage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLastGaspMessagesForOutageCompleted(object state) {
            if ((this.GetLastGaspMessagesForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLastGaspMessagesForOutageCompleted(this, new GetLastGaspMessagesForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLastGaspMessagesForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outage_id) {
            this.GetLastGaspMessagesForOutageAsync(usr, outage_id, null);
        }
        
        /// <summary>
        /// The array order usr, outage_id must match the indices 0 and 1 read in
        /// OnBeginGetLastGaspMessagesForOutage.
        /// </summary>
        public void GetLastGaspMessagesForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outage_id, object userState) {
            if ((this.onBeginGetLastGaspMessagesForOutageDelegate == null)) {
                this.onBeginGetLastGaspMessagesForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLastGaspMessagesForOutage);
            }
            if ((this.onEndGetLastGaspMessagesForOutageDelegate == null)) {
                this.onEndGetLastGaspMessagesForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLastGaspMessagesForOutage);
            }
            if ((this.onGetLastGaspMessagesForOutageCompletedDelegate == null)) {
                this.onGetLastGaspMessagesForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastGaspMessagesForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetLastGaspMessagesForOutageDelegate, new object[] {
                        usr,
                        outage_id}, this.onEndGetLastGaspMessagesForOutageDelegate, this.onGetLastGaspMessagesForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// There is no return value. Normal completion means the service replied, and failure shows
        /// up only as an exception from this call.
        /// </summary>
        public void UpdateLastGaspHandledFlag(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.LastGaspMessage msg) {
            base.Channel.UpdateLastGaspHandledFlag(usr, msg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateLastGaspHandledFlag(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.LastGaspMessage msg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLastGaspHandledFlag(usr, msg, callback, asyncState);
        }
        
        /// <summary>
        /// Even with no result, this must be called for each BeginUpdateLastGaspHandledFlag, since
        /// that is where any error from the call is rethrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateLastGaspHandledFlag(System.IAsyncResult result) {
            base.Channel.EndUpdateLastGaspHandledFlag(result);
        }
        
        private System.IAsyncResult OnBeginUpdateLastGaspHandledFlag(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null at either index passes these reference casts and reaches the Begin call as
            // null.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.LastGaspMessage msg = ((VellaNia.Exposer.VellaniaServRef.LastGaspMessage)(inValues[1]));
            return this.BeginUpdateLastGaspHandledFlag(usr, msg, callback, asyncState);
        }
        
        private object[] OnEndUpdateLastGaspHandledFlag(System.IAsyncResult result) {
            this.EndUpdateLastGaspHandledFlag(result);
            // A void operation has no result to carry, so this returns null.
            // OnUpdateLastGaspHandledFlagCompleted builds plain AsyncCompletedEventArgs and never
            // touches e.Results, so the null is never indexed. If the operation gains a return
            // value, both methods must change together.
            return null;
        }
        
        private void OnUpdateLastGaspHandledFlagCompleted(object state) {
            if ((this.UpdateLastGaspHandledFlagCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers only get Error, Cancelled and UserState here. The only sign that the
                // handled flag was not stored is a non-null e.Error.
                this.UpdateLastGaspHandledFlagCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateLastGaspHandledFlagAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.LastGaspMessage msg) {
            this.UpdateLastGaspHandledFlagAsync(usr, msg, null);
        }
        
        /// <summary>
        /// msg and usr travel in the array in this order and are cast back by index in
        /// OnBeginUpdateLastGaspHandledFlag. Both are reference types, so a null in either slot
        /// passes the casts unchanged.
        /// </summary>
        public void UpdateLastGaspHandledFlagAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.LastGaspMessage msg, object userState) {
            if ((this.onBeginUpdateLastGaspHandledFlagDelegate == null)) {
                this.onBeginUpdateLastGaspHandledFlagDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateLastGaspHandledFlag);
            }
            if ((this.onEndUpdateLastGaspHandledFlagDelegate == null)) {
                this.onEndUpdateLastGaspHandledFlagDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateLastGaspHandledFlag);
            }
            if ((this.onUpdateLastGaspHandledFlagCompletedDelegate == null)) {
                this.onUpdateLastGaspHandledFlagCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateLastGaspHandledFlagCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateLastGaspHandledFlagDelegate, new object[] {
                        usr,
                        msg}, this.onEndUpdateLastGaspHandledFlagDelegate, this.onUpdateLastGaspHandledFlagCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is a synchronous call that blocks until the reply or the binding timeout. The
        /// returned list is the deserialized reply.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> GetOMCurrentProposedOutages(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOMCurrentProposedOutages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMCurrentProposedOutages(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMCurrentProposedOutages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> EndGetOMCurrentProposedOutages(System.IAsyncResult result) {
            return base.Channel.EndGetOMCurrentProposedOutages(result);
        }
        
        private System.IAsyncResult OnBeginGetOMCurrentProposedOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOMCurrentProposedOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list goes into a single-element array so the completion handler can hand it to
        /// GetOMCurrentProposedOutagesCompletedEventArgs through e.Results.
        /// </summary>
        private object[] OnEndGetOMCurrentProposedOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMProposedOutage> retVal = this.EndGetOMCurrentProposedOutages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMCurrentProposedOutagesCompleted(object state) {
            if ((this.GetOMCurrentProposedOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMCurrentProposedOutagesCompleted(this, new GetOMCurrentProposedOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMCurrentProposedOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOMCurrentProposedOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// Here, too, the delegates are created only on first use and reused afterwards. usr at
        /// index 0 is the one value OnBeginGetOMCurrentProposedOutages reads.
        /// </summary>
        public void GetOMCurrentProposedOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetOMCurrentProposedOutagesDelegate == null)) {
                this.onBeginGetOMCurrentProposedOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMCurrentProposedOutages);
            }
            if ((this.onEndGetOMCurrentProposedOutagesDelegate == null)) {
                this.onEndGetOMCurrentProposedOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMCurrentProposedOutages);
            }
            if ((this.onGetOMCurrentProposedOutagesCompletedDelegate == null)) {
                this.onGetOMCurrentProposedOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMCurrentProposedOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMCurrentProposedOutagesDelegate, new object[] {
                        usr}, this.onEndGetOMCurrentProposedOutagesDelegate, this.onGetOMCurrentProposedOutagesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMMeterOutage> GetOMLatestMeterOutages(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOMLatestMeterOutages(usr);
        }
        
        /// <summary>
        /// This is hidden from the default member list like the other Begin methods but still
        /// public. The returned IAsyncResult identifies this call for its matching End.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMLatestMeterOutages(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMLatestMeterOutages(usr, callback, asyncState);
        }
    }
}
#pragma warning restore 1591
