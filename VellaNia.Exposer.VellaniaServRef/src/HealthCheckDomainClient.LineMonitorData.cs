namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        public void GetLineMonitorMapDataByGeoBoundsAsync(User usr, double left, double top, double right, double bottom, object userState) {
            // Each delegate is created on the first call and then reused by every later call on
            // this client instance. The three checks are not synchronized.
            if ((this.onBeginGetLineMonitorMapDataByGeoBoundsDelegate == null)) {
                this.onBeginGetLineMonitorMapDataByGeoBoundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorMapDataByGeoBounds);
            }
            if ((this.onEndGetLineMonitorMapDataByGeoBoundsDelegate == null)) {
                this.onEndGetLineMonitorMapDataByGeoBoundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorMapDataByGeoBounds);
            }
            if ((this.onGetLineMonitorMapDataByGeoBoundsCompletedDelegate == null)) {
                this.onGetLineMonitorMapDataByGeoBoundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorMapDataByGeoBoundsCompleted);
            }
            // usr goes at index 0, then left, top, right, bottom, and
            // OnBeginGetLineMonitorMapDataByGeoBounds must unpack them in that same order. Four
            // doubles in a row mean a reordering is never caught by a cast, so the bounds are
            // simply sent transposed.
            base.InvokeAsync(this.onBeginGetLineMonitorMapDataByGeoBoundsDelegate, new object[] {
                        usr,
                        left,
                        top,
                        right,
                        bottom}, this.onEndGetLineMonitorMapDataByGeoBoundsDelegate, this.onGetLineMonitorMapDataByGeoBoundsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks the calling thread until the channel returns the list or throws.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorMapData(User usr) {
            return base.Channel.GetLineMonitorMapData(usr);
        }
        
        /// <summary>
        /// This is the raw asynchronous pair. The IAsyncResult returned here must be handed to
        /// EndGetLineMonitorMapData on this same client to obtain the list or the service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorMapData(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorMapData(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault from the service is thrown here, not in the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorMapData(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorMapData(result);
        }
        
        private System.IAsyncResult OnBeginGetLineMonitorMapData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetLineMonitorMapData(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The returned array becomes e.Results in the completion callback. It must hold exactly
        /// the one return value, because the typed event args are built from that array.
        /// </summary>
        private object[] OnEndGetLineMonitorMapData(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorMapData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Only when a handler is attached is the call's outcome passed on. A failed call with no
        /// subscriber leaves no trace.
        /// </summary>
        private void OnGetLineMonitorMapDataCompleted(object state) {
            if ((this.GetLineMonitorMapDataCompleted != null)) {
                // The cast holds because InvokeAsync hands the completion callback an
                // InvokeAsyncCompletedEventArgs as its state object.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorMapDataCompleted(this, new GetLineMonitorMapDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passing null as userState means the completion cannot be told apart from other calls by
        /// its state.
        /// </summary>
        public void GetLineMonitorMapDataAsync(User usr) {
            this.GetLineMonitorMapDataAsync(usr, null);
        }
        
        public void GetLineMonitorMapDataAsync(User usr, object userState) {
            // The begin, end and completion delegates are cached the same way as in the other
            // operations, one set per client instance.
            if ((this.onBeginGetLineMonitorMapDataDelegate == null)) {
                this.onBeginGetLineMonitorMapDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorMapData);
            }
            if ((this.onEndGetLineMonitorMapDataDelegate == null)) {
                this.onEndGetLineMonitorMapDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorMapData);
            }
            if ((this.onGetLineMonitorMapDataCompletedDelegate == null)) {
                this.onGetLineMonitorMapDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorMapDataCompleted);
            }
            // ClientBase runs the Begin and End delegates and then posts the completion callback
            // through the synchronization context captured at this call. On a UI thread,
            // GetLineMonitorMapDataCompleted is therefore raised on that thread.
            base.InvokeAsync(this.onBeginGetLineMonitorMapDataDelegate, new object[] {
                        usr}, this.onEndGetLineMonitorMapDataDelegate, this.onGetLineMonitorMapDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service replies. Channel faults are thrown directly to the caller.
        /// </summary>
        public int GetNumberOfLineMonitorFaults(User usr) {
            return base.Channel.GetNumberOfLineMonitorFaults(usr);
        }
        
        /// <summary>
        /// Calling EndGetNumberOfLineMonitorFaults with an IAsyncResult from a different operation
        /// is not valid on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNumberOfLineMonitorFaults(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNumberOfLineMonitorFaults(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetNumberOfLineMonitorFaults(System.IAsyncResult result) {
            return base.Channel.EndGetNumberOfLineMonitorFaults(result);
        }
        
        private System.IAsyncResult OnBeginGetNumberOfLineMonitorFaults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetNumberOfLineMonitorFaults(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into a one-element array, the only form InvokeAsync accepts for
        /// results. An exception thrown by the End call is caught by InvokeAsync and reported
        /// through e.Error.
        /// </summary>
        private object[] OnEndGetNumberOfLineMonitorFaults(System.IAsyncResult result) {
            int retVal = this.EndGetNumberOfLineMonitorFaults(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetNumberOfLineMonitorFaultsCompleted, the result and any error or
        /// cancellation of the call are dropped without notice.
        /// </summary>
        private void OnGetNumberOfLineMonitorFaultsCompleted(object state) {
            if ((this.GetNumberOfLineMonitorFaultsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNumberOfLineMonitorFaultsCompleted(this, new GetNumberOfLineMonitorFaultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload forwards a null userState.
        /// </summary>
        public void GetNumberOfLineMonitorFaultsAsync(User usr) {
            this.GetNumberOfLineMonitorFaultsAsync(usr, null);
        }
        
        public void GetNumberOfLineMonitorFaultsAsync(User usr, object userState) {
            if ((this.onBeginGetNumberOfLineMonitorFaultsDelegate == null)) {
                this.onBeginGetNumberOfLineMonitorFaultsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetNumberOfLineMonitorFaults);
            }
            if ((this.onEndGetNumberOfLineMonitorFaultsDelegate == null)) {
                this.onEndGetNumberOfLineMonitorFaultsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetNumberOfLineMonitorFaults);
            }
            if ((this.onGetNumberOfLineMonitorFaultsCompletedDelegate == null)) {
                this.onGetNumberOfLineMonitorFaultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNumberOfLineMonitorFaultsCompleted);
            }
            // userState is not sent to the service. It returns unchanged in e.UserState so a
            // subscriber can tell overlapping calls apart.
            base.InvokeAsync(this.onBeginGetNumberOfLineMonitorFaultsDelegate, new object[] {
                        usr}, this.onEndGetNumberOfLineMonitorFaultsDelegate, this.onGetNumberOfLineMonitorFaultsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. The arguments reach the channel in the same order as the service
        /// contract.
        /// </summary>
        public GSSet GetLineMonitorSetReadings(string nodeName, System.DateTime startPeriod, System.DateTime endPeriod, User usr) {
            return base.Channel.GetLineMonitorSetReadings(nodeName, startPeriod, endPeriod, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorSetReadings(string nodeName, System.DateTime startPeriod, System.DateTime endPeriod, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorSetReadings(nodeName, startPeriod, endPeriod, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GSSet EndGetLineMonitorSetReadings(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorSetReadings(result);
        }
        
        /// <summary>
        /// Each cast relies on the exact position and type InvokeAsync was given in
        /// GetLineMonitorSetReadingsAsync. A mismatch in type throws InvalidCastException on the
        /// worker side, and that exception surfaces to subscribers as e.Error rather than to the
        /// original caller.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorSetReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nodeName = ((string)(inValues[0]));
            System.DateTime startPeriod = ((System.DateTime)(inValues[1]));
            System.DateTime endPeriod = ((System.DateTime)(inValues[2]));
            User usr = ((User)(inValues[3]));
            return this.BeginGetLineMonitorSetReadings(nodeName, startPeriod, endPeriod, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The single element here is what GetLineMonitorSetReadingsCompletedEventArgs receives as
        /// Results. Adding or reordering elements changes what its typed result reads.
        /// </summary>
        private object[] OnEndGetLineMonitorSetReadings(System.IAsyncResult result) {
            GSSet retVal = this.EndGetLineMonitorSetReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event args are built from e.Results, e.Error, e.Cancelled and e.UserState as
        /// ClientBase produced them. When e.Error is set, the Results array is not filled by
        /// OnEndGetLineMonitorSetReadings.
        /// </summary>
        private void OnGetLineMonitorSetReadingsCompleted(object state) {
            if ((this.GetLineMonitorSetReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorSetReadingsCompleted(this, new GetLineMonitorSetReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorSetReadingsAsync(string nodeName, System.DateTime startPeriod, System.DateTime endPeriod, User usr) {
            this.GetLineMonitorSetReadingsAsync(nodeName, startPeriod, endPeriod, usr, null);
        }
        
        public void GetLineMonitorSetReadingsAsync(string nodeName, System.DateTime startPeriod, System.DateTime endPeriod, User usr, object userState) {
            if ((this.onBeginGetLineMonitorSetReadingsDelegate == null)) {
                this.onBeginGetLineMonitorSetReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorSetReadings);
            }
            if ((this.onEndGetLineMonitorSetReadingsDelegate == null)) {
                this.onEndGetLineMonitorSetReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorSetReadings);
            }
            if ((this.onGetLineMonitorSetReadingsCompletedDelegate == null)) {
                this.onGetLineMonitorSetReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorSetReadingsCompleted);
            }
            // The order nodeName, startPeriod, endPeriod, usr must match the indices 0 to 3 that
            // OnBeginGetLineMonitorSetReadings reads back. The two DateTime values sit next to
            // each other, so swapping them here or there still compiles and casts without error,
            // but the service is asked for the reversed period.
            base.InvokeAsync(this.onBeginGetLineMonitorSetReadingsDelegate, new object[] {
                        nodeName,
                        startPeriod,
                        endPeriod,
                        usr}, this.onEndGetLineMonitorSetReadingsDelegate, this.onGetLineMonitorSetReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the caller. Only the date value is passed on; no period is computed here.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorDailyAverages(User usr, System.DateTime date) {
            return base.Channel.GetLineMonitorDailyAverages(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorDailyAverages(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorDailyAverages(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorDailyAverages(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorDailyAverages(result);
        }
        
        /// <summary>
        /// The User sits at index 0 and the date at index 1, matching
        /// GetLineMonitorDailyAveragesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorDailyAverages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetLineMonitorDailyAverages(usr, date, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorDailyAverages(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorDailyAverages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The same rule applies: with no handler attached, the daily-averages result is dropped.
        /// </summary>
        private void OnGetLineMonitorDailyAveragesCompleted(object state) {
            if ((this.GetLineMonitorDailyAveragesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorDailyAveragesCompleted(this, new GetLineMonitorDailyAveragesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorDailyAveragesAsync(User usr, System.DateTime date) {
            this.GetLineMonitorDailyAveragesAsync(usr, date, null);
        }
        
        public void GetLineMonitorDailyAveragesAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetLineMonitorDailyAveragesDelegate == null)) {
                this.onBeginGetLineMonitorDailyAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorDailyAverages);
            }
            if ((this.onEndGetLineMonitorDailyAveragesDelegate == null)) {
                this.onEndGetLineMonitorDailyAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorDailyAverages);
            }
            if ((this.onGetLineMonitorDailyAveragesCompletedDelegate == null)) {
                this.onGetLineMonitorDailyAveragesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorDailyAveragesCompleted);
            }
            base.InvokeAsync(this.onBeginGetLineMonitorDailyAveragesDelegate, new object[] {
                        usr,
                        date}, this.onEndGetLineMonitorDailyAveragesDelegate, this.onGetLineMonitorDailyAveragesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form of the current-averages call. start and end are forwarded unchanged.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorCurrentAverages(User aUser, System.DateTime start, System.DateTime end) {
            return base.Channel.GetLineMonitorCurrentAverages(aUser, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorCurrentAverages(User aUser, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorCurrentAverages(aUser, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorCurrentAverages(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorCurrentAverages(result);
        }
        
        /// <summary>
        /// Indices 0, 1 and 2 must stay aligned with the array built in
        /// GetLineMonitorCurrentAveragesAsync. Both dates share a type, so only a change of the
        /// User position would fail loudly.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorCurrentAverages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User aUser = ((User)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetLineMonitorCurrentAverages(aUser, start, end, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorCurrentAverages(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorCurrentAverages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the current-averages result and any error are dropped.
        /// </summary>
        private void OnGetLineMonitorCurrentAveragesCompleted(object state) {
            if ((this.GetLineMonitorCurrentAveragesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorCurrentAveragesCompleted(this, new GetLineMonitorCurrentAveragesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorCurrentAveragesAsync(User aUser, System.DateTime start, System.DateTime end) {
            this.GetLineMonitorCurrentAveragesAsync(aUser, start, end, null);
        }
        
        public void GetLineMonitorCurrentAveragesAsync(User aUser, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetLineMonitorCurrentAveragesDelegate == null)) {
                this.onBeginGetLineMonitorCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorCurrentAverages);
            }
            if ((this.onEndGetLineMonitorCurrentAveragesDelegate == null)) {
                this.onEndGetLineMonitorCurrentAveragesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorCurrentAverages);
            }
            if ((this.onGetLineMonitorCurrentAveragesCompletedDelegate == null)) {
                this.onGetLineMonitorCurrentAveragesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorCurrentAveragesCompleted);
            }
            // The order aUser, start, end must match the indices
            // OnBeginGetLineMonitorCurrentAverages reads back. Swapping start and end passes every
            // cast and silently reverses the range sent to the service.
            base.InvokeAsync(this.onBeginGetLineMonitorCurrentAveragesDelegate, new object[] {
                        aUser,
                        start,
                        end}, this.onEndGetLineMonitorCurrentAveragesDelegate, this.onGetLineMonitorCurrentAveragesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the channel returns the set for node_name.
        /// </summary>
        public GSSet GetLineMonitorSetByNodeName(string node_name, User usr) {
            return base.Channel.GetLineMonitorSetByNodeName(node_name, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorSetByNodeName(string node_name, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorSetByNodeName(node_name, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GSSet EndGetLineMonitorSetByNodeName(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorSetByNodeName(result);
        }
        
        /// <summary>
        /// Index 0 must be the node name string and index 1 the User, as built in
        /// GetLineMonitorSetByNodeNameAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorSetByNodeName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string node_name = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetLineMonitorSetByNodeName(node_name, usr, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorSetByNodeName(System.IAsyncResult result) {
            GSSet retVal = this.EndGetLineMonitorSetByNodeName(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the outcome of the node-name lookup is dropped.
        /// </summary>
        private void OnGetLineMonitorSetByNodeNameCompleted(object state) {
            if ((this.GetLineMonitorSetByNodeNameCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorSetByNodeNameCompleted(this, new GetLineMonitorSetByNodeNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorSetByNodeNameAsync(string node_name, User usr) {
            this.GetLineMonitorSetByNodeNameAsync(node_name, usr, null);
        }
        
        public void GetLineMonitorSetByNodeNameAsync(string node_name, User usr, object userState) {
            if ((this.onBeginGetLineMonitorSetByNodeNameDelegate == null)) {
                this.onBeginGetLineMonitorSetByNodeNameDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorSetByNodeName);
            }
            if ((this.onEndGetLineMonitorSetByNodeNameDelegate == null)) {
                this.onEndGetLineMonitorSetByNodeNameDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorSetByNodeName);
            }
            if ((this.onGetLineMonitorSetByNodeNameCompletedDelegate == null)) {
                this.onGetLineMonitorSetByNodeNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorSetByNodeNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetLineMonitorSetByNodeNameDelegate, new object[] {
                        node_name,
                        usr}, this.onEndGetLineMonitorSetByNodeNameDelegate, this.onGetLineMonitorSetByNodeNameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the channel returns the set for monitorName.
        /// </summary>
        public GSSet GetLineMonitorSetLocation(string monitorName, User usr) {
            return base.Channel.GetLineMonitorSetLocation(monitorName, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorSetLocation(string monitorName, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorSetLocation(monitorName, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GSSet EndGetLineMonitorSetLocation(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorSetLocation(result);
        }
        
        /// <summary>
        /// Index 0 must be monitorName and index 1 the User, matching
        /// GetLineMonitorSetLocationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorSetLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string monitorName = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetLineMonitorSetLocation(monitorName, usr, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorSetLocation(System.IAsyncResult result) {
            GSSet retVal = this.EndGetLineMonitorSetLocation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the outcome of the location lookup is dropped.
        /// </summary>
        private void OnGetLineMonitorSetLocationCompleted(object state) {
            if ((this.GetLineMonitorSetLocationCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorSetLocationCompleted(this, new GetLineMonitorSetLocationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorSetLocationAsync(string monitorName, User usr) {
            this.GetLineMonitorSetLocationAsync(monitorName, usr, null);
        }
        
        public void GetLineMonitorSetLocationAsync(string monitorName, User usr, object userState) {
            if ((this.onBeginGetLineMonitorSetLocationDelegate == null)) {
                this.onBeginGetLineMonitorSetLocationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorSetLocation);
            }
            if ((this.onEndGetLineMonitorSetLocationDelegate == null)) {
                this.onEndGetLineMonitorSetLocationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorSetLocation);
            }
            if ((this.onGetLineMonitorSetLocationCompletedDelegate == null)) {
                this.onGetLineMonitorSetLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorSetLocationCompleted);
            }
            base.InvokeAsync(this.onBeginGetLineMonitorSetLocationDelegate, new object[] {
                        monitorName,
                        usr}, this.onEndGetLineMonitorSetLocationDelegate, this.onGetLineMonitorSetLocationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the fault readings for the date range arrive or the channel throws.
        /// </summary>
        public System.Collections.Generic.List<GSDeviceFaultCurrentReading> GetLineMonitorFaultsByDate(System.DateTime startDate, System.DateTime endDate, User usr) {
            return base.Channel.GetLineMonitorFaultsByDate(startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorFaultsByDate(System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorFaultsByDate(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSDeviceFaultCurrentReading> EndGetLineMonitorFaultsByDate(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorFaultsByDate(result);
        }
        
        /// <summary>
        /// The casts mirror the array in GetLineMonitorFaultsByDateAsync: two DateTime values, then
        /// the User.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorFaultsByDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetLineMonitorFaultsByDate(startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorFaultsByDate(System.IAsyncResult result) {
            System.Collections.Generic.List<GSDeviceFaultCurrentReading> retVal = this.EndGetLineMonitorFaultsByDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the fault readings and any error are dropped.
        /// </summary>
        private void OnGetLineMonitorFaultsByDateCompleted(object state) {
            if ((this.GetLineMonitorFaultsByDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorFaultsByDateCompleted(this, new GetLineMonitorFaultsByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineMonitorFaultsByDateAsync(System.DateTime startDate, System.DateTime endDate, User usr) {
            this.GetLineMonitorFaultsByDateAsync(startDate, endDate, usr, null);
        }
        
        public void GetLineMonitorFaultsByDateAsync(System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
            if ((this.onBeginGetLineMonitorFaultsByDateDelegate == null)) {
                this.onBeginGetLineMonitorFaultsByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorFaultsByDate);
            }
            if ((this.onEndGetLineMonitorFaultsByDateDelegate == null)) {
                this.onEndGetLineMonitorFaultsByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorFaultsByDate);
            }
            if ((this.onGetLineMonitorFaultsByDateCompletedDelegate == null)) {
                this.onGetLineMonitorFaultsByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorFaultsByDateCompleted);
            }
            // The order startDate, endDate, usr must match indices 0 to 2 in
            // OnBeginGetLineMonitorFaultsByDate. A swap of the two dates throws nothing and only
            // changes the range queried.
            base.InvokeAsync(this.onBeginGetLineMonitorFaultsByDateDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetLineMonitorFaultsByDateDelegate, this.onGetLineMonitorFaultsByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the fault history for nodeName arrives or the channel throws.
        /// </summary>
        public GSSet GetLineMonitorSetFaultHistory(string nodeName, User aUser) {
            return base.Channel.GetLineMonitorSetFaultHistory(nodeName, aUser);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorSetFaultHistory(string nodeName, User aUser, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorSetFaultHistory(nodeName, aUser, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GSSet EndGetLineMonitorSetFaultHistory(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorSetFaultHistory(result);
        }
        
        /// <summary>
        /// Index 0 must be nodeName and index 1 aUser, matching the array built for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorSetFaultHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nodeName = ((string)(inValues[0]));
            User aUser = ((User)(inValues[1]));
            return this.BeginGetLineMonitorSetFaultHistory(nodeName, aUser, callback, asyncState);
        }
        
        private object[] OnEndGetLineMonitorSetFaultHistory(System.IAsyncResult result) {
            GSSet retVal = this.EndGetLineMonitorSetFaultHistory(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the fault-history result and any error are dropped.
        /// </summary>
        private void OnGetLineMonitorSetFaultHistoryCompleted(object state) {
            if ((this.GetLineMonitorSetFaultHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLineMonitorSetFaultHistoryCompleted(this, new GetLineMonitorSetFaultHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
