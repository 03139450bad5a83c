namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {

        /// <summary>
        /// Unlike the other operations in this file, switchnum is packed ahead of usr. The begin
        /// handler for this call must therefore read switchnum from index 0 and usr from index 1.
        /// The order here and the indices there must change together.
        /// </summary>
        public void GetSwitchLocationBySwitchNumberAsync(string switchnum, User usr, object userState) {
            if ((this.onBeginGetSwitchLocationBySwitchNumberDelegate == null)) {
                this.onBeginGetSwitchLocationBySwitchNumberDelegate = new BeginOperationDelegate(this.OnBeginGetSwitchLocationBySwitchNumber);
            }
            if ((this.onEndGetSwitchLocationBySwitchNumberDelegate == null)) {
                this.onEndGetSwitchLocationBySwitchNumberDelegate = new EndOperationDelegate(this.OnEndGetSwitchLocationBySwitchNumber);
            }
            if ((this.onGetSwitchLocationBySwitchNumberCompletedDelegate == null)) {
                this.onGetSwitchLocationBySwitchNumberCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSwitchLocationBySwitchNumberCompleted);
            }
            base.InvokeAsync(this.onBeginGetSwitchLocationBySwitchNumberDelegate, new object[] {
                        switchnum,
                        usr}, this.onEndGetSwitchLocationBySwitchNumberDelegate, this.onGetSwitchLocationBySwitchNumberCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service replies, and faults and communication failures surface as
        /// exceptions from the channel. Nothing here checks that top is above bottom or left is
        /// below right; the bounds go to the service exactly as given.
        /// </summary>
        public System.Collections.Generic.List<TransformerLatLon> GetTransformerLocationsByGeoBounds(User usr, double top, double bottom, double left, double right) {
            return base.Channel.GetTransformerLocationsByGeoBounds(usr, top, bottom, left, right);
        }
        
        /// <summary>
        /// Hidden from the default IntelliSense list. Each call must be paired with
        /// EndGetTransformerLocationsByGeoBounds on the returned IAsyncResult to obtain the list or
        /// the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLocationsByGeoBounds(User usr, double top, double bottom, double left, double right, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLocationsByGeoBounds(usr, top, bottom, left, right, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult returned by the matching Begin call. Any error from the call
        /// is thrown here, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerLatLon> EndGetTransformerLocationsByGeoBounds(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLocationsByGeoBounds(result);
        }
        
        /// <summary>
        /// Reads back by position the array built in GetTransformerLocationsByGeoBoundsAsync: usr
        /// at 0, then top, bottom, left and right at 1 to 4. Each cast unboxes, so it needs the
        /// exact boxed type. An int boxed at index 1 would throw here rather than widen to double.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerLocationsByGeoBounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            double top = ((double)(inValues[1]));
            double bottom = ((double)(inValues[2]));
            double left = ((double)(inValues[3]));
            double right = ((double)(inValues[4]));
            return this.BeginGetTransformerLocationsByGeoBounds(usr, top, bottom, left, right, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate returns object[], so the single list is wrapped in a one-element
        /// array. The completed handler passes this array on as e.Results.
        /// </summary>
        private object[] OnEndGetTransformerLocationsByGeoBounds(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerLatLon> retVal = this.EndGetTransformerLocationsByGeoBounds(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this through the SynchronizationContext that was current when
        /// InvokeAsync was called, so on a UI thread the handlers run on that thread. If no handler
        /// is attached, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetTransformerLocationsByGeoBoundsCompleted(object state) {
            if ((this.GetTransformerLocationsByGeoBoundsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by ClientBase. Results is the
                // array returned by OnEndGetTransformerLocationsByGeoBounds, and Error carries any
                // exception raised in the begin or end step.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerLocationsByGeoBoundsCompleted(this, new GetTransformerLocationsByGeoBoundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Several calls started this way report the same null UserState
        /// in the completed event, so they cannot be told apart there.
        /// </summary>
        public void GetTransformerLocationsByGeoBoundsAsync(User usr, double top, double bottom, double left, double right) {
            this.GetTransformerLocationsByGeoBoundsAsync(usr, top, bottom, left, right, null);
        }
        
        public void GetTransformerLocationsByGeoBoundsAsync(User usr, double top, double bottom, double left, double right, object userState) {
            // The three delegates are built on the first call and kept in fields, so later calls
            // reuse the same instances.
            if ((this.onBeginGetTransformerLocationsByGeoBoundsDelegate == null)) {
                this.onBeginGetTransformerLocationsByGeoBoundsDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerLocationsByGeoBounds);
            }
            if ((this.onEndGetTransformerLocationsByGeoBoundsDelegate == null)) {
                this.onEndGetTransformerLocationsByGeoBoundsDelegate = new EndOperationDelegate(this.OnEndGetTransformerLocationsByGeoBounds);
            }
            if ((this.onGetTransformerLocationsByGeoBoundsCompletedDelegate == null)) {
                this.onGetTransformerLocationsByGeoBoundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLocationsByGeoBoundsCompleted);
            }
            // This array order is the contract with OnBeginGetTransformerLocationsByGeoBounds,
            // which reads the values back by index. The bounds are boxed as double, which matches
            // its unbox casts.
            base.InvokeAsync(this.onBeginGetTransformerLocationsByGeoBoundsDelegate, new object[] {
                        usr,
                        top,
                        bottom,
                        left,
                        right}, this.onEndGetTransformerLocationsByGeoBoundsDelegate, this.onGetTransformerLocationsByGeoBoundsCompletedDelegate, userState);
        }
        
        public TransformerLatLon SearchForTransformerForMap(User usr, string searchTerm, System.DateTime searchDate) {
            return base.Channel.SearchForTransformerForMap(usr, searchTerm, searchDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchForTransformerForMap(User usr, string searchTerm, System.DateTime searchDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchForTransformerForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TransformerLatLon EndSearchForTransformerForMap(System.IAsyncResult result) {
            return base.Channel.EndSearchForTransformerForMap(result);
        }
        
        /// <summary>
        /// Index 0 is usr, 1 is searchTerm and 2 is searchDate. A null searchTerm unboxes without
        /// error, because the string cast accepts null.
        /// </summary>
        private System.IAsyncResult OnBeginSearchForTransformerForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string searchTerm = ((string)(inValues[1]));
            System.DateTime searchDate = ((System.DateTime)(inValues[2]));
            return this.BeginSearchForTransformerForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        /// <summary>
        /// The single TransformerLatLon is wrapped in a one-element array for the completed
        /// handler, which receives it as e.Results.
        /// </summary>
        private object[] OnEndSearchForTransformerForMap(System.IAsyncResult result) {
            TransformerLatLon retVal = this.EndSearchForTransformerForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSearchForTransformerForMapCompleted(object state) {
            if ((this.SearchForTransformerForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchForTransformerForMapCompleted(this, new SearchForTransformerForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchForTransformerForMapAsync(User usr, string searchTerm, System.DateTime searchDate) {
            this.SearchForTransformerForMapAsync(usr, searchTerm, searchDate, null);
        }
        
        /// <summary>
        /// The order usr, searchTerm, searchDate must match the indices read in
        /// OnBeginSearchForTransformerForMap.
        /// </summary>
        public void SearchForTransformerForMapAsync(User usr, string searchTerm, System.DateTime searchDate, object userState) {
            if ((this.onBeginSearchForTransformerForMapDelegate == null)) {
                this.onBeginSearchForTransformerForMapDelegate = new BeginOperationDelegate(this.OnBeginSearchForTransformerForMap);
            }
            if ((this.onEndSearchForTransformerForMapDelegate == null)) {
                this.onEndSearchForTransformerForMapDelegate = new EndOperationDelegate(this.OnEndSearchForTransformerForMap);
            }
            if ((this.onSearchForTransformerForMapCompletedDelegate == null)) {
                this.onSearchForTransformerForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchForTransformerForMapCompleted);
            }
            base.InvokeAsync(this.onBeginSearchForTransformerForMapDelegate, new object[] {
                        usr,
                        searchTerm,
                        searchDate}, this.onEndSearchForTransformerForMapDelegate, this.onSearchForTransformerForMapCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<TransformerLatLon> GetSuggestedTxsForMap(User usr, string searchTerm, System.DateTime searchDate) {
            return base.Channel.GetSuggestedTxsForMap(usr, searchTerm, searchDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestedTxsForMap(User usr, string searchTerm, System.DateTime searchDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuggestedTxsForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerLatLon> EndGetSuggestedTxsForMap(System.IAsyncResult result) {
            return base.Channel.EndGetSuggestedTxsForMap(result);
        }
        
        /// <summary>
        /// Same layout as the search operation above: usr at 0, searchTerm at 1, searchDate at 2.
        /// The two operations share argument shapes, so keep their arrays aligned separately when
        /// either one changes.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestedTxsForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string searchTerm = ((string)(inValues[1]));
            System.DateTime searchDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetSuggestedTxsForMap(usr, searchTerm, searchDate, callback, asyncState);
        }
        
        private object[] OnEndGetSuggestedTxsForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerLatLon> retVal = this.EndGetSuggestedTxsForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSuggestedTxsForMapCompleted(object state) {
            if ((this.GetSuggestedTxsForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestedTxsForMapCompleted(this, new GetSuggestedTxsForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSuggestedTxsForMapAsync(User usr, string searchTerm, System.DateTime searchDate) {
            this.GetSuggestedTxsForMapAsync(usr, searchTerm, searchDate, null);
        }
        
        /// <summary>
        /// This array order is the contract with OnBeginGetSuggestedTxsForMap.
        /// </summary>
        public void GetSuggestedTxsForMapAsync(User usr, string searchTerm, System.DateTime searchDate, object userState) {
            if ((this.onBeginGetSuggestedTxsForMapDelegate == null)) {
                this.onBeginGetSuggestedTxsForMapDelegate = new BeginOperationDelegate(this.OnBeginGetSuggestedTxsForMap);
            }
            if ((this.onEndGetSuggestedTxsForMapDelegate == null)) {
                this.onEndGetSuggestedTxsForMapDelegate = new EndOperationDelegate(this.OnEndGetSuggestedTxsForMap);
            }
            if ((this.onGetSuggestedTxsForMapCompletedDelegate == null)) {
                this.onGetSuggestedTxsForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedTxsForMapCompleted);
            }
            base.InvokeAsync(this.onBeginGetSuggestedTxsForMapDelegate, new object[] {
                        usr,
                        searchTerm,
                        searchDate}, this.onEndGetSuggestedTxsForMapDelegate, this.onGetSuggestedTxsForMapCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Primary> GetSystemLines(User usr) {
            return base.Channel.GetSystemLines(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemLines(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemLines(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Primary> EndGetSystemLines(System.IAsyncResult result) {
            return base.Channel.EndGetSystemLines(result);
        }
        
        /// <summary>
        /// Only usr is carried, at index 0. A null usr passes through the cast and reaches the
        /// service unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemLines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSystemLines(usr, callback, asyncState);
        }
        
        private object[] OnEndGetSystemLines(System.IAsyncResult result) {
            System.Collections.Generic.List<Primary> retVal = this.EndGetSystemLines(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemLinesCompleted(object state) {
            if ((this.GetSystemLinesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemLinesCompleted(this, new GetSystemLinesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemLinesAsync(User usr) {
            this.GetSystemLinesAsync(usr, null);
        }
        
        public void GetSystemLinesAsync(User usr, object userState) {
            if ((this.onBeginGetSystemLinesDelegate == null)) {
                this.onBeginGetSystemLinesDelegate = new BeginOperationDelegate(this.OnBeginGetSystemLines);
            }
            if ((this.onEndGetSystemLinesDelegate == null)) {
                this.onEndGetSystemLinesDelegate = new EndOperationDelegate(this.OnEndGetSystemLines);
            }
            if ((this.onGetSystemLinesCompletedDelegate == null)) {
                this.onGetSystemLinesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemLinesCompleted);
            }
            // A one-element array, read back as index 0 in OnBeginGetSystemLines.
            base.InvokeAsync(this.onBeginGetSystemLinesDelegate, new object[] {
                        usr}, this.onEndGetSystemLinesDelegate, this.onGetSystemLinesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<string> GetLineReferenceImportTerms(User usr) {
            return base.Channel.GetLineReferenceImportTerms(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineReferenceImportTerms(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineReferenceImportTerms(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetLineReferenceImportTerms(System.IAsyncResult result) {
            return base.Channel.EndGetLineReferenceImportTerms(result);
        }
        
        /// <summary>
        /// Index 0 holds usr, as packed in GetLineReferenceImportTermsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineReferenceImportTerms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetLineReferenceImportTerms(usr, callback, asyncState);
        }
        
        private object[] OnEndGetLineReferenceImportTerms(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetLineReferenceImportTerms(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLineReferenceImportTermsCompleted(object state) {
            if ((this.GetLineReferenceImportTermsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLineReferenceImportTermsCompleted(this, new GetLineReferenceImportTermsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineReferenceImportTermsAsync(User usr) {
            this.GetLineReferenceImportTermsAsync(usr, null);
        }
        
        public void GetLineReferenceImportTermsAsync(User usr, object userState) {
            if ((this.onBeginGetLineReferenceImportTermsDelegate == null)) {
                this.onBeginGetLineReferenceImportTermsDelegate = new BeginOperationDelegate(this.OnBeginGetLineReferenceImportTerms);
            }
            if ((this.onEndGetLineReferenceImportTermsDelegate == null)) {
                this.onEndGetLineReferenceImportTermsDelegate = new EndOperationDelegate(this.OnEndGetLineReferenceImportTerms);
            }
            if ((this.onGetLineReferenceImportTermsCompletedDelegate == null)) {
                this.onGetLineReferenceImportTermsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineReferenceImportTermsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLineReferenceImportTermsDelegate, new object[] {
                        usr}, this.onEndGetLineReferenceImportTermsDelegate, this.onGetLineReferenceImportTermsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// lFrom and lTo are sent as given, with no range check here. The bool result comes
        /// straight from the service.
        /// </summary>
        public bool CopySingleLineReadings(User usr, int lFrom, int lTo) {
            return base.Channel.CopySingleLineReadings(usr, lFrom, lTo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCopySingleLineReadings(User usr, int lFrom, int lTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCopySingleLineReadings(usr, lFrom, lTo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCopySingleLineReadings(System.IAsyncResult result) {
            return base.Channel.EndCopySingleLineReadings(result);
        }
        
        /// <summary>
        /// lFrom is at index 1 and lTo at 2. Both are ints, so swapping them in the array would go
        /// through without an error and reverse the copy arguments.
        /// </summary>
        private System.IAsyncResult OnBeginCopySingleLineReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            int lFrom = ((int)(inValues[1]));
            int lTo = ((int)(inValues[2]));
            return this.BeginCopySingleLineReadings(usr, lFrom, lTo, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into the array. The completed event args unbox it later, so the type
        /// must stay bool on both sides.
        /// </summary>
        private object[] OnEndCopySingleLineReadings(System.IAsyncResult result) {
            bool retVal = this.EndCopySingleLineReadings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCopySingleLineReadingsCompleted(object state) {
            if ((this.CopySingleLineReadingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CopySingleLineReadingsCompleted(this, new CopySingleLineReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CopySingleLineReadingsAsync(User usr, int lFrom, int lTo) {
            this.CopySingleLineReadingsAsync(usr, lFrom, lTo, null);
        }
        
        public void CopySingleLineReadingsAsync(User usr, int lFrom, int lTo, object userState) {
            if ((this.onBeginCopySingleLineReadingsDelegate == null)) {
                this.onBeginCopySingleLineReadingsDelegate = new BeginOperationDelegate(this.OnBeginCopySingleLineReadings);
            }
            if ((this.onEndCopySingleLineReadingsDelegate == null)) {
                this.onEndCopySingleLineReadingsDelegate = new EndOperationDelegate(this.OnEndCopySingleLineReadings);
            }
            if ((this.onCopySingleLineReadingsCompletedDelegate == null)) {
                this.onCopySingleLineReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCopySingleLineReadingsCompleted);
            }
            // This array order must match the indices in OnBeginCopySingleLineReadings.
            base.InvokeAsync(this.onBeginCopySingleLineReadingsDelegate, new object[] {
                        usr,
                        lFrom,
                        lTo}, this.onEndCopySingleLineReadingsDelegate, this.onCopySingleLineReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The list of pairs is forwarded as given; what Item1 and Item2 of each pair mean is
        /// settled by the service contract, not here. An empty list is also sent unchanged.
        /// </summary>
        public bool CopyLineReadings(User usr, System.Collections.Generic.List<System.Tuple<int, int>> to_from) {
            return base.Channel.CopyLineReadings(usr, to_from);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCopyLineReadings(User usr, System.Collections.Generic.List<System.Tuple<int, int>> to_from, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCopyLineReadings(usr, to_from, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCopyLineReadings(System.IAsyncResult result) {
            return base.Channel.EndCopyLineReadings(result);
        }
        
        /// <summary>
        /// The list is carried as one object at index 1, and its cast must name the same generic
        /// type that CopyLineReadingsAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginCopyLineReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.Collections.Generic.List<System.Tuple<int, int>> to_from = ((System.Collections.Generic.List<System.Tuple<int, int>>)(inValues[1]));
            return this.BeginCopyLineReadings(usr, to_from, callback, asyncState);
        }
        
        private object[] OnEndCopyLineReadings(System.IAsyncResult result) {
            bool retVal = this.EndCopyLineReadings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCopyLineReadingsCompleted(object state) {
            if ((this.CopyLineReadingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CopyLineReadingsCompleted(this, new CopyLineReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CopyLineReadingsAsync(User usr, System.Collections.Generic.List<System.Tuple<int, int>> to_from) {
            this.CopyLineReadingsAsync(usr, to_from, null);
        }
        
        public void CopyLineReadingsAsync(User usr, System.Collections.Generic.List<System.Tuple<int, int>> to_from, object userState) {
            if ((this.onBeginCopyLineReadingsDelegate == null)) {
                this.onBeginCopyLineReadingsDelegate = new BeginOperationDelegate(this.OnBeginCopyLineReadings);
            }
            if ((this.onEndCopyLineReadingsDelegate == null)) {
                this.onEndCopyLineReadingsDelegate = new EndOperationDelegate(this.OnEndCopyLineReadings);
            }
            if ((this.onCopyLineReadingsCompletedDelegate == null)) {
                this.onCopyLineReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCopyLineReadingsCompleted);
            }
            // The array holds a reference to the caller's list rather than a copy of its items.
            base.InvokeAsync(this.onBeginCopyLineReadingsDelegate, new object[] {
                        usr,
                        to_from}, this.onEndCopyLineReadingsDelegate, this.onCopyLineReadingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// All eight arguments are forwarded unchanged. The filtering by bounds, date,
        /// minPercentage and showTxsWithoutReadings takes place in the service.
        /// </summary>
        public System.Collections.Generic.List<TransformerMapLoad> GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool showTxsWithoutReadings) {
            return base.Channel.GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, showTxsWithoutReadings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool showTxsWithoutReadings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, showTxsWithoutReadings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerMapLoad> EndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(result);
        }
        
        /// <summary>
        /// Indices 0 to 7 mirror the array built in the Async overload below: usr, aDate, top,
        /// bottom, left, right, minPercentage, then showTxsWithoutReadings at 7. A wrong type at an
        /// index throws InvalidCastException. A wrong index between two doubles does not throw:
        /// reading top from index 3 would quietly send bottom in its place.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            double top = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            double left = ((double)(inValues[4]));
            double right = ((double)(inValues[5]));
            double minPercentage = ((double)(inValues[6]));
            bool showTxsWithoutReadings = ((bool)(inValues[7]));
            return this.BeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(usr, aDate, top, bottom, left, right, minPercentage, showTxsWithoutReadings, callback, asyncState);
        }
        
        /// <summary>
        /// The list is wrapped in a one-element array, which the completed handler receives as
        /// e.Results.
        /// </summary>
        private object[] OnEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerMapLoad> retVal = this.EndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted(object state) {
            if ((this.GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted(this, new GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageAsync(User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool showTxsWithoutReadings) {
            this.GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageAsync(usr, aDate, top, bottom, left, right, minPercentage, showTxsWithoutReadings, null);
        }
        
        /// <summary>
        /// All three delegates are created lazily, as in the other Async overloads.
        /// </summary>
        public void GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageAsync(User usr, System.DateTime aDate, double top, double bottom, double left, double right, double minPercentage, bool showTxsWithoutReadings, object userState) {
            if ((this.onBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate == null)) {
                this.onBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage);
            }
            if ((this.onEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate == null)) {
                this.onEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate = new EndOperationDelegate(this.OnEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage);
            }
            if ((this.onGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate == null)) {
                this.onGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted);
            }
            // The eight values must stay in this order to match the indices 0 to 7 read in
            // OnBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentage.
            base.InvokeAsync(this.onBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate, new object[] {
                        usr,
                        aDate,
                        top,
                        bottom,
                        left,
                        right,
                        minPercentage,
                        showTxsWithoutReadings}, this.onEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate, this.onGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call, so it blocks until the reply arrives. aDate is sent exactly as given.
        /// </summary>
        public System.Collections.Generic.List<AssetStats> GetTransformerLoadStatsByDate(User usr, System.DateTime aDate) {
            return base.Channel.GetTransformerLoadStatsByDate(usr, aDate);
        }
        
        /// <summary>
        /// Must be paired with the matching End call on the returned IAsyncResult to obtain the
        /// stats or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLoadStatsByDate(User usr, System.DateTime aDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLoadStatsByDate(usr, aDate, callback, asyncState);
        }
    }
}
