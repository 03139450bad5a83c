/*
 * Client-side proxy operations for a WCF service contract, each offered in three calling styles
 * that all end at the channel created by ClientBase. A synchronous method forwards straight to
 * base.Channel and blocks until the reply arrives. A Begin/End pair forwards the APM calls
 * unchanged. The event-based XxxAsync method routes through ClientBase.InvokeAsync: it packs the
 * arguments into an object array, OnBeginXxx unpacks them by position and calls BeginXxx, OnEndXxx
 * calls EndXxx and wraps any result in an array, and OnXxxCompleted turns the completion state
 * into a typed Completed event. The shared state is a set of cached delegate fields per operation,
 * filled on first use, plus the Completed events that callers subscribe to before they start a
 * call.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Starts an event-based call with the arguments packed in the order txid, date, usr.
        /// Unlike the other operations here, the user comes last, so whatever reads this array must
        /// use the same positions or its casts fail. The result arrives through the operation's
        /// completion event, and userState is handed back unchanged so a caller can tell
        /// overlapping calls apart.
        /// </summary>
        public void GetMetersMappedToTransformerByDateAsync(string txid, System.DateTime date, User usr, object userState) {
            // Each of the three delegates is built once and cached in a field, so repeated calls
            // on this client reuse the same instances instead of allocating new ones each time.
            if ((this.onBeginGetMetersMappedToTransformerByDateDelegate == null)) {
                this.onBeginGetMetersMappedToTransformerByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersMappedToTransformerByDate);
            }
            if ((this.onEndGetMetersMappedToTransformerByDateDelegate == null)) {
                this.onEndGetMetersMappedToTransformerByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersMappedToTransformerByDate);
            }
            if ((this.onGetMetersMappedToTransformerByDateCompletedDelegate == null)) {
                this.onGetMetersMappedToTransformerByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersMappedToTransformerByDateCompleted);
            }
            // InvokeAsync returns at once. It calls the begin delegate with the array, runs the
            // end delegate when the call finishes, and then posts the completion callback along
            // with userState.
            this.InvokeAsync(this.onBeginGetMetersMappedToTransformerByDateDelegate, new object[] {
                        txid,
                        date,
                        usr}, this.onEndGetMetersMappedToTransformerByDateDelegate, this.onGetMetersMappedToTransformerByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits on the channel for the server's reply. Any fault or
        /// communication error is thrown here rather than reported through an event.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> GetLineMonitorHourlyAverages(User usr, System.DateTime date) {
            return base.Channel.GetLineMonitorHourlyAverages(usr, date);
        }
        
        /// <summary>
        /// Hidden from default IntelliSense listings. The APM pair serves callers that manage
        /// IAsyncResult themselves, and the event-based path below also uses it through the
        /// OnBegin/OnEnd adapters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorHourlyAverages(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            // Passes callback and asyncState through untouched, so the callback receives the same
            // state object the caller supplied.
            return base.Channel.BeginGetLineMonitorHourlyAverages(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> EndGetLineMonitorHourlyAverages(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorHourlyAverages(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate signature. InvokeAsync hands it the packed
        /// argument array, and it recovers usr from slot 0 and date from slot 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorHourlyAverages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Unboxing cast that needs slot 1 to hold a boxed DateTime. That holds as long as the
            // array built in GetLineMonitorHourlyAveragesAsync keeps usr first and date second.
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetLineMonitorHourlyAverages(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter with the EndOperationDelegate signature. The one-element array it returns
        /// becomes e.Results in the completion handler, where the typed event args receive it.
        /// </summary>
        private object[] OnEndGetLineMonitorHourlyAverages(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSSet> retVal = this.EndGetLineMonitorHourlyAverages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback given to InvokeAsync. Here state is the
        /// InvokeAsyncCompletedEventArgs that ClientBase built when the call finished.
        /// </summary>
        private void OnGetLineMonitorHourlyAveragesCompleted(object state) {
            // Nothing is raised when no handler is attached, so a call started without a
            // subscriber finishes silently and its result is dropped.
            if ((this.GetLineMonitorHourlyAveragesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed args. If
                // EndGetLineMonitorHourlyAverages threw, ClientBase places that exception in Error
                // instead of throwing it on this thread.
                this.GetLineMonitorHourlyAveragesCompleted(this, new GetLineMonitorHourlyAveragesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Concurrent calls started this way
        /// can't be told apart by state in the completion event.
        /// </summary>
        public void GetLineMonitorHourlyAveragesAsync(User usr, System.DateTime date) {
            this.GetLineMonitorHourlyAveragesAsync(usr, date, null);
        }
        
        /// <summary>
        /// The delegates are created on the first call and then reused for every later call on this
        /// client instance.
        /// </summary>
        public void GetLineMonitorHourlyAveragesAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetLineMonitorHourlyAveragesDelegate == null)) {
                this.onBeginGetLineMonitorHourlyAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorHourlyAverages);
            }
            if ((this.onEndGetLineMonitorHourlyAveragesDelegate == null)) {
                this.onEndGetLineMonitorHourlyAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorHourlyAverages);
            }
            if ((this.onGetLineMonitorHourlyAveragesCompletedDelegate == null)) {
                this.onGetLineMonitorHourlyAveragesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorHourlyAveragesCompleted);
            }
            // The array order usr, date must match the slot reads in
            // OnBeginGetLineMonitorHourlyAverages. The method returns before the service replies,
            // and the list comes back through GetLineMonitorHourlyAveragesCompleted.
            this.InvokeAsync(this.onBeginGetLineMonitorHourlyAveragesDelegate, new object[] {
                        usr,
                        date}, this.onEndGetLineMonitorHourlyAveragesDelegate, this.onGetLineMonitorHourlyAveragesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void operation that blocks until the service call completes. It throws on a fault and
        /// has no result to return.
        /// </summary>
        public void RunNonTechnicalLossesDetection(User usr, System.DateTime date) {
            base.Channel.RunNonTechnicalLossesDetection(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunNonTechnicalLossesDetection(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunNonTechnicalLossesDetection(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRunNonTechnicalLossesDetection(System.IAsyncResult result) {
            base.Channel.EndRunNonTechnicalLossesDetection(result);
        }
        
        /// <summary>
        /// Unpacks usr from slot 0 and date from slot 1, the same order
        /// RunNonTechnicalLossesDetectionAsync packs them in.
        /// </summary>
        private System.IAsyncResult OnBeginRunNonTechnicalLossesDetection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginRunNonTechnicalLossesDetection(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null rather than an array because there is no result, so nothing is read from
        /// Results for this operation.
        /// </summary>
        private object[] OnEndRunNonTechnicalLossesDetection(System.IAsyncResult result) {
            this.EndRunNonTechnicalLossesDetection(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry. Only Error,
        /// Cancelled and UserState reach the handler.
        /// </summary>
        private void OnRunNonTechnicalLossesDetectionCompleted(object state) {
            if ((this.RunNonTechnicalLossesDetectionCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunNonTechnicalLossesDetectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState to the overload below.
        /// </summary>
        public void RunNonTechnicalLossesDetectionAsync(User usr, System.DateTime date) {
            this.RunNonTechnicalLossesDetectionAsync(usr, date, null);
        }
        
        /// <summary>
        /// Same cached-delegate and InvokeAsync pattern as the other operations. Success or failure
        /// is visible only through RunNonTechnicalLossesDetectionCompleted, so a caller who needs
        /// the outcome must subscribe before calling.
        /// </summary>
        public void RunNonTechnicalLossesDetectionAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginRunNonTechnicalLossesDetectionDelegate == null)) {
                this.onBeginRunNonTechnicalLossesDetectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunNonTechnicalLossesDetection);
            }
            if ((this.onEndRunNonTechnicalLossesDetectionDelegate == null)) {
                this.onEndRunNonTechnicalLossesDetectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunNonTechnicalLossesDetection);
            }
            if ((this.onRunNonTechnicalLossesDetectionCompletedDelegate == null)) {
                this.onRunNonTechnicalLossesDetectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunNonTechnicalLossesDetectionCompleted);
            }
            this.InvokeAsync(this.onBeginRunNonTechnicalLossesDetectionDelegate, new object[] {
                        usr,
                        date}, this.onEndRunNonTechnicalLossesDetectionDelegate, this.onRunNonTechnicalLossesDetectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the list for the given user and date as deserialized from the reply. No
        /// filtering or checking happens on the client.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZone> GetLossZonesByDate(User usr, System.DateTime date) {
            return base.Channel.GetLossZonesByDate(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLossZonesByDate(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLossZonesByDate(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZone> EndGetLossZonesByDate(System.IAsyncResult result) {
            // Pairs with BeginGetLossZonesByDate; the list is read from the reply here, or the
            // call's error is thrown.
            return base.Channel.EndGetLossZonesByDate(result);
        }
        
        /// <summary>
        /// Slot 0 holds the User and slot 1 the DateTime, matching the array built in
        /// GetLossZonesByDateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLossZonesByDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetLossZonesByDate(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as Results[0] for GetLossZonesByDateCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetLossZonesByDate(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZone> retVal = this.EndGetLossZonesByDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts ClientBase's completion state into the operation's typed event args and raises
        /// GetLossZonesByDateCompleted if any handler is attached.
        /// </summary>
        private void OnGetLossZonesByDateCompleted(object state) {
            if ((this.GetLossZonesByDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLossZonesByDateCompleted(this, new GetLossZonesByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLossZonesByDateAsync(User usr, System.DateTime date) {
            this.GetLossZonesByDateAsync(usr, date, null);
        }
        
        /// <summary>
        /// For example, GetLossZonesByDateAsync(u, d, token) packs {u, d}. The handler later sees
        /// token as e.UserState, together with either the list or the error.
        /// </summary>
        public void GetLossZonesByDateAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetLossZonesByDateDelegate == null)) {
                this.onBeginGetLossZonesByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLossZonesByDate);
            }
            if ((this.onEndGetLossZonesByDateDelegate == null)) {
                this.onEndGetLossZonesByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLossZonesByDate);
            }
            if ((this.onGetLossZonesByDateCompletedDelegate == null)) {
                this.onGetLossZonesByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLossZonesByDateCompleted);
            }
            this.InvokeAsync(this.onBeginGetLossZonesByDateDelegate, new object[] {
                        usr,
                        date}, this.onEndGetLossZonesByDateDelegate, this.onGetLossZonesByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Three-argument operation: besides the user and date, a LossZone object is sent. It is
        /// serialized as it stands, with no client-side check for null.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> GetLossZoneReadingsByDateAndLossZone(User usr, System.DateTime date, VellaNia.Exposer.VellaniaServRef.LossZone lossZone) {
            return base.Channel.GetLossZoneReadingsByDateAndLossZone(usr, date, lossZone);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLossZoneReadingsByDateAndLossZone(User usr, System.DateTime date, VellaNia.Exposer.VellaniaServRef.LossZone lossZone, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLossZoneReadingsByDateAndLossZone(usr, date, lossZone, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> EndGetLossZoneReadingsByDateAndLossZone(System.IAsyncResult result) {
            return base.Channel.EndGetLossZoneReadingsByDateAndLossZone(result);
        }
        
        /// <summary>
        /// This operation reads three slots: User at 0, DateTime at 1 and LossZone at 2. A shorter
        /// array would throw IndexOutOfRangeException here.
        /// </summary>
        private System.IAsyncResult OnBeginGetLossZoneReadingsByDateAndLossZone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.LossZone lossZone = ((VellaNia.Exposer.VellaniaServRef.LossZone)(inValues[2]));
            return this.BeginGetLossZoneReadingsByDateAndLossZone(usr, date, lossZone, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the readings list as the single element of Results.
        /// </summary>
        private object[] OnEndGetLossZoneReadingsByDateAndLossZone(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> retVal = this.EndGetLossZoneReadingsByDateAndLossZone(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLossZoneReadingsByDateAndLossZoneCompleted with the typed args when a handler
        /// is attached.
        /// </summary>
        private void OnGetLossZoneReadingsByDateAndLossZoneCompleted(object state) {
            if ((this.GetLossZoneReadingsByDateAndLossZoneCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLossZoneReadingsByDateAndLossZoneCompleted(this, new GetLossZoneReadingsByDateAndLossZoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the four-argument form.
        /// </summary>
        public void GetLossZoneReadingsByDateAndLossZoneAsync(User usr, System.DateTime date, VellaNia.Exposer.VellaniaServRef.LossZone lossZone) {
            this.GetLossZoneReadingsByDateAndLossZoneAsync(usr, date, lossZone, null);
        }
        
        public void GetLossZoneReadingsByDateAndLossZoneAsync(User usr, System.DateTime date, VellaNia.Exposer.VellaniaServRef.LossZone lossZone, object userState) {
            if ((this.onBeginGetLossZoneReadingsByDateAndLossZoneDelegate == null)) {
                this.onBeginGetLossZoneReadingsByDateAndLossZoneDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLossZoneReadingsByDateAndLossZone);
            }
            if ((this.onEndGetLossZoneReadingsByDateAndLossZoneDelegate == null)) {
                this.onEndGetLossZoneReadingsByDateAndLossZoneDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLossZoneReadingsByDateAndLossZone);
            }
            if ((this.onGetLossZoneReadingsByDateAndLossZoneCompletedDelegate == null)) {
                this.onGetLossZoneReadingsByDateAndLossZoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLossZoneReadingsByDateAndLossZoneCompleted);
            }
            // Packs usr, date and lossZone in exactly the slot order
            // OnBeginGetLossZoneReadingsByDateAndLossZone reads.
            this.InvokeAsync(this.onBeginGetLossZoneReadingsByDateAndLossZoneDelegate, new object[] {
                        usr,
                        date,
                        lossZone}, this.onEndGetLossZoneReadingsByDateAndLossZoneDelegate, this.onGetLossZoneReadingsByDateAndLossZoneCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends both ends of the range to the service unchanged. The proxy doesn't check that
        /// startDate precedes endDate, so any ordering rule is applied, if at all, by the service.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> GetZonesOfInterestForDateRange(User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetZonesOfInterestForDateRange(usr, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetZonesOfInterestForDateRange(User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetZonesOfInterestForDateRange(usr, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> EndGetZonesOfInterestForDateRange(System.IAsyncResult result) {
            return base.Channel.EndGetZonesOfInterestForDateRange(result);
        }
        
        /// <summary>
        /// startDate is in slot 1 and endDate in slot 2. Both are DateTime, so swapping them in the
        /// packing array would not fail these casts but would silently reverse the range sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetZonesOfInterestForDateRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetZonesOfInterestForDateRange(usr, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array, passed on as Results to
        /// GetZonesOfInterestForDateRangeCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetZonesOfInterestForDateRange(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.LossZoneReading> retVal = this.EndGetZonesOfInterestForDateRange(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the range query's completion event only when a handler is subscribed.
        /// </summary>
        private void OnGetZonesOfInterestForDateRangeCompleted(object state) {
            if ((this.GetZonesOfInterestForDateRangeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetZonesOfInterestForDateRangeCompleted(this, new GetZonesOfInterestForDateRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the four-argument form.
        /// </summary>
        public void GetZonesOfInterestForDateRangeAsync(User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetZonesOfInterestForDateRangeAsync(usr, startDate, endDate, null);
        }
        
        public void GetZonesOfInterestForDateRangeAsync(User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetZonesOfInterestForDateRangeDelegate == null)) {
                this.onBeginGetZonesOfInterestForDateRangeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetZonesOfInterestForDateRange);
            }
            if ((this.onEndGetZonesOfInterestForDateRangeDelegate == null)) {
                this.onEndGetZonesOfInterestForDateRangeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetZonesOfInterestForDateRange);
            }
            if ((this.onGetZonesOfInterestForDateRangeCompletedDelegate == null)) {
                this.onGetZonesOfInterestForDateRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetZonesOfInterestForDateRangeCompleted);
            }
            // The order usr, startDate, endDate must match the reads in
            // OnBeginGetZonesOfInterestForDateRange.
            this.InvokeAsync(this.onBeginGetZonesOfInterestForDateRangeDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetZonesOfInterestForDateRangeDelegate, this.onGetZonesOfInterestForDateRangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void update that sends the whole boundary_meters list in one request. The client passes
        /// it as it stands, so a null or empty list reaches the service without a local check.
        /// </summary>
        public void UpdateCTPTsForBoundaryMeters(User usr, System.Collections.Generic.List<BoundaryMeter> boundary_meters) {
            base.Channel.UpdateCTPTsForBoundaryMeters(usr, boundary_meters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateCTPTsForBoundaryMeters(User usr, System.Collections.Generic.List<BoundaryMeter> boundary_meters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateCTPTsForBoundaryMeters(usr, boundary_meters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateCTPTsForBoundaryMeters(System.IAsyncResult result) {
            base.Channel.EndUpdateCTPTsForBoundaryMeters(result);
        }
        
        /// <summary>
        /// Slot 1 is cast to List&lt;BoundaryMeter&gt;. A null entry casts to null without error
        /// and is forwarded as null.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateCTPTsForBoundaryMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.Collections.Generic.List<BoundaryMeter> boundary_meters = ((System.Collections.Generic.List<BoundaryMeter>)(inValues[1]));
            return this.BeginUpdateCTPTsForBoundaryMeters(usr, boundary_meters, callback, asyncState);
        }
        
        /// <summary>
        /// There is no result to carry, so null is returned and the completion args below omit
        /// Results.
        /// </summary>
        private object[] OnEndUpdateCTPTsForBoundaryMeters(System.IAsyncResult result) {
            this.EndUpdateCTPTsForBoundaryMeters(result);
            return null;
        }
        
        /// <summary>
        /// Reports completion of the update with the plain AsyncCompletedEventArgs, so a failure
        /// shows only as e.Error.
        /// </summary>
        private void OnUpdateCTPTsForBoundaryMetersCompleted(object state) {
            if ((this.UpdateCTPTsForBoundaryMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateCTPTsForBoundaryMetersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void UpdateCTPTsForBoundaryMetersAsync(User usr, System.Collections.Generic.List<BoundaryMeter> boundary_meters) {
            this.UpdateCTPTsForBoundaryMetersAsync(usr, boundary_meters, null);
        }
        
        public void UpdateCTPTsForBoundaryMetersAsync(User usr, System.Collections.Generic.List<BoundaryMeter> boundary_meters, object userState) {
            if ((this.onBeginUpdateCTPTsForBoundaryMetersDelegate == null)) {
                this.onBeginUpdateCTPTsForBoundaryMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateCTPTsForBoundaryMeters);
            }
            if ((this.onEndUpdateCTPTsForBoundaryMetersDelegate == null)) {
                this.onEndUpdateCTPTsForBoundaryMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateCTPTsForBoundaryMeters);
            }
            if ((this.onUpdateCTPTsForBoundaryMetersCompletedDelegate == null)) {
                this.onUpdateCTPTsForBoundaryMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateCTPTsForBoundaryMetersCompleted);
            }
            // Packs usr, then boundary_meters. The list reference itself goes into the array, not
            // a copy of it.
            this.InvokeAsync(this.onBeginUpdateCTPTsForBoundaryMetersDelegate, new object[] {
                        usr,
                        boundary_meters}, this.onEndUpdateCTPTsForBoundaryMetersDelegate, this.onUpdateCTPTsForBoundaryMetersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user and returns the list of PhaseType/string pairs as sent by the
        /// service.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<PhaseType, string>> GetPhaseLabels(User usr) {
            return base.Channel.GetPhaseLabels(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPhaseLabels(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhaseLabels(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Tuple<PhaseType, string>> EndGetPhaseLabels(System.IAsyncResult result) {
            return base.Channel.EndGetPhaseLabels(result);
        }
        
        /// <summary>
        /// Only slot 0 is read, since this operation takes nothing but the user.
        /// </summary>
        private System.IAsyncResult OnBeginGetPhaseLabels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetPhaseLabels(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the pair list as Results[0] for GetPhaseLabelsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetPhaseLabels(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Tuple<PhaseType, string>> retVal = this.EndGetPhaseLabels(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPhaseLabelsCompleted with the typed args when a handler is attached.
        /// </summary>
        private void OnGetPhaseLabelsCompleted(object state) {
            if ((this.GetPhaseLabelsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhaseLabelsCompleted(this, new GetPhaseLabelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetPhaseLabelsAsync(User usr) {
            this.GetPhaseLabelsAsync(usr, null);
        }
        
        public void GetPhaseLabelsAsync(User usr, object userState) {
            if ((this.onBeginGetPhaseLabelsDelegate == null)) {
                this.onBeginGetPhaseLabelsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPhaseLabels);
            }
            if ((this.onEndGetPhaseLabelsDelegate == null)) {
                this.onEndGetPhaseLabelsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPhaseLabels);
            }
            if ((this.onGetPhaseLabelsCompletedDelegate == null)) {
                this.onGetPhaseLabelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhaseLabelsCompleted);
            }
            // The argument array has a single element, usr, matching the one read in
            // OnBeginGetPhaseLabels.
            this.InvokeAsync(this.onBeginGetPhaseLabelsDelegate, new object[] {
                        usr}, this.onEndGetPhaseLabelsDelegate, this.onGetPhaseLabelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a string-to-string dictionary deserialized from the reply. The proxy doesn't
        /// interpret or validate its entries.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetPhaseLabelLookup(User usr) {
            return base.Channel.GetPhaseLabelLookup(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPhaseLabelLookup(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhaseLabelLookup(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetPhaseLabelLookup(System.IAsyncResult result) {
            return base.Channel.EndGetPhaseLabelLookup(result);
        }
        
        /// <summary>
        /// Reads the User from slot 0, the only argument this operation has.
        /// </summary>
        private System.IAsyncResult OnBeginGetPhaseLabelLookup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetPhaseLabelLookup(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the dictionary as the single element of Results.
        /// </summary>
        private object[] OnEndGetPhaseLabelLookup(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetPhaseLabelLookup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPhaseLabelLookupCompleted only when subscribed, passing along any error
        /// captured from EndGetPhaseLabelLookup.
        /// </summary>
        private void OnGetPhaseLabelLookupCompleted(object state) {
            if ((this.GetPhaseLabelLookupCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhaseLabelLookupCompleted(this, new GetPhaseLabelLookupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPhaseLabelLookupAsync(User usr) {
            this.GetPhaseLabelLookupAsync(usr, null);
        }
        
        /// <summary>
        /// Same cached-delegate pattern; the dictionary comes back through
        /// GetPhaseLabelLookupCompleted rather than as a return value.
        /// </summary>
        public void GetPhaseLabelLookupAsync(User usr, object userState) {
            if ((this.onBeginGetPhaseLabelLookupDelegate == null)) {
                this.onBeginGetPhaseLabelLookupDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPhaseLabelLookup);
            }
            if ((this.onEndGetPhaseLabelLookupDelegate == null)) {
                this.onEndGetPhaseLabelLookupDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPhaseLabelLookup);
            }
            if ((this.onGetPhaseLabelLookupCompletedDelegate == null)) {
                this.onGetPhaseLabelLookupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhaseLabelLookupCompleted);
            }
            this.InvokeAsync(this.onBeginGetPhaseLabelLookupDelegate, new object[] {
                        usr}, this.onEndGetPhaseLabelLookupDelegate, this.onGetPhaseLabelLookupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns string triples as deserialized from the reply. The proxy doesn't interpret the
        /// three fields.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<string, string, string>> GetLRIDMeterMappings(User usr) {
            return base.Channel.GetLRIDMeterMappings(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLRIDMeterMappings(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLRIDMeterMappings(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Tuple<string, string, string>> EndGetLRIDMeterMappings(System.IAsyncResult result) {
            return base.Channel.EndGetLRIDMeterMappings(result);
        }
        
        /// <summary>
        /// Reads the User from slot 0 and forwards it to BeginGetLRIDMeterMappings.
        /// </summary>
        private System.IAsyncResult OnBeginGetLRIDMeterMappings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetLRIDMeterMappings(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the triple list as Results[0] for GetLRIDMeterMappingsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetLRIDMeterMappings(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Tuple<string, string, string>> retVal = this.EndGetLRIDMeterMappings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLRIDMeterMappingsCompleted with the typed args when a handler is attached.
        /// </summary>
        private void OnGetLRIDMeterMappingsCompleted(object state) {
            if ((this.GetLRIDMeterMappingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLRIDMeterMappingsCompleted(this, new GetLRIDMeterMappingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that takes a state object.
        /// </summary>
        public void GetLRIDMeterMappingsAsync(User usr) {
            this.GetLRIDMeterMappingsAsync(usr, null);
        }
    }
}
