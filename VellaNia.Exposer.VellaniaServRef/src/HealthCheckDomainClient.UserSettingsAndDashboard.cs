namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <summary>
        /// Hidden from IntelliSense in favour of CheckUserAsync. The argument must be the
        /// IAsyncResult returned by BeginCheckUser on this client. Faults from the service surface
        /// here, not at the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.User EndCheckUser(System.IAsyncResult result) {
            return base.Channel.EndCheckUser(result);
        }
        
        /// <summary>
        /// Unpacks the array that CheckUserAsync built, by position: index 0 is username and index
        /// 1 is app. Both are strings, so the casts still succeed if the packing order changes, and
        /// the call then goes out with its arguments silently swapped.
        /// </summary>
        private System.IAsyncResult OnBeginCheckUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string app = ((string)(inValues[1]));
            return this.BeginCheckUser(username, app, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result in a one-element array. ClientBase hands this array on as
        /// e.Results to OnCheckUserCompleted, which passes it into CheckUserCompletedEventArgs.
        /// </summary>
        private object[] OnEndCheckUser(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.User retVal = this.EndCheckUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the call ends. The post goes
        /// through the synchronization context captured when CheckUserAsync was called, so a call
        /// started on a UI thread raises the event back on that thread. state is always the
        /// InvokeAsyncCompletedEventArgs carrying Results, Error, Cancelled and UserState.
        /// </summary>
        private void OnCheckUserCompleted(object state) {
            // With no handler attached, both the result and any exception in e.Error are dropped.
            // A CheckUserAsync call with nobody subscribed gives no sign of failure.
            if ((this.CheckUserCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Error is set instead of throwing. A handler must check e.Error before reading
                // the result, or it reads a failed call's result.
                this.CheckUserCompleted(this, new VellaNia.Exposer.VellaniaServRef.CheckUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell this call apart from any other call
        /// started without state.
        /// </summary>
        public void CheckUserAsync(string username, string app) {
            this.CheckUserAsync(username, app, null);
        }
        
        /// <summary>
        /// userState comes back unchanged as UserState in the completed event args. Every call
        /// raises the same CheckUserCompleted event, so this is the only way to match overlapping
        /// calls to their results.
        /// </summary>
        public void CheckUserAsync(string username, string app, object userState) {
            // The three delegates are created on first use and kept in fields. Later calls reuse
            // them instead of allocating new ones.
            if ((this.onBeginCheckUserDelegate == null)) {
                this.onBeginCheckUserDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginCheckUser);
            }
            if ((this.onEndCheckUserDelegate == null)) {
                this.onEndCheckUserDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndCheckUser);
            }
            if ((this.onCheckUserCompletedDelegate == null)) {
                this.onCheckUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserCompleted);
            }
            // Returns at once. The begin delegate starts the channel call, the end delegate
            // collects the outcome as an object array, and the completion callback raises
            // CheckUserCompleted.
            base.InvokeAsync(this.onBeginCheckUserDelegate, new object[] {
                        username,
                        app}, this.onEndCheckUserDelegate, this.onCheckUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Faults and communication errors are
        /// thrown from this call.
        /// </summary>
        public bool SecurityCheck(string username, int clientId, string qsAnswer) {
            return base.Channel.SecurityCheck(username, clientId, qsAnswer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSecurityCheck(string username, int clientId, string qsAnswer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSecurityCheck(username, clientId, qsAnswer, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a call started by BeginSecurityCheck on this client. The bool and any fault come
        /// out here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSecurityCheck(System.IAsyncResult result) {
            return base.Channel.EndSecurityCheck(result);
        }
        
        /// <summary>
        /// Unpacks the array from SecurityCheckAsync by position: username, clientId, then
        /// qsAnswer. Index 1 is unboxed with an (int) cast, which throws InvalidCastException
        /// unless a boxed int sits there. The packing order in SecurityCheckAsync must match this
        /// one.
        /// </summary>
        private System.IAsyncResult OnBeginSecurityCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            int clientId = ((int)(inValues[1]));
            string qsAnswer = ((string)(inValues[2]));
            return this.BeginSecurityCheck(username, clientId, qsAnswer, callback, asyncState);
        }
        
        private object[] OnEndSecurityCheck(System.IAsyncResult result) {
            bool retVal = this.EndSecurityCheck(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SecurityCheckCompletedEventArgs receives e.Results, the one-element array built by
        /// OnEndSecurityCheck around the boxed bool.
        /// </summary>
        private void OnSecurityCheckCompleted(object state) {
            if ((this.SecurityCheckCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SecurityCheckCompleted(this, new VellaNia.Exposer.VellaniaServRef.SecurityCheckCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SecurityCheckAsync(string username, int clientId, string qsAnswer) {
            this.SecurityCheckAsync(username, clientId, qsAnswer, null);
        }
        
        /// <summary>
        /// Same pattern as CheckUserAsync. The delegates are cached on first use, and userState
        /// comes back in SecurityCheckCompleted so overlapping calls can be told apart.
        /// </summary>
        public void SecurityCheckAsync(string username, int clientId, string qsAnswer, object userState) {
            if ((this.onBeginSecurityCheckDelegate == null)) {
                this.onBeginSecurityCheckDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSecurityCheck);
            }
            if ((this.onEndSecurityCheckDelegate == null)) {
                this.onEndSecurityCheckDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSecurityCheck);
            }
            if ((this.onSecurityCheckCompletedDelegate == null)) {
                this.onSecurityCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSecurityCheckCompleted);
            }
            // This order is the contract with OnBeginSecurityCheck. clientId is boxed here and
            // unboxed there at index 1.
            base.InvokeAsync(this.onBeginSecurityCheckDelegate, new object[] {
                        username,
                        clientId,
                        qsAnswer}, this.onEndSecurityCheckDelegate, this.onSecurityCheckCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. The bool is whatever the service returns, and faults are thrown from
        /// here.
        /// </summary>
        public bool ResetPassword(string username, int clientId) {
            return base.Channel.ResetPassword(username, clientId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetPassword(string username, int clientId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetPassword(username, clientId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetPassword(System.IAsyncResult result) {
            return base.Channel.EndResetPassword(result);
        }
        
        /// <summary>
        /// Same positional contract as ResetPasswordAsync: username at 0, and the boxed int
        /// clientId at 1.
        /// </summary>
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            int clientId = ((int)(inValues[1]));
            return this.BeginResetPassword(username, clientId, callback, asyncState);
        }
        
        private object[] OnEndResetPassword(System.IAsyncResult result) {
            bool retVal = this.EndResetPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetPasswordCompleted(object state) {
            if ((this.ResetPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetPasswordCompleted(this, new VellaNia.Exposer.VellaniaServRef.ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetPasswordAsync(string username, int clientId) {
            this.ResetPasswordAsync(username, clientId, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use. userState is handed back unchanged in
        /// ResetPasswordCompleted.
        /// </summary>
        public void ResetPasswordAsync(string username, int clientId, object userState) {
            if ((this.onBeginResetPasswordDelegate == null)) {
                this.onBeginResetPasswordDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null)) {
                this.onEndResetPasswordDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null)) {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // username at 0 and clientId at 1, the order OnBeginResetPassword reads them in.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[] {
                        username,
                        clientId}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. It returns the list exactly as the channel deserialized it.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<int, int, System.DateTime, string, string>> GetRecentErrors_TEST(VellaNia.Exposer.VellaniaServRef.User user) {
            return base.Channel.GetRecentErrors_TEST(user);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRecentErrors_TEST(VellaNia.Exposer.VellaniaServRef.User user, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecentErrors_TEST(user, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Tuple<int, int, System.DateTime, string, string>> EndGetRecentErrors_TEST(System.IAsyncResult result) {
            return base.Channel.EndGetRecentErrors_TEST(result);
        }
        
        private System.IAsyncResult OnBeginGetRecentErrors_TEST(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User user = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetRecentErrors_TEST(user, callback, asyncState);
        }
        
        /// <summary>
        /// The list is wrapped as the single element of Results for
        /// GetRecentErrors_TESTCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetRecentErrors_TEST(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Tuple<int, int, System.DateTime, string, string>> retVal = this.EndGetRecentErrors_TEST(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecentErrors_TESTCompleted(object state) {
            if ((this.GetRecentErrors_TESTCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecentErrors_TESTCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetRecentErrors_TESTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRecentErrors_TESTAsync(VellaNia.Exposer.VellaniaServRef.User user) {
            this.GetRecentErrors_TESTAsync(user, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, and the single user argument travels as a
        /// one-element array.
        /// </summary>
        public void GetRecentErrors_TESTAsync(VellaNia.Exposer.VellaniaServRef.User user, object userState) {
            if ((this.onBeginGetRecentErrors_TESTDelegate == null)) {
                this.onBeginGetRecentErrors_TESTDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetRecentErrors_TEST);
            }
            if ((this.onEndGetRecentErrors_TESTDelegate == null)) {
                this.onEndGetRecentErrors_TESTDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetRecentErrors_TEST);
            }
            if ((this.onGetRecentErrors_TESTCompletedDelegate == null)) {
                this.onGetRecentErrors_TESTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecentErrors_TESTCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecentErrors_TESTDelegate, new object[] {
                        user}, this.onEndGetRecentErrors_TESTDelegate, this.onGetRecentErrors_TESTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the channel call returns. Nothing comes back to the caller, but faults are
        /// still thrown here.
        /// </summary>
        public void ReportError(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, string component, string errorMessage) {
            base.Channel.ReportError(usr, aDate, component, errorMessage);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportError(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, string component, string errorMessage, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportError(usr, aDate, component, errorMessage, callback, asyncState);
        }
        
        /// <summary>
        /// No return value. Calling it still matters, because this is where a failed ReportError
        /// call throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportError(System.IAsyncResult result) {
            base.Channel.EndReportError(result);
        }
        
        /// <summary>
        /// Four positional arguments in the order ReportErrorAsync packs them. aDate at index 1 is
        /// unboxed as a DateTime, so anything other than a boxed DateTime in that slot throws at
        /// the cast.
        /// </summary>
        private System.IAsyncResult OnBeginReportError(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.DateTime aDate = ((System.DateTime)(inValues[1]));
            string component = ((string)(inValues[2]));
            string errorMessage = ((string)(inValues[3]));
            return this.BeginReportError(usr, aDate, component, errorMessage, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so null goes on as Results. OnReportErrorCompleted
        /// therefore builds a plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndReportError(System.IAsyncResult result) {
            this.EndReportError(result);
            return null;
        }
        
        /// <summary>
        /// Builds AsyncCompletedEventArgs without a result, to match the null from
        /// OnEndReportError. Handlers learn of a failure only through Error.
        /// </summary>
        private void OnReportErrorCompleted(object state) {
            if ((this.ReportErrorCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportErrorAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, string component, string errorMessage) {
            this.ReportErrorAsync(usr, aDate, component, errorMessage, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, and userState comes back in ReportErrorCompleted.
        /// </summary>
        public void ReportErrorAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.DateTime aDate, string component, string errorMessage, object userState) {
            if ((this.onBeginReportErrorDelegate == null)) {
                this.onBeginReportErrorDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginReportError);
            }
            if ((this.onEndReportErrorDelegate == null)) {
                this.onEndReportErrorDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndReportError);
            }
            if ((this.onReportErrorCompletedDelegate == null)) {
                this.onReportErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportErrorCompleted);
            }
            // usr, aDate, component, errorMessage. aDate is boxed into the array, and
            // OnBeginReportError reads each value back by this exact position.
            base.InvokeAsync(this.onBeginReportErrorDelegate, new object[] {
                        usr,
                        aDate,
                        component,
                        errorMessage}, this.onEndReportErrorDelegate, this.onReportErrorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The dictionary is passed to the channel as it stands. This client does no null or
        /// content checks on either argument.
        /// </summary>
        public void SetUserSettings(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.Dictionary<string, string> settings) {
            base.Channel.SetUserSettings(usr, settings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUserSettings(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.Dictionary<string, string> settings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserSettings(usr, settings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUserSettings(System.IAsyncResult result) {
            base.Channel.EndSetUserSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetUserSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the user and index 1 is the settings dictionary, matching the order in
            // SetUserSettingsAsync.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.Collections.Generic.Dictionary<string, string> settings = ((System.Collections.Generic.Dictionary<string, string>)(inValues[1]));
            return this.BeginSetUserSettings(usr, settings, callback, asyncState);
        }
        
        /// <summary>
        /// No result to carry, so null is returned. The completed handler only forwards Error,
        /// Cancelled and UserState.
        /// </summary>
        private object[] OnEndSetUserSettings(System.IAsyncResult result) {
            this.EndSetUserSettings(result);
            return null;
        }
        
        /// <summary>
        /// No result is carried. Only Error, Cancelled and UserState reach
        /// SetUserSettingsCompleted.
        /// </summary>
        private void OnSetUserSettingsCompleted(object state) {
            if ((this.SetUserSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SetUserSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetUserSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.Dictionary<string, string> settings) {
            this.SetUserSettingsAsync(usr, settings, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use. userState is handed back unchanged in
        /// SetUserSettingsCompleted.
        /// </summary>
        public void SetUserSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.Dictionary<string, string> settings, object userState) {
            if ((this.onBeginSetUserSettingsDelegate == null)) {
                this.onBeginSetUserSettingsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetUserSettings);
            }
            if ((this.onEndSetUserSettingsDelegate == null)) {
                this.onEndSetUserSettingsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetUserSettings);
            }
            if ((this.onSetUserSettingsCompletedDelegate == null)) {
                this.onSetUserSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginSetUserSettingsDelegate, new object[] {
                        usr,
                        settings}, this.onEndSetUserSettingsDelegate, this.onSetUserSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. It returns the DashLayout deserialized from the reply.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.DashLayout GetUserDashboardTiles(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetUserDashboardTiles(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserDashboardTiles(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserDashboardTiles(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.DashLayout EndGetUserDashboardTiles(System.IAsyncResult result) {
            return base.Channel.EndGetUserDashboardTiles(result);
        }
        
        private System.IAsyncResult OnBeginGetUserDashboardTiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetUserDashboardTiles(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The layout becomes the single element of Results for
        /// GetUserDashboardTilesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetUserDashboardTiles(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.DashLayout retVal = this.EndGetUserDashboardTiles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserDashboardTilesCompleted(object state) {
            if ((this.GetUserDashboardTilesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserDashboardTilesCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetUserDashboardTilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserDashboardTilesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetUserDashboardTilesAsync(usr, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use. The user is the only element of the argument
        /// array.
        /// </summary>
        public void GetUserDashboardTilesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetUserDashboardTilesDelegate == null)) {
                this.onBeginGetUserDashboardTilesDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetUserDashboardTiles);
            }
            if ((this.onEndGetUserDashboardTilesDelegate == null)) {
                this.onEndGetUserDashboardTilesDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetUserDashboardTiles);
            }
            if ((this.onGetUserDashboardTilesCompletedDelegate == null)) {
                this.onGetUserDashboardTilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserDashboardTilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserDashboardTilesDelegate, new object[] {
                        usr}, this.onEndGetUserDashboardTilesDelegate, this.onGetUserDashboardTilesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no result. Faults from the service are thrown here.
        /// </summary>
        public void SetUserDashboardTiles(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout) {
            base.Channel.SetUserDashboardTiles(usr, layout);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUserDashboardTiles(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserDashboardTiles(usr, layout, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUserDashboardTiles(System.IAsyncResult result) {
            base.Channel.EndSetUserDashboardTiles(result);
        }
        
        private System.IAsyncResult OnBeginSetUserDashboardTiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the user and index 1 is the layout, matching the order in
            // SetUserDashboardTilesAsync.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.DashLayout layout = ((VellaNia.Exposer.VellaniaServRef.DashLayout)(inValues[1]));
            return this.BeginSetUserDashboardTiles(usr, layout, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnSetUserDashboardTilesCompleted uses
        /// AsyncCompletedEventArgs to match.
        /// </summary>
        private object[] OnEndSetUserDashboardTiles(System.IAsyncResult result) {
            this.EndSetUserDashboardTiles(result);
            return null;
        }
        
        /// <summary>
        /// Without a handler, any error from this call is discarded.
        /// </summary>
        private void OnSetUserDashboardTilesCompleted(object state) {
            if ((this.SetUserDashboardTilesCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SetUserDashboardTilesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetUserDashboardTilesAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout) {
            this.SetUserDashboardTilesAsync(usr, layout, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use. usr and layout are packed in the order
        /// OnBeginSetUserDashboardTiles reads them.
        /// </summary>
        public void SetUserDashboardTilesAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout, object userState) {
            if ((this.onBeginSetUserDashboardTilesDelegate == null)) {
                this.onBeginSetUserDashboardTilesDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetUserDashboardTiles);
            }
            if ((this.onEndSetUserDashboardTilesDelegate == null)) {
                this.onEndSetUserDashboardTilesDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetUserDashboardTiles);
            }
            if ((this.onSetUserDashboardTilesCompletedDelegate == null)) {
                this.onSetUserDashboardTilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserDashboardTilesCompleted);
            }
            base.InvokeAsync(this.onBeginSetUserDashboardTilesDelegate, new object[] {
                        usr,
                        layout}, this.onEndSetUserDashboardTilesDelegate, this.onSetUserDashboardTilesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends one tile. Nothing is returned, but faults are thrown here.
        /// </summary>
        public void UpdateDashboardTile(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashTileInfo tile) {
            base.Channel.UpdateDashboardTile(usr, tile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateDashboardTile(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashTileInfo tile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDashboardTile(usr, tile, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateDashboardTile(System.IAsyncResult result) {
            base.Channel.EndUpdateDashboardTile(result);
        }
        
        private System.IAsyncResult OnBeginUpdateDashboardTile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the user and index 1 is the tile, matching the order in
            // UpdateDashboardTileAsync.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.DashTileInfo tile = ((VellaNia.Exposer.VellaniaServRef.DashTileInfo)(inValues[1]));
            return this.BeginUpdateDashboardTile(usr, tile, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnUpdateDashboardTileCompleted uses
        /// AsyncCompletedEventArgs to match.
        /// </summary>
        private object[] OnEndUpdateDashboardTile(System.IAsyncResult result) {
            this.EndUpdateDashboardTile(result);
            return null;
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are forwarded, since the operation has no result.
        /// </summary>
        private void OnUpdateDashboardTileCompleted(object state) {
            if ((this.UpdateDashboardTileCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDashboardTileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateDashboardTileAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashTileInfo tile) {
            this.UpdateDashboardTileAsync(usr, tile, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use. usr and tile are packed in the order
        /// OnBeginUpdateDashboardTile reads them.
        /// </summary>
        public void UpdateDashboardTileAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashTileInfo tile, object userState) {
            if ((this.onBeginUpdateDashboardTileDelegate == null)) {
                this.onBeginUpdateDashboardTileDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateDashboardTile);
            }
            if ((this.onEndUpdateDashboardTileDelegate == null)) {
                this.onEndUpdateDashboardTileDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateDashboardTile);
            }
            if ((this.onUpdateDashboardTileCompletedDelegate == null)) {
                this.onUpdateDashboardTileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDashboardTileCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDashboardTileDelegate, new object[] {
                        usr,
                        tile}, this.onEndUpdateDashboardTileDelegate, this.onUpdateDashboardTileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. It returns the list of layouts as deserialized from the reply.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DashLayout> GetDefaultDashboardSettings(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetDefaultDashboardSettings(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDefaultDashboardSettings(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDefaultDashboardSettings(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DashLayout> EndGetDefaultDashboardSettings(System.IAsyncResult result) {
            return base.Channel.EndGetDefaultDashboardSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetDefaultDashboardSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetDefaultDashboardSettings(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list is the single element of Results for
        /// GetDefaultDashboardSettingsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDefaultDashboardSettings(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.DashLayout> retVal = this.EndGetDefaultDashboardSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDefaultDashboardSettingsCompleted(object state) {
            if ((this.GetDefaultDashboardSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDefaultDashboardSettingsCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetDefaultDashboardSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDefaultDashboardSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetDefaultDashboardSettingsAsync(usr, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, and userState comes back in
        /// GetDefaultDashboardSettingsCompleted.
        /// </summary>
        public void GetDefaultDashboardSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetDefaultDashboardSettingsDelegate == null)) {
                this.onBeginGetDefaultDashboardSettingsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetDefaultDashboardSettings);
            }
            if ((this.onEndGetDefaultDashboardSettingsDelegate == null)) {
                this.onEndGetDefaultDashboardSettingsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetDefaultDashboardSettings);
            }
            if ((this.onGetDefaultDashboardSettingsCompletedDelegate == null)) {
                this.onGetDefaultDashboardSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDefaultDashboardSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetDefaultDashboardSettingsDelegate, new object[] {
                        usr}, this.onEndGetDefaultDashboardSettingsDelegate, this.onGetDefaultDashboardSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no result. Faults from the service are thrown here.
        /// </summary>
        public void SetDefaultDashboardSettings(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout) {
            base.Channel.SetDefaultDashboardSettings(usr, layout);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDefaultDashboardSettings(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDefaultDashboardSettings(usr, layout, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetDefaultDashboardSettings(System.IAsyncResult result) {
            base.Channel.EndSetDefaultDashboardSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetDefaultDashboardSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the user and index 1 is the layout, matching the order in
            // SetDefaultDashboardSettingsAsync.
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.DashLayout layout = ((VellaNia.Exposer.VellaniaServRef.DashLayout)(inValues[1]));
            return this.BeginSetDefaultDashboardSettings(usr, layout, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnSetDefaultDashboardSettingsCompleted
        /// uses AsyncCompletedEventArgs to match.
        /// </summary>
        private object[] OnEndSetDefaultDashboardSettings(System.IAsyncResult result) {
            this.EndSetDefaultDashboardSettings(result);
            return null;
        }
        
        /// <summary>
        /// Without a handler, any error from this call is discarded.
        /// </summary>
        private void OnSetDefaultDashboardSettingsCompleted(object state) {
            if ((this.SetDefaultDashboardSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDefaultDashboardSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so handlers of SetDefaultDashboardSettingsCompleted
        /// cannot tell this call from another one started the same way.
        /// </summary>
        public void SetDefaultDashboardSettingsAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DashLayout layout) {
            this.SetDefaultDashboardSettingsAsync(usr, layout, null);
        }
    }
}
