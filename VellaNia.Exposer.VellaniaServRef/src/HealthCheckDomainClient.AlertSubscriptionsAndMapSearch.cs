namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <summary>
        /// Event-based entry point for subscribing. The five arguments are boxed into an object
        /// array in the order alertID, threshold, hours, count, usr, and the begin adapter
        /// registered below must unpack them by the same positions. hours and count are both int,
        /// so swapping them would not fail a cast; the service would simply receive the two values
        /// reversed.
        /// </summary>
        public void UserAlertSubscribeAsync(int alertID, double threshold, int hours, int count, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // Each adapter delegate is built on first use and then kept on the instance for later
            // calls. There is no lock here. If two threads race, both build an equivalent delegate
            // bound to the same method, and the later assignment wins with no change in behavior.
            if ((this.onBeginUserAlertSubscribeDelegate == null)) {
                this.onBeginUserAlertSubscribeDelegate = new BeginOperationDelegate(this.OnBeginUserAlertSubscribe);
            }
            if ((this.onEndUserAlertSubscribeDelegate == null)) {
                this.onEndUserAlertSubscribeDelegate = new EndOperationDelegate(this.OnEndUserAlertSubscribe);
            }
            if ((this.onUserAlertSubscribeCompletedDelegate == null)) {
                this.onUserAlertSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUserAlertSubscribeCompleted);
            }
            // InvokeAsync returns at once. It calls the begin delegate, calls the end delegate
            // when the channel finishes, and posts the completed callback through the
            // synchronization context captured at this call. Handlers therefore run on the calling
            // UI thread when there is one.
            base.InvokeAsync(this.onBeginUserAlertSubscribeDelegate, new object[] {
                        alertID,
                        threshold,
                        hours,
                        count,
                        usr}, this.onEndUserAlertSubscribeDelegate, this.onUserAlertSubscribeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form. It blocks the calling thread until the service replies, and
        /// communication or fault exceptions reach the caller directly rather than landing in an
        /// event's Error property.
        /// </summary>
        public bool UserAlertUnsubscribe(int alertID, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.UserAlertUnsubscribe(alertID, usr);
        }
        
        /// <summary>
        /// Hidden from the default IntelliSense list so callers pick the synchronous or event-based
        /// forms. The Begin/End pair here mainly serves as the target of the private adapters
        /// below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUserAlertUnsubscribe(int alertID, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUserAlertUnsubscribe(alertID, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUserAlertUnsubscribe(System.IAsyncResult result) {
            return base.Channel.EndUserAlertUnsubscribe(result);
        }
        
        /// <summary>
        /// Adapter between the untyped InvokeAsync plumbing and the typed Begin call. The indices
        /// must match the array built in UserAlertUnsubscribeAsync: alertID at 0 and usr at 1. A
        /// mismatch appears only at run time, as an InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginUserAlertUnsubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int alertID = ((int)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginUserAlertUnsubscribe(alertID, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The single bool result is wrapped in a one-element array because InvokeAsync carries
        /// results as object[]. The completed event args are built from this array, so its length
        /// and order form part of the contract with UserAlertUnsubscribeCompletedEventArgs.
        /// </summary>
        private object[] OnEndUserAlertUnsubscribe(System.IAsyncResult result) {
            bool retVal = this.EndUserAlertUnsubscribe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. With no subscriber, the result and any
        /// error or cancellation are dropped silently. Callers that need to see failures must
        /// attach to UserAlertUnsubscribeCompleted before calling UserAlertUnsubscribeAsync.
        /// </summary>
        private void OnUserAlertUnsubscribeCompleted(object state) {
            if ((this.UserAlertUnsubscribeCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase passes to the
                // SendOrPostCallback. Results, Error, Cancelled and UserState are copied unchanged
                // into the operation-specific args type.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UserAlertUnsubscribeCompleted(this, new UserAlertUnsubscribeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState. Completions from calls made through it cannot be told
        /// apart by UserState.
        /// </summary>
        public void UserAlertUnsubscribeAsync(int alertID, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UserAlertUnsubscribeAsync(alertID, usr, null);
        }
        
        /// <summary>
        /// The array order here, alertID then usr, is the order OnBeginUserAlertUnsubscribe reads
        /// back.
        /// </summary>
        public void UserAlertUnsubscribeAsync(int alertID, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginUserAlertUnsubscribeDelegate == null)) {
                this.onBeginUserAlertUnsubscribeDelegate = new BeginOperationDelegate(this.OnBeginUserAlertUnsubscribe);
            }
            if ((this.onEndUserAlertUnsubscribeDelegate == null)) {
                this.onEndUserAlertUnsubscribeDelegate = new EndOperationDelegate(this.OnEndUserAlertUnsubscribe);
            }
            if ((this.onUserAlertUnsubscribeCompletedDelegate == null)) {
                this.onUserAlertUnsubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUserAlertUnsubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginUserAlertUnsubscribeDelegate, new object[] {
                        alertID,
                        usr}, this.onEndUserAlertUnsubscribeDelegate, this.onUserAlertUnsubscribeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike subscribe, the update takes the whole UserAlertSubscription object alongside
        /// alertID, and usr again comes last.
        /// </summary>
        public bool UpdateUserAlertSubscription(int alertID, VellaNia.Exposer.VellaniaServRef.UserAlertSubscription usub, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.UpdateUserAlertSubscription(alertID, usub, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateUserAlertSubscription(int alertID, VellaNia.Exposer.VellaniaServRef.UserAlertSubscription usub, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateUserAlertSubscription(alertID, usub, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateUserAlertSubscription(System.IAsyncResult result) {
            return base.Channel.EndUpdateUserAlertSubscription(result);
        }
        
        /// <summary>
        /// Unpacks in the order alertID, usub, usr, which matches the array in
        /// UpdateUserAlertSubscriptionAsync. usub and usr are different reference types, so a swap
        /// would throw InvalidCastException rather than pass silently.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUserAlertSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int alertID = ((int)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.UserAlertSubscription usub = ((VellaNia.Exposer.VellaniaServRef.UserAlertSubscription)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginUpdateUserAlertSubscription(alertID, usub, usr, callback, asyncState);
        }
        
        private object[] OnEndUpdateUserAlertSubscription(System.IAsyncResult result) {
            bool retVal = this.EndUpdateUserAlertSubscription(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same rule as the other completion handlers: with no subscriber to
        /// UpdateUserAlertSubscriptionCompleted, the bool result and any error are discarded.
        /// </summary>
        private void OnUpdateUserAlertSubscriptionCompleted(object state) {
            if ((this.UpdateUserAlertSubscriptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateUserAlertSubscriptionCompleted(this, new UpdateUserAlertSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the overload that builds the delegates.
        /// </summary>
        public void UpdateUserAlertSubscriptionAsync(int alertID, VellaNia.Exposer.VellaniaServRef.UserAlertSubscription usub, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UpdateUserAlertSubscriptionAsync(alertID, usub, usr, null);
        }
        
        public void UpdateUserAlertSubscriptionAsync(int alertID, VellaNia.Exposer.VellaniaServRef.UserAlertSubscription usub, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginUpdateUserAlertSubscriptionDelegate == null)) {
                this.onBeginUpdateUserAlertSubscriptionDelegate = new BeginOperationDelegate(this.OnBeginUpdateUserAlertSubscription);
            }
            if ((this.onEndUpdateUserAlertSubscriptionDelegate == null)) {
                this.onEndUpdateUserAlertSubscriptionDelegate = new EndOperationDelegate(this.OnEndUpdateUserAlertSubscription);
            }
            if ((this.onUpdateUserAlertSubscriptionCompletedDelegate == null)) {
                this.onUpdateUserAlertSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUserAlertSubscriptionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateUserAlertSubscriptionDelegate, new object[] {
                        alertID,
                        usub,
                        usr}, this.onEndUpdateUserAlertSubscriptionDelegate, this.onUpdateUserAlertSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Here usr comes first, followed by searchTerm and searchdate. The alert operations above
        /// put usr last, so the two groups must not be copied into each other's argument layout.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.Meter SearchForMeterForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchdate) {
            return base.Channel.SearchForMeterForMap(usr, searchTerm, searchdate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchForMeterForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchdate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchForMeterForMap(usr, searchTerm, searchdate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Meter EndSearchForMeterForMap(System.IAsyncResult result) {
            return base.Channel.EndSearchForMeterForMap(result);
        }
        
        private System.IAsyncResult OnBeginSearchForMeterForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string searchTerm = ((string)(inValues[1]));
            // searchdate was boxed from a DateTime in SearchForMeterForMapAsync, so this unbox
            // never sees null. Placing any other type at index 2 would throw InvalidCastException.
            System.DateTime searchdate = ((System.DateTime)(inValues[2]));
            return this.BeginSearchForMeterForMap(usr, searchTerm, searchdate, callback, asyncState);
        }
        
        /// <summary>
        /// The single Meter, which may be whatever the channel returned including null, is carried
        /// in a one-element array for SearchForMeterForMapCompletedEventArgs.
        /// </summary>
        private object[] OnEndSearchForMeterForMap(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Meter retVal = this.EndSearchForMeterForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSearchForMeterForMapCompleted(object state) {
            if ((this.SearchForMeterForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchForMeterForMapCompleted(this, new SearchForMeterForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the overload that builds the delegates.
        /// </summary>
        public void SearchForMeterForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchdate) {
            this.SearchForMeterForMapAsync(usr, searchTerm, searchdate, null);
        }
        
        public void SearchForMeterForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchdate, object userState) {
            if ((this.onBeginSearchForMeterForMapDelegate == null)) {
                this.onBeginSearchForMeterForMapDelegate = new BeginOperationDelegate(this.OnBeginSearchForMeterForMap);
            }
            if ((this.onEndSearchForMeterForMapDelegate == null)) {
                this.onEndSearchForMeterForMapDelegate = new EndOperationDelegate(this.OnEndSearchForMeterForMap);
            }
            if ((this.onSearchForMeterForMapCompletedDelegate == null)) {
                this.onSearchForMeterForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchForMeterForMapCompleted);
            }
            // Order usr, searchTerm, searchdate, matching indices 0 to 2 in
            // OnBeginSearchForMeterForMap.
            base.InvokeAsync(this.onBeginSearchForMeterForMapDelegate, new object[] {
                        usr,
                        searchTerm,
                        searchdate}, this.onEndSearchForMeterForMapDelegate, this.onSearchForMeterForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same argument layout as SearchForMeterForMap, but it returns a list of candidate meters
        /// instead of a single one.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> GetSuggestedMetersForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchDate) {
            return base.Channel.GetSuggestedMetersForMap(usr, searchTerm, searchDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestedMetersForMap(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuggestedMetersForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndGetSuggestedMetersForMap(System.IAsyncResult result) {
            return base.Channel.EndGetSuggestedMetersForMap(result);
        }
        
        /// <summary>
        /// Indices 0 to 2 hold usr, searchTerm and searchDate, in the order
        /// GetSuggestedMetersForMapAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestedMetersForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string searchTerm = ((string)(inValues[1]));
            System.DateTime searchDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetSuggestedMetersForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        private object[] OnEndGetSuggestedMetersForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndGetSuggestedMetersForMap(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetSuggestedMetersForMapCompleted, the returned list and any error
        /// are discarded.
        /// </summary>
        private void OnGetSuggestedMetersForMapCompleted(object state) {
            if ((this.GetSuggestedMetersForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestedMetersForMapCompleted(this, new GetSuggestedMetersForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSuggestedMetersForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchDate) {
            this.GetSuggestedMetersForMapAsync(usr, searchTerm, searchDate, null);
        }
        
        public void GetSuggestedMetersForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string searchTerm, System.DateTime searchDate, object userState) {
            if ((this.onBeginGetSuggestedMetersForMapDelegate == null)) {
                this.onBeginGetSuggestedMetersForMapDelegate = new BeginOperationDelegate(this.OnBeginGetSuggestedMetersForMap);
            }
            if ((this.onEndGetSuggestedMetersForMapDelegate == null)) {
                this.onEndGetSuggestedMetersForMapDelegate = new EndOperationDelegate(this.OnEndGetSuggestedMetersForMap);
            }
            if ((this.onGetSuggestedMetersForMapCompletedDelegate == null)) {
                this.onGetSuggestedMetersForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedMetersForMapCompleted);
            }
            base.InvokeAsync(this.onBeginGetSuggestedMetersForMapDelegate, new object[] {
                        usr,
                        searchTerm,
                        searchDate}, this.onEndGetSuggestedMetersForMapDelegate, this.onGetSuggestedMetersForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user. The reply is the complete list of map regions, with no paging or
        /// filter parameters on this side.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MapRegion> GetMapRegions(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMapRegions(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMapRegions(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMapRegions(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MapRegion> EndGetMapRegions(System.IAsyncResult result) {
            return base.Channel.EndGetMapRegions(result);
        }
        
        /// <summary>
        /// Only index 0 is read, so the array built in GetMapRegionsAsync must hold exactly the
        /// user at that position.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapRegions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetMapRegions(usr, callback, asyncState);
        }
        
        private object[] OnEndGetMapRegions(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MapRegion> retVal = this.EndGetMapRegions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMapRegionsCompleted(object state) {
            if ((this.GetMapRegionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMapRegionsCompleted(this, new GetMapRegionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMapRegionsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMapRegionsAsync(usr, null);
        }
        
        public void GetMapRegionsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMapRegionsDelegate == null)) {
                this.onBeginGetMapRegionsDelegate = new BeginOperationDelegate(this.OnBeginGetMapRegions);
            }
            if ((this.onEndGetMapRegionsDelegate == null)) {
                this.onEndGetMapRegionsDelegate = new EndOperationDelegate(this.OnEndGetMapRegions);
            }
            if ((this.onGetMapRegionsCompletedDelegate == null)) {
                this.onGetMapRegionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapRegionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetMapRegionsDelegate, new object[] {
                        usr}, this.onEndGetMapRegionsDelegate, this.onGetMapRegionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The reply is a dictionary keyed by string, holding a pair of strings per entry. Like any
        /// WCF reply, it is newly deserialized on each call, so changes the caller makes to it
        /// never reach the service.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<string, string>> GetTransformerMeterMappings(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformerMeterMappings(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerMeterMappings(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerMeterMappings(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, System.Tuple<string, string>> EndGetTransformerMeterMappings(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerMeterMappings(result);
        }
        
        /// <summary>
        /// Only the user at index 0 is read, matching the one-element array in
        /// GetTransformerMeterMappingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerMeterMappings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetTransformerMeterMappings(usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformerMeterMappings(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, System.Tuple<string, string>> retVal = this.EndGetTransformerMeterMappings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerMeterMappingsCompleted(object state) {
            if ((this.GetTransformerMeterMappingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerMeterMappingsCompleted(this, new GetTransformerMeterMappingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerMeterMappingsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformerMeterMappingsAsync(usr, null);
        }
        
        public void GetTransformerMeterMappingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformerMeterMappingsDelegate == null)) {
                this.onBeginGetTransformerMeterMappingsDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerMeterMappings);
            }
            if ((this.onEndGetTransformerMeterMappingsDelegate == null)) {
                this.onEndGetTransformerMeterMappingsDelegate = new EndOperationDelegate(this.OnEndGetTransformerMeterMappings);
            }
            if ((this.onGetTransformerMeterMappingsCompletedDelegate == null)) {
                this.onGetTransformerMeterMappingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerMeterMappingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformerMeterMappingsDelegate, new object[] {
                        usr}, this.onEndGetTransformerMeterMappingsDelegate, this.onGetTransformerMeterMappingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// top, bottom, left and right are passed straight through. This side does not check that
        /// top lies above bottom or that left lies west of right.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> GetSwitchLocationsByGeoBounds(VellaNia.Exposer.VellaniaServRef.User usr, double top, double bottom, double left, double right, System.DateTime lDate) {
            return base.Channel.GetSwitchLocationsByGeoBounds(usr, top, bottom, left, right, lDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSwitchLocationsByGeoBounds(VellaNia.Exposer.VellaniaServRef.User usr, double top, double bottom, double left, double right, System.DateTime lDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSwitchLocationsByGeoBounds(usr, top, bottom, left, right, lDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> EndGetSwitchLocationsByGeoBounds(System.IAsyncResult result) {
            return base.Channel.EndGetSwitchLocationsByGeoBounds(result);
        }
        
        private System.IAsyncResult OnBeginGetSwitchLocationsByGeoBounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // Four doubles sit at indices 1 to 4 in the order top, bottom, left, right. Because
            // they share one type, reordering the array in GetSwitchLocationsByGeoBoundsAsync
            // would still unbox without error and silently send a flipped or rotated box.
            double top = ((double)(inValues[1]));
            double bottom = ((double)(inValues[2]));
            double left = ((double)(inValues[3]));
            double right = ((double)(inValues[4]));
            // lDate is last at index 5. It is a boxed DateTime, so it is read back with a
            // value-type unbox.
            System.DateTime lDate = ((System.DateTime)(inValues[5]));
            return this.BeginGetSwitchLocationsByGeoBounds(usr, top, bottom, left, right, lDate, callback, asyncState);
        }
        
        /// <summary>
        /// The list of SwitchLatLon is wrapped in a one-element array for
        /// GetSwitchLocationsByGeoBoundsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetSwitchLocationsByGeoBounds(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> retVal = this.EndGetSwitchLocationsByGeoBounds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSwitchLocationsByGeoBoundsCompleted(object state) {
            if ((this.GetSwitchLocationsByGeoBoundsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSwitchLocationsByGeoBoundsCompleted(this, new GetSwitchLocationsByGeoBoundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. The six leading arguments keep the same order as the
        /// synchronous call.
        /// </summary>
        public void GetSwitchLocationsByGeoBoundsAsync(VellaNia.Exposer.VellaniaServRef.User usr, double top, double bottom, double left, double right, System.DateTime lDate) {
            this.GetSwitchLocationsByGeoBoundsAsync(usr, top, bottom, left, right, lDate, null);
        }
        
        public void GetSwitchLocationsByGeoBoundsAsync(VellaNia.Exposer.VellaniaServRef.User usr, double top, double bottom, double left, double right, System.DateTime lDate, object userState) {
            if ((this.onBeginGetSwitchLocationsByGeoBoundsDelegate == null)) {
                this.onBeginGetSwitchLocationsByGeoBoundsDelegate = new BeginOperationDelegate(this.OnBeginGetSwitchLocationsByGeoBounds);
            }
            if ((this.onEndGetSwitchLocationsByGeoBoundsDelegate == null)) {
                this.onEndGetSwitchLocationsByGeoBoundsDelegate = new EndOperationDelegate(this.OnEndGetSwitchLocationsByGeoBounds);
            }
            if ((this.onGetSwitchLocationsByGeoBoundsCompletedDelegate == null)) {
                this.onGetSwitchLocationsByGeoBoundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSwitchLocationsByGeoBoundsCompleted);
            }
            // The array order must stay usr, top, bottom, left, right, lDate.
            // OnBeginGetSwitchLocationsByGeoBounds depends on these exact positions.
            base.InvokeAsync(this.onBeginGetSwitchLocationsByGeoBoundsDelegate, new object[] {
                        usr,
                        top,
                        bottom,
                        left,
                        right,
                        lDate}, this.onEndGetSwitchLocationsByGeoBoundsDelegate, this.onGetSwitchLocationsByGeoBoundsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Switch suggestions use the names search and date rather than searchTerm and searchDate,
        /// but the argument order usr, search, date matches the meter suggestion call.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> GetSuggestedSwitchesForMap(VellaNia.Exposer.VellaniaServRef.User usr, string search, System.DateTime date) {
            return base.Channel.GetSuggestedSwitchesForMap(usr, search, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestedSwitchesForMap(VellaNia.Exposer.VellaniaServRef.User usr, string search, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuggestedSwitchesForMap(usr, search, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> EndGetSuggestedSwitchesForMap(System.IAsyncResult result) {
            return base.Channel.EndGetSuggestedSwitchesForMap(result);
        }
        
        /// <summary>
        /// Indices 0 to 2 hold usr, search and date, in the order GetSuggestedSwitchesForMapAsync
        /// packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestedSwitchesForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string search = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            return this.BeginGetSuggestedSwitchesForMap(usr, search, date, callback, asyncState);
        }
        
        private object[] OnEndGetSuggestedSwitchesForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.SwitchLatLon> retVal = this.EndGetSuggestedSwitchesForMap(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetSuggestedSwitchesForMapCompleted, the returned list and any
        /// error are discarded.
        /// </summary>
        private void OnGetSuggestedSwitchesForMapCompleted(object state) {
            if ((this.GetSuggestedSwitchesForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestedSwitchesForMapCompleted(this, new GetSuggestedSwitchesForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSuggestedSwitchesForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string search, System.DateTime date) {
            this.GetSuggestedSwitchesForMapAsync(usr, search, date, null);
        }
        
        public void GetSuggestedSwitchesForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string search, System.DateTime date, object userState) {
            if ((this.onBeginGetSuggestedSwitchesForMapDelegate == null)) {
                this.onBeginGetSuggestedSwitchesForMapDelegate = new BeginOperationDelegate(this.OnBeginGetSuggestedSwitchesForMap);
            }
            if ((this.onEndGetSuggestedSwitchesForMapDelegate == null)) {
                this.onEndGetSuggestedSwitchesForMapDelegate = new EndOperationDelegate(this.OnEndGetSuggestedSwitchesForMap);
            }
            if ((this.onGetSuggestedSwitchesForMapCompletedDelegate == null)) {
                this.onGetSuggestedSwitchesForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedSwitchesForMapCompleted);
            }
            base.InvokeAsync(this.onBeginGetSuggestedSwitchesForMapDelegate, new object[] {
                        usr,
                        search,
                        date}, this.onEndGetSuggestedSwitchesForMapDelegate, this.onGetSuggestedSwitchesForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Here the switch number comes before usr, which reverses the map search calls. The Begin
        /// method, the adapter and the async wrapper all keep this same order.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.SwitchLatLon GetSwitchLocationBySwitchNumber(string switchnum, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetSwitchLocationBySwitchNumber(switchnum, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSwitchLocationBySwitchNumber(string switchnum, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSwitchLocationBySwitchNumber(switchnum, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.SwitchLatLon EndGetSwitchLocationBySwitchNumber(System.IAsyncResult result) {
            return base.Channel.EndGetSwitchLocationBySwitchNumber(result);
        }
        
        /// <summary>
        /// Indices follow the public signature, with switchnum at 0 and usr at 1. Both are
        /// reference types of different kinds, so a swap throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetSwitchLocationBySwitchNumber(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string switchnum = ((string)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetSwitchLocationBySwitchNumber(switchnum, usr, callback, asyncState);
        }
        
        private object[] OnEndGetSwitchLocationBySwitchNumber(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.SwitchLatLon retVal = this.EndGetSwitchLocationBySwitchNumber(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetSwitchLocationBySwitchNumberCompleted, the SwitchLatLon result
        /// and any error are discarded.
        /// </summary>
        private void OnGetSwitchLocationBySwitchNumberCompleted(object state) {
            if ((this.GetSwitchLocationBySwitchNumberCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSwitchLocationBySwitchNumberCompleted(this, new GetSwitchLocationBySwitchNumberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the overload that builds the delegates.
        /// </summary>
        public void GetSwitchLocationBySwitchNumberAsync(string switchnum, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetSwitchLocationBySwitchNumberAsync(switchnum, usr, null);
        }
    }
}
