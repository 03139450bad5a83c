namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Starts the call without blocking. The outcome never comes back as a return value or an
        /// exception here; it arrives only through the matching Completed event. The three
        /// delegates are built on first use and kept in fields, so later calls reuse them instead
        /// of allocating new ones.
        /// </summary>
        public void GetOverloadedTransformersAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // This null check takes no lock. Two threads calling at once may each create a
            // delegate, but both wrap the same method, so whichever one is kept behaves the same.
            if ((this.onBeginGetOverloadedTransformersDelegate == null)) {
                this.onBeginGetOverloadedTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOverloadedTransformers);
            }
            if ((this.onEndGetOverloadedTransformersDelegate == null)) {
                this.onEndGetOverloadedTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOverloadedTransformers);
            }
            if ((this.onGetOverloadedTransformersCompletedDelegate == null)) {
                this.onGetOverloadedTransformersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOverloadedTransformersCompleted);
            }
            // The begin handler reads this array back by position. The order here (start date, end
            // date, user) must match the indexes it reads, or the casts there fail.
            base.InvokeAsync(this.onBeginGetOverloadedTransformersDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetOverloadedTransformersDelegate, this.onGetOverloadedTransformersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service answers. A service fault or a transport failure surfaces as an
        /// exception from this call. The two dates are sent exactly as given; nothing here checks
        /// that startDate comes before endDate.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> GetTransformersLoads(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformersLoads(startDate, endDate, usr);
        }
        
        /// <summary>
        /// Begin and End form a pair: EndGetTransformersLoads must receive the IAsyncResult
        /// returned here, exactly once. The Advanced attribute only hides the pair from editor
        /// completion; callers can still use it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformersLoads(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformersLoads(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> EndGetTransformersLoads(System.IAsyncResult result) {
            return base.Channel.EndGetTransformersLoads(result);
        }
        
        /// <summary>
        /// Adapter for InvokeAsync that unpacks the positional array built in
        /// GetTransformersLoadsAsync. Indexes 0 and 1 are unboxed as DateTime, so a null in those
        /// slots throws NullReferenceException and a value of another type throws
        /// InvalidCastException. Index 2 may be null, since User is a reference type.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformersLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetTransformersLoads(startDate, endDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. InvokeAsync hands this array on as
        /// Results of the completed args, so the list always sits at index 0.
        /// </summary>
        private object[] OnEndGetTransformersLoads(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> retVal = this.EndGetTransformersLoads(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback given to InvokeAsync, so it is posted to the
        /// synchronization context captured when the call started, such as a UI thread. If
        /// GetTransformersLoadsCompleted has no subscriber, the result and any error are dropped
        /// without notice.
        /// </summary>
        private void OnGetTransformersLoadsCompleted(object state) {
            if ((this.GetTransformersLoadsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by ClientBase. When the begin
                // or end step threw, Error carries that exception, and Results does not hold a
                // usable list.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformersLoadsCompleted(this, new GetTransformersLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so completions from overlapping calls cannot be told apart by
        /// their state.
        /// </summary>
        public void GetTransformersLoadsAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformersLoadsAsync(startDate, endDate, usr, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods. OnBeginGetTransformersLoads reads
        /// the array below at indexes 0 to 2.
        /// </summary>
        public void GetTransformersLoadsAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformersLoadsDelegate == null)) {
                this.onBeginGetTransformersLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformersLoads);
            }
            if ((this.onEndGetTransformersLoadsDelegate == null)) {
                this.onEndGetTransformersLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformersLoads);
            }
            if ((this.onGetTransformersLoadsCompletedDelegate == null)) {
                this.onGetTransformersLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformersLoadsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformersLoadsDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetTransformersLoadsDelegate, this.onGetTransformersLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same arguments and returns the same type as GetTransformersLoads, but it calls
        /// a separate service operation, so the two are not interchangeable.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> GetTransformers(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformers(startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformers(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformers(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> EndGetTransformers(System.IAsyncResult result) {
            return base.Channel.EndGetTransformers(result);
        }
        
        /// <summary>
        /// Same three-slot layout as OnBeginGetTransformersLoads: start date, end date, user.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetTransformers(startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformers(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Transformer> retVal = this.EndGetTransformers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetTransformersCompleted, the returned list and any error are
        /// discarded.
        /// </summary>
        private void OnGetTransformersCompleted(object state) {
            if ((this.GetTransformersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformersCompleted(this, new GetTransformersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformersAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformersAsync(startDate, endDate, usr, null);
        }
        
        public void GetTransformersAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformersDelegate == null)) {
                this.onBeginGetTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformers);
            }
            if ((this.onEndGetTransformersDelegate == null)) {
                this.onEndGetTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformers);
            }
            if ((this.onGetTransformersCompletedDelegate == null)) {
                this.onGetTransformersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformersCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformersDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetTransformersDelegate, this.onGetTransformersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns TransformerLoad entries rather than Transformer objects and takes a transformer
        /// ID first. The ID is passed unchanged, so a null or empty string reaches the service as
        /// is.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> GetTransformerLoads(string transformerID, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformerLoads(transformerID, startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLoads(string transformerID, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLoads(transformerID, startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> EndGetTransformerLoads(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLoads(result);
        }
        
        /// <summary>
        /// transformerID takes index 0 here, which shifts the dates to 1 and 2 and the user to 3.
        /// The array in GetTransformerLoadsAsync must keep that layout; if a date were placed
        /// first, the string cast on index 0 would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string transformerID = ((string)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginGetTransformerLoads(transformerID, startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformerLoads(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> retVal = this.EndGetTransformerLoads(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerLoadsCompleted(object state) {
            if ((this.GetTransformerLoadsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerLoadsCompleted(this, new GetTransformerLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void GetTransformerLoadsAsync(string transformerID, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformerLoadsAsync(transformerID, startDate, endDate, usr, null);
        }
        
        public void GetTransformerLoadsAsync(string transformerID, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformerLoadsDelegate == null)) {
                this.onBeginGetTransformerLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerLoads);
            }
            if ((this.onEndGetTransformerLoadsDelegate == null)) {
                this.onEndGetTransformerLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerLoads);
            }
            if ((this.onGetTransformerLoadsCompletedDelegate == null)) {
                this.onGetTransformerLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLoadsCompleted);
            }
            // The ID goes first to line up with the index reads in OnBeginGetTransformerLoads.
            base.InvokeAsync(this.onBeginGetTransformerLoadsDelegate, new object[] {
                        transformerID,
                        startDate,
                        endDate,
                        usr}, this.onEndGetTransformerLoadsDelegate, this.onGetTransformerLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same element type as GetTransformerLoads but takes no transformer ID, only the date
        /// range and user.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> GetAllTransformerLoads(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllTransformerLoads(startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllTransformerLoads(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllTransformerLoads(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> EndGetAllTransformerLoads(System.IAsyncResult result) {
            return base.Channel.EndGetAllTransformerLoads(result);
        }
        
        /// <summary>
        /// Three slots, dates first, unlike the four-slot layout of OnBeginGetTransformerLoads.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllTransformerLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetAllTransformerLoads(startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllTransformerLoads(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad> retVal = this.EndGetAllTransformerLoads(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion is posted to the captured context; with no subscriber the list is lost.
        /// </summary>
        private void OnGetAllTransformerLoadsCompleted(object state) {
            if ((this.GetAllTransformerLoadsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllTransformerLoadsCompleted(this, new GetAllTransformerLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllTransformerLoadsAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllTransformerLoadsAsync(startDate, endDate, usr, null);
        }
        
        public void GetAllTransformerLoadsAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllTransformerLoadsDelegate == null)) {
                this.onBeginGetAllTransformerLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllTransformerLoads);
            }
            if ((this.onEndGetAllTransformerLoadsDelegate == null)) {
                this.onEndGetAllTransformerLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllTransformerLoads);
            }
            if ((this.onGetAllTransformerLoadsCompletedDelegate == null)) {
                this.onGetAllTransformerLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllTransformerLoadsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllTransformerLoadsDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetAllTransformerLoadsDelegate, this.onGetAllTransformerLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a single readingDate instead of a range and returns a nested list. Each inner list
        /// is its own TransformerLoad list; the meaning of the outer grouping comes from the
        /// service contract.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad>> GetAllTransformerMinMaxLoads(System.DateTime readingDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllTransformerMinMaxLoads(readingDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllTransformerMinMaxLoads(System.DateTime readingDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllTransformerMinMaxLoads(readingDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad>> EndGetAllTransformerMinMaxLoads(System.IAsyncResult result) {
            return base.Channel.EndGetAllTransformerMinMaxLoads(result);
        }
        
        /// <summary>
        /// Only two slots: readingDate at 0 and usr at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllTransformerMinMaxLoads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime readingDate = ((System.DateTime)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetAllTransformerMinMaxLoads(readingDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The nested list is still a single result, so Results holds exactly one element, the
        /// outer list.
        /// </summary>
        private object[] OnEndGetAllTransformerMinMaxLoads(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.TransformerLoad>> retVal = this.EndGetAllTransformerMinMaxLoads(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllTransformerMinMaxLoadsCompleted(object state) {
            if ((this.GetAllTransformerMinMaxLoadsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllTransformerMinMaxLoadsCompleted(this, new GetAllTransformerMinMaxLoadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllTransformerMinMaxLoadsAsync(System.DateTime readingDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllTransformerMinMaxLoadsAsync(readingDate, usr, null);
        }
        
        /// <summary>
        /// The array below has two elements, matching the two indexes read in
        /// OnBeginGetAllTransformerMinMaxLoads.
        /// </summary>
        public void GetAllTransformerMinMaxLoadsAsync(System.DateTime readingDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllTransformerMinMaxLoadsDelegate == null)) {
                this.onBeginGetAllTransformerMinMaxLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllTransformerMinMaxLoads);
            }
            if ((this.onEndGetAllTransformerMinMaxLoadsDelegate == null)) {
                this.onEndGetAllTransformerMinMaxLoadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllTransformerMinMaxLoads);
            }
            if ((this.onGetAllTransformerMinMaxLoadsCompletedDelegate == null)) {
                this.onGetAllTransformerMinMaxLoadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllTransformerMinMaxLoadsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllTransformerMinMaxLoadsDelegate, new object[] {
                        readingDate,
                        usr}, this.onEndGetAllTransformerMinMaxLoadsDelegate, this.onGetAllTransformerMinMaxLoadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a single Meter, not a list, for one meter number over the given range.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.Meter GetMeterLoad(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMeterLoad(meterNumber, startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterLoad(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterLoad(meterNumber, startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Meter EndGetMeterLoad(System.IAsyncResult result) {
            return base.Channel.EndGetMeterLoad(result);
        }
        
        /// <summary>
        /// meterNumber at 0, dates at 1 and 2, user at 3: the same layout as
        /// OnBeginGetTransformerLoads, with the meter number in place of the transformer ID.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string meterNumber = ((string)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginGetMeterLoad(meterNumber, startDate, endDate, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The single Meter is wrapped like the list results, so Results always has one element.
        /// </summary>
        private object[] OnEndGetMeterLoad(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Meter retVal = this.EndGetMeterLoad(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetMeterLoadCompleted, the Meter and any error are discarded.
        /// </summary>
        private void OnGetMeterLoadCompleted(object state) {
            if ((this.GetMeterLoadCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterLoadCompleted(this, new GetMeterLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterLoadAsync(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMeterLoadAsync(meterNumber, startDate, endDate, usr, null);
        }
        
        public void GetMeterLoadAsync(string meterNumber, System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMeterLoadDelegate == null)) {
                this.onBeginGetMeterLoadDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterLoad);
            }
            if ((this.onEndGetMeterLoadDelegate == null)) {
                this.onEndGetMeterLoadDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterLoad);
            }
            if ((this.onGetMeterLoadCompletedDelegate == null)) {
                this.onGetMeterLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterLoadCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeterLoadDelegate, new object[] {
                        meterNumber,
                        startDate,
                        endDate,
                        usr}, this.onEndGetMeterLoadDelegate, this.onGetMeterLoadCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes one date rather than a start and end. Callers moving over from the range-based
        /// methods must choose which single date to send.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> GetMeterLoadByTransformerID(string transformerID, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMeterLoadByTransformerID(transformerID, date, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterLoadByTransformerID(string transformerID, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterLoadByTransformerID(transformerID, date, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndGetMeterLoadByTransformerID(System.IAsyncResult result) {
            return base.Channel.EndGetMeterLoadByTransformerID(result);
        }
        
        /// <summary>
        /// transformerID at 0, date at 1, usr at 2. There is no end date slot, so this array is
        /// shorter than the range-based ones.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterLoadByTransformerID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string transformerID = ((string)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetMeterLoadByTransformerID(transformerID, date, usr, callback, asyncState);
        }
        
        private object[] OnEndGetMeterLoadByTransformerID(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndGetMeterLoadByTransformerID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeterLoadByTransformerIDCompleted(object state) {
            if ((this.GetMeterLoadByTransformerIDCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterLoadByTransformerIDCompleted(this, new GetMeterLoadByTransformerIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterLoadByTransformerIDAsync(string transformerID, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMeterLoadByTransformerIDAsync(transformerID, date, usr, null);
        }
        
        /// <summary>
        /// The three-element array below must keep the ID, date and user order read in
        /// OnBeginGetMeterLoadByTransformerID.
        /// </summary>
        public void GetMeterLoadByTransformerIDAsync(string transformerID, System.DateTime date, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetMeterLoadByTransformerIDDelegate == null)) {
                this.onBeginGetMeterLoadByTransformerIDDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterLoadByTransformerID);
            }
            if ((this.onEndGetMeterLoadByTransformerIDDelegate == null)) {
                this.onEndGetMeterLoadByTransformerIDDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterLoadByTransformerID);
            }
            if ((this.onGetMeterLoadByTransformerIDCompletedDelegate == null)) {
                this.onGetMeterLoadByTransformerIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterLoadByTransformerIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeterLoadByTransformerIDDelegate, new object[] {
                        transformerID,
                        date,
                        usr}, this.onEndGetMeterLoadByTransformerIDDelegate, this.onGetMeterLoadByTransformerIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Needs no date, only the transformer ID and the user; the result is a single Transformer.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.Transformer GetTransformerDetails(string transformerID, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetTransformerDetails(transformerID, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerDetails(string transformerID, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerDetails(transformerID, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.Transformer EndGetTransformerDetails(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerDetails(result);
        }
        
        /// <summary>
        /// Two slots: transformerID at 0 and usr at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string transformerID = ((string)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginGetTransformerDetails(transformerID, usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformerDetails(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.Transformer retVal = this.EndGetTransformerDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerDetailsCompleted(object state) {
            if ((this.GetTransformerDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerDetailsCompleted(this, new GetTransformerDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerDetailsAsync(string transformerID, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetTransformerDetailsAsync(transformerID, usr, null);
        }
        
        /// <summary>
        /// The array below holds only two elements, matching the two reads in
        /// OnBeginGetTransformerDetails.
        /// </summary>
        public void GetTransformerDetailsAsync(string transformerID, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetTransformerDetailsDelegate == null)) {
                this.onBeginGetTransformerDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerDetails);
            }
            if ((this.onEndGetTransformerDetailsDelegate == null)) {
                this.onEndGetTransformerDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerDetails);
            }
            if ((this.onGetTransformerDetailsCompletedDelegate == null)) {
                this.onGetTransformerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformerDetailsDelegate, new object[] {
                        transformerID,
                        usr}, this.onEndGetTransformerDetailsDelegate, this.onGetTransformerDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns Meter objects for the range. Which readings count as outside the threshold is
        /// decided by the service; this client only forwards the dates and user.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> GetMetersOutsideVoltageThreshold(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetMetersOutsideVoltageThreshold(startDate, endDate, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersOutsideVoltageThreshold(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersOutsideVoltageThreshold(startDate, endDate, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> EndGetMetersOutsideVoltageThreshold(System.IAsyncResult result) {
            return base.Channel.EndGetMetersOutsideVoltageThreshold(result);
        }
        
        /// <summary>
        /// Same three-slot layout as the other range-based handlers.
        /// </summary>
        private System.IAsyncResult OnBeginGetMetersOutsideVoltageThreshold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginGetMetersOutsideVoltageThreshold(startDate, endDate, usr, callback, asyncState);
        }
        
        private object[] OnEndGetMetersOutsideVoltageThreshold(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Meter> retVal = this.EndGetMetersOutsideVoltageThreshold(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber to GetMetersOutsideVoltageThresholdCompleted, the list and any error
        /// are dropped without notice.
        /// </summary>
        private void OnGetMetersOutsideVoltageThresholdCompleted(object state) {
            if ((this.GetMetersOutsideVoltageThresholdCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMetersOutsideVoltageThresholdCompleted(this, new GetMetersOutsideVoltageThresholdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so overlapping calls cannot be told apart in the
        /// completed args.
        /// </summary>
        public void GetMetersOutsideVoltageThresholdAsync(System.DateTime startDate, System.DateTime endDate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetMetersOutsideVoltageThresholdAsync(startDate, endDate, usr, null);
        }
    }
}
