/*
 * Client-side proxy calls to a remote health-check service: transformer load statistics by date or
 * in real time, meter voltage map data and statistics, customer lookup, boundary meter map data,
 * the outage count, meter loading statistics and overloaded transformers. Most operations come in
 * three shapes that all end at the service channel: a blocking call, a Begin/End pair over the
 * channel, and an event-based XxxAsync method routed through ClientBase.InvokeAsync. The
 * event-based path packs arguments into an object array, unpacks them in an OnBeginXxx helper,
 * wraps the reply in a one-element array in OnEndXxx, and raises the XxxCompleted event from
 * OnXxxCompleted. Per-operation delegate fields are cached on the client instance and reused, and
 * the packing order in each XxxAsync must match the casts in its OnBeginXxx.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Finishes a call started by BeginGetTransformerLoadStatsByDate and must be given that
        /// call's IAsyncResult. If the reply has not arrived it waits for it, and a service fault
        /// or communication error from the call is thrown here rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> EndGetTransformerLoadStatsByDate(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLoadStatsByDate(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape that InvokeAsync expects: index 0 holds
        /// the user and index 1 the date, matching the array built in
        /// GetTransformerLoadStatsByDateAsync. A different order there fails with
        /// InvalidCastException at these casts.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerLoadStatsByDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            return this.BeginGetTransformerLoadStatsByDate(usr, aDate, callback, asyncState);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync once the call ends; the list goes into a one-element array that
        /// becomes the Results of the completed-event arguments. If
        /// EndGetTransformerLoadStatsByDate throws, InvokeAsync records that exception as the Error
        /// instead.
        /// </summary>
        private object[] OnEndGetTransformerLoadStatsByDate(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> retVal = this.EndGetTransformerLoadStatsByDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when the
        /// call began, so on a UI thread the event is raised there. With no subscriber the outcome,
        /// including any Error, is dropped without being rethrown.
        /// </summary>
        private void OnGetTransformerLoadStatsByDateCompleted(object state) {
            if ((this.GetTransformerLoadStatsByDateCompleted != null)) {
                // The state passed to a SendOrPostCallback is untyped; InvokeAsync supplies its
                // own completed-event arguments, so the cast is needed to read Results, Error,
                // Cancelled and UserState.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerLoadStatsByDateCompleted(this, new GetTransformerLoadStatsByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as the user state, so handlers cannot tell overlapping calls of this
        /// operation apart by UserState.
        /// </summary>
        public void GetTransformerLoadStatsByDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate) {
            this.GetTransformerLoadStatsByDateAsync(usr, aDate, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and kept in fields on this client, so later
        /// calls reuse them instead of allocating new ones. The userState object comes back
        /// unchanged as UserState in the completed event, which lets callers match replies to
        /// requests.
        /// </summary>
        public void GetTransformerLoadStatsByDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, object userState) {
            if ((this.onBeginGetTransformerLoadStatsByDateDelegate == null)) {
                this.onBeginGetTransformerLoadStatsByDateDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerLoadStatsByDate);
            }
            if ((this.onEndGetTransformerLoadStatsByDateDelegate == null)) {
                this.onEndGetTransformerLoadStatsByDateDelegate = new EndOperationDelegate(this.OnEndGetTransformerLoadStatsByDate);
            }
            if ((this.onGetTransformerLoadStatsByDateCompletedDelegate == null)) {
                this.onGetTransformerLoadStatsByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLoadStatsByDateCompleted);
            }
            // The array order (user, then date) is the contract with
            // OnBeginGetTransformerLoadStatsByDate. InvokeAsync returns right away, and the result
            // arrives only through GetTransformerLoadStatsByDateCompleted.
            base.InvokeAsync(this.onBeginGetTransformerLoadStatsByDateDelegate, new object[] {
                        usr,
                        aDate}, this.onEndGetTransformerLoadStatsByDateDelegate, this.onGetTransformerLoadStatsByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for real-time transformer load statistics. Only the user is sent, with
        /// no date, unlike the ByDate operation. The thread waits on the channel until the service
        /// answers, faults, or the binding's send timeout expires.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> GetTransformerLoadStatsForRealtime(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformerLoadStatsForRealtime(usr);
        }

        /// <summary>
        /// Starts the real-time request without blocking. The callback runs when the reply is
        /// ready, and asyncState can be read back from the returned IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLoadStatsForRealtime(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLoadStatsForRealtime(usr, callback, asyncState);
        }

        /// <summary>
        /// Accepts only an IAsyncResult from BeginGetTransformerLoadStatsForRealtime. Errors raised
        /// during the call come out of this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> EndGetTransformerLoadStatsForRealtime(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLoadStatsForRealtime(result);
        }
        
        /// <summary>
        /// The array has a single element, the user at index 0, as built by
        /// GetTransformerLoadStatsForRealtimeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerLoadStatsForRealtime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetTransformerLoadStatsForRealtime(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the reply list as the sole Results entry for
        /// GetTransformerLoadStatsForRealtimeCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetTransformerLoadStatsForRealtime(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> retVal = this.EndGetTransformerLoadStatsForRealtime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured at the start of the call. With no handlers attached, the
        /// reply and any error are not observed anywhere.
        /// </summary>
        private void OnGetTransformerLoadStatsForRealtimeCompleted(object state) {
            if ((this.GetTransformerLoadStatsForRealtimeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerLoadStatsForRealtimeCompleted(this, new GetTransformerLoadStatsForRealtimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut for callers that do not need to tell concurrent real-time requests apart; it
        /// sends a null user state.
        /// </summary>
        public void GetTransformerLoadStatsForRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformerLoadStatsForRealtimeAsync(usr, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first call, then hands them to
        /// InvokeAsync with the user boxed in a one-element array.
        /// </summary>
        public void GetTransformerLoadStatsForRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformerLoadStatsForRealtimeDelegate == null)) {
                this.onBeginGetTransformerLoadStatsForRealtimeDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerLoadStatsForRealtime);
            }
            if ((this.onEndGetTransformerLoadStatsForRealtimeDelegate == null)) {
                this.onEndGetTransformerLoadStatsForRealtimeDelegate = new EndOperationDelegate(this.OnEndGetTransformerLoadStatsForRealtime);
            }
            if ((this.onGetTransformerLoadStatsForRealtimeCompletedDelegate == null)) {
                this.onGetTransformerLoadStatsForRealtimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLoadStatsForRealtimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformerLoadStatsForRealtimeDelegate, new object[] {
                        usr}, this.onEndGetTransformerLoadStatsForRealtimeDelegate, this.onGetTransformerLoadStatsForRealtimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for meter voltage map readings inside a geographic box (top, bottom,
        /// left, right) on a given date, filtered by minPercentage and switched by isHealthMap. The
        /// values go to the service as given; nothing here checks that top is above bottom or that
        /// left is less than right.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool isHealthMap) {
            return base.Channel.GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, isHealthMap);
        }

        /// <summary>
        /// Non-blocking form of the map request with the same eight arguments plus the callback and
        /// state. Argument order matches the blocking method exactly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool isHealthMap, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, isHealthMap, callback, asyncState);
        }

        /// <summary>
        /// Pass the IAsyncResult from BeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage.
        /// The reply list or the call's exception is produced here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> EndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(System.IAsyncResult result) {
            return base.Channel.EndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(result);
        }
        
        /// <summary>
        /// Unpacks eight values by position. Indexes 2 to 6 are all doubles, so swapping two of
        /// them in the packing array would not throw; it would silently send, for example, bottom
        /// as top.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            // The four bounds sit at indexes 2, 3, 4 and 5 in the order top, bottom, left, right;
            // a call packing top 51.5, bottom 51.3, left -0.2, right 0.0 sends exactly those
            // values in that order.
            double top = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            double left = ((double)(inValues[4]));
            double right = ((double)(inValues[5]));
            double minPercentage = ((double)(inValues[6]));
            // Index 7 must hold a boxed bool; any other boxed type there makes this unboxing cast
            // throw InvalidCastException inside InvokeAsync.
            bool isHealthMap = ((bool)(inValues[7]));
            return this.BeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, isHealthMap, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list of voltage readings as the single Results element for the completed-event
        /// arguments.
        /// </summary>
        private object[] OnEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> retVal = this.EndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted only when a
        /// handler is attached; otherwise the readings are discarded.
        /// </summary>
        private void OnGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted(object state) {
            if ((this.GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted(this, new GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all eight map parameters unchanged and supplies null as the user state.
        /// </summary>
        public void GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool isHealthMap) {
            this.GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageAsync(usr, aDate, top, bottom, left, right, minPercentage, isHealthMap, null);
        }
        
        /// <summary>
        /// Builds the three cached delegates if they are still null, then starts the call through
        /// InvokeAsync; the method returns before the service replies.
        /// </summary>
        public void GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool isHealthMap, object userState) {
            if ((this.onBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate == null)) {
                this.onBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate = new BeginOperationDelegate(this.OnBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage);
            }
            if ((this.onEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate == null)) {
                this.onEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate = new EndOperationDelegate(this.OnEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage);
            }
            if ((this.onGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate == null)) {
                this.onGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted);
            }
            // The packing order user, date, top, bottom, left, right, minPercentage, isHealthMap
            // must stay index-for-index with the casts in
            // OnBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentage. Reordering parameters
            // here without changing that method sends the wrong values.
            base.InvokeAsync(this.onBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate, new object[] {
                        usr,
                        aDate,
                        top,
                        bottom,
                        left,
                        right,
                        minPercentage,
                        isHealthMap}, this.onEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate, this.onGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for meter voltage statistics on one date. It returns the same
        /// AssetStats element type as the transformer load operations.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> GetMeterVoltageStatsByDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate) {
            return base.Channel.GetMeterVoltageStatsByDate(usr, aDate);
        }

        /// <summary>
        /// Starts the meter voltage statistics request; the reply is collected by
        /// EndGetMeterVoltageStatsByDate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterVoltageStatsByDate(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterVoltageStatsByDate(usr, aDate, callback, asyncState);
        }

        /// <summary>
        /// Needs the IAsyncResult from BeginGetMeterVoltageStatsByDate. Faults from the service
        /// surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> EndGetMeterVoltageStatsByDate(System.IAsyncResult result) {
            return base.Channel.EndGetMeterVoltageStatsByDate(result);
        }
        
        /// <summary>
        /// Index 0 is the user and index 1 the date, matching the array built in
        /// GetMeterVoltageStatsByDateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterVoltageStatsByDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            return this.BeginGetMeterVoltageStatsByDate(usr, aDate, callback, asyncState);
        }
        
        /// <summary>
        /// The statistics list becomes the only Results entry passed to
        /// GetMeterVoltageStatsByDateCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetMeterVoltageStatsByDate(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.AssetStats> retVal = this.EndGetMeterVoltageStatsByDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context, and only raises the event when at least
        /// one handler is attached.
        /// </summary>
        private void OnGetMeterVoltageStatsByDateCompleted(object state) {
            if ((this.GetMeterVoltageStatsByDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterVoltageStatsByDateCompleted(this, new GetMeterVoltageStatsByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends a null user state, so concurrent calls cannot be matched by UserState.
        /// </summary>
        public void GetMeterVoltageStatsByDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate) {
            this.GetMeterVoltageStatsByDateAsync(usr, aDate, null);
        }
        
        /// <summary>
        /// Reuses delegate fields once they exist, so repeated calls set them up only on the first
        /// run.
        /// </summary>
        public void GetMeterVoltageStatsByDateAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, object userState) {
            if ((this.onBeginGetMeterVoltageStatsByDateDelegate == null)) {
                this.onBeginGetMeterVoltageStatsByDateDelegate = new BeginOperationDelegate(this.OnBeginGetMeterVoltageStatsByDate);
            }
            if ((this.onEndGetMeterVoltageStatsByDateDelegate == null)) {
                this.onEndGetMeterVoltageStatsByDateDelegate = new EndOperationDelegate(this.OnEndGetMeterVoltageStatsByDate);
            }
            if ((this.onGetMeterVoltageStatsByDateCompletedDelegate == null)) {
                this.onGetMeterVoltageStatsByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterVoltageStatsByDateCompleted);
            }
            // User first, then date; OnBeginGetMeterVoltageStatsByDate relies on this order.
            base.InvokeAsync(this.onBeginGetMeterVoltageStatsByDateDelegate, new object[] {
                        usr,
                        aDate}, this.onEndGetMeterVoltageStatsByDateDelegate, this.onGetMeterVoltageStatsByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Searches for meters by customer name and address for a date. Unlike most operations
        /// here, the user is the last parameter. Both strings are sent as given, and null or empty
        /// values are not checked on this side.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> CustomerLookup(string customerName, string address, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.CustomerLookup(customerName, address, date, usr);
        }

        /// <summary>
        /// Non-blocking customer search; the argument order (name, address, date, user) is kept
        /// through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCustomerLookup(string customerName, string address, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCustomerLookup(customerName, address, date, usr, callback, asyncState);
        }

        /// <summary>
        /// Collects the meter list for the matching BeginCustomerLookup call, or throws the call's
        /// error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndCustomerLookup(System.IAsyncResult result) {
            return base.Channel.EndCustomerLookup(result);
        }
        
        /// <summary>
        /// Positions 0 and 1 are both strings, so swapping name and address in the packing array
        /// would not throw; the service would just receive them reversed.
        /// </summary>
        private System.IAsyncResult OnBeginCustomerLookup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string customerName = ((string)(inValues[0]));
            string address = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            // The user sits at index 3 for this operation, not index 0, because
            // CustomerLookupAsync packs it last.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginCustomerLookup(customerName, address, date, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the meter list as the single Results element for CustomerLookupCompletedEventArgs.
        /// </summary>
        private object[] OnEndCustomerLookup(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndCustomerLookup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CustomerLookupCompleted on the captured context; with no handlers the reply,
        /// including any error, is lost.
        /// </summary>
        private void OnCustomerLookupCompleted(object state) {
            if ((this.CustomerLookupCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.CustomerLookupCompleted(this, new CustomerLookupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards the four search arguments with a null user state.
        /// </summary>
        public void CustomerLookupAsync(string customerName, string address, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.CustomerLookupAsync(customerName, address, date, usr, null);
        }
        
        /// <summary>
        /// The cached delegates are shared by all CustomerLookupAsync calls on this client
        /// instance.
        /// </summary>
        public void CustomerLookupAsync(string customerName, string address, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginCustomerLookupDelegate == null)) {
                this.onBeginCustomerLookupDelegate = new BeginOperationDelegate(this.OnBeginCustomerLookup);
            }
            if ((this.onEndCustomerLookupDelegate == null)) {
                this.onEndCustomerLookupDelegate = new EndOperationDelegate(this.OnEndCustomerLookup);
            }
            if ((this.onCustomerLookupCompletedDelegate == null)) {
                this.onCustomerLookupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCustomerLookupCompleted);
            }
            // Order customerName, address, date, usr must match the index casts in
            // OnBeginCustomerLookup.
            base.InvokeAsync(this.onBeginCustomerLookupDelegate, new object[] {
                        customerName,
                        address,
                        date,
                        usr}, this.onEndCustomerLookupDelegate, this.onCustomerLookupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for boundary meter map data for a user and date.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> GetBoundaryMeterMapData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            return base.Channel.GetBoundaryMeterMapData(usr, date);
        }

        /// <summary>
        /// Starts the boundary map request without blocking; pair it with
        /// EndGetBoundaryMeterMapData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBoundaryMeterMapData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBoundaryMeterMapData(usr, date, callback, asyncState);
        }

        /// <summary>
        /// Returns the boundary meter list for the matching Begin call, or throws the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> EndGetBoundaryMeterMapData(System.IAsyncResult result) {
            return base.Channel.EndGetBoundaryMeterMapData(result);
        }
        
        /// <summary>
        /// Reads the user from index 0 and the date from index 1, as packed by
        /// GetBoundaryMeterMapDataAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetBoundaryMeterMapData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetBoundaryMeterMapData(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// The list of boundary meters becomes the only element of the Results array.
        /// </summary>
        private object[] OnEndGetBoundaryMeterMapData(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> retVal = this.EndGetBoundaryMeterMapData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetBoundaryMeterMapDataCompleted when handlers are attached.
        /// </summary>
        private void OnGetBoundaryMeterMapDataCompleted(object state) {
            if ((this.GetBoundaryMeterMapDataCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBoundaryMeterMapDataCompleted(this, new GetBoundaryMeterMapDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void GetBoundaryMeterMapDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            this.GetBoundaryMeterMapDataAsync(usr, date, null);
        }
        
        /// <summary>
        /// Lazily creates and stores the begin, end and completion delegates, then queues the call.
        /// </summary>
        public void GetBoundaryMeterMapDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetBoundaryMeterMapDataDelegate == null)) {
                this.onBeginGetBoundaryMeterMapDataDelegate = new BeginOperationDelegate(this.OnBeginGetBoundaryMeterMapData);
            }
            if ((this.onEndGetBoundaryMeterMapDataDelegate == null)) {
                this.onEndGetBoundaryMeterMapDataDelegate = new EndOperationDelegate(this.OnEndGetBoundaryMeterMapData);
            }
            if ((this.onGetBoundaryMeterMapDataCompletedDelegate == null)) {
                this.onGetBoundaryMeterMapDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoundaryMeterMapDataCompleted);
            }
            // User then date, matching OnBeginGetBoundaryMeterMapData.
            base.InvokeAsync(this.onBeginGetBoundaryMeterMapDataDelegate, new object[] {
                        usr,
                        date}, this.onEndGetBoundaryMeterMapDataDelegate, this.onGetBoundaryMeterMapDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns a single int count for the user rather than a list.
        /// </summary>
        public int GetNumberOfOutages(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetNumberOfOutages(usr);
        }

        /// <summary>
        /// Starts the outage count request; the count is read with EndGetNumberOfOutages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNumberOfOutages(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNumberOfOutages(usr, callback, asyncState);
        }

        /// <summary>
        /// Yields the int from the matching Begin call; a failed call throws here instead of
        /// returning a value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetNumberOfOutages(System.IAsyncResult result) {
            return base.Channel.EndGetNumberOfOutages(result);
        }
        
        /// <summary>
        /// Only the user is packed, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetNumberOfOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetNumberOfOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into the object array, so whatever reads Results must unbox it as int.
        /// </summary>
        private object[] OnEndGetNumberOfOutages(System.IAsyncResult result) {
            int retVal = this.EndGetNumberOfOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetNumberOfOutagesCompleted on the captured context if there is a subscriber.
        /// </summary>
        private void OnGetNumberOfOutagesCompleted(object state) {
            if ((this.GetNumberOfOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNumberOfOutagesCompleted(this, new GetNumberOfOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends a null user state.
        /// </summary>
        public void GetNumberOfOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetNumberOfOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// Sets up the three delegates on first use and starts the count request through
        /// InvokeAsync.
        /// </summary>
        public void GetNumberOfOutagesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetNumberOfOutagesDelegate == null)) {
                this.onBeginGetNumberOfOutagesDelegate = new BeginOperationDelegate(this.OnBeginGetNumberOfOutages);
            }
            if ((this.onEndGetNumberOfOutagesDelegate == null)) {
                this.onEndGetNumberOfOutagesDelegate = new EndOperationDelegate(this.OnEndGetNumberOfOutages);
            }
            if ((this.onGetNumberOfOutagesCompletedDelegate == null)) {
                this.onGetNumberOfOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNumberOfOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetNumberOfOutagesDelegate, new object[] {
                        usr}, this.onEndGetNumberOfOutagesDelegate, this.onGetNumberOfOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns one MeterLoadingStats object for a read date rather than a list; here the date
        /// comes before the user.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.MeterLoadingStats GetMeterLoadedStatistics(System.DateTime readDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMeterLoadedStatistics(readDate, usr);
        }

        /// <summary>
        /// Starts the meter loading statistics request with the date first and the user second.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterLoadedStatistics(System.DateTime readDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterLoadedStatistics(readDate, usr, callback, asyncState);
        }

        /// <summary>
        /// Yields the statistics object for the matching Begin call, or throws the error the call
        /// produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.MeterLoadingStats EndGetMeterLoadedStatistics(System.IAsyncResult result) {
            return base.Channel.EndGetMeterLoadedStatistics(result);
        }
        
        /// <summary>
        /// Index 0 is the read date and index 1 the user, the reverse of the ByDate operations
        /// above.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterLoadedStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime readDate = ((System.DateTime)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetMeterLoadedStatistics(readDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single statistics object as the only Results entry.
        /// </summary>
        private object[] OnEndGetMeterLoadedStatistics(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.MeterLoadingStats retVal = this.EndGetMeterLoadedStatistics(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMeterLoadedStatisticsCompleted only when a handler is attached.
        /// </summary>
        private void OnGetMeterLoadedStatisticsCompleted(object state) {
            if ((this.GetMeterLoadedStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterLoadedStatisticsCompleted(this, new GetMeterLoadedStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards date and user with a null user state.
        /// </summary>
        public void GetMeterLoadedStatisticsAsync(System.DateTime readDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMeterLoadedStatisticsAsync(readDate, usr, null);
        }
        
        /// <summary>
        /// Delegate fields are filled once and reused on later calls from this client.
        /// </summary>
        public void GetMeterLoadedStatisticsAsync(System.DateTime readDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMeterLoadedStatisticsDelegate == null)) {
                this.onBeginGetMeterLoadedStatisticsDelegate = new BeginOperationDelegate(this.OnBeginGetMeterLoadedStatistics);
            }
            if ((this.onEndGetMeterLoadedStatisticsDelegate == null)) {
                this.onEndGetMeterLoadedStatisticsDelegate = new EndOperationDelegate(this.OnEndGetMeterLoadedStatistics);
            }
            if ((this.onGetMeterLoadedStatisticsCompletedDelegate == null)) {
                this.onGetMeterLoadedStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterLoadedStatisticsCompleted);
            }
            // readDate then usr, matching the casts in OnBeginGetMeterLoadedStatistics; reversing
            // them would fail the DateTime cast at index 0.
            base.InvokeAsync(this.onBeginGetMeterLoadedStatisticsDelegate, new object[] {
                        readDate,
                        usr}, this.onEndGetMeterLoadedStatisticsDelegate, this.onGetMeterLoadedStatisticsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests transformers reported as overloaded between two dates. Nothing here checks that
        /// startDate is not after endDate; both are sent as given.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> GetOverloadedTransformers(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOverloadedTransformers(startDate, endDate, usr);
        }

        /// <summary>
        /// Non-blocking form with the same start, end and user order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOverloadedTransformers(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOverloadedTransformers(startDate, endDate, usr, callback, asyncState);
        }

        /// <summary>
        /// Collects the transformer list for the matching BeginGetOverloadedTransformers call, or
        /// throws the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> EndGetOverloadedTransformers(System.IAsyncResult result) {
            return base.Channel.EndGetOverloadedTransformers(result);
        }
        
        /// <summary>
        /// Indexes 0 and 1 are both DateTime, so swapping start and end when packing would not
        /// throw and would send a reversed range.
        /// </summary>
        private System.IAsyncResult OnBeginGetOverloadedTransformers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetOverloadedTransformers(startDate, endDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the transformer list as the single Results element.
        /// </summary>
        private object[] OnEndGetOverloadedTransformers(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> retVal = this.EndGetOverloadedTransformers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOverloadedTransformersCompleted on the captured context when it has
        /// subscribers.
        /// </summary>
        private void OnGetOverloadedTransformersCompleted(object state) {
            if ((this.GetOverloadedTransformersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOverloadedTransformersCompleted(this, new GetOverloadedTransformersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes the three arguments on with null as the user state to the overload that also
        /// takes a userState.
        /// </summary>
        public void GetOverloadedTransformersAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOverloadedTransformersAsync(startDate, endDate, usr, null);
        }
    }
}
