#pragma warning disable 1591

namespace VellaNia.Exposer.VellaniaServRef {
    
    /// <remarks/>
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <summary>
        /// This call blocks the calling thread until the service replies. Transport errors and
        /// service faults are thrown from here instead of being reported through an event.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SystemModelVersion> GetAllSystemModelVersionsInfo(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllSystemModelVersionsInfo(usr);
        }

        /// <summary>
        /// Begin and End follow the IAsyncResult pattern. EndGetAllSystemModelVersionsInfo must
        /// receive the IAsyncResult returned here. EditorBrowsableState.Advanced hides the pair
        /// from IntelliSense, so the event-based Async methods are the ones offered by default.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllSystemModelVersionsInfo(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllSystemModelVersionsInfo(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SystemModelVersion> EndGetAllSystemModelVersionsInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAllSystemModelVersionsInfo(result);
        }

        private System.IAsyncResult OnBeginGetAllSystemModelVersionsInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The inValues array is the one built in GetAllSystemModelVersionsInfoAsync, and slot
            // 0 always holds usr.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllSystemModelVersionsInfo(usr, callback, asyncState);
        }

        private object[] OnEndGetAllSystemModelVersionsInfo(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SystemModelVersion> retVal = this.EndGetAllSystemModelVersionsInfo(result);
            // This one-element array becomes e.Results in
            // OnGetAllSystemModelVersionsInfoCompleted. Its length and order are exactly what
            // GetAllSystemModelVersionsInfoCompletedEventArgs receives.
            return new object[] {
                    retVal};
        }

        private void OnGetAllSystemModelVersionsInfoCompleted(object state) {
            // With no subscriber, both the result and any error from the call are dropped without
            // notice. Errors of the event-based call reach the caller only through e.Error.
            if ((this.GetAllSystemModelVersionsInfoCompleted != null)) {
                // The state argument is the InvokeAsyncCompletedEventArgs that InvokeAsync hands
                // to the completed delegate. That is why this cast holds.
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllSystemModelVersionsInfoCompleted(this, new GetAllSystemModelVersionsInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllSystemModelVersionsInfoAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            // This overload passes a null userState. Several calls in flight at once then cannot
            // be told apart in the completed handler.
            this.GetAllSystemModelVersionsInfoAsync(usr, null);
        }

        public void GetAllSystemModelVersionsInfoAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // The three delegates are built on first use and kept in fields. Later calls on this
            // client reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetAllSystemModelVersionsInfoDelegate == null)) {
                this.onBeginGetAllSystemModelVersionsInfoDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllSystemModelVersionsInfo);
            }
            if ((this.onEndGetAllSystemModelVersionsInfoDelegate == null)) {
                this.onEndGetAllSystemModelVersionsInfoDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllSystemModelVersionsInfo);
            }
            if ((this.onGetAllSystemModelVersionsInfoCompletedDelegate == null)) {
                this.onGetAllSystemModelVersionsInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllSystemModelVersionsInfoCompleted);
            }
            // InvokeAsync runs the begin delegate now and the end delegate when the reply arrives.
            // It then posts the completed delegate through the synchronization context captured at
            // this call. The event is therefore raised on the caller's context, such as a UI
            // thread, when one exists.
            base.InvokeAsync(this.onBeginGetAllSystemModelVersionsInfoDelegate, new object[] {
                        usr}, this.onEndGetAllSystemModelVersionsInfoDelegate, this.onGetAllSystemModelVersionsInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The result is a DateTime value type, so this method has no null to return.
        /// </summary>
        public System.DateTime GetInitialSmartMeterVoltageReadingDate(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetInitialSmartMeterVoltageReadingDate(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInitialSmartMeterVoltageReadingDate(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInitialSmartMeterVoltageReadingDate(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetInitialSmartMeterVoltageReadingDate(System.IAsyncResult result) {
            return base.Channel.EndGetInitialSmartMeterVoltageReadingDate(result);
        }
        
        private System.IAsyncResult OnBeginGetInitialSmartMeterVoltageReadingDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetInitialSmartMeterVoltageReadingDate(usr, callback, asyncState);
        }
        
        private object[] OnEndGetInitialSmartMeterVoltageReadingDate(System.IAsyncResult result) {
            // The DateTime is boxed into the array. Whatever reads e.Results[0] has to unbox it as
            // DateTime, not cast it to a reference type.
            System.DateTime retVal = this.EndGetInitialSmartMeterVoltageReadingDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInitialSmartMeterVoltageReadingDateCompleted(object state) {
            if ((this.GetInitialSmartMeterVoltageReadingDateCompleted != null)) {
                // The same pattern applies here: nothing is raised when
                // GetInitialSmartMeterVoltageReadingDateCompleted has no handler, and that
                // includes failures.
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInitialSmartMeterVoltageReadingDateCompleted(this, new GetInitialSmartMeterVoltageReadingDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInitialSmartMeterVoltageReadingDateAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetInitialSmartMeterVoltageReadingDateAsync(usr, null);
        }
        
        public void GetInitialSmartMeterVoltageReadingDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // The delegates are created on the first call and reused for every later call on this
            // client.
            if ((this.onBeginGetInitialSmartMeterVoltageReadingDateDelegate == null)) {
                this.onBeginGetInitialSmartMeterVoltageReadingDateDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetInitialSmartMeterVoltageReadingDate);
            }
            if ((this.onEndGetInitialSmartMeterVoltageReadingDateDelegate == null)) {
                this.onEndGetInitialSmartMeterVoltageReadingDateDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetInitialSmartMeterVoltageReadingDate);
            }
            if ((this.onGetInitialSmartMeterVoltageReadingDateCompletedDelegate == null)) {
                this.onGetInitialSmartMeterVoltageReadingDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInitialSmartMeterVoltageReadingDateCompleted);
            }
            // The single-element array gives OnBeginGetInitialSmartMeterVoltageReadingDate exactly
            // one slot to read.
            base.InvokeAsync(this.onBeginGetInitialSmartMeterVoltageReadingDateDelegate, new object[] {
                        usr}, this.onEndGetInitialSmartMeterVoltageReadingDateDelegate, this.onGetInitialSmartMeterVoltageReadingDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The meterNums list and txNum are passed through without any checks. Null or empty values
        /// are left to the service to accept or reject.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterReading> GetMetersMinMaxAvgVoltageOverSpanForTx(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<string> meterNums, string txNum, System.DateTime from, System.DateTime to) {
            return base.Channel.GetMetersMinMaxAvgVoltageOverSpanForTx(usr, meterNums, txNum, from, to);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersMinMaxAvgVoltageOverSpanForTx(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<string> meterNums, string txNum, System.DateTime from, System.DateTime to, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersMinMaxAvgVoltageOverSpanForTx(usr, meterNums, txNum, from, to, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterReading> EndGetMetersMinMaxAvgVoltageOverSpanForTx(System.IAsyncResult result) {
            return base.Channel.EndGetMetersMinMaxAvgVoltageOverSpanForTx(result);
        }
        
        private System.IAsyncResult OnBeginGetMetersMinMaxAvgVoltageOverSpanForTx(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // The slot order must match the array built in
            // GetMetersMinMaxAvgVoltageOverSpanForTxAsync: usr, meterNums, txNum, from, to. A slot
            // holding a different reference type makes this cast throw InvalidCastException when
            // the call starts.
            System.Collections.Generic.List<string> meterNums = ((System.Collections.Generic.List<string>)(inValues[1]));
            string txNum = ((string)(inValues[2]));
            // Unboxing demands a boxed DateTime in this slot. A null there throws
            // NullReferenceException, and any other boxed type throws InvalidCastException.
            System.DateTime from = ((System.DateTime)(inValues[3]));
            System.DateTime to = ((System.DateTime)(inValues[4]));
            return this.BeginGetMetersMinMaxAvgVoltageOverSpanForTx(usr, meterNums, txNum, from, to, callback, asyncState);
        }
        
        private object[] OnEndGetMetersMinMaxAvgVoltageOverSpanForTx(System.IAsyncResult result) {
            // The single-element array wraps the list, so a null list from the service appears as
            // a null first element of e.Results, not as a missing one.
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterReading> retVal = this.EndGetMetersMinMaxAvgVoltageOverSpanForTx(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMetersMinMaxAvgVoltageOverSpanForTxCompleted(object state) {
            if ((this.GetMetersMinMaxAvgVoltageOverSpanForTxCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // This event is raised only when at least one handler is attached; otherwise the
                // readings are discarded.
                this.GetMetersMinMaxAvgVoltageOverSpanForTxCompleted(this, new GetMetersMinMaxAvgVoltageOverSpanForTxCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMetersMinMaxAvgVoltageOverSpanForTxAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<string> meterNums, string txNum, System.DateTime from, System.DateTime to) {
            this.GetMetersMinMaxAvgVoltageOverSpanForTxAsync(usr, meterNums, txNum, from, to, null);
        }
        
        public void GetMetersMinMaxAvgVoltageOverSpanForTxAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<string> meterNums, string txNum, System.DateTime from, System.DateTime to, object userState) {
            if ((this.onBeginGetMetersMinMaxAvgVoltageOverSpanForTxDelegate == null)) {
                this.onBeginGetMetersMinMaxAvgVoltageOverSpanForTxDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersMinMaxAvgVoltageOverSpanForTx);
            }
            if ((this.onEndGetMetersMinMaxAvgVoltageOverSpanForTxDelegate == null)) {
                this.onEndGetMetersMinMaxAvgVoltageOverSpanForTxDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersMinMaxAvgVoltageOverSpanForTx);
            }
            if ((this.onGetMetersMinMaxAvgVoltageOverSpanForTxCompletedDelegate == null)) {
                this.onGetMetersMinMaxAvgVoltageOverSpanForTxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersMinMaxAvgVoltageOverSpanForTxCompleted);
            }
            // These array positions define the slot indices read back in
            // OnBeginGetMetersMinMaxAvgVoltageOverSpanForTx. Any reordering has to be made in both
            // places together.
            base.InvokeAsync(this.onBeginGetMetersMinMaxAvgVoltageOverSpanForTxDelegate, new object[] {
                        usr,
                        meterNums,
                        txNum,
                        from,
                        to}, this.onEndGetMetersMinMaxAvgVoltageOverSpanForTxDelegate, this.onGetMetersMinMaxAvgVoltageOverSpanForTxCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The filter and meters values travel as plain strings. This client applies no format or
        /// validation to them.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.LoadResult GetSystemLoads(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime from, System.DateTime to, string filter, string meters) {
            return base.Channel.GetSystemLoads(usr, from, to, filter, meters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemLoads(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime from, System.DateTime to, string filter, string meters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemLoads(usr, from, to, filter, meters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.LoadResult EndGetSystemLoads(System.IAsyncResult result) {
            return base.Channel.EndGetSystemLoads(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // The from and to values are both DateTime, at slots 1 and 2. Swapping them here or in
            // GetSystemLoadsAsync compiles and runs without error but sends a reversed span.
            System.DateTime from = ((System.DateTime)(inValues[1]));
            System.DateTime to = ((System.DateTime)(inValues[2]));
            string filter = ((string)(inValues[3]));
            // The filter and meters values are both strings, at slots 3 and 4. If this order and
            // the array built in GetSystemLoadsAsync drift apart, no cast fails; the service
            // simply receives the two values swapped.
            string meters = ((string)(inValues[4]));
            return this.BeginGetSystemLoads(usr, from, to, filter, meters, callback, asyncState);
        }
        
        private object[] OnEndGetSystemLoads(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.LoadResult retVal = this.EndGetSystemLoads(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemLoadsCompleted(object state) {
            if ((this.GetSystemLoadsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Any handler attached to GetSystemLoadsCompleted receives the LoadResult, or the
                // error, through GetSystemLoadsCompletedEventArgs.
                this.GetSystemLoadsCompleted(this, new GetSystemLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemLoadsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime from, System.DateTime to, string filter, string meters) {
            this.GetSystemLoadsAsync(usr, from, to, filter, meters, null);
        }
        
        public void GetSystemLoadsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime from, System.DateTime to, string filter, string meters, object userState) {
            if ((this.onBeginGetSystemLoadsDelegate == null)) {
                this.onBeginGetSystemLoadsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemLoads);
            }
            if ((this.onEndGetSystemLoadsDelegate == null)) {
                this.onEndGetSystemLoadsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemLoads);
            }
            if ((this.onGetSystemLoadsCompletedDelegate == null)) {
                this.onGetSystemLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemLoadsCompleted);
            }
            // The positions of filter (slot 3) and meters (slot 4) must stay in step with
            // OnBeginGetSystemLoads, because a swap there is not caught by any cast.
            base.InvokeAsync(this.onBeginGetSystemLoadsDelegate, new object[] {
                        usr,
                        from,
                        to,
                        filter,
                        meters}, this.onEndGetSystemLoadsDelegate, this.onGetSystemLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The reply is returned as a raw string. No parsing happens in this client.
        /// </summary>
        public string GetScadaData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            return base.Channel.GetScadaData(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScadaData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScadaData(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetScadaData(System.IAsyncResult result) {
            return base.Channel.EndGetScadaData(result);
        }
        
        private System.IAsyncResult OnBeginGetScadaData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Slot 1 must hold a boxed DateTime put there by GetScadaDataAsync.
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetScadaData(usr, date, callback, asyncState);
        }
        
        private object[] OnEndGetScadaData(System.IAsyncResult result) {
            // The string result, which may be null, is wrapped as the only element of the results
            // array.
            string retVal = this.EndGetScadaData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScadaDataCompleted(object state) {
            if ((this.GetScadaDataCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScadaDataCompleted(this, new GetScadaDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScadaDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            this.GetScadaDataAsync(usr, date, null);
        }
        
        public void GetScadaDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetScadaDataDelegate == null)) {
                this.onBeginGetScadaDataDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetScadaData);
            }
            if ((this.onEndGetScadaDataDelegate == null)) {
                this.onEndGetScadaDataDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetScadaData);
            }
            if ((this.onGetScadaDataCompletedDelegate == null)) {
                this.onGetScadaDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScadaDataCompleted);
            }
            // The order is usr then date, which must match the indices used in
            // OnBeginGetScadaData.
            base.InvokeAsync(this.onBeginGetScadaDataDelegate, new object[] {
                        usr,
                        date}, this.onEndGetScadaDataDelegate, this.onGetScadaDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The service decides what counts as out. This client only forwards usr.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> GetTransformersCurrentlyOut(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformersCurrentlyOut(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformersCurrentlyOut(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformersCurrentlyOut(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> EndGetTransformersCurrentlyOut(System.IAsyncResult result) {
            return base.Channel.EndGetTransformersCurrentlyOut(result);
        }
        
        private System.IAsyncResult OnBeginGetTransformersCurrentlyOut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetTransformersCurrentlyOut(usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformersCurrentlyOut(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> retVal = this.EndGetTransformersCurrentlyOut(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformersCurrentlyOutCompleted(object state) {
            // Without a subscriber the transformer list is dropped once the reply arrives.
            if ((this.GetTransformersCurrentlyOutCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformersCurrentlyOutCompleted(this, new GetTransformersCurrentlyOutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformersCurrentlyOutAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformersCurrentlyOutAsync(usr, null);
        }
        
        public void GetTransformersCurrentlyOutAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformersCurrentlyOutDelegate == null)) {
                this.onBeginGetTransformersCurrentlyOutDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformersCurrentlyOut);
            }
            if ((this.onEndGetTransformersCurrentlyOutDelegate == null)) {
                this.onEndGetTransformersCurrentlyOutDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformersCurrentlyOut);
            }
            if ((this.onGetTransformersCurrentlyOutCompletedDelegate == null)) {
                this.onGetTransformersCurrentlyOutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformersCurrentlyOutCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformersCurrentlyOutDelegate, new object[] {
                        usr}, this.onEndGetTransformersCurrentlyOutDelegate, this.onGetTransformersCurrentlyOutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The date value is sent unchanged. Any conversion of its Kind or time zone happens only
        /// in serialization or on the service.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.DessModel GetSystemModelWithTxLoads(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            return base.Channel.GetSystemModelWithTxLoads(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemModelWithTxLoads(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemModelWithTxLoads(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DessModel EndGetSystemModelWithTxLoads(System.IAsyncResult result) {
            return base.Channel.EndGetSystemModelWithTxLoads(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemModelWithTxLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Slot 1 holds the date boxed by GetSystemModelWithTxLoadsAsync.
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetSystemModelWithTxLoads(usr, date, callback, asyncState);
        }
        
        private object[] OnEndGetSystemModelWithTxLoads(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DessModel retVal = this.EndGetSystemModelWithTxLoads(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemModelWithTxLoadsCompleted(object state) {
            if ((this.GetSystemModelWithTxLoadsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemModelWithTxLoadsCompleted(this, new GetSystemModelWithTxLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemModelWithTxLoadsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            this.GetSystemModelWithTxLoadsAsync(usr, date, null);
        }
        
        public void GetSystemModelWithTxLoadsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetSystemModelWithTxLoadsDelegate == null)) {
                this.onBeginGetSystemModelWithTxLoadsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemModelWithTxLoads);
            }
            if ((this.onEndGetSystemModelWithTxLoadsDelegate == null)) {
                this.onEndGetSystemModelWithTxLoadsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemModelWithTxLoads);
            }
            if ((this.onGetSystemModelWithTxLoadsCompletedDelegate == null)) {
                this.onGetSystemModelWithTxLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemModelWithTxLoadsCompleted);
            }
            // The array order is usr then date and must stay aligned with
            // OnBeginGetSystemModelWithTxLoads.
            base.InvokeAsync(this.onBeginGetSystemModelWithTxLoadsDelegate, new object[] {
                        usr,
                        date}, this.onEndGetSystemModelWithTxLoadsDelegate, this.onGetSystemModelWithTxLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The outcome comes back as a ReturnMessage rather than as an exception for results the
        /// service chooses to report that way. Transport failures and faults are still thrown.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.ReturnMessage RunLoadFlowAnalysisForInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            return base.Channel.RunLoadFlowAnalysisForInterval(usr, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunLoadFlowAnalysisForInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunLoadFlowAnalysisForInterval(usr, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.ReturnMessage EndRunLoadFlowAnalysisForInterval(System.IAsyncResult result) {
            return base.Channel.EndRunLoadFlowAnalysisForInterval(result);
        }
        
        private System.IAsyncResult OnBeginRunLoadFlowAnalysisForInterval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // The start and end values are both DateTime, so an order mismatch with
            // RunLoadFlowAnalysisForIntervalAsync goes unnoticed and sends the interval reversed.
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginRunLoadFlowAnalysisForInterval(usr, start, end, callback, asyncState);
        }
        
        private object[] OnEndRunLoadFlowAnalysisForInterval(System.IAsyncResult result) {
            // The ReturnMessage is wrapped as the only element that
            // RunLoadFlowAnalysisForIntervalCompletedEventArgs receives.
            VellaNia.Exposer.VellaniaServRef.ReturnMessage retVal = this.EndRunLoadFlowAnalysisForInterval(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRunLoadFlowAnalysisForIntervalCompleted(object state) {
            if ((this.RunLoadFlowAnalysisForIntervalCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunLoadFlowAnalysisForIntervalCompleted(this, new RunLoadFlowAnalysisForIntervalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RunLoadFlowAnalysisForIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end) {
            this.RunLoadFlowAnalysisForIntervalAsync(usr, start, end, null);
        }
        
        public void RunLoadFlowAnalysisForIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginRunLoadFlowAnalysisForIntervalDelegate == null)) {
                this.onBeginRunLoadFlowAnalysisForIntervalDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRunLoadFlowAnalysisForInterval);
            }
            if ((this.onEndRunLoadFlowAnalysisForIntervalDelegate == null)) {
                this.onEndRunLoadFlowAnalysisForIntervalDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndRunLoadFlowAnalysisForInterval);
            }
            if ((this.onRunLoadFlowAnalysisForIntervalCompletedDelegate == null)) {
                this.onRunLoadFlowAnalysisForIntervalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunLoadFlowAnalysisForIntervalCompleted);
            }
            // The order usr, start, end defines the slot indices read in
            // OnBeginRunLoadFlowAnalysisForInterval.
            base.InvokeAsync(this.onBeginRunLoadFlowAnalysisForIntervalDelegate, new object[] {
                        usr,
                        start,
                        end}, this.onEndRunLoadFlowAnalysisForIntervalDelegate, this.onRunLoadFlowAnalysisForIntervalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The span is passed to the service unchanged. This client does not check that startDate
        /// precedes endDate.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosures(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetReclosures(usr, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosures(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosures(usr, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosures(System.IAsyncResult result) {
            return base.Channel.EndGetReclosures(result);
        }
        
        private System.IAsyncResult OnBeginGetReclosures(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // The startDate and endDate values are both DateTime. The array that fills these slots
            // must keep the same order, or the dates arrive swapped without any error.
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetReclosures(usr, startDate, endDate, callback, asyncState);
        }
        
        private object[] OnEndGetReclosures(System.IAsyncResult result) {
            // The list is wrapped as the single result element, and a null list stays null inside
            // the array.
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosures(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReclosuresCompleted(object state) {
            if ((this.GetReclosuresCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // GetReclosuresCompleted is raised only when a handler is attached, and errors
                // surface only through e.Error.
                this.GetReclosuresCompleted(this, new GetReclosuresCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState to the overload that takes one, so concurrent
        /// calls cannot be told apart by their state.
        /// </summary>
        public void GetReclosuresAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetReclosuresAsync(usr, startDate, endDate, null);
        }
    }
}

#pragma warning restore 1591
