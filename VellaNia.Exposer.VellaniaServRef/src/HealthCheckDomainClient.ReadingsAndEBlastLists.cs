namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when the
        /// call started. On a UI thread the handler therefore runs back on that thread. state is
        /// the InvokeAsyncCompletedEventArgs built by ClientBase. Its results, error, cancel flag
        /// and user state are copied into the typed args.
        /// </summary>
        private void OnGetAssetUpdatesForReportCompleted(object state) {
            // With no handler subscribed, the result and any error from the call are discarded
            // without notice.
            if ((this.getAssetUpdatesForReportCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getAssetUpdatesForReportCompleted(this, new GetAssetUpdatesForReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state. The completed event then reports UserState as null. Several
        /// overlapping calls of this operation cannot be told apart in the handler, so use the
        /// overload with userState when more than one can be outstanding.
        /// </summary>
        public void GetAssetUpdatesForReportAsync(System.DateTime start, System.DateTime end, string asset_name, User usr) {
            this.GetAssetUpdatesForReportAsync(start, end, asset_name, usr, null);
        }

        /// <summary>
        /// The three delegates are created on first use and kept in fields, so later calls of this
        /// operation reuse them. The checks take no lock. Two threads starting the first call
        /// together may each create a delegate, and either one works because they wrap the same
        /// method.
        /// </summary>
        public void GetAssetUpdatesForReportAsync(System.DateTime start, System.DateTime end, string asset_name, User usr, object userState) {
            if ((this.onBeginGetAssetUpdatesForReportDelegate == null)) {
                this.onBeginGetAssetUpdatesForReportDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAssetUpdatesForReport);
            }
            if ((this.onEndGetAssetUpdatesForReportDelegate == null)) {
                this.onEndGetAssetUpdatesForReportDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAssetUpdatesForReport);
            }
            if ((this.onGetAssetUpdatesForReportCompletedDelegate == null)) {
                this.onGetAssetUpdatesForReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssetUpdatesForReportCompleted);
            }
            // Arguments go in the order start, end, asset_name, usr.
            // OnBeginGetAssetUpdatesForReport must read them back at those indexes.
            base.InvokeAsync(this.onBeginGetAssetUpdatesForReportDelegate, new object[] {
                        start,
                        end,
                        asset_name,
                        usr}, this.onEndGetAssetUpdatesForReportDelegate, this.onGetAssetUpdatesForReportCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the calling thread until the service replies. Faults and communication errors are
        /// thrown here directly rather than reported through an event.
        /// </summary>
        public System.Collections.Generic.List<AssetImportError> GetAssetImportErrorsForReport(System.DateTime start, System.DateTime end, User usr) {
            return base.Channel.GetAssetImportErrorsForReport(start, end, usr);
        }

        /// <summary>
        /// Advanced hides this Begin/End pair from default member lists. The event-based
        /// GetAssetImportErrorsForReportAsync path reaches them through OnBegin and OnEnd.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAssetImportErrorsForReport(System.DateTime start, System.DateTime end, User usr, System.AsyncCallback callback, object asyncState) {
            // Every Begin call must be matched by the End call of the same operation with the
            // returned IAsyncResult. That End call is what yields the result or rethrows the
            // error.
            return base.Channel.BeginGetAssetImportErrorsForReport(start, end, usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<AssetImportError> EndGetAssetImportErrorsForReport(System.IAsyncResult result) {
            return base.Channel.EndGetAssetImportErrorsForReport(result);
        }

        /// <summary>
        /// Each cast unboxes, so the boxed value must be exactly a DateTime or a User. If it is
        /// not, the cast throws InvalidCastException inside InvokeAsync. InvokeAsync catches it and
        /// reports it through the completed event's Error instead of throwing it to the caller of
        /// GetAssetImportErrorsForReportAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAssetImportErrorsForReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime start = ((System.DateTime)(inValues[0]));
            System.DateTime end = ((System.DateTime)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetAssetImportErrorsForReport(start, end, usr, callback, asyncState);
        }

        /// <summary>
        /// InvokeAsync hands this array back as e.Results to
        /// OnGetAssetImportErrorsForReportCompleted, which builds the typed event args from it.
        /// Keep exactly one element holding the return value.
        /// </summary>
        private object[] OnEndGetAssetImportErrorsForReport(System.IAsyncResult result) {
            // If the service faulted or the channel failed, this End call throws. InvokeAsync
            // catches the exception and delivers it as e.Error with no results.
            System.Collections.Generic.List<AssetImportError> retVal = this.EndGetAssetImportErrorsForReport(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAssetImportErrorsForReportCompleted(object state) {
            if ((this.getAssetImportErrorsForReportCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getAssetImportErrorsForReportCompleted(this, new GetAssetImportErrorsForReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so overlapping calls give completions that the handler cannot
        /// distinguish.
        /// </summary>
        public void GetAssetImportErrorsForReportAsync(System.DateTime start, System.DateTime end, User usr) {
            this.GetAssetImportErrorsForReportAsync(start, end, usr, null);
        }

        public void GetAssetImportErrorsForReportAsync(System.DateTime start, System.DateTime end, User usr, object userState) {
            if ((this.onBeginGetAssetImportErrorsForReportDelegate == null)) {
                this.onBeginGetAssetImportErrorsForReportDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAssetImportErrorsForReport);
            }
            if ((this.onEndGetAssetImportErrorsForReportDelegate == null)) {
                this.onEndGetAssetImportErrorsForReportDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAssetImportErrorsForReport);
            }
            if ((this.onGetAssetImportErrorsForReportCompletedDelegate == null)) {
                this.onGetAssetImportErrorsForReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssetImportErrorsForReportCompleted);
            }
            // Element order start, end, usr is what OnBeginGetAssetImportErrorsForReport unpacks,
            // at indexes 0, 1 and 2.
            base.InvokeAsync(this.onBeginGetAssetImportErrorsForReportDelegate, new object[] {
                        start,
                        end,
                        usr}, this.onEndGetAssetImportErrorsForReportDelegate, this.onGetAssetImportErrorsForReportCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. It returns a DateTime, so there is no null result to check, and failures
        /// surface as exceptions.
        /// </summary>
        public System.DateTime GetSystemLoadDateFromFormData(User usr, System.DateTime from, System.DateTime to, string filter, string meters) {
            return base.Channel.GetSystemLoadDateFromFormData(usr, from, to, filter, meters);
        }

        /// <summary>
        /// Callers who use the Begin/End pair directly get no completion event. They must call
        /// EndGetSystemLoadDateFromFormData themselves to obtain the date or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemLoadDateFromFormData(User usr, System.DateTime from, System.DateTime to, string filter, string meters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemLoadDateFromFormData(usr, from, to, filter, meters, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetSystemLoadDateFromFormData(System.IAsyncResult result) {
            return base.Channel.EndGetSystemLoadDateFromFormData(result);
        }

        /// <summary>
        /// The indexes here must follow the order of the array built in
        /// GetSystemLoadDateFromFormDataAsync: usr at 0, from at 1, to at 2, filter at 3 and meters
        /// at 4. Swapping from and to in either place would still compile and run, because both
        /// slots hold a DateTime. The service would then get the range reversed.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemLoadDateFromFormData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime from = ((System.DateTime)(inValues[1]));
            System.DateTime to = ((System.DateTime)(inValues[2]));
            string filter = ((string)(inValues[3]));
            string meters = ((string)(inValues[4]));
            return this.BeginGetSystemLoadDateFromFormData(usr, from, to, filter, meters, callback, asyncState);
        }

        /// <summary>
        /// The DateTime is boxed into the single-element array. The typed event args receive it
        /// boxed, not as a DateTime.
        /// </summary>
        private object[] OnEndGetSystemLoadDateFromFormData(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetSystemLoadDateFromFormData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context, like the other completion callbacks.
        /// A failure of GetSystemLoadDateFromFormData reaches subscribers only through the Error of
        /// the event args built here.
        /// </summary>
        private void OnGetSystemLoadDateFromFormDataCompleted(object state) {
            if ((this.getSystemLoadDateFromFormDataCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getSystemLoadDateFromFormDataCompleted(this, new GetSystemLoadDateFromFormDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so overlapping calls give completions that the handler cannot
        /// distinguish.
        /// </summary>
        public void GetSystemLoadDateFromFormDataAsync(User usr, System.DateTime from, System.DateTime to, string filter, string meters) {
            this.GetSystemLoadDateFromFormDataAsync(usr, from, to, filter, meters, null);
        }

        /// <summary>
        /// The same lazy delegate caching applies here. Each operation has its own three fields, so
        /// creating one operation's delegates leaves the others untouched.
        /// </summary>
        public void GetSystemLoadDateFromFormDataAsync(User usr, System.DateTime from, System.DateTime to, string filter, string meters, object userState) {
            if ((this.onBeginGetSystemLoadDateFromFormDataDelegate == null)) {
                this.onBeginGetSystemLoadDateFromFormDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemLoadDateFromFormData);
            }
            if ((this.onEndGetSystemLoadDateFromFormDataDelegate == null)) {
                this.onEndGetSystemLoadDateFromFormDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemLoadDateFromFormData);
            }
            if ((this.onGetSystemLoadDateFromFormDataCompletedDelegate == null)) {
                this.onGetSystemLoadDateFromFormDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemLoadDateFromFormDataCompleted);
            }
            // InvokeAsync passes this array unchanged as inValues to
            // OnBeginGetSystemLoadDateFromFormData. Its element order is therefore a contract with
            // that method, not with the service signature.
            base.InvokeAsync(this.onBeginGetSystemLoadDateFromFormDataDelegate, new object[] {
                        usr,
                        from,
                        to,
                        filter,
                        meters}, this.onEndGetSystemLoadDateFromFormDataDelegate, this.onGetSystemLoadDateFromFormDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. The list comes straight from the channel, and any error is thrown here.
        /// </summary>
        public System.Collections.Generic.List<BoundaryMeterReading> GetBoundaryMeterReadings(User usr, System.DateTime date) {
            return base.Channel.GetBoundaryMeterReadings(usr, date);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBoundaryMeterReadings(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBoundaryMeterReadings(usr, date, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<BoundaryMeterReading> EndGetBoundaryMeterReadings(System.IAsyncResult result) {
            return base.Channel.EndGetBoundaryMeterReadings(result);
        }

        private System.IAsyncResult OnBeginGetBoundaryMeterReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetBoundaryMeterReadings(usr, date, callback, asyncState);
        }

        private object[] OnEndGetBoundaryMeterReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<BoundaryMeterReading> retVal = this.EndGetBoundaryMeterReadings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. The typed args carry Error and
        /// Cancelled, and a handler should check those before reading the result.
        /// </summary>
        private void OnGetBoundaryMeterReadingsCompleted(object state) {
            if ((this.getBoundaryMeterReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getBoundaryMeterReadingsCompleted(this, new GetBoundaryMeterReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetBoundaryMeterReadingsAsync(User usr, System.DateTime date) {
            this.GetBoundaryMeterReadingsAsync(usr, date, null);
        }

        public void GetBoundaryMeterReadingsAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetBoundaryMeterReadingsDelegate == null)) {
                this.onBeginGetBoundaryMeterReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetBoundaryMeterReadings);
            }
            if ((this.onEndGetBoundaryMeterReadingsDelegate == null)) {
                this.onEndGetBoundaryMeterReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetBoundaryMeterReadings);
            }
            if ((this.onGetBoundaryMeterReadingsCompletedDelegate == null)) {
                this.onGetBoundaryMeterReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoundaryMeterReadingsCompleted);
            }
            // OnBeginGetBoundaryMeterReadings reads usr from index 0 and date from index 1.
            base.InvokeAsync(this.onBeginGetBoundaryMeterReadingsDelegate, new object[] {
                        usr,
                        date}, this.onEndGetBoundaryMeterReadingsDelegate, this.onGetBoundaryMeterReadingsCompletedDelegate, userState);
        }

        /// <summary>
        /// companyID is sent to the service as given. The client does no range or sign check.
        /// </summary>
        public System.Collections.Generic.List<GSSet> GetLineMonitorReadings(User usr, System.DateTime date, int companyID) {
            return base.Channel.GetLineMonitorReadings(usr, date, companyID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLineMonitorReadings(User usr, System.DateTime date, int companyID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineMonitorReadings(usr, date, companyID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<GSSet> EndGetLineMonitorReadings(System.IAsyncResult result) {
            return base.Channel.EndGetLineMonitorReadings(result);
        }

        /// <summary>
        /// Slot 2 must hold a boxed int. A boxed long or short there would fail this unboxing cast
        /// even though its value fits.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineMonitorReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            int companyID = ((int)(inValues[2]));
            return this.BeginGetLineMonitorReadings(usr, date, companyID, callback, asyncState);
        }

        private object[] OnEndGetLineMonitorReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<GSSet> retVal = this.EndGetLineMonitorReadings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. Error and Cancelled are copied into
        /// the typed args so the handler can check them first.
        /// </summary>
        private void OnGetLineMonitorReadingsCompleted(object state) {
            if ((this.getLineMonitorReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getLineMonitorReadingsCompleted(this, new GetLineMonitorReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetLineMonitorReadingsAsync(User usr, System.DateTime date, int companyID) {
            this.GetLineMonitorReadingsAsync(usr, date, companyID, null);
        }

        public void GetLineMonitorReadingsAsync(User usr, System.DateTime date, int companyID, object userState) {
            if ((this.onBeginGetLineMonitorReadingsDelegate == null)) {
                this.onBeginGetLineMonitorReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLineMonitorReadings);
            }
            if ((this.onEndGetLineMonitorReadingsDelegate == null)) {
                this.onEndGetLineMonitorReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLineMonitorReadings);
            }
            if ((this.onGetLineMonitorReadingsCompletedDelegate == null)) {
                this.onGetLineMonitorReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineMonitorReadingsCompleted);
            }
            // OnBeginGetLineMonitorReadings reads usr, date and companyID from indexes 0, 1 and 2.
            // companyID is boxed here as an int, which matches the cast there.
            base.InvokeAsync(this.onBeginGetLineMonitorReadingsDelegate, new object[] {
                        usr,
                        date,
                        companyID}, this.onEndGetLineMonitorReadingsDelegate, this.onGetLineMonitorReadingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. The list comes straight from the channel, and any error is thrown here.
        /// </summary>
        public System.Collections.Generic.List<TransformerLoad> GetTransformerLoadReadings(User usr, System.DateTime date) {
            return base.Channel.GetTransformerLoadReadings(usr, date);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerLoadReadings(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerLoadReadings(usr, date, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerLoad> EndGetTransformerLoadReadings(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerLoadReadings(result);
        }

        private System.IAsyncResult OnBeginGetTransformerLoadReadings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetTransformerLoadReadings(usr, date, callback, asyncState);
        }

        private object[] OnEndGetTransformerLoadReadings(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerLoad> retVal = this.EndGetTransformerLoadReadings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. Error and Cancelled are copied into
        /// the typed args so the handler can check them first.
        /// </summary>
        private void OnGetTransformerLoadReadingsCompleted(object state) {
            if ((this.getTransformerLoadReadingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getTransformerLoadReadingsCompleted(this, new GetTransformerLoadReadingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetTransformerLoadReadingsAsync(User usr, System.DateTime date) {
            this.GetTransformerLoadReadingsAsync(usr, date, null);
        }

        public void GetTransformerLoadReadingsAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetTransformerLoadReadingsDelegate == null)) {
                this.onBeginGetTransformerLoadReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerLoadReadings);
            }
            if ((this.onEndGetTransformerLoadReadingsDelegate == null)) {
                this.onEndGetTransformerLoadReadingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerLoadReadings);
            }
            if ((this.onGetTransformerLoadReadingsCompletedDelegate == null)) {
                this.onGetTransformerLoadReadingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerLoadReadingsCompleted);
            }
            // OnBeginGetTransformerLoadReadings reads usr from index 0 and date from index 1.
            base.InvokeAsync(this.onBeginGetTransformerLoadReadingsDelegate, new object[] {
                        usr,
                        date}, this.onEndGetTransformerLoadReadingsDelegate, this.onGetTransformerLoadReadingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. The DateTime returned by the channel is passed through unchanged.
        /// </summary>
        public System.DateTime GetMaxTXLoadDate(User usr) {
            return base.Channel.GetMaxTXLoadDate(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMaxTXLoadDate(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMaxTXLoadDate(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetMaxTXLoadDate(System.IAsyncResult result) {
            return base.Channel.EndGetMaxTXLoadDate(result);
        }

        private System.IAsyncResult OnBeginGetMaxTXLoadDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetMaxTXLoadDate(usr, callback, asyncState);
        }

        private object[] OnEndGetMaxTXLoadDate(System.IAsyncResult result) {
            // The boxed DateTime becomes the only element of e.Results for
            // OnGetMaxTXLoadDateCompleted.
            System.DateTime retVal = this.EndGetMaxTXLoadDate(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. When Error is set, the typed args
        /// carry no valid date.
        /// </summary>
        private void OnGetMaxTXLoadDateCompleted(object state) {
            if ((this.getMaxTXLoadDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getMaxTXLoadDateCompleted(this, new GetMaxTXLoadDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMaxTXLoadDateAsync(User usr) {
            this.GetMaxTXLoadDateAsync(usr, null);
        }

        public void GetMaxTXLoadDateAsync(User usr, object userState) {
            if ((this.onBeginGetMaxTXLoadDateDelegate == null)) {
                this.onBeginGetMaxTXLoadDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMaxTXLoadDate);
            }
            if ((this.onEndGetMaxTXLoadDateDelegate == null)) {
                this.onEndGetMaxTXLoadDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMaxTXLoadDate);
            }
            if ((this.onGetMaxTXLoadDateCompletedDelegate == null)) {
                this.onGetMaxTXLoadDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMaxTXLoadDateCompleted);
            }
            // This single-element array matches OnBeginGetMaxTXLoadDate, which reads usr from
            // index 0 only.
            base.InvokeAsync(this.onBeginGetMaxTXLoadDateDelegate, new object[] {
                        usr}, this.onEndGetMaxTXLoadDateDelegate, this.onGetMaxTXLoadDateCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that takes only the user. Any filtering happens on the service side.
        /// </summary>
        public System.Collections.Generic.List<Meter> GetProposedOutageMeters(User usr) {
            return base.Channel.GetProposedOutageMeters(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProposedOutageMeters(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProposedOutageMeters(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetProposedOutageMeters(System.IAsyncResult result) {
            return base.Channel.EndGetProposedOutageMeters(result);
        }

        private System.IAsyncResult OnBeginGetProposedOutageMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetProposedOutageMeters(usr, callback, asyncState);
        }

        private object[] OnEndGetProposedOutageMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetProposedOutageMeters(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. Error and Cancelled are copied into
        /// the typed args so the handler can check them first.
        /// </summary>
        private void OnGetProposedOutageMetersCompleted(object state) {
            if ((this.getProposedOutageMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getProposedOutageMetersCompleted(this, new GetProposedOutageMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetProposedOutageMetersAsync(User usr) {
            this.GetProposedOutageMetersAsync(usr, null);
        }

        public void GetProposedOutageMetersAsync(User usr, object userState) {
            if ((this.onBeginGetProposedOutageMetersDelegate == null)) {
                this.onBeginGetProposedOutageMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetProposedOutageMeters);
            }
            if ((this.onEndGetProposedOutageMetersDelegate == null)) {
                this.onEndGetProposedOutageMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetProposedOutageMeters);
            }
            if ((this.onGetProposedOutageMetersCompletedDelegate == null)) {
                this.onGetProposedOutageMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProposedOutageMetersCompleted);
            }
            // This single-element array matches OnBeginGetProposedOutageMeters, which reads usr
            // from index 0 only.
            base.InvokeAsync(this.onBeginGetProposedOutageMetersDelegate, new object[] {
                        usr}, this.onEndGetProposedOutageMetersDelegate, this.onGetProposedOutageMetersCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. It returns the list of strings from the channel unchanged.
        /// </summary>
        public System.Collections.Generic.List<string> GetMetersRestoredPendingConfirmation(User usr) {
            return base.Channel.GetMetersRestoredPendingConfirmation(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersRestoredPendingConfirmation(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersRestoredPendingConfirmation(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetMetersRestoredPendingConfirmation(System.IAsyncResult result) {
            return base.Channel.EndGetMetersRestoredPendingConfirmation(result);
        }

        private System.IAsyncResult OnBeginGetMetersRestoredPendingConfirmation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetMetersRestoredPendingConfirmation(usr, callback, asyncState);
        }

        private object[] OnEndGetMetersRestoredPendingConfirmation(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetMetersRestoredPendingConfirmation(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the captured synchronization context. Error and Cancelled are copied into
        /// the typed args so the handler can check them first.
        /// </summary>
        private void OnGetMetersRestoredPendingConfirmationCompleted(object state) {
            if ((this.getMetersRestoredPendingConfirmationCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getMetersRestoredPendingConfirmationCompleted(this, new GetMetersRestoredPendingConfirmationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMetersRestoredPendingConfirmationAsync(User usr) {
            this.GetMetersRestoredPendingConfirmationAsync(usr, null);
        }

        public void GetMetersRestoredPendingConfirmationAsync(User usr, object userState) {
            if ((this.onBeginGetMetersRestoredPendingConfirmationDelegate == null)) {
                this.onBeginGetMetersRestoredPendingConfirmationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersRestoredPendingConfirmation);
            }
            if ((this.onEndGetMetersRestoredPendingConfirmationDelegate == null)) {
                this.onEndGetMetersRestoredPendingConfirmationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersRestoredPendingConfirmation);
            }
            if ((this.onGetMetersRestoredPendingConfirmationCompletedDelegate == null)) {
                this.onGetMetersRestoredPendingConfirmationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersRestoredPendingConfirmationCompleted);
            }
            // This single-element array matches OnBeginGetMetersRestoredPendingConfirmation, which
            // reads usr from index 0 only.
            base.InvokeAsync(this.onBeginGetMetersRestoredPendingConfirmationDelegate, new object[] {
                        usr}, this.onEndGetMetersRestoredPendingConfirmationDelegate, this.onGetMetersRestoredPendingConfirmationCompletedDelegate, userState);
        }

        /// <summary>
        /// Each element pairs a MapRegion, a string and a DateTime, in that order as Item1, Item2
        /// and Item3. The list is returned from the channel unchanged.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<MapRegion, string, System.DateTime>> GetActiveEblastEmailLists(User usr) {
            return base.Channel.GetActiveEblastEmailLists(usr);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActiveEblastEmailLists(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetActiveEblastEmailLists(usr, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Tuple<MapRegion, string, System.DateTime>> EndGetActiveEblastEmailLists(System.IAsyncResult result) {
            return base.Channel.EndGetActiveEblastEmailLists(result);
        }

        private System.IAsyncResult OnBeginGetActiveEblastEmailLists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetActiveEblastEmailLists(usr, callback, asyncState);
        }

        private object[] OnEndGetActiveEblastEmailLists(System.IAsyncResult result) {
            // The tuple list is wrapped as the single element of e.Results for
            // OnGetActiveEblastEmailListsCompleted.
            System.Collections.Generic.List<System.Tuple<MapRegion, string, System.DateTime>> retVal = this.EndGetActiveEblastEmailLists(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// If no handler is subscribed, the lists and any error are discarded, as for the other
        /// operations.
        /// </summary>
        private void OnGetActiveEblastEmailListsCompleted(object state) {
            if ((this.getActiveEblastEmailListsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getActiveEblastEmailListsCompleted(this, new GetActiveEblastEmailListsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so overlapping calls give completions that the handler cannot
        /// distinguish.
        /// </summary>
        public void GetActiveEblastEmailListsAsync(User usr) {
            this.GetActiveEblastEmailListsAsync(usr, null);
        }
    }
}
