namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// Call only with the IAsyncResult returned by BeginGetOMAllDeviceTypes on this client. If
        /// the call has not finished yet, End blocks until it does, and it rethrows any fault or
        /// communication error from the call. The Advanced attribute only hides the Begin/End pair
        /// from default IntelliSense listings. The pair stays public because it implements the
        /// interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<IdNameTuple> EndGetOMAllDeviceTypes(System.IAsyncResult result) {
            return base.Channel.EndGetOMAllDeviceTypes(result);
        }
        
        /// <summary>
        /// InvokeAsync passes back the same array that GetOMAllDeviceTypesAsync built, so slot 0
        /// must hold the User. A different type in that slot throws InvalidCastException at run
        /// time, not at compile time.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAllDeviceTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOMAllDeviceTypes(usr, callback, asyncState);
        }
        
        /// <summary>
        /// This runs once the call completes. InvokeAsync catches anything thrown by End and
        /// reports it as Error on the completed event, so the exception does not propagate from
        /// here. The result always travels as a one-element array.
        /// </summary>
        private object[] OnEndGetOMAllDeviceTypes(System.IAsyncResult result) {
            System.Collections.Generic.List<IdNameTuple> retVal = this.EndGetOMAllDeviceTypes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts through the
        /// SynchronizationContext captured when the call started. In a UI app, handlers therefore
        /// run on the UI thread. If nothing is subscribed, the reply and any error are dropped
        /// without notice.
        /// </summary>
        private void OnGetOMAllDeviceTypesCompleted(object state) {
            if ((this.GetOMAllDeviceTypesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAllDeviceTypesCompleted(this, new GetOMAllDeviceTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This passes a null userState. Several calls may run at once, but handlers then cannot
        /// tell their completions apart.
        /// </summary>
        public void GetOMAllDeviceTypesAsync(User usr) {
            this.GetOMAllDeviceTypesAsync(usr, null);
        }

        /// <summary>
        /// The three delegates are built on first use and reused for every later call on this
        /// client. The array order here must match the slots OnBeginGetOMAllDeviceTypes reads.
        /// </summary>
        public void GetOMAllDeviceTypesAsync(User usr, object userState) {
            if ((this.onBeginGetOMAllDeviceTypesDelegate == null)) {
                this.onBeginGetOMAllDeviceTypesDelegate = new BeginOperationDelegate(this.OnBeginGetOMAllDeviceTypes);
            }
            if ((this.onEndGetOMAllDeviceTypesDelegate == null)) {
                this.onEndGetOMAllDeviceTypesDelegate = new EndOperationDelegate(this.OnEndGetOMAllDeviceTypes);
            }
            if ((this.onGetOMAllDeviceTypesCompletedDelegate == null)) {
                this.onGetOMAllDeviceTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAllDeviceTypesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAllDeviceTypesDelegate, new object[] {
                        usr}, this.onEndGetOMAllDeviceTypesDelegate, this.onGetOMAllDeviceTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The synchronous form blocks the calling thread until the reply arrives or the channel
        /// times out. Service faults are thrown from here instead of being reported through an
        /// event.
        /// </summary>
        public System.Collections.Generic.List<OMRestoreCode> GetOMAllRestoreCodes(User usr) {
            return base.Channel.GetOMAllRestoreCodes(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAllRestoreCodes(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMAllRestoreCodes(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OMRestoreCode> EndGetOMAllRestoreCodes(System.IAsyncResult result) {
            return base.Channel.EndGetOMAllRestoreCodes(result);
        }
        
        /// <summary>
        /// Slot 0 must be the User, as GetOMAllRestoreCodesAsync lays it out.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAllRestoreCodes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOMAllRestoreCodes(usr, callback, asyncState);
        }
        
        /// <summary>
        /// If End throws here, Results stays unset and the handler sees only Error.
        /// </summary>
        private object[] OnEndGetOMAllRestoreCodes(System.IAsyncResult result) {
            System.Collections.Generic.List<OMRestoreCode> retVal = this.EndGetOMAllRestoreCodes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is raised on the captured SynchronizationContext. Without a subscriber the returned
        /// list is discarded.
        /// </summary>
        private void OnGetOMAllRestoreCodesCompleted(object state) {
            if ((this.GetOMAllRestoreCodesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAllRestoreCodesCompleted(this, new GetOMAllRestoreCodesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMAllRestoreCodesAsync(User usr) {
            this.GetOMAllRestoreCodesAsync(usr, null);
        }
        
        /// <summary>
        /// Nothing here checks usr for null. A null User is forwarded to the service as is.
        /// </summary>
        public void GetOMAllRestoreCodesAsync(User usr, object userState) {
            if ((this.onBeginGetOMAllRestoreCodesDelegate == null)) {
                this.onBeginGetOMAllRestoreCodesDelegate = new BeginOperationDelegate(this.OnBeginGetOMAllRestoreCodes);
            }
            if ((this.onEndGetOMAllRestoreCodesDelegate == null)) {
                this.onEndGetOMAllRestoreCodesDelegate = new EndOperationDelegate(this.OnEndGetOMAllRestoreCodes);
            }
            if ((this.onGetOMAllRestoreCodesCompletedDelegate == null)) {
                this.onGetOMAllRestoreCodesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAllRestoreCodesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAllRestoreCodesDelegate, new object[] {
                        usr}, this.onEndGetOMAllRestoreCodesDelegate, this.onGetOMAllRestoreCodesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<OMProposedOutage> GetOMAllProposedOutages(User usr) {
            return base.Channel.GetOMAllProposedOutages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAllProposedOutages(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMAllProposedOutages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OMProposedOutage> EndGetOMAllProposedOutages(System.IAsyncResult result) {
            return base.Channel.EndGetOMAllProposedOutages(result);
        }
        
        /// <summary>
        /// The slot order comes from GetOMAllProposedOutagesAsync, where usr is the only entry.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAllProposedOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOMAllProposedOutages(usr, callback, asyncState);
        }
        
        private object[] OnEndGetOMAllProposedOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<OMProposedOutage> retVal = this.EndGetOMAllProposedOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A handler should check Error and Cancelled before reading the result. On failure there
        /// is no returned list to read.
        /// </summary>
        private void OnGetOMAllProposedOutagesCompleted(object state) {
            if ((this.GetOMAllProposedOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAllProposedOutagesCompleted(this, new GetOMAllProposedOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMAllProposedOutagesAsync(User usr) {
            this.GetOMAllProposedOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// The cached delegates are bound to this instance, so later calls reuse them instead of
        /// allocating new ones.
        /// </summary>
        public void GetOMAllProposedOutagesAsync(User usr, object userState) {
            if ((this.onBeginGetOMAllProposedOutagesDelegate == null)) {
                this.onBeginGetOMAllProposedOutagesDelegate = new BeginOperationDelegate(this.OnBeginGetOMAllProposedOutages);
            }
            if ((this.onEndGetOMAllProposedOutagesDelegate == null)) {
                this.onEndGetOMAllProposedOutagesDelegate = new EndOperationDelegate(this.OnEndGetOMAllProposedOutages);
            }
            if ((this.onGetOMAllProposedOutagesCompletedDelegate == null)) {
                this.onGetOMAllProposedOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAllProposedOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAllProposedOutagesDelegate, new object[] {
                        usr}, this.onEndGetOMAllProposedOutagesDelegate, this.onGetOMAllProposedOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The dictionary comes back from the service as is. The client does not check that every
        /// requested name appears as a key.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, OMReportDataSet> GetOMReportSetByNames(User usr, System.Collections.Generic.List<string> names) {
            return base.Channel.GetOMReportSetByNames(usr, names);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMReportSetByNames(User usr, System.Collections.Generic.List<string> names, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMReportSetByNames(usr, names, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, OMReportDataSet> EndGetOMReportSetByNames(System.IAsyncResult result) {
            return base.Channel.EndGetOMReportSetByNames(result);
        }
        
        /// <summary>
        /// Two inputs arrive here: usr at slot 0 and names at slot 1, matching the array in
        /// GetOMReportSetByNamesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMReportSetByNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Casting a null reference succeeds, so a null names list reaches the service
            // unchanged.
            System.Collections.Generic.List<string> names = ((System.Collections.Generic.List<string>)(inValues[1]));
            return this.BeginGetOMReportSetByNames(usr, names, callback, asyncState);
        }
        
        private object[] OnEndGetOMReportSetByNames(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, OMReportDataSet> retVal = this.EndGetOMReportSetByNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMReportSetByNamesCompleted(object state) {
            if ((this.GetOMReportSetByNamesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMReportSetByNamesCompleted(this, new GetOMReportSetByNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMReportSetByNamesAsync(User usr, System.Collections.Generic.List<string> names) {
            this.GetOMReportSetByNamesAsync(usr, names, null);
        }
        
        /// <summary>
        /// The array must list usr and then names. Swapping them would compile but fail the casts
        /// in OnBeginGetOMReportSetByNames.
        /// </summary>
        public void GetOMReportSetByNamesAsync(User usr, System.Collections.Generic.List<string> names, object userState) {
            if ((this.onBeginGetOMReportSetByNamesDelegate == null)) {
                this.onBeginGetOMReportSetByNamesDelegate = new BeginOperationDelegate(this.OnBeginGetOMReportSetByNames);
            }
            if ((this.onEndGetOMReportSetByNamesDelegate == null)) {
                this.onEndGetOMReportSetByNamesDelegate = new EndOperationDelegate(this.OnEndGetOMReportSetByNames);
            }
            if ((this.onGetOMReportSetByNamesCompletedDelegate == null)) {
                this.onGetOMReportSetByNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMReportSetByNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMReportSetByNamesDelegate, new object[] {
                        usr,
                        names}, this.onEndGetOMReportSetByNamesDelegate, this.onGetOMReportSetByNamesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Each row is a dictionary whose values are typed only as object. Callers must cast each
        /// value themselves.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> GetOMDictionaryReportByName(User usr, string name) {
            return base.Channel.GetOMDictionaryReportByName(usr, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMDictionaryReportByName(User usr, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMDictionaryReportByName(usr, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> EndGetOMDictionaryReportByName(System.IAsyncResult result) {
            return base.Channel.EndGetOMDictionaryReportByName(result);
        }
        
        /// <summary>
        /// name sits at slot 1. A null string passes the cast and is forwarded.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMDictionaryReportByName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string name = ((string)(inValues[1]));
            return this.BeginGetOMDictionaryReportByName(usr, name, callback, asyncState);
        }
        
        private object[] OnEndGetOMDictionaryReportByName(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> retVal = this.EndGetOMDictionaryReportByName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMDictionaryReportByNameCompleted(object state) {
            if ((this.GetOMDictionaryReportByNameCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMDictionaryReportByNameCompleted(this, new GetOMDictionaryReportByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMDictionaryReportByNameAsync(User usr, string name) {
            this.GetOMDictionaryReportByNameAsync(usr, name, null);
        }
        
        /// <summary>
        /// The order usr, name must match the slots read in OnBeginGetOMDictionaryReportByName.
        /// </summary>
        public void GetOMDictionaryReportByNameAsync(User usr, string name, object userState) {
            if ((this.onBeginGetOMDictionaryReportByNameDelegate == null)) {
                this.onBeginGetOMDictionaryReportByNameDelegate = new BeginOperationDelegate(this.OnBeginGetOMDictionaryReportByName);
            }
            if ((this.onEndGetOMDictionaryReportByNameDelegate == null)) {
                this.onEndGetOMDictionaryReportByNameDelegate = new EndOperationDelegate(this.OnEndGetOMDictionaryReportByName);
            }
            if ((this.onGetOMDictionaryReportByNameCompletedDelegate == null)) {
                this.onGetOMDictionaryReportByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMDictionaryReportByNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMDictionaryReportByNameDelegate, new object[] {
                        usr,
                        name}, this.onEndGetOMDictionaryReportByNameDelegate, this.onGetOMDictionaryReportByNameCompletedDelegate, userState);
        }
        
        public OMReportDataSet GetOMReportByName(User usr, string name) {
            return base.Channel.GetOMReportByName(usr, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMReportByName(User usr, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMReportByName(usr, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OMReportDataSet EndGetOMReportByName(System.IAsyncResult result) {
            return base.Channel.EndGetOMReportByName(result);
        }
        
        /// <summary>
        /// This reads the same slot layout as the dictionary report. The two operations differ only
        /// in the result type.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMReportByName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string name = ((string)(inValues[1]));
            return this.BeginGetOMReportByName(usr, name, callback, asyncState);
        }
        
        private object[] OnEndGetOMReportByName(System.IAsyncResult result) {
            OMReportDataSet retVal = this.EndGetOMReportByName(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event args carry a single OMReportDataSet, taken from the one-element array built in
        /// OnEndGetOMReportByName.
        /// </summary>
        private void OnGetOMReportByNameCompleted(object state) {
            if ((this.GetOMReportByNameCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMReportByNameCompleted(this, new GetOMReportByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMReportByNameAsync(User usr, string name) {
            this.GetOMReportByNameAsync(usr, name, null);
        }
        
        public void GetOMReportByNameAsync(User usr, string name, object userState) {
            if ((this.onBeginGetOMReportByNameDelegate == null)) {
                this.onBeginGetOMReportByNameDelegate = new BeginOperationDelegate(this.OnBeginGetOMReportByName);
            }
            if ((this.onEndGetOMReportByNameDelegate == null)) {
                this.onEndGetOMReportByNameDelegate = new EndOperationDelegate(this.OnEndGetOMReportByName);
            }
            if ((this.onGetOMReportByNameCompletedDelegate == null)) {
                this.onGetOMReportByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMReportByNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMReportByNameDelegate, new object[] {
                        usr,
                        name}, this.onEndGetOMReportByNameDelegate, this.onGetOMReportByNameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The client does not check that from is earlier than to. Both values are forwarded as
        /// given.
        /// </summary>
        public System.Collections.Generic.List<ARInstance> GetOMARsForDateRange(User usr, System.DateTime from, System.DateTime to) {
            return base.Channel.GetOMARsForDateRange(usr, from, to);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMARsForDateRange(User usr, System.DateTime from, System.DateTime to, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMARsForDateRange(usr, from, to, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ARInstance> EndGetOMARsForDateRange(System.IAsyncResult result) {
            return base.Channel.EndGetOMARsForDateRange(result);
        }
        
        /// <summary>
        /// The two DateTime values are boxed in the array and unboxed here. A null in slot 1 or 2
        /// would throw NullReferenceException, and any type other than DateTime would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMARsForDateRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime from = ((System.DateTime)(inValues[1]));
            System.DateTime to = ((System.DateTime)(inValues[2]));
            return this.BeginGetOMARsForDateRange(usr, from, to, callback, asyncState);
        }
        
        private object[] OnEndGetOMARsForDateRange(System.IAsyncResult result) {
            System.Collections.Generic.List<ARInstance> retVal = this.EndGetOMARsForDateRange(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMARsForDateRangeCompleted(object state) {
            if ((this.GetOMARsForDateRangeCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMARsForDateRangeCompleted(this, new GetOMARsForDateRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMARsForDateRangeAsync(User usr, System.DateTime from, System.DateTime to) {
            this.GetOMARsForDateRangeAsync(usr, from, to, null);
        }
        
        /// <summary>
        /// Putting from and to into object[] boxes them. Their order must stay usr, from, to.
        /// </summary>
        public void GetOMARsForDateRangeAsync(User usr, System.DateTime from, System.DateTime to, object userState) {
            if ((this.onBeginGetOMARsForDateRangeDelegate == null)) {
                this.onBeginGetOMARsForDateRangeDelegate = new BeginOperationDelegate(this.OnBeginGetOMARsForDateRange);
            }
            if ((this.onEndGetOMARsForDateRangeDelegate == null)) {
                this.onEndGetOMARsForDateRangeDelegate = new EndOperationDelegate(this.OnEndGetOMARsForDateRange);
            }
            if ((this.onGetOMARsForDateRangeCompletedDelegate == null)) {
                this.onGetOMARsForDateRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMARsForDateRangeCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMARsForDateRangeDelegate, new object[] {
                        usr,
                        from,
                        to}, this.onEndGetOMARsForDateRangeDelegate, this.onGetOMARsForDateRangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// start and end are forwarded without any range or order check on the client.
        /// </summary>
        public OMReportDataSet GetOMFrequencyReport(User usr, int start, int end) {
            return base.Channel.GetOMFrequencyReport(usr, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMFrequencyReport(User usr, int start, int end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMFrequencyReport(usr, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OMReportDataSet EndGetOMFrequencyReport(System.IAsyncResult result) {
            return base.Channel.EndGetOMFrequencyReport(result);
        }
        
        /// <summary>
        /// Unboxing needs the exact boxed type. A boxed long would fail even if its value fits in
        /// an int, but the array built in GetOMFrequencyReportAsync always holds ints.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMFrequencyReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            int start = ((int)(inValues[1]));
            int end = ((int)(inValues[2]));
            return this.BeginGetOMFrequencyReport(usr, start, end, callback, asyncState);
        }
        
        private object[] OnEndGetOMFrequencyReport(System.IAsyncResult result) {
            OMReportDataSet retVal = this.EndGetOMFrequencyReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMFrequencyReportCompleted(object state) {
            if ((this.GetOMFrequencyReportCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMFrequencyReportCompleted(this, new GetOMFrequencyReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMFrequencyReportAsync(User usr, int start, int end) {
            this.GetOMFrequencyReportAsync(usr, start, end, null);
        }
        
        /// <summary>
        /// The array order is usr, start, end. Swapping start and end would still pass the casts,
        /// so the service would receive the values reversed with no error.
        /// </summary>
        public void GetOMFrequencyReportAsync(User usr, int start, int end, object userState) {
            if ((this.onBeginGetOMFrequencyReportDelegate == null)) {
                this.onBeginGetOMFrequencyReportDelegate = new BeginOperationDelegate(this.OnBeginGetOMFrequencyReport);
            }
            if ((this.onEndGetOMFrequencyReportDelegate == null)) {
                this.onEndGetOMFrequencyReportDelegate = new EndOperationDelegate(this.OnEndGetOMFrequencyReport);
            }
            if ((this.onGetOMFrequencyReportCompletedDelegate == null)) {
                this.onGetOMFrequencyReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMFrequencyReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMFrequencyReportDelegate, new object[] {
                        usr,
                        start,
                        end}, this.onEndGetOMFrequencyReportDelegate, this.onGetOMFrequencyReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The bool from the service is returned unchanged. A failed call throws instead of
        /// returning false.
        /// </summary>
        public bool AddOMNoteToAR(User usr, BasicNote note, int arID) {
            return base.Channel.AddOMNoteToAR(usr, note, arID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOMNoteToAR(User usr, BasicNote note, int arID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOMNoteToAR(usr, note, arID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddOMNoteToAR(System.IAsyncResult result) {
            return base.Channel.EndAddOMNoteToAR(result);
        }
        
        /// <summary>
        /// note sits at slot 1 and arID at slot 2. arID is unboxed as int, so that slot must hold a
        /// boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginAddOMNoteToAR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            BasicNote note = ((BasicNote)(inValues[1]));
            int arID = ((int)(inValues[2]));
            return this.BeginAddOMNoteToAR(usr, note, arID, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed into the one-element results array.
        /// </summary>
        private object[] OnEndAddOMNoteToAR(System.IAsyncResult result) {
            bool retVal = this.EndAddOMNoteToAR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddOMNoteToARCompleted(object state) {
            if ((this.AddOMNoteToARCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddOMNoteToARCompleted(this, new AddOMNoteToARCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddOMNoteToARAsync(User usr, BasicNote note, int arID) {
            this.AddOMNoteToARAsync(usr, note, arID, null);
        }
        
        /// <summary>
        /// The order must stay usr, note, arID to match OnBeginAddOMNoteToAR.
        /// </summary>
        public void AddOMNoteToARAsync(User usr, BasicNote note, int arID, object userState) {
            if ((this.onBeginAddOMNoteToARDelegate == null)) {
                this.onBeginAddOMNoteToARDelegate = new BeginOperationDelegate(this.OnBeginAddOMNoteToAR);
            }
            if ((this.onEndAddOMNoteToARDelegate == null)) {
                this.onEndAddOMNoteToARDelegate = new EndOperationDelegate(this.OnEndAddOMNoteToAR);
            }
            if ((this.onAddOMNoteToARCompletedDelegate == null)) {
                this.onAddOMNoteToARCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOMNoteToARCompleted);
            }
            base.InvokeAsync(this.onBeginAddOMNoteToARDelegate, new object[] {
                        usr,
                        note,
                        arID}, this.onEndAddOMNoteToARDelegate, this.onAddOMNoteToARCompletedDelegate, userState);
        }
        
        /// <summary>
        /// meterNumber and outage_ts are forwarded as given, with no client-side check.
        /// </summary>
        public bool RunOutageDetection(User usr, string meterNumber, System.DateTime outage_ts) {
            return base.Channel.RunOutageDetection(usr, meterNumber, outage_ts);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunOutageDetection(User usr, string meterNumber, System.DateTime outage_ts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOutageDetection(usr, meterNumber, outage_ts, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRunOutageDetection(System.IAsyncResult result) {
            return base.Channel.EndRunOutageDetection(result);
        }
        
        /// <summary>
        /// outage_ts is a boxed DateTime in slot 2, so null or any other type there fails the
        /// unbox.
        /// </summary>
        private System.IAsyncResult OnBeginRunOutageDetection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string meterNumber = ((string)(inValues[1]));
            System.DateTime outage_ts = ((System.DateTime)(inValues[2]));
            return this.BeginRunOutageDetection(usr, meterNumber, outage_ts, callback, asyncState);
        }
        
        private object[] OnEndRunOutageDetection(System.IAsyncResult result) {
            bool retVal = this.EndRunOutageDetection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The handler sees the service's bool only when Error is null. Otherwise no result is
        /// available.
        /// </summary>
        private void OnRunOutageDetectionCompleted(object state) {
            if ((this.RunOutageDetectionCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOutageDetectionCompleted(this, new RunOutageDetectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This passes a null userState, so concurrent detections cannot be told apart in the
        /// completed handler.
        /// </summary>
        public void RunOutageDetectionAsync(User usr, string meterNumber, System.DateTime outage_ts) {
            this.RunOutageDetectionAsync(usr, meterNumber, outage_ts, null);
        }
    }
}
