namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        public void GetCurrentOutagesForMapAsync(User usr, string type, object userState) {
            // The three delegates are created once per client instance and reused on later calls.
            // The checks are not synchronized, so two threads may each create one, but both point
            // at the same method and the last assignment stays.
            if ((this.onBeginGetCurrentOutagesForMapDelegate == null)) {
                this.onBeginGetCurrentOutagesForMapDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetCurrentOutagesForMap);
            }
            if ((this.onEndGetCurrentOutagesForMapDelegate == null)) {
                this.onEndGetCurrentOutagesForMapDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetCurrentOutagesForMap);
            }
            if ((this.onGetCurrentOutagesForMapCompletedDelegate == null)) {
                this.onGetCurrentOutagesForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentOutagesForMapCompleted);
            }
            // The array order must match what OnBeginGetCurrentOutagesForMap unpacks: usr at index
            // 0, type at index 1. InvokeAsync hands this array to the begin delegate unchanged.
            base.InvokeAsync(this.onBeginGetCurrentOutagesForMapDelegate, new object[] {
                        usr,
                        type}, this.onEndGetCurrentOutagesForMapDelegate, this.onGetCurrentOutagesForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks the calling thread until the service replies or the binding timeout elapses.
        /// Channel faults and timeouts surface here as exceptions, unlike the event-based
        /// overloads.
        /// </summary>
        public int GetSystemModelUpdatesCount(User usr) {
            return base.Channel.GetSystemModelUpdatesCount(usr);
        }
        
        /// <summary>
        /// Advanced hides the Begin/End pair from IntelliSense in favour of the event-based
        /// overloads. Both styles share the same channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemModelUpdatesCount(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemModelUpdatesCount(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The result must be the IAsyncResult returned by the matching
        /// BeginGetSystemModelUpdatesCount. Any service fault is rethrown from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetSystemModelUpdatesCount(System.IAsyncResult result) {
            return base.Channel.EndGetSystemModelUpdatesCount(result);
        }
        
        /// <summary>
        /// This is the begin step InvokeAsync runs. It unpacks the arguments packed by
        /// GetSystemModelUpdatesCountAsync, and the callback and asyncState belong to ClientBase,
        /// so they must be passed through untouched.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemModelUpdatesCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSystemModelUpdatesCount(usr, callback, asyncState);
        }
        
        /// <summary>
        /// This is the end step InvokeAsync runs after the call completes. Whatever it returns
        /// becomes e.Results in the completed callback.
        /// </summary>
        private object[] OnEndGetSystemModelUpdatesCount(System.IAsyncResult result) {
            int retVal = this.EndGetSystemModelUpdatesCount(result);
            // The count is boxed into a one-element array, and index 0 becomes e.Results[0] for
            // GetSystemModelUpdatesCountCompletedEventArgs. Adding or reordering elements shifts
            // what the args class reads.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This runs through the synchronization context captured by InvokeAsync. It converts the
        /// generic completion into the operation-specific event args.
        /// </summary>
        private void OnGetSystemModelUpdatesCountCompleted(object state) {
            // With no subscriber the completion is dropped, including any error from the call. A
            // caller that must know about failures has to subscribe before starting the call.
            if ((this.GetSystemModelUpdatesCountCompleted != null)) {
                // ClientBase posts an InvokeAsyncCompletedEventArgs as the callback state, so the
                // cast holds for every completion routed through InvokeAsync. An exception from
                // the begin or end step arrives in e.Error instead of being thrown.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemModelUpdatesCountCompleted(this, new GetSystemModelUpdatesCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passing null as userState means overlapping calls cannot be matched to their
        /// completions. Use the other overload when more than one call may be outstanding.
        /// </summary>
        public void GetSystemModelUpdatesCountAsync(User usr) {
            this.GetSystemModelUpdatesCountAsync(usr, null);
        }
        
        /// <summary>
        /// userState comes back unchanged as e.UserState. It is the only way to tell apart
        /// completions when several calls of this operation are in flight on one client.
        /// </summary>
        public void GetSystemModelUpdatesCountAsync(User usr, object userState) {
            if ((this.onBeginGetSystemModelUpdatesCountDelegate == null)) {
                this.onBeginGetSystemModelUpdatesCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemModelUpdatesCount);
            }
            if ((this.onEndGetSystemModelUpdatesCountDelegate == null)) {
                this.onEndGetSystemModelUpdatesCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemModelUpdatesCount);
            }
            // The SendOrPostCallback is what InvokeAsync posts on completion. Without it no
            // completed event would ever be raised for this operation.
            if ((this.onGetSystemModelUpdatesCountCompletedDelegate == null)) {
                this.onGetSystemModelUpdatesCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemModelUpdatesCountCompleted);
            }
            // InvokeAsync captures the synchronization context that is current at this call. The
            // completed callback is then posted to that context, for example the UI thread, and
            // not to the thread that finished the network call.
            base.InvokeAsync(this.onBeginGetSystemModelUpdatesCountDelegate, new object[] {
                        usr}, this.onEndGetSystemModelUpdatesCountDelegate, this.onGetSystemModelUpdatesCountCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Meter> GetAllMeters(User usr) {
            return base.Channel.GetAllMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMeters(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetAllMeters(System.IAsyncResult result) {
            return base.Channel.EndGetAllMeters(result);
        }
        
        /// <summary>
        /// usr is the only argument, so it sits at index 0 of the array built in GetAllMetersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllMeters(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list is passed through as the service returned it. A null list from the service
        /// reaches subscribers as a null result, not an empty list.
        /// </summary>
        private object[] OnEndGetAllMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetAllMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllMetersCompleted(object state) {
            if ((this.GetAllMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMetersCompleted(this, new GetAllMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllMetersAsync(User usr) {
            this.GetAllMetersAsync(usr, null);
        }
        
        public void GetAllMetersAsync(User usr, object userState) {
            if ((this.onBeginGetAllMetersDelegate == null)) {
                this.onBeginGetAllMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllMeters);
            }
            if ((this.onEndGetAllMetersDelegate == null)) {
                this.onEndGetAllMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllMeters);
            }
            if ((this.onGetAllMetersCompletedDelegate == null)) {
                this.onGetAllMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllMetersDelegate, new object[] {
                        usr}, this.onEndGetAllMetersDelegate, this.onGetAllMetersCompletedDelegate, userState);
        }

        /// <summary>
        /// The return element type is GSSet, as declared by the service contract.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetAllLineMonitorSets(User usr) {
            return base.Channel.GetAllLineMonitorSets(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllLineMonitorSets(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllLineMonitorSets(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetAllLineMonitorSets(System.IAsyncResult result) {
            return base.Channel.EndGetAllLineMonitorSets(result);
        }
        
        private System.IAsyncResult OnBeginGetAllLineMonitorSets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllLineMonitorSets(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllLineMonitorSets(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetAllLineMonitorSets(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllLineMonitorSetsCompleted(object state) {
            if ((this.GetAllLineMonitorSetsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllLineMonitorSetsCompleted(this, new GetAllLineMonitorSetsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllLineMonitorSetsAsync(User usr) {
            this.GetAllLineMonitorSetsAsync(usr, null);
        }
        
        public void GetAllLineMonitorSetsAsync(User usr, object userState) {
            if ((this.onBeginGetAllLineMonitorSetsDelegate == null)) {
                this.onBeginGetAllLineMonitorSetsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllLineMonitorSets);
            }
            if ((this.onEndGetAllLineMonitorSetsDelegate == null)) {
                this.onEndGetAllLineMonitorSetsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllLineMonitorSets);
            }
            if ((this.onGetAllLineMonitorSetsCompletedDelegate == null)) {
                this.onGetAllLineMonitorSetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllLineMonitorSetsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllLineMonitorSetsDelegate, new object[] {
                        usr}, this.onEndGetAllLineMonitorSetsDelegate, this.onGetAllLineMonitorSetsCompletedDelegate, userState);
        }

        /// <summary>
        /// The switch locations come back as the list type in the service contract, and the client
        /// does no filtering or reordering.
        /// </summary>
        public System.Collections.Generic.List<SwitchLatLon> GetSwitchLocations(User usr) {
            return base.Channel.GetSwitchLocations(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSwitchLocations(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSwitchLocations(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SwitchLatLon> EndGetSwitchLocations(System.IAsyncResult result) {
            return base.Channel.EndGetSwitchLocations(result);
        }
        
        private System.IAsyncResult OnBeginGetSwitchLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSwitchLocations(usr, callback, asyncState);
        }
        
        private object[] OnEndGetSwitchLocations(System.IAsyncResult result) {
            System.Collections.Generic.List<SwitchLatLon> retVal = this.EndGetSwitchLocations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSwitchLocationsCompleted(object state) {
            if ((this.GetSwitchLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSwitchLocationsCompleted(this, new GetSwitchLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSwitchLocationsAsync(User usr) {
            this.GetSwitchLocationsAsync(usr, null);
        }
        
        public void GetSwitchLocationsAsync(User usr, object userState) {
            if ((this.onBeginGetSwitchLocationsDelegate == null)) {
                this.onBeginGetSwitchLocationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSwitchLocations);
            }
            if ((this.onEndGetSwitchLocationsDelegate == null)) {
                this.onEndGetSwitchLocationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSwitchLocations);
            }
            if ((this.onGetSwitchLocationsCompletedDelegate == null)) {
                this.onGetSwitchLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSwitchLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSwitchLocationsDelegate, new object[] {
                        usr}, this.onEndGetSwitchLocationsDelegate, this.onGetSwitchLocationsCompletedDelegate, userState);
        }

        /// <summary>
        /// meter_number comes before usr here, unlike the one-argument operations, where usr is the
        /// only parameter.
        /// </summary>
        public BoundaryMeter GetBoundaryMeterByMeterNumber(string meter_number, User usr) {
            return base.Channel.GetBoundaryMeterByMeterNumber(meter_number, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBoundaryMeterByMeterNumber(string meter_number, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBoundaryMeterByMeterNumber(meter_number, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BoundaryMeter EndGetBoundaryMeterByMeterNumber(System.IAsyncResult result) {
            return base.Channel.EndGetBoundaryMeterByMeterNumber(result);
        }
        
        /// <summary>
        /// This reads two slots, so it must stay in step with the two-element array in
        /// GetBoundaryMeterByMeterNumberAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetBoundaryMeterByMeterNumber(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Each cast assumes the slot layout built in GetBoundaryMeterByMeterNumberAsync. A
            // null in either slot passes the cast and goes to the service as null.
            string meter_number = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetBoundaryMeterByMeterNumber(meter_number, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The single element becomes e.Results[0] for
        /// GetBoundaryMeterByMeterNumberCompletedEventArgs. A lookup that finds nothing arrives
        /// there as whatever the service returned, possibly null.
        /// </summary>
        private object[] OnEndGetBoundaryMeterByMeterNumber(System.IAsyncResult result) {
            BoundaryMeter retVal = this.EndGetBoundaryMeterByMeterNumber(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completion is raised only if someone has subscribed to
        /// GetBoundaryMeterByMeterNumberCompleted.
        /// </summary>
        private void OnGetBoundaryMeterByMeterNumberCompleted(object state) {
            if ((this.GetBoundaryMeterByMeterNumberCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBoundaryMeterByMeterNumberCompleted(this, new GetBoundaryMeterByMeterNumberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBoundaryMeterByMeterNumberAsync(string meter_number, User usr) {
            this.GetBoundaryMeterByMeterNumberAsync(meter_number, usr, null);
        }
        
        public void GetBoundaryMeterByMeterNumberAsync(string meter_number, User usr, object userState) {
            if ((this.onBeginGetBoundaryMeterByMeterNumberDelegate == null)) {
                this.onBeginGetBoundaryMeterByMeterNumberDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetBoundaryMeterByMeterNumber);
            }
            if ((this.onEndGetBoundaryMeterByMeterNumberDelegate == null)) {
                this.onEndGetBoundaryMeterByMeterNumberDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetBoundaryMeterByMeterNumber);
            }
            if ((this.onGetBoundaryMeterByMeterNumberCompletedDelegate == null)) {
                this.onGetBoundaryMeterByMeterNumberCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoundaryMeterByMeterNumberCompleted);
            }
            // The order of this array is the contract with OnBeginGetBoundaryMeterByMeterNumber,
            // which reads meter_number from index 0 and usr from index 1. Swapping the two makes
            // the cast there throw InvalidCastException on the worker side, and that exception
            // reaches the caller only as e.Error.
            base.InvokeAsync(this.onBeginGetBoundaryMeterByMeterNumberDelegate, new object[] {
                        meter_number,
                        usr}, this.onEndGetBoundaryMeterByMeterNumberDelegate, this.onGetBoundaryMeterByMeterNumberCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<BoundaryMeter> GetAllBoundaryMeters(User usr) {
            return base.Channel.GetAllBoundaryMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllBoundaryMeters(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllBoundaryMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<BoundaryMeter> EndGetAllBoundaryMeters(System.IAsyncResult result) {
            return base.Channel.EndGetAllBoundaryMeters(result);
        }
        
        private System.IAsyncResult OnBeginGetAllBoundaryMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllBoundaryMeters(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list is boxed as index 0 of the results for GetAllBoundaryMetersCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetAllBoundaryMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<BoundaryMeter> retVal = this.EndGetAllBoundaryMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllBoundaryMetersCompleted(object state) {
            if ((this.GetAllBoundaryMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllBoundaryMetersCompleted(this, new GetAllBoundaryMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllBoundaryMetersAsync(User usr) {
            this.GetAllBoundaryMetersAsync(usr, null);
        }
        
        public void GetAllBoundaryMetersAsync(User usr, object userState) {
            if ((this.onBeginGetAllBoundaryMetersDelegate == null)) {
                this.onBeginGetAllBoundaryMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllBoundaryMeters);
            }
            if ((this.onEndGetAllBoundaryMetersDelegate == null)) {
                this.onEndGetAllBoundaryMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllBoundaryMeters);
            }
            if ((this.onGetAllBoundaryMetersCompletedDelegate == null)) {
                this.onGetAllBoundaryMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllBoundaryMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllBoundaryMetersDelegate, new object[] {
                        usr}, this.onEndGetAllBoundaryMetersDelegate, this.onGetAllBoundaryMetersCompletedDelegate, userState);
        }

        /// <summary>
        /// The result is a string as returned by the service, and the client does not check or
        /// resolve it as a path.
        /// </summary>
        public string GetSystemModelPath(User usr) {
            return base.Channel.GetSystemModelPath(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemModelPath(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemModelPath(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetSystemModelPath(System.IAsyncResult result) {
            return base.Channel.EndGetSystemModelPath(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemModelPath(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSystemModelPath(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The path string is passed on as the service returned it. Null or empty values are not
        /// normalised on the client.
        /// </summary>
        private object[] OnEndGetSystemModelPath(System.IAsyncResult result) {
            string retVal = this.EndGetSystemModelPath(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemModelPathCompleted(object state) {
            if ((this.GetSystemModelPathCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemModelPathCompleted(this, new GetSystemModelPathCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemModelPathAsync(User usr) {
            this.GetSystemModelPathAsync(usr, null);
        }
        
        public void GetSystemModelPathAsync(User usr, object userState) {
            if ((this.onBeginGetSystemModelPathDelegate == null)) {
                this.onBeginGetSystemModelPathDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemModelPath);
            }
            if ((this.onEndGetSystemModelPathDelegate == null)) {
                this.onEndGetSystemModelPathDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemModelPath);
            }
            if ((this.onGetSystemModelPathCompletedDelegate == null)) {
                this.onGetSystemModelPathCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemModelPathCompleted);
            }
            base.InvokeAsync(this.onBeginGetSystemModelPathDelegate, new object[] {
                        usr}, this.onEndGetSystemModelPathDelegate, this.onGetSystemModelPathCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the service accepts the whole list. The client sends the list as
        /// given, with no check for an empty list or duplicate entries.
        /// </summary>
        public void UpdateSystemLineUpdates(System.Collections.Generic.List<SystemModelUpdate> updates, User usr) {
            base.Channel.UpdateSystemLineUpdates(updates, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateSystemLineUpdates(System.Collections.Generic.List<SystemModelUpdate> updates, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSystemLineUpdates(updates, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateSystemLineUpdates(System.IAsyncResult result) {
            base.Channel.EndUpdateSystemLineUpdates(result);
        }
        
        /// <summary>
        /// Both unpacked values go to BeginUpdateSystemLineUpdates in the same order they were
        /// packed.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSystemLineUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null list passes this cast, so an absent updates list reaches the service as null
            // rather than failing here.
            System.Collections.Generic.List<SystemModelUpdate> updates = ((System.Collections.Generic.List<SystemModelUpdate>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginUpdateSystemLineUpdates(updates, usr, callback, asyncState);
        }
        
        /// <summary>
        /// EndUpdateSystemLineUpdates must still be called so that a service fault is observed.
        /// InvokeAsync moves that fault into e.Error.
        /// </summary>
        private object[] OnEndUpdateSystemLineUpdates(System.IAsyncResult result) {
            this.EndUpdateSystemLineUpdates(result);
            // Void operations have no results, so null is returned. The matching completed handler
            // builds a plain AsyncCompletedEventArgs and never reads Results.
            return null;
        }
        
        /// <summary>
        /// Subscribers see success only as e.Error being null and e.Cancelled being false.
        /// </summary>
        private void OnUpdateSystemLineUpdatesCompleted(object state) {
            if ((this.UpdateSystemLineUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // There is no result to carry, so only the error, cancel flag and user state reach
                // subscribers. Check e.Error, because a failed update raises no exception on the
                // caller's thread.
                this.UpdateSystemLineUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateSystemLineUpdatesAsync(System.Collections.Generic.List<SystemModelUpdate> updates, User usr) {
            this.UpdateSystemLineUpdatesAsync(updates, usr, null);
        }
        
        /// <summary>
        /// The list reference is held in the arguments array until the begin step runs. Changing
        /// the list after this call but before sending may change what is sent.
        /// </summary>
        public void UpdateSystemLineUpdatesAsync(System.Collections.Generic.List<SystemModelUpdate> updates, User usr, object userState) {
            if ((this.onBeginUpdateSystemLineUpdatesDelegate == null)) {
                this.onBeginUpdateSystemLineUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateSystemLineUpdates);
            }
            if ((this.onEndUpdateSystemLineUpdatesDelegate == null)) {
                this.onEndUpdateSystemLineUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateSystemLineUpdates);
            }
            if ((this.onUpdateSystemLineUpdatesCompletedDelegate == null)) {
                this.onUpdateSystemLineUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSystemLineUpdatesCompleted);
            }
            // updates goes at index 0 and usr at index 1, matching the casts in
            // OnBeginUpdateSystemLineUpdates. A reordering compiles cleanly and fails only at run
            // time.
            base.InvokeAsync(this.onBeginUpdateSystemLineUpdatesDelegate, new object[] {
                        updates,
                        usr}, this.onEndUpdateSystemLineUpdatesDelegate, this.onUpdateSystemLineUpdatesCompletedDelegate, userState);
        }

        /// <summary>
        /// This takes the same SystemModelUpdate list type as UpdateSystemLineUpdates but goes to a
        /// separate service operation.
        /// </summary>
        public void UpdateAssetUpdates(System.Collections.Generic.List<SystemModelUpdate> updates, User usr) {
            base.Channel.UpdateAssetUpdates(updates, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAssetUpdates(System.Collections.Generic.List<SystemModelUpdate> updates, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAssetUpdates(updates, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAssetUpdates(System.IAsyncResult result) {
            base.Channel.EndUpdateAssetUpdates(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAssetUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<SystemModelUpdate> updates = ((System.Collections.Generic.List<SystemModelUpdate>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginUpdateAssetUpdates(updates, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The call has no return value, so null is returned, and OnUpdateAssetUpdatesCompleted
        /// uses AsyncCompletedEventArgs without Results.
        /// </summary>
        private object[] OnEndUpdateAssetUpdates(System.IAsyncResult result) {
            this.EndUpdateAssetUpdates(result);
            return null;
        }
        
        /// <summary>
        /// If no handler is attached, the failure of an asset update goes unreported.
        /// </summary>
        private void OnUpdateAssetUpdatesCompleted(object state) {
            if ((this.UpdateAssetUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAssetUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAssetUpdatesAsync(System.Collections.Generic.List<SystemModelUpdate> updates, User usr) {
            this.UpdateAssetUpdatesAsync(updates, usr, null);
        }
        
        /// <summary>
        /// userState is the tag returned in e.UserState for this update call.
        /// </summary>
        public void UpdateAssetUpdatesAsync(System.Collections.Generic.List<SystemModelUpdate> updates, User usr, object userState) {
            if ((this.onBeginUpdateAssetUpdatesDelegate == null)) {
                this.onBeginUpdateAssetUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateAssetUpdates);
            }
            if ((this.onEndUpdateAssetUpdatesDelegate == null)) {
                this.onEndUpdateAssetUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateAssetUpdates);
            }
            if ((this.onUpdateAssetUpdatesCompletedDelegate == null)) {
                this.onUpdateAssetUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAssetUpdatesCompleted);
            }
            // The index layout here is shared with OnBeginUpdateAssetUpdates, with updates at 0
            // and usr at 1. Change both places together.
            base.InvokeAsync(this.onBeginUpdateAssetUpdatesDelegate, new object[] {
                        updates,
                        usr}, this.onEndUpdateAssetUpdatesDelegate, this.onUpdateAssetUpdatesCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks the caller until the meter update list arrives.
        /// </summary>
        public System.Collections.Generic.List<MeterUpdate> GetMeterUpdates(User usr) {
            return base.Channel.GetMeterUpdates(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterUpdates(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<MeterUpdate> EndGetMeterUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetMeterUpdates(result);
        }
        
        private System.IAsyncResult OnBeginGetMeterUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetMeterUpdates(usr, callback, asyncState);
        }
        
        /// <summary>
        /// retVal sits at index 0 of the results that GetMeterUpdatesCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndGetMeterUpdates(System.IAsyncResult result) {
            System.Collections.Generic.List<MeterUpdate> retVal = this.EndGetMeterUpdates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the completion for the event-based GetMeterUpdates call and fires only when
        /// GetMeterUpdatesCompleted has a subscriber.
        /// </summary>
        private void OnGetMeterUpdatesCompleted(object state) {
            if ((this.GetMeterUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterUpdatesCompleted(this, new GetMeterUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
