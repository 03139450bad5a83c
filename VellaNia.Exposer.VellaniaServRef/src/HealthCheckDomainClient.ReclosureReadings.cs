/*
 * Exposes reclosure queries of the IHealthCheckDomain contract through ClientBase in three calling
 * styles: blocking methods that forward straight to base.Channel, Begin/End pairs for the
 * IAsyncResult pattern, and event-based Async methods. Each Async method packs its arguments into
 * an object array and hands ClientBase.InvokeAsync three delegates. InvokeAsync calls the OnBegin
 * method, which unpacks the array by position and calls the matching Begin method. It then calls
 * the OnEnd method, which calls End and wraps the result in a one-element array, and finally posts
 * the OnCompleted callback, which raises the matching Completed event. The delegate fields are
 * per-instance state filled on first use and reused afterwards, and each packed array's order must
 * match the indices its OnBegin method reads.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    /// <remarks/>
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <summary>
        /// Starts the GetReclosures operation without blocking and reports through a completion
        /// callback. userState comes back unchanged as UserState in the event arguments, so a
        /// caller issuing several overlapping calls can tell the replies apart.
        /// </summary>
        public void GetReclosuresAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            // Each of the three delegates is built on the first call and kept in a field, so later
            // calls on the same client instance reuse the same delegate objects instead of
            // allocating new ones.
            if ((this.onBeginGetReclosuresDelegate == null)) {
                // The begin delegate receives the object array packed below and must unpack it in
                // the same positional order: usr at 0, startDate at 1, endDate at 2.
                this.onBeginGetReclosuresDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosures);
            }
            if ((this.onEndGetReclosuresDelegate == null)) {
                // The end delegate turns the finished IAsyncResult into the object array that
                // InvokeAsync later exposes as Results on the completion arguments.
                this.onEndGetReclosuresDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosures);
            }
            if ((this.onGetReclosuresCompletedDelegate == null)) {
                // InvokeAsync posts the completion through the synchronization context captured
                // when the call started, so on a UI thread the handler runs back on that thread
                // rather than on an I/O thread.
                this.onGetReclosuresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosuresCompleted);
            }
            // InvokeAsync returns at once. The begin delegate runs first, then the end delegate
            // once the reply arrives, then the posted completion callback. An exception thrown by
            // the end step does not escape here; it reaches the callback as Error on its
            // arguments.
            base.InvokeAsync(this.onBeginGetReclosuresDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetReclosuresDelegate, this.onGetReclosuresCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies, and a fault or communication
        /// failure is thrown from here rather than returned. The arguments reach the contract as
        /// given, with no check for a null user or for startDate falling after endDate.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.Reclosure GetReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            return base.Channel.GetReclosureReadings(usr, startDate, endDate, reclosureName);
        }
        
        /// <summary>
        /// Advanced browsability hides the Begin/End pair from the default IntelliSense list while
        /// leaving it callable. OnBeginGetReclosureReadings also routes the event-based call
        /// through this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, System.AsyncCallback callback, object asyncState) {
            // callback fires once the reply is ready, and asyncState is handed back as AsyncState
            // on the returned IAsyncResult.
            return base.Channel.BeginGetReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginGetReclosureReadings on this same client. It
        /// blocks if the call is still running and rethrows any error the call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Reclosure EndGetReclosureReadings(System.IAsyncResult result) {
            return base.Channel.EndGetReclosureReadings(result);
        }
        
        /// <summary>
        /// Unpacks the array built in GetReclosureReadingsAsync by position: index 0 is the user, 1
        /// and 2 the dates, 3 the name. The DateTime casts unbox, so a slot holding any other type
        /// would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            string reclosureName = ((string)(inValues[3]));
            return this.BeginGetReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array, so the result sits at index 0 of
        /// the Results later handed to the completed event arguments.
        /// </summary>
        private object[] OnEndGetReclosureReadings(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Reclosure retVal = this.EndGetReclosureReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that InvokeAsync posted. It is recast here,
        /// and its results, error, cancel flag and user state are copied into the typed
        /// GetReclosureReadingsCompletedEventArgs.
        /// </summary>
        private void OnGetReclosureReadingsCompleted(object state) {
            // With no handler subscribed, the reply is dropped without notice, including any error
            // it carried.
            if ((this.GetReclosureReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureReadingsCompleted(this, new GetReclosureReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, which leaves handlers nothing to tell overlapping calls apart
        /// by.
        /// </summary>
        public void GetReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            this.GetReclosureReadingsAsync(usr, startDate, endDate, reclosureName, null);
        }
        
        /// <summary>
        /// Same pattern as GetReclosuresAsync with a fourth packed argument, reclosureName, which
        /// OnBeginGetReclosureReadings reads back from index 3.
        /// </summary>
        public void GetReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, object userState) {
            if ((this.onBeginGetReclosureReadingsDelegate == null)) {
                this.onBeginGetReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosureReadings);
            }
            if ((this.onEndGetReclosureReadingsDelegate == null)) {
                this.onEndGetReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosureReadings);
            }
            if ((this.onGetReclosureReadingsCompletedDelegate == null)) {
                this.onGetReclosureReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureReadingsCompleted);
            }
            // Trace: a call with (u, d1, d2, name) packs [u, d1, d2, name], and
            // OnBeginGetReclosureReadings reads it back as usr=u, startDate=d1, endDate=d2,
            // reclosureName=name.
            base.InvokeAsync(this.onBeginGetReclosureReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate,
                        reclosureName}, this.onEndGetReclosureReadingsDelegate, this.onGetReclosureReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same user, date range and name as GetReclosureReadings but returns a list of
        /// ReclosureReading items instead of one Reclosure. The list comes straight from the
        /// channel with no processing here.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> GetAverageReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            return base.Channel.GetAverageReclosureReadings(usr, startDate, endDate, reclosureName);
        }
        
        /// <summary>
        /// Hidden from default IntelliSense like the other Begin methods, but still the path
        /// OnBeginGetAverageReclosureReadings uses for the event-based call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAverageReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAverageReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginGetAverageReclosureReadings on this client;
        /// errors from the call surface here as exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> EndGetAverageReclosureReadings(System.IAsyncResult result) {
            return base.Channel.EndGetAverageReclosureReadings(result);
        }
        
        /// <summary>
        /// Reads four slots in the order GetAverageReclosureReadingsAsync packs them, so changing
        /// the order on one side alone would break the casts.
        /// </summary>
        private System.IAsyncResult OnBeginGetAverageReclosureReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            string reclosureName = ((string)(inValues[3]));
            return this.BeginGetAverageReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// The list goes out as element 0 of a one-element array, the shape InvokeAsync expects
        /// back from an end delegate.
        /// </summary>
        private object[] OnEndGetAverageReclosureReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> retVal = this.EndGetAverageReclosureReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context captured by InvokeAsync and raises
        /// GetAverageReclosureReadingsCompleted with the typed arguments built from state.
        /// </summary>
        private void OnGetAverageReclosureReadingsCompleted(object state) {
            // Skipped entirely when nothing is subscribed, so the result and any error are
            // discarded.
            if ((this.GetAverageReclosureReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAverageReclosureReadingsCompleted(this, new GetAverageReclosureReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetAverageReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            this.GetAverageReclosureReadingsAsync(usr, startDate, endDate, reclosureName, null);
        }
        
        /// <summary>
        /// Builds its three delegates on first use and reuses them on every later call from this
        /// client instance.
        /// </summary>
        public void GetAverageReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, object userState) {
            if ((this.onBeginGetAverageReclosureReadingsDelegate == null)) {
                this.onBeginGetAverageReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAverageReclosureReadings);
            }
            if ((this.onEndGetAverageReclosureReadingsDelegate == null)) {
                this.onEndGetAverageReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAverageReclosureReadings);
            }
            if ((this.onGetAverageReclosureReadingsCompletedDelegate == null)) {
                this.onGetAverageReclosureReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAverageReclosureReadingsCompleted);
            }
            // The array order usr, startDate, endDate, reclosureName must match indices 0 to 3 in
            // OnBeginGetAverageReclosureReadings.
            base.InvokeAsync(this.onBeginGetAverageReclosureReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate,
                        reclosureName}, this.onEndGetAverageReclosureReadingsDelegate, this.onGetAverageReclosureReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same argument set as the average and minimum queries; the three differ only in which
        /// contract operation base.Channel invokes.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> GetMaxReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            return base.Channel.GetMaxReclosureReadings(usr, startDate, endDate, reclosureName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMaxReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, System.AsyncCallback callback, object asyncState) {
            // Forwards the callback and asyncState to the channel unchanged.
            return base.Channel.BeginGetMaxReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> EndGetMaxReclosureReadings(System.IAsyncResult result) {
            // Blocks until the call behind result completes and rethrows any error it raised.
            return base.Channel.EndGetMaxReclosureReadings(result);
        }
        
        /// <summary>
        /// Indices 0 to 3 must stay aligned with the array order in GetMaxReclosureReadingsAsync.
        /// Reordering one side alone would, for example, hand a DateTime to the string cast at
        /// index 3 and throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetMaxReclosureReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            string reclosureName = ((string)(inValues[3]));
            return this.BeginGetMaxReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the list as the single element InvokeAsync needs, at index 0 of Results.
        /// </summary>
        private object[] OnEndGetMaxReclosureReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> retVal = this.EndGetMaxReclosureReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards error, cancellation and user state from the untyped arguments so handlers check
        /// Error before reading the result.
        /// </summary>
        private void OnGetMaxReclosureReadingsCompleted(object state) {
            if ((this.GetMaxReclosureReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMaxReclosureReadingsCompleted(this, new GetMaxReclosureReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetMaxReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            this.GetMaxReclosureReadingsAsync(usr, startDate, endDate, reclosureName, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the begin, end and completion delegates for this operation on
        /// first use.
        /// </summary>
        public void GetMaxReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, object userState) {
            if ((this.onBeginGetMaxReclosureReadingsDelegate == null)) {
                this.onBeginGetMaxReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMaxReclosureReadings);
            }
            if ((this.onEndGetMaxReclosureReadingsDelegate == null)) {
                this.onEndGetMaxReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMaxReclosureReadings);
            }
            if ((this.onGetMaxReclosureReadingsCompletedDelegate == null)) {
                this.onGetMaxReclosureReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMaxReclosureReadingsCompleted);
            }
            // Packs four arguments in the order OnBeginGetMaxReclosureReadings unpacks them.
            base.InvokeAsync(this.onBeginGetMaxReclosureReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate,
                        reclosureName}, this.onEndGetMaxReclosureReadingsDelegate, this.onGetMaxReclosureReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the channel's list unchanged and throws on faults.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> GetMinReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            return base.Channel.GetMinReclosureReadings(usr, startDate, endDate, reclosureName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMinReclosureReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel's Begin operation with callback and asyncState unchanged.
            return base.Channel.BeginGetMinReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> EndGetMinReclosureReadings(System.IAsyncResult result) {
            // Pairs with BeginGetMinReclosureReadings and rethrows any error from that call.
            return base.Channel.EndGetMinReclosureReadings(result);
        }
        
        /// <summary>
        /// Positional unpacking matching GetMinReclosureReadingsAsync: user, start date, end date,
        /// name.
        /// </summary>
        private System.IAsyncResult OnBeginGetMinReclosureReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            string reclosureName = ((string)(inValues[3]));
            return this.BeginGetMinReclosureReadings(usr, startDate, endDate, reclosureName, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array so the result lands at index 0 of the completion Results.
        /// </summary>
        private object[] OnEndGetMinReclosureReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ReclosureReading> retVal = this.EndGetMinReclosureReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMinReclosureReadingsCompleted only when a handler exists; otherwise the reply,
        /// error included, is dropped.
        /// </summary>
        private void OnGetMinReclosureReadingsCompleted(object state) {
            if ((this.GetMinReclosureReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMinReclosureReadingsCompleted(this, new GetMinReclosureReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetMinReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName) {
            this.GetMinReclosureReadingsAsync(usr, startDate, endDate, reclosureName, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other Async methods, keyed to the Min operation's own
        /// fields.
        /// </summary>
        public void GetMinReclosureReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, string reclosureName, object userState) {
            if ((this.onBeginGetMinReclosureReadingsDelegate == null)) {
                this.onBeginGetMinReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMinReclosureReadings);
            }
            if ((this.onEndGetMinReclosureReadingsDelegate == null)) {
                this.onEndGetMinReclosureReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMinReclosureReadings);
            }
            if ((this.onGetMinReclosureReadingsCompletedDelegate == null)) {
                this.onGetMinReclosureReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMinReclosureReadingsCompleted);
            }
            // The argument order here fixes the indices read in OnBeginGetMinReclosureReadings.
            base.InvokeAsync(this.onBeginGetMinReclosureReadingsDelegate, new object[] {
                        usr,
                        startDate,
                        endDate,
                        reclosureName}, this.onEndGetMinReclosureReadingsDelegate, this.onGetMinReclosureReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a single date instead of a start and end, and returns Reclosure items straight
        /// from the channel.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosuresInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            return base.Channel.GetReclosuresInterval(usr, date);
        }
        
        /// <summary>
        /// Two data arguments plus callback and asyncState, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosuresInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosuresInterval(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Must get the IAsyncResult from BeginGetReclosuresInterval and rethrows any error from
        /// that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosuresInterval(System.IAsyncResult result) {
            return base.Channel.EndGetReclosuresInterval(result);
        }
        
        /// <summary>
        /// The packed array has only two slots, so the date is at index 1; reading index 2 here
        /// would throw IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosuresInterval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetReclosuresInterval(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list so it appears at index 0 of the completion Results.
        /// </summary>
        private object[] OnEndGetReclosuresInterval(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosuresInterval(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetReclosuresIntervalCompletedEventArgs from the posted state when a handler is
        /// subscribed.
        /// </summary>
        private void OnGetReclosuresIntervalCompleted(object state) {
            if ((this.GetReclosuresIntervalCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosuresIntervalCompleted(this, new GetReclosuresIntervalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetReclosuresIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            this.GetReclosuresIntervalAsync(usr, date, null);
        }
        
        /// <summary>
        /// Builds the three delegates once per client instance and reuses them afterwards.
        /// </summary>
        public void GetReclosuresIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetReclosuresIntervalDelegate == null)) {
                this.onBeginGetReclosuresIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosuresInterval);
            }
            if ((this.onEndGetReclosuresIntervalDelegate == null)) {
                this.onEndGetReclosuresIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosuresInterval);
            }
            if ((this.onGetReclosuresIntervalCompletedDelegate == null)) {
                this.onGetReclosuresIntervalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosuresIntervalCompleted);
            }
            // Packs usr then date, matching indices 0 and 1 in OnBeginGetReclosuresInterval.
            base.InvokeAsync(this.onBeginGetReclosuresIntervalDelegate, new object[] {
                        usr,
                        date}, this.onEndGetReclosuresIntervalDelegate, this.onGetReclosuresIntervalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user, with no date arguments, and returns the channel's list as is.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosureDataRealtime(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetReclosureDataRealtime(usr);
        }
        
        /// <summary>
        /// Only the user is sent; callback and asyncState pass through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureDataRealtime(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReclosureDataRealtime(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call completes and rethrows its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosureDataRealtime(System.IAsyncResult result) {
            return base.Channel.EndGetReclosureDataRealtime(result);
        }
        
        /// <summary>
        /// Only index 0 is read, because GetReclosureDataRealtimeAsync packs just the user.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureDataRealtime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetReclosureDataRealtime(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list as the single element of the results array.
        /// </summary>
        private object[] OnEndGetReclosureDataRealtime(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosureDataRealtime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies results, error, cancellation and user state into the typed event arguments before
        /// raising the event.
        /// </summary>
        private void OnGetReclosureDataRealtimeCompleted(object state) {
            if ((this.GetReclosureDataRealtimeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureDataRealtimeCompleted(this, new GetReclosureDataRealtimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetReclosureDataRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetReclosureDataRealtimeAsync(usr, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use, as the other Async methods do for their own
        /// operations.
        /// </summary>
        public void GetReclosureDataRealtimeAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetReclosureDataRealtimeDelegate == null)) {
                this.onBeginGetReclosureDataRealtimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosureDataRealtime);
            }
            if ((this.onEndGetReclosureDataRealtimeDelegate == null)) {
                this.onEndGetReclosureDataRealtimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosureDataRealtime);
            }
            if ((this.onGetReclosureDataRealtimeCompletedDelegate == null)) {
                this.onGetReclosureDataRealtimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureDataRealtimeCompleted);
            }
            // A one-slot array holding only the user.
            base.InvokeAsync(this.onBeginGetReclosureDataRealtimeDelegate, new object[] {
                        usr}, this.onEndGetReclosureDataRealtimeDelegate, this.onGetReclosureDataRealtimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same parameters and return type as GetReclosuresInterval but invokes the separate
        /// contract operation GetReclosureDataInterval.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosureDataInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            return base.Channel.GetReclosureDataInterval(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureDataInterval(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            // Forwards user, date, callback and asyncState to the channel unchanged.
            return base.Channel.BeginGetReclosureDataInterval(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosureDataInterval(System.IAsyncResult result) {
            // Must receive the IAsyncResult from BeginGetReclosureDataInterval; errors surface
            // here.
            return base.Channel.EndGetReclosureDataInterval(result);
        }
        
        /// <summary>
        /// Two-slot unpacking: user at 0, date at 1, matching GetReclosureDataIntervalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureDataInterval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetReclosureDataInterval(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Places the list at index 0 of the array handed back to InvokeAsync.
        /// </summary>
        private object[] OnEndGetReclosureDataInterval(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosureDataInterval(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetReclosureDataIntervalCompleted only when subscribed; otherwise the reply is
        /// dropped.
        /// </summary>
        private void OnGetReclosureDataIntervalCompleted(object state) {
            if ((this.GetReclosureDataIntervalCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureDataIntervalCompleted(this, new GetReclosureDataIntervalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetReclosureDataIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date) {
            this.GetReclosureDataIntervalAsync(usr, date, null);
        }
        
        /// <summary>
        /// First use creates the three delegates; later calls reuse the cached ones.
        /// </summary>
        public void GetReclosureDataIntervalAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetReclosureDataIntervalDelegate == null)) {
                this.onBeginGetReclosureDataIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosureDataInterval);
            }
            if ((this.onEndGetReclosureDataIntervalDelegate == null)) {
                this.onEndGetReclosureDataIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosureDataInterval);
            }
            if ((this.onGetReclosureDataIntervalCompletedDelegate == null)) {
                this.onGetReclosureDataIntervalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureDataIntervalCompleted);
            }
            // Array order usr, date must match OnBeginGetReclosureDataInterval.
            base.InvokeAsync(this.onBeginGetReclosureDataIntervalDelegate, new object[] {
                        usr,
                        date}, this.onEndGetReclosureDataIntervalDelegate, this.onGetReclosureDataIntervalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Date-range query without a name, returning the channel's list of Reclosure items
        /// unchanged.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosureData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetReclosureData(usr, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureData(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            // Forwards the range, callback and asyncState to the channel unchanged.
            return base.Channel.BeginGetReclosureData(usr, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosureData(System.IAsyncResult result) {
            // Pairs with BeginGetReclosureData and rethrows any error from it.
            return base.Channel.EndGetReclosureData(result);
        }
        
        /// <summary>
        /// Three-slot unpacking: user at 0, start at 1, end at 2, as GetReclosureDataAsync packs
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetReclosureData(usr, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as the sole element of Results.
        /// </summary>
        private object[] OnEndGetReclosureData(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosureData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetReclosureDataCompleted with the typed arguments when a handler is attached.
        /// </summary>
        private void OnGetReclosureDataCompleted(object state) {
            if ((this.GetReclosureDataCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureDataCompleted(this, new GetReclosureDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Defaults userState to null.
        /// </summary>
        public void GetReclosureDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetReclosureDataAsync(usr, startDate, endDate, null);
        }
        
        /// <summary>
        /// Lazy creation and reuse of this operation's begin, end and completion delegates.
        /// </summary>
        public void GetReclosureDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetReclosureDataDelegate == null)) {
                this.onBeginGetReclosureDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReclosureData);
            }
            if ((this.onEndGetReclosureDataDelegate == null)) {
                this.onEndGetReclosureDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReclosureData);
            }
            if ((this.onGetReclosureDataCompletedDelegate == null)) {
                this.onGetReclosureDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReclosureDataCompleted);
            }
            // Packs the three arguments in the order the begin delegate reads them.
            base.InvokeAsync(this.onBeginGetReclosureDataDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetReclosureDataDelegate, this.onGetReclosureDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike GetAverageReclosureReadings, which takes a reclosure name and returns
        /// ReclosureReading items, this takes no name and returns Reclosure items.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> GetReclosureAverageReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetReclosureAverageReadings(usr, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReclosureAverageReadings(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            // Forwards the range, callback and asyncState unchanged.
            return base.Channel.BeginGetReclosureAverageReadings(usr, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> EndGetReclosureAverageReadings(System.IAsyncResult result) {
            // Blocks until the matching Begin call finishes and rethrows its error.
            return base.Channel.EndGetReclosureAverageReadings(result);
        }
        
        /// <summary>
        /// Three-slot unpacking in the order user, start date, end date.
        /// </summary>
        private System.IAsyncResult OnBeginGetReclosureAverageReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetReclosureAverageReadings(usr, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list at index 0 of a one-element array, as InvokeAsync expects.
        /// </summary>
        private object[] OnEndGetReclosureAverageReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Reclosure> retVal = this.EndGetReclosureAverageReadings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When a handler is subscribed, converts the posted state into
        /// GetReclosureAverageReadingsCompletedEventArgs and raises the event; otherwise the reply
        /// and any error are discarded.
        /// </summary>
        private void OnGetReclosureAverageReadingsCompleted(object state) {
            if ((this.GetReclosureAverageReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReclosureAverageReadingsCompleted(this, new GetReclosureAverageReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState along with the user and date range.
        /// </summary>
        public void GetReclosureAverageReadingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetReclosureAverageReadingsAsync(usr, startDate, endDate, null);
        }
    }
}
