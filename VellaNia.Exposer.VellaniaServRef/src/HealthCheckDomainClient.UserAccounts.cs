/*
 * Client-side proxy members for the user-account operations of the IHealthCheckDomain service
 * contract: token checks and lookups, alert and user-level listings, password changes and
 * recovery, security questions, adding or updating users, listing user names, and locking
 * accounts. Most operations come in three forms: a blocking call that forwards straight to
 * base.Channel, a Begin/End pair on the channel's IAsyncResult pattern, and an event-based
 * XxxAsync method. The event-based path runs XxxAsync, then ClientBase.InvokeAsync, then
 * OnBeginXxx, which unpacks an object[] into typed arguments and calls BeginXxx. When the call
 * finishes, OnEndXxx calls EndXxx and, for operations with a value, wraps it in a one-element
 * object[]. OnXxxCompleted then turns the base-class completion args into typed event args and
 * raises the handler. The three delegates for each operation are created on first use and cached
 * in fields of this partial class.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        /// <summary>
        /// Starts the token check without blocking and returns at once. The token goes into slot 0
        /// of the argument array. userState comes back unchanged as UserState in the completion
        /// args, so a caller can tell overlapping calls apart.
        /// </summary>
        public void IsTokenValidAsync(string token, object userState) {
            // Each delegate field is filled on the first call only, and later calls reuse the same
            // instance instead of allocating three delegates per request. The same pattern repeats
            // in every XxxAsync method below.
            if ((this.onBeginIsTokenValidDelegate == null)) {
                this.onBeginIsTokenValidDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginIsTokenValid);
            }
            if ((this.onEndIsTokenValidDelegate == null)) {
                this.onEndIsTokenValidDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndIsTokenValid);
            }
            if ((this.onIsTokenValidCompletedDelegate == null)) {
                this.onIsTokenValidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsTokenValidCompleted);
            }
            // InvokeAsync calls the begin delegate with this array. On completion it runs the end
            // delegate and posts the completed callback through the synchronization context
            // captured when the call started. In a UI app, the handler therefore runs on the
            // thread that called IsTokenValidAsync.
            this.InvokeAsync(this.onBeginIsTokenValidDelegate, new object[] {
                        token}, this.onEndIsTokenValidDelegate, this.onIsTokenValidCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call: the token goes to the service through base.Channel and the User it
        /// replies with is returned as is. Any communication or fault exception is thrown to the
        /// caller from here.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.User GetUserFromToken(string token) {
            return base.Channel.GetUserFromToken(token);
        }
        /// <summary>
        /// Marked Advanced so editors that honour EditorBrowsable hide it under default settings.
        /// It returns as soon as the request is started, and the IAsyncResult it yields must be
        /// handed to EndGetUserFromToken to obtain the User.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserFromToken(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserFromToken(token, callback, asyncState);
        }
        /// <summary>
        /// Blocks until the operation started by BeginGetUserFromToken completes, then returns its
        /// User. A failed call rethrows here rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.User EndGetUserFromToken(System.IAsyncResult result) {
            return base.Channel.EndGetUserFromToken(result);
        }
        /// <summary>
        /// Adapter with the shape InvokeAsync expects. inValues[0] must be the token string packed
        /// by GetUserFromTokenAsync. callback and asyncState belong to the base class and must be
        /// passed through untouched, or it cannot finish the operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserFromToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetUserFromToken(token, callback, asyncState);
        }
        /// <summary>
        /// Called by the base class once the channel signals completion. The User is placed in slot
        /// 0 of a new array, which becomes e.Results in OnGetUserFromTokenCompleted.
        /// </summary>
        private object[] OnEndGetUserFromToken(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.User retVal = this.EndGetUserFromToken(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Receives the completion state posted by InvokeAsync. With no handler attached, nothing
        /// happens here, and the outcome, including any Error, is not passed on by this method.
        /// </summary>
        private void OnGetUserFromTokenCompleted(object state) {
            if ((this.getUserFromTokenCompleted != null)) {
                // The cast matches the object InvokeAsync hands to the SendOrPostCallback as its
                // state.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied across unchanged. A failed
                // call therefore reaches the handler with Error set instead of as a thrown
                // exception.
                this.getUserFromTokenCompleted(this, new GetUserFromTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null userState, so the completion args carry no
        /// caller token to match against.
        /// </summary>
        public void GetUserFromTokenAsync(string token) {
            this.GetUserFromTokenAsync(token, null);
        }
        /// <summary>
        /// The single token argument is packed at index 0, which is the position
        /// OnBeginGetUserFromToken reads back.
        /// </summary>
        public void GetUserFromTokenAsync(string token, object userState) {
            if ((this.onBeginGetUserFromTokenDelegate == null)) {
                this.onBeginGetUserFromTokenDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetUserFromToken);
            }
            if ((this.onEndGetUserFromTokenDelegate == null)) {
                this.onEndGetUserFromTokenDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetUserFromToken);
            }
            if ((this.onGetUserFromTokenCompletedDelegate == null)) {
                this.onGetUserFromTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserFromTokenCompleted);
            }
            this.InvokeAsync(this.onBeginGetUserFromTokenDelegate, new object[] {
                        token}, this.onEndGetUserFromTokenDelegate, this.onGetUserFromTokenCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends usr to the service and returns the List&lt;Alert&gt; from the
        /// reply exactly as the channel produced it.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> GetAllTransformerDisplayAlerts(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllTransformerDisplayAlerts(usr);
        }
        /// <summary>
        /// Starts the alert request without blocking. The IAsyncResult must later be passed to
        /// EndGetAllTransformerDisplayAlerts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllTransformerDisplayAlerts(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllTransformerDisplayAlerts(usr, callback, asyncState);
        }
        /// <summary>
        /// Waits for the request begun in BeginGetAllTransformerDisplayAlerts and returns its list,
        /// or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> EndGetAllTransformerDisplayAlerts(System.IAsyncResult result) {
            return base.Channel.EndGetAllTransformerDisplayAlerts(result);
        }
        /// <summary>
        /// inValues[0] must be a User or null. Casting null to User succeeds, but an object of any
        /// other type throws InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllTransformerDisplayAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllTransformerDisplayAlerts(usr, callback, asyncState);
        }
        /// <summary>
        /// The list is returned as slot 0 of a one-element array, which the completed callback
        /// receives as e.Results.
        /// </summary>
        private object[] OnEndGetAllTransformerDisplayAlerts(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> retVal = this.EndGetAllTransformerDisplayAlerts(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Runs only if a handler is attached. It builds
        /// GetAllTransformerDisplayAlertsCompletedEventArgs from the base-class args.
        /// </summary>
        private void OnGetAllTransformerDisplayAlertsCompleted(object state) {
            if ((this.getAllTransformerDisplayAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllTransformerDisplayAlertsCompleted(this, new GetAllTransformerDisplayAlertsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Same as the overload below with a null userState.
        /// </summary>
        public void GetAllTransformerDisplayAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllTransformerDisplayAlertsAsync(usr, null);
        }
        /// <summary>
        /// Packs usr at index 0 to match OnBeginGetAllTransformerDisplayAlerts, then hands the
        /// cached delegates to InvokeAsync.
        /// </summary>
        public void GetAllTransformerDisplayAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllTransformerDisplayAlertsDelegate == null)) {
                this.onBeginGetAllTransformerDisplayAlertsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllTransformerDisplayAlerts);
            }
            if ((this.onEndGetAllTransformerDisplayAlertsDelegate == null)) {
                this.onEndGetAllTransformerDisplayAlertsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllTransformerDisplayAlerts);
            }
            if ((this.onGetAllTransformerDisplayAlertsCompletedDelegate == null)) {
                this.onGetAllTransformerDisplayAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllTransformerDisplayAlertsCompleted);
            }
            this.InvokeAsync(this.onBeginGetAllTransformerDisplayAlertsDelegate, new object[] {
                        usr}, this.onEndGetAllTransformerDisplayAlertsDelegate, this.onGetAllTransformerDisplayAlertsCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that passes usr and returns the List&lt;UserLevel&gt; the service replies
        /// with.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserLevel> GetAllUserLevels(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllUserLevels(usr);
        }
        /// <summary>
        /// Non-blocking start of the user-level request. Pair it with EndGetAllUserLevels using the
        /// returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUserLevels(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUserLevels(usr, callback, asyncState);
        }
        /// <summary>
        /// Completes the user-level request and returns the list, or throws the failure recorded by
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserLevel> EndGetAllUserLevels(System.IAsyncResult result) {
            return base.Channel.EndGetAllUserLevels(result);
        }
        /// <summary>
        /// Reads the User from inValues[0], the one slot GetAllUserLevelsAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllUserLevels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllUserLevels(usr, callback, asyncState);
        }
        /// <summary>
        /// Wraps the list in a one-element array so the base class can carry it to
        /// OnGetAllUserLevelsCompleted.
        /// </summary>
        private object[] OnEndGetAllUserLevels(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserLevel> retVal = this.EndGetAllUserLevels(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Converts the untyped completion state into GetAllUserLevelsCompletedEventArgs and raises
        /// the handler, if any.
        /// </summary>
        private void OnGetAllUserLevelsCompleted(object state) {
            if ((this.getAllUserLevelsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllUserLevelsCompleted(this, new GetAllUserLevelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Null userState variant, for callers that do not need to match completions to requests.
        /// </summary>
        public void GetAllUserLevelsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllUserLevelsAsync(usr, null);
        }
        /// <summary>
        /// Argument array order here is [usr] and must stay in step with OnBeginGetAllUserLevels.
        /// </summary>
        public void GetAllUserLevelsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllUserLevelsDelegate == null)) {
                this.onBeginGetAllUserLevelsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllUserLevels);
            }
            if ((this.onEndGetAllUserLevelsDelegate == null)) {
                this.onEndGetAllUserLevelsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllUserLevels);
            }
            if ((this.onGetAllUserLevelsCompletedDelegate == null)) {
                this.onGetAllUserLevelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUserLevelsCompleted);
            }
            this.InvokeAsync(this.onBeginGetAllUserLevelsDelegate, new object[] {
                        usr}, this.onEndGetAllUserLevelsDelegate, this.onGetAllUserLevelsCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends two User objects in separate roles, the account to change (userToUpdate) and
        /// loggedIn. It also sends the new password and passwordResetFlag, and returns the User the
        /// service sends back.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.User UpdateUserPassword(VellaNia.Exposer.VellaniaServRef.User userToUpdate, string password, bool passwordResetFlag, VellaNia.Exposer.VellaniaServRef.User loggedIn) {
            return base.Channel.UpdateUserPassword(userToUpdate, password, passwordResetFlag, loggedIn);
        }
        /// <summary>
        /// Starts the password update without blocking. All four operation arguments go to the
        /// channel in the same order as the blocking call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateUserPassword(VellaNia.Exposer.VellaniaServRef.User userToUpdate, string password, bool passwordResetFlag, VellaNia.Exposer.VellaniaServRef.User loggedIn, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateUserPassword(userToUpdate, password, passwordResetFlag, loggedIn, callback, asyncState);
        }
        /// <summary>
        /// Finishes the password update and returns the service's User, or rethrows any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.User EndUpdateUserPassword(System.IAsyncResult result) {
            return base.Channel.EndUpdateUserPassword(result);
        }
        /// <summary>
        /// Indices are positional. UpdateUserPasswordAsync packs [userToUpdate, password,
        /// passwordResetFlag, loggedIn], so inValues[2] is the boxed bool and inValues[3] is the
        /// logged-in User.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User userToUpdate = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string password = ((string)(inValues[1]));
            // Unboxing needs the boxed value to be exactly bool. It holds because
            // UpdateUserPasswordAsync takes a bool parameter, and any other boxed type would throw
            // InvalidCastException.
            bool passwordResetFlag = ((bool)(inValues[2]));
            // Slots 0 and 3 are both User, so swapping them on only one side still compiles and
            // casts cleanly but sends the two roles reversed.
            VellaNia.Exposer.VellaniaServRef.User loggedIn = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            // Forwards the four unpacked values plus the base-class callback and state, in the
            // same order as BeginUpdateUserPassword declares them.
            return this.BeginUpdateUserPassword(userToUpdate, password, passwordResetFlag, loggedIn, callback, asyncState);
        }
        /// <summary>
        /// The returned User becomes slot 0 of the result array.
        /// </summary>
        private object[] OnEndUpdateUserPassword(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.User retVal = this.EndUpdateUserPassword(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the update-password handler with UpdateUserPasswordCompletedEventArgs built from
        /// the base-class completion args.
        /// </summary>
        private void OnUpdateUserPasswordCompleted(object state) {
            if ((this.updateUserPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.updateUserPasswordCompleted(this, new UpdateUserPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void UpdateUserPasswordAsync(VellaNia.Exposer.VellaniaServRef.User userToUpdate, string password, bool passwordResetFlag, VellaNia.Exposer.VellaniaServRef.User loggedIn) {
            this.UpdateUserPasswordAsync(userToUpdate, password, passwordResetFlag, loggedIn, null);
        }
        /// <summary>
        /// Builds or reuses the three cached delegates, then starts the call through InvokeAsync.
        /// </summary>
        public void UpdateUserPasswordAsync(VellaNia.Exposer.VellaniaServRef.User userToUpdate, string password, bool passwordResetFlag, VellaNia.Exposer.VellaniaServRef.User loggedIn, object userState) {
            if ((this.onBeginUpdateUserPasswordDelegate == null)) {
                this.onBeginUpdateUserPasswordDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateUserPassword);
            }
            if ((this.onEndUpdateUserPasswordDelegate == null)) {
                this.onEndUpdateUserPasswordDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateUserPassword);
            }
            if ((this.onUpdateUserPasswordCompletedDelegate == null)) {
                this.onUpdateUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUserPasswordCompleted);
            }
            // This array's order (userToUpdate, password, passwordResetFlag, loggedIn) is the
            // contract OnBeginUpdateUserPassword relies on. Changing one without the other
            // misroutes arguments.
            this.InvokeAsync(this.onBeginUpdateUserPasswordDelegate, new object[] {
                        userToUpdate,
                        password,
                        passwordResetFlag,
                        loggedIn}, this.onEndUpdateUserPasswordDelegate, this.onUpdateUserPasswordCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends username and two User objects, and returns the bool from the
        /// service unchanged.
        /// </summary>
        public bool ForgotPassword(string username, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate) {
            return base.Channel.ForgotPassword(username, usr, usrToUpdate);
        }
        /// <summary>
        /// Begins the password-recovery call. The result is collected with EndForgotPassword.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginForgotPassword(string username, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginForgotPassword(username, usr, usrToUpdate, callback, asyncState);
        }
        /// <summary>
        /// Completes the password-recovery call and returns its bool, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndForgotPassword(System.IAsyncResult result) {
            return base.Channel.EndForgotPassword(result);
        }
        /// <summary>
        /// Order is [username, usr, usrToUpdate]. Indices 1 and 2 share the User type, so a cast
        /// cannot catch them being swapped.
        /// </summary>
        private System.IAsyncResult OnBeginForgotPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usrToUpdate = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginForgotPassword(username, usr, usrToUpdate, callback, asyncState);
        }
        /// <summary>
        /// The bool is boxed into slot 0 of the result array. The handler sees it only through the
        /// typed event args.
        /// </summary>
        private object[] OnEndForgotPassword(System.IAsyncResult result) {
            bool retVal = this.EndForgotPassword(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Reports the outcome through ForgotPasswordCompletedEventArgs. Nothing is raised when no
        /// handler is attached.
        /// </summary>
        private void OnForgotPasswordCompleted(object state) {
            if ((this.forgotPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.forgotPasswordCompleted(this, new ForgotPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards with userState set to null.
        /// </summary>
        public void ForgotPasswordAsync(string username, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate) {
            this.ForgotPasswordAsync(username, usr, usrToUpdate, null);
        }
        /// <summary>
        /// Packs username, usr and usrToUpdate in the order OnBeginForgotPassword unpacks them.
        /// </summary>
        public void ForgotPasswordAsync(string username, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate, object userState) {
            if ((this.onBeginForgotPasswordDelegate == null)) {
                this.onBeginForgotPasswordDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginForgotPassword);
            }
            if ((this.onEndForgotPasswordDelegate == null)) {
                this.onEndForgotPasswordDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndForgotPassword);
            }
            if ((this.onForgotPasswordCompletedDelegate == null)) {
                this.onForgotPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnForgotPasswordCompleted);
            }
            this.InvokeAsync(this.onBeginForgotPasswordDelegate, new object[] {
                        username,
                        usr,
                        usrToUpdate}, this.onEndForgotPasswordDelegate, this.onForgotPasswordCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends the numeric userID, question, answer and usr, and returns the
        /// service's bool.
        /// </summary>
        public bool UpdateUserSecurityQAndA(int userID, string question, string answer, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.UpdateUserSecurityQAndA(userID, question, answer, usr);
        }
        /// <summary>
        /// Non-blocking start of the security question and answer update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateUserSecurityQAndA(int userID, string question, string answer, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateUserSecurityQAndA(userID, question, answer, usr, callback, asyncState);
        }
        /// <summary>
        /// Collects the bool from the update started by BeginUpdateUserSecurityQAndA.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateUserSecurityQAndA(System.IAsyncResult result) {
            return base.Channel.EndUpdateUserSecurityQAndA(result);
        }
        /// <summary>
        /// Expects inValues laid out as [userID, question, answer, usr].
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUserSecurityQAndA(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // userID arrives boxed as object. Unboxing with (int) works because
            // UpdateUserSecurityQAndAAsync boxes an int parameter. A boxed long, for example,
            // would throw here.
            int userID = ((int)(inValues[0]));
            // question and answer are both strings at indices 1 and 2, so swapping their positions
            // would not fail a cast and would store them crosswise.
            string question = ((string)(inValues[1]));
            string answer = ((string)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginUpdateUserSecurityQAndA(userID, question, answer, usr, callback, asyncState);
        }
        /// <summary>
        /// The bool result goes into slot 0 of the array handed to the completed callback.
        /// </summary>
        private object[] OnEndUpdateUserSecurityQAndA(System.IAsyncResult result) {
            bool retVal = this.EndUpdateUserSecurityQAndA(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Builds UpdateUserSecurityQAndACompletedEventArgs from the base-class args and raises the
        /// handler, if present.
        /// </summary>
        private void OnUpdateUserSecurityQAndACompleted(object state) {
            if ((this.updateUserSecurityQAndACompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.updateUserSecurityQAndACompleted(this, new UpdateUserSecurityQAndACompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Null-userState shortcut to the full overload.
        /// </summary>
        public void UpdateUserSecurityQAndAAsync(int userID, string question, string answer, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UpdateUserSecurityQAndAAsync(userID, question, answer, usr, null);
        }
        /// <summary>
        /// Same lazy delegate caching as the other operations, followed by one InvokeAsync call.
        /// </summary>
        public void UpdateUserSecurityQAndAAsync(int userID, string question, string answer, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginUpdateUserSecurityQAndADelegate == null)) {
                this.onBeginUpdateUserSecurityQAndADelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateUserSecurityQAndA);
            }
            if ((this.onEndUpdateUserSecurityQAndADelegate == null)) {
                this.onEndUpdateUserSecurityQAndADelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateUserSecurityQAndA);
            }
            if ((this.onUpdateUserSecurityQAndACompletedDelegate == null)) {
                this.onUpdateUserSecurityQAndACompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUserSecurityQAndACompleted);
            }
            // The argument order must match the casts in OnBeginUpdateUserSecurityQAndA index for
            // index.
            this.InvokeAsync(this.onBeginUpdateUserSecurityQAndADelegate, new object[] {
                        userID,
                        question,
                        answer,
                        usr}, this.onEndUpdateUserSecurityQAndADelegate, this.onUpdateUserSecurityQAndACompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends username, secAnswer and two User objects, and returns the
        /// service's bool verdict.
        /// </summary>
        public bool CheckUserSecurityQuestion(string username, string secAnswer, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate) {
            return base.Channel.CheckUserSecurityQuestion(username, secAnswer, usr, usrToUpdate);
        }
        /// <summary>
        /// Begins the security question check. The IAsyncResult must go to
        /// EndCheckUserSecurityQuestion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckUserSecurityQuestion(string username, string secAnswer, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckUserSecurityQuestion(username, secAnswer, usr, usrToUpdate, callback, asyncState);
        }
        /// <summary>
        /// Returns the bool from the check begun in BeginCheckUserSecurityQuestion, or rethrows its
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckUserSecurityQuestion(System.IAsyncResult result) {
            return base.Channel.EndCheckUserSecurityQuestion(result);
        }
        /// <summary>
        /// Layout is [username, secAnswer, usr, usrToUpdate]. Two strings, then two Users, so a
        /// swap within either pair passes the casts unnoticed.
        /// </summary>
        private System.IAsyncResult OnBeginCheckUserSecurityQuestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string secAnswer = ((string)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usrToUpdate = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginCheckUserSecurityQuestion(username, secAnswer, usr, usrToUpdate, callback, asyncState);
        }
        /// <summary>
        /// Boxes the bool result into a single-slot array for the completed callback.
        /// </summary>
        private object[] OnEndCheckUserSecurityQuestion(System.IAsyncResult result) {
            bool retVal = this.EndCheckUserSecurityQuestion(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the check handler with CheckUserSecurityQuestionCompletedEventArgs.
        /// </summary>
        private void OnCheckUserSecurityQuestionCompleted(object state) {
            if ((this.checkUserSecurityQuestionCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.checkUserSecurityQuestionCompleted(this, new CheckUserSecurityQuestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards to the full overload with no userState.
        /// </summary>
        public void CheckUserSecurityQuestionAsync(string username, string secAnswer, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate) {
            this.CheckUserSecurityQuestionAsync(username, secAnswer, usr, usrToUpdate, null);
        }
        /// <summary>
        /// Packs the four arguments in the order OnBeginCheckUserSecurityQuestion reads them.
        /// </summary>
        public void CheckUserSecurityQuestionAsync(string username, string secAnswer, VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User usrToUpdate, object userState) {
            if ((this.onBeginCheckUserSecurityQuestionDelegate == null)) {
                this.onBeginCheckUserSecurityQuestionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginCheckUserSecurityQuestion);
            }
            if ((this.onEndCheckUserSecurityQuestionDelegate == null)) {
                this.onEndCheckUserSecurityQuestionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndCheckUserSecurityQuestion);
            }
            if ((this.onCheckUserSecurityQuestionCompletedDelegate == null)) {
                this.onCheckUserSecurityQuestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserSecurityQuestionCompleted);
            }
            this.InvokeAsync(this.onBeginCheckUserSecurityQuestionDelegate, new object[] {
                        username,
                        secAnswer,
                        usr,
                        usrToUpdate}, this.onEndCheckUserSecurityQuestionDelegate, this.onCheckUserSecurityQuestionCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends userToUpdate and usr as separate arguments and returns the User
        /// from the service's reply.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.User AddUpdateUser(VellaNia.Exposer.VellaniaServRef.User userToUpdate, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.AddUpdateUser(userToUpdate, usr);
        }
        /// <summary>
        /// Starts the add-or-update request without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUpdateUser(VellaNia.Exposer.VellaniaServRef.User userToUpdate, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUpdateUser(userToUpdate, usr, callback, asyncState);
        }
        /// <summary>
        /// Finishes the add-or-update request and returns the resulting User.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.User EndAddUpdateUser(System.IAsyncResult result) {
            return base.Channel.EndAddUpdateUser(result);
        }
        /// <summary>
        /// inValues[0] is userToUpdate and inValues[1] is usr. Both are User, so the order set by
        /// AddUpdateUserAsync is the only thing that keeps them apart.
        /// </summary>
        private System.IAsyncResult OnBeginAddUpdateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User userToUpdate = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginAddUpdateUser(userToUpdate, usr, callback, asyncState);
        }
        /// <summary>
        /// Places the returned User in slot 0 of the result array.
        /// </summary>
        private object[] OnEndAddUpdateUser(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.User retVal = this.EndAddUpdateUser(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Converts the completion state into AddUpdateUserCompletedEventArgs for the handler.
        /// </summary>
        private void OnAddUpdateUserCompleted(object state) {
            if ((this.addUpdateUserCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.addUpdateUserCompleted(this, new AddUpdateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Same as the overload below with a null userState.
        /// </summary>
        public void AddUpdateUserAsync(VellaNia.Exposer.VellaniaServRef.User userToUpdate, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.AddUpdateUserAsync(userToUpdate, usr, null);
        }
        /// <summary>
        /// Builds or reuses the cached delegates, then starts the call.
        /// </summary>
        public void AddUpdateUserAsync(VellaNia.Exposer.VellaniaServRef.User userToUpdate, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginAddUpdateUserDelegate == null)) {
                this.onBeginAddUpdateUserDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddUpdateUser);
            }
            if ((this.onEndAddUpdateUserDelegate == null)) {
                this.onEndAddUpdateUserDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddUpdateUser);
            }
            if ((this.onAddUpdateUserCompletedDelegate == null)) {
                this.onAddUpdateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUpdateUserCompleted);
            }
            // Order [userToUpdate, usr] matches OnBeginAddUpdateUser.
            this.InvokeAsync(this.onBeginAddUpdateUserDelegate, new object[] {
                        userToUpdate,
                        usr}, this.onEndAddUpdateUserDelegate, this.onAddUpdateUserCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that returns the user names as one string, exactly as the service sends
        /// it. Any splitting is up to the caller.
        /// </summary>
        public string GetAllUserNames(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllUserNames(usr);
        }
        /// <summary>
        /// Starts the user-name request without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUserNames(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUserNames(usr, callback, asyncState);
        }
        /// <summary>
        /// Returns the string from the user-name request started by BeginGetAllUserNames.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetAllUserNames(System.IAsyncResult result) {
            return base.Channel.EndGetAllUserNames(result);
        }
        /// <summary>
        /// Reads usr back from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllUserNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllUserNames(usr, callback, asyncState);
        }
        /// <summary>
        /// Boxes the string result into slot 0 of the array.
        /// </summary>
        private object[] OnEndGetAllUserNames(System.IAsyncResult result) {
            string retVal = this.EndGetAllUserNames(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Wraps the completion args in GetAllUserNamesCompletedEventArgs and raises the handler,
        /// if any.
        /// </summary>
        private void OnGetAllUserNamesCompleted(object state) {
            if ((this.getAllUserNamesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllUserNamesCompleted(this, new GetAllUserNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Calls the full overload with a null userState.
        /// </summary>
        public void GetAllUserNamesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllUserNamesAsync(usr, null);
        }
        /// <summary>
        /// Single-argument packing ([usr]), as in the other User-only operations.
        /// </summary>
        public void GetAllUserNamesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllUserNamesDelegate == null)) {
                this.onBeginGetAllUserNamesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllUserNames);
            }
            if ((this.onEndGetAllUserNamesDelegate == null)) {
                this.onEndGetAllUserNamesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllUserNames);
            }
            if ((this.onGetAllUserNamesCompletedDelegate == null)) {
                this.onGetAllUserNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUserNamesCompleted);
            }
            this.InvokeAsync(this.onBeginGetAllUserNamesDelegate, new object[] {
                        usr}, this.onEndGetAllUserNamesDelegate, this.onGetAllUserNamesCompletedDelegate, userState);
        }
        /// <summary>
        /// One-way result: the call returns no value. lockunlock carries the lock state to apply to
        /// username, and the call blocks until the service replies or throws.
        /// </summary>
        public void SetUserLock(string username, bool lockunlock, VellaNia.Exposer.VellaniaServRef.User usr) {
            base.Channel.SetUserLock(username, lockunlock, usr);
        }
        /// <summary>
        /// Starts the lock change without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUserLock(string username, bool lockunlock, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserLock(username, lockunlock, usr, callback, asyncState);
        }
        /// <summary>
        /// Must still be called to complete the lock change and surface any failure, even though it
        /// yields no value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUserLock(System.IAsyncResult result) {
            base.Channel.EndSetUserLock(result);
        }
        /// <summary>
        /// Layout is [username, lockunlock, usr]. inValues[1] must be exactly a boxed bool.
        /// </summary>
        private System.IAsyncResult OnBeginSetUserLock(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            bool lockunlock = ((bool)(inValues[1]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[2]));
            return this.BeginSetUserLock(username, lockunlock, usr, callback, asyncState);
        }
        /// <summary>
        /// There is no return value, so null is passed back instead of an array, and the completion
        /// args end up with null Results.
        /// </summary>
        private object[] OnEndSetUserLock(System.IAsyncResult result) {
            this.EndSetUserLock(result);
            return null;
        }
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, which has no result slot. Only Error, Cancelled and
        /// UserState are passed to the handler.
        /// </summary>
        private void OnSetUserLockCompleted(object state) {
            if ((this.setUserLockCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.setUserLockCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes null as userState to the overload of SetUserLockAsync that accepts one.
        /// </summary>
        public void SetUserLockAsync(string username, bool lockunlock, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.SetUserLockAsync(username, lockunlock, usr, null);
        }
    }
}
