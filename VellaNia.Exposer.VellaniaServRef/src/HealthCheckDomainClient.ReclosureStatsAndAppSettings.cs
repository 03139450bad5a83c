namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {

        /// <summary>
        /// Event-based overload for the average readings operation. userState comes back unchanged
        /// in the completed event args, so callers running overlapping requests of this operation
        /// on one client can use it to match each completion to its request.
        /// </summary>
        public void GetReclosureAverageReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            // The three delegates are built on first use and kept in fields, so later calls on the
            // same client reuse them instead of allocating new ones.
            if ((this.onBeginGetReclosureAverageReadingsDelegate == null)) {
                this.onBeginGetReclosureAverageReadingsDelegate = new BeginOperationDelegate(this.OnBeginGetReclosureAverageReadings);
            }
            if ((this.onEndGetReclosureAverageReadingsDelegate == null)) {
                this.onEndGetReclosureAverageReadingsDelegate = new EndOperationDelegate(this.OnEndGetReclosureAverageReadings);
            }
            // ClientBase.InvokeAsync posts this callback through the synchronization context
            // captured when the call starts, so completed handlers run on the calling UI thread
            // where one exists.
            if ((this.onGetReclosureAverageReadingsCompletedDelegate == null)) {
                this.onGetReclosureAverageReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureAverageReadingsCompleted);
            }
            // The array order here is the contract with OnBeginGetReclosureAverageReadings, which
            // reads the arguments back by position.
            base.InvokeAsync(this.onBeginGetReclosureAverageReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetReclosureAverageReadingsDelegate, this.onGetReclosureAverageReadingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. The calling thread waits for the reply, and channel or service faults
        /// surface here as exceptions.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetLatestReclosureReadingsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetLatestReclosureReadingsByRange(usr, startDate, endDate);
        }

        /// <summary>
        /// Advanced hides this Begin/End pair from default IntelliSense listings. It is the
        /// IAsyncResult pattern that the event-based overloads are built on.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLatestReclosureReadingsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLatestReclosureReadingsByRange(usr, startDate, endDate, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. The exception of a
        /// failed call is thrown here rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetLatestReclosureReadingsByRange(System.IAsyncResult result) {
            return base.Channel.EndGetLatestReclosureReadingsByRange(result);
        }
        
        /// <summary>
        /// Unpacks the array built in GetLatestReclosureReadingsByRangeAsync, so indexes 0 to 2
        /// must stay usr, startDate, endDate. The casts unbox the DateTime values, which works only
        /// because they were boxed as DateTime.
        /// </summary>
        private System.IAsyncResult OnBeginGetLatestReclosureReadingsByRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetLatestReclosureReadingsByRange(usr, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result at index 0 of the array that the base class later hands to the
        /// completed callback as Results.
        /// </summary>
        private object[] OnEndGetLatestReclosureReadingsByRange(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetLatestReclosureReadingsByRange(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no handler attached, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetLatestReclosureReadingsByRangeCompleted(object state) {
            if ((this.GetLatestReclosureReadingsByRangeCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs the base class builds from the array
                // returned by OnEndGetLatestReclosureReadingsByRange.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLatestReclosureReadingsByRangeCompleted(this, new GetLatestReclosureReadingsByRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as userState, so completions of overlapping calls made through this overload
        /// cannot be told apart by it.
        /// </summary>
        public void GetLatestReclosureReadingsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetLatestReclosureReadingsByRangeAsync(usr, startDate, endDate, null);
        }

        public void GetLatestReclosureReadingsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetLatestReclosureReadingsByRangeDelegate == null)) {
                this.onBeginGetLatestReclosureReadingsByRangeDelegate = new BeginOperationDelegate(this.OnBeginGetLatestReclosureReadingsByRange);
            }
            if ((this.onEndGetLatestReclosureReadingsByRangeDelegate == null)) {
                this.onEndGetLatestReclosureReadingsByRangeDelegate = new EndOperationDelegate(this.OnEndGetLatestReclosureReadingsByRange);
            }
            if ((this.onGetLatestReclosureReadingsByRangeCompletedDelegate == null)) {
                this.onGetLatestReclosureReadingsByRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLatestReclosureReadingsByRangeCompleted);
            }
            // Order must stay usr, startDate, endDate to match the indexes read in
            // OnBeginGetLatestReclosureReadingsByRange.
            base.InvokeAsync(this.onBeginGetLatestReclosureReadingsByRangeDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetLatestReclosureReadingsByRangeDelegate, this.onGetLatestReclosureReadingsByRangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form; it blocks until the service answers or the channel throws.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosureMinMaxAvgReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetReclosureMinMaxAvgReadings(usr, startDate, endDate);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureMinMaxAvgReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosureMinMaxAvgReadings(usr, startDate, endDate, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosureMinMaxAvgReadings(System.IAsyncResult result) {
            return base.Channel.EndGetReclosureMinMaxAvgReadings(result);
        }
        
        /// <summary>
        /// Index order usr, startDate, endDate mirrors the array packed in
        /// GetReclosureMinMaxAvgReadingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureMinMaxAvgReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetReclosureMinMaxAvgReadings(usr, startDate, endDate, callback, asyncState);
        }
        
        private object[] OnEndGetReclosureMinMaxAvgReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosureMinMaxAvgReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised only when a handler is attached; otherwise the outcome, including an error, is
        /// discarded.
        /// </summary>
        private void OnGetReclosureMinMaxAvgReadingsCompleted(object state) {
            if ((this.GetReclosureMinMaxAvgReadingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureMinMaxAvgReadingsCompleted(this, new GetReclosureMinMaxAvgReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReclosureMinMaxAvgReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetReclosureMinMaxAvgReadingsAsync(usr, startDate, endDate, null);
        }

        public void GetReclosureMinMaxAvgReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetReclosureMinMaxAvgReadingsDelegate == null)) {
                this.onBeginGetReclosureMinMaxAvgReadingsDelegate = new BeginOperationDelegate(this.OnBeginGetReclosureMinMaxAvgReadings);
            }
            if ((this.onEndGetReclosureMinMaxAvgReadingsDelegate == null)) {
                this.onEndGetReclosureMinMaxAvgReadingsDelegate = new EndOperationDelegate(this.OnEndGetReclosureMinMaxAvgReadings);
            }
            if ((this.onGetReclosureMinMaxAvgReadingsCompletedDelegate == null)) {
                this.onGetReclosureMinMaxAvgReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureMinMaxAvgReadingsCompleted);
            }
            // Same packing order as OnBeginGetReclosureMinMaxAvgReadings expects; changing one
            // side without the other makes the casts fail at run time, not at compile time.
            base.InvokeAsync(this.onBeginGetReclosureMinMaxAvgReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetReclosureMinMaxAvgReadingsDelegate, this.onGetReclosureMinMaxAvgReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns ReclosureOperation items, unlike the neighbouring range calls, which return
        /// Reclosure.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureOperation> GetReclosureOperationsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetReclosureOperationsByRange(usr, startDate, endDate);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureOperationsByRange(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosureOperationsByRange(usr, startDate, endDate, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureOperation> EndGetReclosureOperationsByRange(System.IAsyncResult result) {
            return base.Channel.EndGetReclosureOperationsByRange(result);
        }
        
        /// <summary>
        /// Reads the three values in the order GetReclosureOperationsByRangeAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureOperationsByRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetReclosureOperationsByRange(usr, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// The list type here must match the one GetReclosureOperationsByRangeCompletedEventArgs
        /// expects in Results.
        /// </summary>
        private object[] OnEndGetReclosureOperationsByRange(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureOperation> retVal = this.EndGetReclosureOperationsByRange(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReclosureOperationsByRangeCompleted(object state) {
            if ((this.GetReclosureOperationsByRangeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureOperationsByRangeCompleted(this, new GetReclosureOperationsByRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReclosureOperationsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetReclosureOperationsByRangeAsync(usr, startDate, endDate, null);
        }

        public void GetReclosureOperationsByRangeAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetReclosureOperationsByRangeDelegate == null)) {
                this.onBeginGetReclosureOperationsByRangeDelegate = new BeginOperationDelegate(this.OnBeginGetReclosureOperationsByRange);
            }
            if ((this.onEndGetReclosureOperationsByRangeDelegate == null)) {
                this.onEndGetReclosureOperationsByRangeDelegate = new EndOperationDelegate(this.OnEndGetReclosureOperationsByRange);
            }
            if ((this.onGetReclosureOperationsByRangeCompletedDelegate == null)) {
                this.onGetReclosureOperationsByRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureOperationsByRangeCompleted);
            }
            base.InvokeAsync(this.onBeginGetReclosureOperationsByRangeDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetReclosureOperationsByRangeDelegate, this.onGetReclosureOperationsByRangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user, so the async path packs a one-element array.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureStatus> GetReclosureStats(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetReclosureStats(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureStats(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosureStats(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureStatus> EndGetReclosureStats(System.IAsyncResult result) {
            return base.Channel.EndGetReclosureStats(result);
        }
        
        /// <summary>
        /// Only index 0 is present in the array for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureStats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetReclosureStats(usr, callback, asyncState);
        }
        
        private object[] OnEndGetReclosureStats(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureStatus> retVal = this.EndGetReclosureStats(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReclosureStatsCompleted(object state) {
            if ((this.GetReclosureStatsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureStatsCompleted(this, new GetReclosureStatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReclosureStatsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetReclosureStatsAsync(usr, null);
        }

        public void GetReclosureStatsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetReclosureStatsDelegate == null)) {
                this.onBeginGetReclosureStatsDelegate = new BeginOperationDelegate(this.OnBeginGetReclosureStats);
            }
            if ((this.onEndGetReclosureStatsDelegate == null)) {
                this.onEndGetReclosureStatsDelegate = new EndOperationDelegate(this.OnEndGetReclosureStats);
            }
            if ((this.onGetReclosureStatsCompletedDelegate == null)) {
                this.onGetReclosureStatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureStatsCompleted);
            }
            // A single-element array, matching the one index read in OnBeginGetReclosureStats.
            base.InvokeAsync(this.onBeginGetReclosureStatsDelegate, new object[] {
                        usr}, this.onEndGetReclosureStatsDelegate, this.onGetReclosureStatsCompletedDelegate, userState);
        }

        /// <summary>
        /// search_term is passed through as given, including null or empty; nothing here checks it.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetSuggestedReclosersForMap(VellaNia.Exposer.VellaniaServRef.User usr, string search_term, System.DateTime date) {
            return base.Channel.GetSuggestedReclosersForMap(usr, search_term, date);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestedReclosersForMap(VellaNia.Exposer.VellaniaServRef.User usr, string search_term, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuggestedReclosersForMap(usr, search_term, date, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetSuggestedReclosersForMap(System.IAsyncResult result) {
            return base.Channel.EndGetSuggestedReclosersForMap(result);
        }
        
        /// <summary>
        /// search_term is read with a reference cast, so a null entry stays null instead of
        /// failing. The DateTime at index 2 is unboxed and cannot be null.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestedReclosersForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string search_term = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            return this.BeginGetSuggestedReclosersForMap(usr, search_term, date, callback, asyncState);
        }
        
        private object[] OnEndGetSuggestedReclosersForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetSuggestedReclosersForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSuggestedReclosersForMapCompleted(object state) {
            if ((this.GetSuggestedReclosersForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestedReclosersForMapCompleted(this, new GetSuggestedReclosersForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSuggestedReclosersForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string search_term, System.DateTime date) {
            this.GetSuggestedReclosersForMapAsync(usr, search_term, date, null);
        }

        public void GetSuggestedReclosersForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string search_term, System.DateTime date, object userState) {
            if ((this.onBeginGetSuggestedReclosersForMapDelegate == null)) {
                this.onBeginGetSuggestedReclosersForMapDelegate = new BeginOperationDelegate(this.OnBeginGetSuggestedReclosersForMap);
            }
            if ((this.onEndGetSuggestedReclosersForMapDelegate == null)) {
                this.onEndGetSuggestedReclosersForMapDelegate = new EndOperationDelegate(this.OnEndGetSuggestedReclosersForMap);
            }
            if ((this.onGetSuggestedReclosersForMapCompletedDelegate == null)) {
                this.onGetSuggestedReclosersForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedReclosersForMapCompleted);
            }
            base.InvokeAsync(this.onBeginGetSuggestedReclosersForMapDelegate, new object[] {
                        usr,
                        search_term,
                        date}, this.onEndGetSuggestedReclosersForMapDelegate, this.onGetSuggestedReclosersForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The strings are returned as the service sends them; nothing here parses them.
        /// </summary>
        public System.Collections.Generic.List<string> GetAppSettings(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAppSettings(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAppSettings(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppSettings(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetAppSettings(System.IAsyncResult result) {
            return base.Channel.EndGetAppSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetAppSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAppSettings(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAppSettings(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetAppSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppSettingsCompleted(object state) {
            if ((this.GetAppSettingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAppSettingsCompleted(this, new GetAppSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAppSettingsAsync(usr, null);
        }

        public void GetAppSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAppSettingsDelegate == null)) {
                this.onBeginGetAppSettingsDelegate = new BeginOperationDelegate(this.OnBeginGetAppSettings);
            }
            if ((this.onEndGetAppSettingsDelegate == null)) {
                this.onEndGetAppSettingsDelegate = new EndOperationDelegate(this.OnEndGetAppSettings);
            }
            if ((this.onGetAppSettingsCompletedDelegate == null)) {
                this.onGetAppSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppSettingsDelegate, new object[] {
                        usr}, this.onEndGetAppSettingsDelegate, this.onGetAppSettingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the other operations, usr comes last in this signature.
        /// </summary>
        public void AddUpdateApplicationSetting(string settingName, string settingValue, VellaNia.Exposer.VellaniaServRef.User usr) {
            base.Channel.AddUpdateApplicationSetting(settingName, settingValue, usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateApplicationSetting(string settingName, string settingValue, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateApplicationSetting(settingName, settingValue, usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddUpdateApplicationSetting(System.IAsyncResult result) {
            base.Channel.EndAddUpdateApplicationSetting(result);
        }
        
        /// <summary>
        /// Index order is settingName, settingValue, usr. usr sits at index 2, not 0 as in the
        /// other operations, so this must follow the packing in AddUpdateApplicationSettingAsync
        /// exactly.
        /// </summary>
        private System.IAsyncResult OnBeginAddUpdateApplicationSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string settingName = ((string)(inValues[0]));
            string settingValue = ((string)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginAddUpdateApplicationSetting(settingName, settingValue, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so there is no result array, and null is what the base
        /// class passes on as Results.
        /// </summary>
        private object[] OnEndAddUpdateApplicationSetting(System.IAsyncResult result) {
            this.EndAddUpdateApplicationSetting(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry; handlers see
        /// only Error, Cancelled and UserState.
        /// </summary>
        private void OnAddUpdateApplicationSettingCompleted(object state) {
            if ((this.AddUpdateApplicationSettingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddUpdateApplicationSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddUpdateApplicationSettingAsync(string settingName, string settingValue, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.AddUpdateApplicationSettingAsync(settingName, settingValue, usr, null);
        }

        public void AddUpdateApplicationSettingAsync(string settingName, string settingValue, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginAddUpdateApplicationSettingDelegate == null)) {
                this.onBeginAddUpdateApplicationSettingDelegate = new BeginOperationDelegate(this.OnBeginAddUpdateApplicationSetting);
            }
            if ((this.onEndAddUpdateApplicationSettingDelegate == null)) {
                this.onEndAddUpdateApplicationSettingDelegate = new EndOperationDelegate(this.OnEndAddUpdateApplicationSetting);
            }
            if ((this.onAddUpdateApplicationSettingCompletedDelegate == null)) {
                this.onAddUpdateApplicationSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateApplicationSettingCompleted);
            }
            // Order settingName, settingValue, usr must match the indexes read in
            // OnBeginAddUpdateApplicationSetting.
            base.InvokeAsync(this.onBeginAddUpdateApplicationSettingDelegate, new object[] {
                        settingName,
                        settingValue,
                        usr}, this.onEndAddUpdateApplicationSettingDelegate, this.onAddUpdateApplicationSettingCompletedDelegate, userState);
        }

        /// <summary>
        /// loadDate is a string sent unparsed; the format it must have is decided by the service,
        /// not here.
        /// </summary>
        public double GetLoadAnalysisTemperature(VellaNia.Exposer.VellaniaServRef.User usr, string loadDate) {
            return base.Channel.GetLoadAnalysisTemperature(usr, loadDate);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLoadAnalysisTemperature(VellaNia.Exposer.VellaniaServRef.User usr, string loadDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoadAnalysisTemperature(usr, loadDate, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndGetLoadAnalysisTemperature(System.IAsyncResult result) {
            return base.Channel.EndGetLoadAnalysisTemperature(result);
        }
        
        private System.IAsyncResult OnBeginGetLoadAnalysisTemperature(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string loadDate = ((string)(inValues[1]));
            return this.BeginGetLoadAnalysisTemperature(usr, loadDate, callback, asyncState);
        }
        
        /// <summary>
        /// The double is boxed into the result array, so the completed args must unbox it as
        /// double.
        /// </summary>
        private object[] OnEndGetLoadAnalysisTemperature(System.IAsyncResult result) {
            double retVal = this.EndGetLoadAnalysisTemperature(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLoadAnalysisTemperatureCompleted(object state) {
            if ((this.GetLoadAnalysisTemperatureCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLoadAnalysisTemperatureCompleted(this, new GetLoadAnalysisTemperatureCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLoadAnalysisTemperatureAsync(VellaNia.Exposer.VellaniaServRef.User usr, string loadDate) {
            this.GetLoadAnalysisTemperatureAsync(usr, loadDate, null);
        }

        public void GetLoadAnalysisTemperatureAsync(VellaNia.Exposer.VellaniaServRef.User usr, string loadDate, object userState) {
            if ((this.onBeginGetLoadAnalysisTemperatureDelegate == null)) {
                this.onBeginGetLoadAnalysisTemperatureDelegate = new BeginOperationDelegate(this.OnBeginGetLoadAnalysisTemperature);
            }
            if ((this.onEndGetLoadAnalysisTemperatureDelegate == null)) {
                this.onEndGetLoadAnalysisTemperatureDelegate = new EndOperationDelegate(this.OnEndGetLoadAnalysisTemperature);
            }
            if ((this.onGetLoadAnalysisTemperatureCompletedDelegate == null)) {
                this.onGetLoadAnalysisTemperatureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLoadAnalysisTemperatureCompleted);
            }
            base.InvokeAsync(this.onBeginGetLoadAnalysisTemperatureDelegate, new object[] {
                        usr,
                        loadDate}, this.onEndGetLoadAnalysisTemperatureDelegate, this.onGetLoadAnalysisTemperatureCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The four doubles go in the order left, top, right, bottom. All are double, so swapping
        /// two still compiles and quietly asks for a different box.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Primary> GetMapLinesByGeobounds(double left, double top, double right, double bottom, bool primary, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMapLinesByGeobounds(left, top, right, bottom, primary, usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMapLinesByGeobounds(double left, double top, double right, double bottom, bool primary, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMapLinesByGeobounds(left, top, right, bottom, primary, usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Primary> EndGetMapLinesByGeobounds(System.IAsyncResult result) {
            return base.Channel.EndGetMapLinesByGeobounds(result);
        }
        
        /// <summary>
        /// Six values: the four bounds at 0 to 3, the primary flag at 4 and usr at 5. The casts
        /// need the values boxed as exactly double and bool; an int boxed at index 0, for example,
        /// would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapLinesByGeobounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            double left = ((double)(inValues[0]));
            double top = ((double)(inValues[1]));
            double right = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            bool primary = ((bool)(inValues[4]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[5]));
            return this.BeginGetMapLinesByGeobounds(left, top, right, bottom, primary, usr, callback, asyncState);
        }
        
        private object[] OnEndGetMapLinesByGeobounds(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Primary> retVal = this.EndGetMapLinesByGeobounds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMapLinesByGeoboundsCompleted(object state) {
            if ((this.GetMapLinesByGeoboundsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMapLinesByGeoboundsCompleted(this, new GetMapLinesByGeoboundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so overlapping map requests made through this overload share
        /// one event and cannot be matched to their completions by state.
        /// </summary>
        public void GetMapLinesByGeoboundsAsync(double left, double top, double right, double bottom, bool primary, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMapLinesByGeoboundsAsync(left, top, right, bottom, primary, usr, null);
        }
    }
}
