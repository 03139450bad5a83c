namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Passes a null userState, so a handler cannot tell this call apart from other outstanding
        /// GetMeterUpdates calls on the same client.
        /// </summary>
        public void GetMeterUpdatesAsync(User usr) {
            this.GetMeterUpdatesAsync(usr, null);
        }
        
        /// <summary>
        /// Event-based async entry point. The begin, end and completion delegates are built on
        /// first use and cached in fields, so later calls reuse them instead of allocating new
        /// ones.
        /// </summary>
        public void GetMeterUpdatesAsync(User usr, object userState) {
            if ((this.onBeginGetMeterUpdatesDelegate == null)) {
                this.onBeginGetMeterUpdatesDelegate = new BeginOperationDelegate(this.OnBeginGetMeterUpdates);
            }
            if ((this.onEndGetMeterUpdatesDelegate == null)) {
                this.onEndGetMeterUpdatesDelegate = new EndOperationDelegate(this.OnEndGetMeterUpdates);
            }
            // The completion callback goes through ClientBase.InvokeAsync, which posts it to the
            // synchronization context captured when the call starts. On a UI thread, that means
            // Completed handlers run back on that thread.
            if ((this.onGetMeterUpdatesCompletedDelegate == null)) {
                this.onGetMeterUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterUpdatesCompleted);
            }
            // The order of this argument array must match the indexes read in
            // OnBeginGetMeterUpdates. InvokeAsync hands the same array to the begin delegate.
            base.InvokeAsync(this.onBeginGetMeterUpdatesDelegate, new object[] {
                        usr}, this.onEndGetMeterUpdatesDelegate, this.onGetMeterUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call on the contract channel. It blocks the caller until the service replies
        /// or the binding's timeout elapses. Faults surface here as exceptions, not as Completed
        /// events.
        /// </summary>
        public System.Collections.Generic.List<TransformerUpdate> GetTransformerUpdates(User usr) {
            return base.Channel.GetTransformerUpdates(usr);
        }
        
        /// <summary>
        /// Advanced browsable state hides the Begin/End pair from default IntelliSense listings.
        /// Callers are steered toward the synchronous method or the Async/Completed pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerUpdates(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginGetTransformerUpdates. Any service fault
        /// for the call is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerUpdate> EndGetTransformerUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerUpdates(result);
        }
        
        /// <summary>
        /// Adapter that lets InvokeAsync call BeginGetTransformerUpdates. inValues is the array
        /// built in GetTransformerUpdatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransformerUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 must hold the User. The cast throws InvalidCastException if the array in
            // GetTransformerUpdatesAsync is reordered.
            User usr = ((User)(inValues[0]));
            return this.BeginGetTransformerUpdates(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value as element 0 of a one-element array. The completed event
        /// args receive this array as e.Results, so its shape must stay in step with them.
        /// </summary>
        private object[] OnEndGetTransformerUpdates(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerUpdate> retVal = this.EndGetTransformerUpdates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context InvokeAsync captured. state is always the
        /// InvokeAsyncCompletedEventArgs that ClientBase produces.
        /// </summary>
        private void OnGetTransformerUpdatesCompleted(object state) {
            // With no subscriber, the result and any error are dropped without notice. Errors on
            // this path are never thrown, only reported through e.Error.
            if ((this.GetTransformerUpdatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through unchanged. When Error is set,
                // handlers should not rely on the result.
                this.GetTransformerUpdatesCompleted(this, new GetTransformerUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerUpdatesAsync(User usr) {
            this.GetTransformerUpdatesAsync(usr, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as GetMeterUpdatesAsync. userState is returned to the handler
        /// to identify the call.
        /// </summary>
        public void GetTransformerUpdatesAsync(User usr, object userState) {
            if ((this.onBeginGetTransformerUpdatesDelegate == null)) {
                this.onBeginGetTransformerUpdatesDelegate = new BeginOperationDelegate(this.OnBeginGetTransformerUpdates);
            }
            if ((this.onEndGetTransformerUpdatesDelegate == null)) {
                this.onEndGetTransformerUpdatesDelegate = new EndOperationDelegate(this.OnEndGetTransformerUpdates);
            }
            if ((this.onGetTransformerUpdatesCompletedDelegate == null)) {
                this.onGetTransformerUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformerUpdatesDelegate, new object[] {
                        usr}, this.onEndGetTransformerUpdatesDelegate, this.onGetTransformerUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the switch list arrives. Faults are raised as exceptions to the caller.
        /// </summary>
        public System.Collections.Generic.List<SwitchUpdate> GetSwitchUpdates(User usr) {
            return base.Channel.GetSwitchUpdates(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSwitchUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSwitchUpdates(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SwitchUpdate> EndGetSwitchUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetSwitchUpdates(result);
        }
        
        private System.IAsyncResult OnBeginGetSwitchUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSwitchUpdates(usr, callback, asyncState);
        }
        
        private object[] OnEndGetSwitchUpdates(System.IAsyncResult result) {
            System.Collections.Generic.List<SwitchUpdate> retVal = this.EndGetSwitchUpdates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSwitchUpdatesCompleted(object state) {
            if ((this.GetSwitchUpdatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSwitchUpdatesCompleted(this, new GetSwitchUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSwitchUpdatesAsync(User usr) {
            this.GetSwitchUpdatesAsync(usr, null);
        }
        
        public void GetSwitchUpdatesAsync(User usr, object userState) {
            if ((this.onBeginGetSwitchUpdatesDelegate == null)) {
                this.onBeginGetSwitchUpdatesDelegate = new BeginOperationDelegate(this.OnBeginGetSwitchUpdates);
            }
            if ((this.onEndGetSwitchUpdatesDelegate == null)) {
                this.onEndGetSwitchUpdatesDelegate = new EndOperationDelegate(this.OnEndGetSwitchUpdates);
            }
            if ((this.onGetSwitchUpdatesCompletedDelegate == null)) {
                this.onGetSwitchUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSwitchUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSwitchUpdatesDelegate, new object[] {
                        usr}, this.onEndGetSwitchUpdatesDelegate, this.onGetSwitchUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of declined system model updates for the given user. Use
        /// GetDeclinedSystemModelUpdatesAsync to avoid blocking a UI thread.
        /// </summary>
        public System.Collections.Generic.List<SystemModelUpdate> GetDeclinedSystemModelUpdates(User usr) {
            return base.Channel.GetDeclinedSystemModelUpdates(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDeclinedSystemModelUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeclinedSystemModelUpdates(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SystemModelUpdate> EndGetDeclinedSystemModelUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetDeclinedSystemModelUpdates(result);
        }
        
        private System.IAsyncResult OnBeginGetDeclinedSystemModelUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetDeclinedSystemModelUpdates(usr, callback, asyncState);
        }
        
        private object[] OnEndGetDeclinedSystemModelUpdates(System.IAsyncResult result) {
            System.Collections.Generic.List<SystemModelUpdate> retVal = this.EndGetDeclinedSystemModelUpdates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Null check comes first, so the state cast and args construction are skipped when nobody
        /// listens.
        /// </summary>
        private void OnGetDeclinedSystemModelUpdatesCompleted(object state) {
            if ((this.GetDeclinedSystemModelUpdatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDeclinedSystemModelUpdatesCompleted(this, new GetDeclinedSystemModelUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeclinedSystemModelUpdatesAsync(User usr) {
            this.GetDeclinedSystemModelUpdatesAsync(usr, null);
        }
        
        public void GetDeclinedSystemModelUpdatesAsync(User usr, object userState) {
            if ((this.onBeginGetDeclinedSystemModelUpdatesDelegate == null)) {
                this.onBeginGetDeclinedSystemModelUpdatesDelegate = new BeginOperationDelegate(this.OnBeginGetDeclinedSystemModelUpdates);
            }
            if ((this.onEndGetDeclinedSystemModelUpdatesDelegate == null)) {
                this.onEndGetDeclinedSystemModelUpdatesDelegate = new EndOperationDelegate(this.OnEndGetDeclinedSystemModelUpdates);
            }
            if ((this.onGetDeclinedSystemModelUpdatesCompletedDelegate == null)) {
                this.onGetDeclinedSystemModelUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeclinedSystemModelUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeclinedSystemModelUpdatesDelegate, new object[] {
                        usr}, this.onEndGetDeclinedSystemModelUpdatesDelegate, this.onGetDeclinedSystemModelUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// One-way in shape only: the method returns nothing, but it still waits for the service to
        /// finish, and faults come back as exceptions.
        /// </summary>
        public void UpdateOutageByAreaStatus(int outageByAreaID, string status, User usr) {
            base.Channel.UpdateOutageByAreaStatus(outageByAreaID, status, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateOutageByAreaStatus(int outageByAreaID, string status, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOutageByAreaStatus(outageByAreaID, status, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateOutageByAreaStatus(System.IAsyncResult result) {
            base.Channel.EndUpdateOutageByAreaStatus(result);
        }
        
        /// <summary>
        /// Indexes 0, 1 and 2 must be the int ID, the status string and the User, in that order, to
        /// match the array in UpdateOutageByAreaStatusAsync.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateOutageByAreaStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing requires a boxed int at index 0. A boxed long or a string here throws
            // InvalidCastException.
            int outageByAreaID = ((int)(inValues[0]));
            string status = ((string)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginUpdateOutageByAreaStatus(outageByAreaID, status, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is no result. The completion handler builds plain
        /// AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndUpdateOutageByAreaStatus(System.IAsyncResult result) {
            this.EndUpdateOutageByAreaStatus(result);
            return null;
        }
        
        /// <summary>
        /// Reports only Error, Cancelled and UserState, since the operation has no return value.
        /// </summary>
        private void OnUpdateOutageByAreaStatusCompleted(object state) {
            if ((this.UpdateOutageByAreaStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOutageByAreaStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateOutageByAreaStatusAsync(int outageByAreaID, string status, User usr) {
            this.UpdateOutageByAreaStatusAsync(outageByAreaID, status, usr, null);
        }
        
        public void UpdateOutageByAreaStatusAsync(int outageByAreaID, string status, User usr, object userState) {
            if ((this.onBeginUpdateOutageByAreaStatusDelegate == null)) {
                this.onBeginUpdateOutageByAreaStatusDelegate = new BeginOperationDelegate(this.OnBeginUpdateOutageByAreaStatus);
            }
            if ((this.onEndUpdateOutageByAreaStatusDelegate == null)) {
                this.onEndUpdateOutageByAreaStatusDelegate = new EndOperationDelegate(this.OnEndUpdateOutageByAreaStatus);
            }
            if ((this.onUpdateOutageByAreaStatusCompletedDelegate == null)) {
                this.onUpdateOutageByAreaStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOutageByAreaStatusCompleted);
            }
            // The argument order here fixes the indexes read back in
            // OnBeginUpdateOutageByAreaStatus. Changing one side means changing both.
            base.InvokeAsync(this.onBeginUpdateOutageByAreaStatusDelegate, new object[] {
                        outageByAreaID,
                        status,
                        usr}, this.onEndUpdateOutageByAreaStatusDelegate, this.onUpdateOutageByAreaStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The replacements list is passed to the channel along with the email and user; what the
        /// service does with it is not decided here.
        /// </summary>
        public void AddNewOutageEmail(OutageEmail anOutageEmail, System.Collections.Generic.List<string> replacements, User usr) {
            base.Channel.AddNewOutageEmail(anOutageEmail, replacements, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewOutageEmail(OutageEmail anOutageEmail, System.Collections.Generic.List<string> replacements, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNewOutageEmail(anOutageEmail, replacements, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddNewOutageEmail(System.IAsyncResult result) {
            base.Channel.EndAddNewOutageEmail(result);
        }
        
        /// <summary>
        /// Reads back the email at index 0, the replacement list at 1 and the User at 2, matching
        /// AddNewOutageEmailAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddNewOutageEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OutageEmail anOutageEmail = ((OutageEmail)(inValues[0]));
            // A null list at index 1 casts without error. Null handling is left to the service.
            System.Collections.Generic.List<string> replacements = ((System.Collections.Generic.List<string>)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginAddNewOutageEmail(anOutageEmail, replacements, usr, callback, asyncState);
        }
        
        /// <summary>
        /// No result to carry. The completion event uses AsyncCompletedEventArgs, so the null array
        /// is never indexed.
        /// </summary>
        private object[] OnEndAddNewOutageEmail(System.IAsyncResult result) {
            this.EndAddNewOutageEmail(result);
            return null;
        }
        
        private void OnAddNewOutageEmailCompleted(object state) {
            if ((this.AddNewOutageEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddNewOutageEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNewOutageEmailAsync(OutageEmail anOutageEmail, System.Collections.Generic.List<string> replacements, User usr) {
            this.AddNewOutageEmailAsync(anOutageEmail, replacements, usr, null);
        }
        
        public void AddNewOutageEmailAsync(OutageEmail anOutageEmail, System.Collections.Generic.List<string> replacements, User usr, object userState) {
            if ((this.onBeginAddNewOutageEmailDelegate == null)) {
                this.onBeginAddNewOutageEmailDelegate = new BeginOperationDelegate(this.OnBeginAddNewOutageEmail);
            }
            if ((this.onEndAddNewOutageEmailDelegate == null)) {
                this.onEndAddNewOutageEmailDelegate = new EndOperationDelegate(this.OnEndAddNewOutageEmail);
            }
            if ((this.onAddNewOutageEmailCompletedDelegate == null)) {
                this.onAddNewOutageEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewOutageEmailCompleted);
            }
            // Keep this order in step with OnBeginAddNewOutageEmail: email, replacements, user.
            base.InvokeAsync(this.onBeginAddNewOutageEmailDelegate, new object[] {
                        anOutageEmail,
                        replacements,
                        usr}, this.onEndAddNewOutageEmailDelegate, this.onAddNewOutageEmailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// anOutageByAreaID selects which area outage's emails are returned.
        /// </summary>
        public System.Collections.Generic.List<OutageEmail> GetOutageEmailList(int anOutageByAreaID, User usr) {
            return base.Channel.GetOutageEmailList(anOutageByAreaID, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageEmailList(int anOutageByAreaID, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutageEmailList(anOutageByAreaID, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageEmail> EndGetOutageEmailList(System.IAsyncResult result) {
            return base.Channel.EndGetOutageEmailList(result);
        }
        
        private System.IAsyncResult OnBeginGetOutageEmailList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 must hold a boxed int ID and index 1 the User, as built in
            // GetOutageEmailListAsync.
            int anOutageByAreaID = ((int)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetOutageEmailList(anOutageByAreaID, usr, callback, asyncState);
        }
        
        private object[] OnEndGetOutageEmailList(System.IAsyncResult result) {
            System.Collections.Generic.List<OutageEmail> retVal = this.EndGetOutageEmailList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOutageEmailListCompleted(object state) {
            if ((this.GetOutageEmailListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOutageEmailListCompleted(this, new GetOutageEmailListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOutageEmailListAsync(int anOutageByAreaID, User usr) {
            this.GetOutageEmailListAsync(anOutageByAreaID, usr, null);
        }
        
        public void GetOutageEmailListAsync(int anOutageByAreaID, User usr, object userState) {
            if ((this.onBeginGetOutageEmailListDelegate == null)) {
                this.onBeginGetOutageEmailListDelegate = new BeginOperationDelegate(this.OnBeginGetOutageEmailList);
            }
            if ((this.onEndGetOutageEmailListDelegate == null)) {
                this.onEndGetOutageEmailListDelegate = new EndOperationDelegate(this.OnEndGetOutageEmailList);
            }
            if ((this.onGetOutageEmailListCompletedDelegate == null)) {
                this.onGetOutageEmailListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageEmailListCompleted);
            }
            // The ID is boxed into the argument array here and unboxed in
            // OnBeginGetOutageEmailList.
            base.InvokeAsync(this.onBeginGetOutageEmailListDelegate, new object[] {
                        anOutageByAreaID,
                        usr}, this.onEndGetOutageEmailListDelegate, this.onGetOutageEmailListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of every area for the given user.
        /// </summary>
        public System.Collections.Generic.List<AreaTown> GetAllAreas(User usr) {
            return base.Channel.GetAllAreas(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAreas(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAreas(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<AreaTown> EndGetAllAreas(System.IAsyncResult result) {
            return base.Channel.EndGetAllAreas(result);
        }
        
        private System.IAsyncResult OnBeginGetAllAreas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetAllAreas(usr, callback, asyncState);
        }
        
        private object[] OnEndGetAllAreas(System.IAsyncResult result) {
            System.Collections.Generic.List<AreaTown> retVal = this.EndGetAllAreas(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllAreasCompleted(object state) {
            if ((this.GetAllAreasCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAreasCompleted(this, new GetAllAreasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllAreasAsync(User usr) {
            this.GetAllAreasAsync(usr, null);
        }
        
        public void GetAllAreasAsync(User usr, object userState) {
            if ((this.onBeginGetAllAreasDelegate == null)) {
                this.onBeginGetAllAreasDelegate = new BeginOperationDelegate(this.OnBeginGetAllAreas);
            }
            if ((this.onEndGetAllAreasDelegate == null)) {
                this.onEndGetAllAreasDelegate = new EndOperationDelegate(this.OnEndGetAllAreas);
            }
            if ((this.onGetAllAreasCompletedDelegate == null)) {
                this.onGetAllAreasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAreasCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAreasDelegate, new object[] {
                        usr}, this.onEndGetAllAreasDelegate, this.onGetAllAreasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// areaTown is passed through as given. Matching and case rules belong to the service.
        /// </summary>
        public System.Collections.Generic.List<string> GetFeederList(string areaTown, User usr) {
            return base.Channel.GetFeederList(areaTown, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFeederList(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeederList(areaTown, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetFeederList(System.IAsyncResult result) {
            return base.Channel.EndGetFeederList(result);
        }
        
        /// <summary>
        /// String at index 0 and User at index 1, matching the array in GetFeederListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeederList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetFeederList(areaTown, usr, callback, asyncState);
        }
        
        private object[] OnEndGetFeederList(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetFeederList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFeederListCompleted(object state) {
            if ((this.GetFeederListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFeederListCompleted(this, new GetFeederListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFeederListAsync(string areaTown, User usr) {
            this.GetFeederListAsync(areaTown, usr, null);
        }
        
        public void GetFeederListAsync(string areaTown, User usr, object userState) {
            if ((this.onBeginGetFeederListDelegate == null)) {
                this.onBeginGetFeederListDelegate = new BeginOperationDelegate(this.OnBeginGetFeederList);
            }
            if ((this.onEndGetFeederListDelegate == null)) {
                this.onEndGetFeederListDelegate = new EndOperationDelegate(this.OnEndGetFeederList);
            }
            if ((this.onGetFeederListCompletedDelegate == null)) {
                this.onGetFeederListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeederListCompleted);
            }
            base.InvokeAsync(this.onBeginGetFeederListDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetFeederListDelegate, this.onGetFeederListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same argument shape as GetFeederList but a separate service operation, so the two lists
        /// can differ for one areaTown.
        /// </summary>
        public System.Collections.Generic.List<string> GetImpactedFeeders(string areaTown, User usr) {
            return base.Channel.GetImpactedFeeders(areaTown, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImpactedFeeders(string areaTown, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImpactedFeeders(areaTown, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetImpactedFeeders(System.IAsyncResult result) {
            return base.Channel.EndGetImpactedFeeders(result);
        }
        
        /// <summary>
        /// Index order matches GetImpactedFeedersAsync: areaTown, then User.
        /// </summary>
        private System.IAsyncResult OnBeginGetImpactedFeeders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string areaTown = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetImpactedFeeders(areaTown, usr, callback, asyncState);
        }
        
        private object[] OnEndGetImpactedFeeders(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetImpactedFeeders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImpactedFeedersCompleted(object state) {
            if ((this.GetImpactedFeedersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImpactedFeedersCompleted(this, new GetImpactedFeedersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImpactedFeedersAsync(string areaTown, User usr) {
            this.GetImpactedFeedersAsync(areaTown, usr, null);
        }
        
        public void GetImpactedFeedersAsync(string areaTown, User usr, object userState) {
            if ((this.onBeginGetImpactedFeedersDelegate == null)) {
                this.onBeginGetImpactedFeedersDelegate = new BeginOperationDelegate(this.OnBeginGetImpactedFeeders);
            }
            if ((this.onEndGetImpactedFeedersDelegate == null)) {
                this.onEndGetImpactedFeedersDelegate = new EndOperationDelegate(this.OnEndGetImpactedFeeders);
            }
            if ((this.onGetImpactedFeedersCompletedDelegate == null)) {
                this.onGetImpactedFeedersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImpactedFeedersCompleted);
            }
            base.InvokeAsync(this.onBeginGetImpactedFeedersDelegate, new object[] {
                        areaTown,
                        usr}, this.onEndGetImpactedFeedersDelegate, this.onGetImpactedFeedersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the User, so the returned list does not depend on any area or outage.
        /// </summary>
        public System.Collections.Generic.List<string> GetOutageReasonList(User usr) {
            return base.Channel.GetOutageReasonList(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageReasonList(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutageReasonList(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetOutageReasonList(System.IAsyncResult result) {
            return base.Channel.EndGetOutageReasonList(result);
        }
        
        private System.IAsyncResult OnBeginGetOutageReasonList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetOutageReasonList(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Result goes in element 0, the slot GetOutageReasonListCompletedEventArgs receives
        /// through e.Results.
        /// </summary>
        private object[] OnEndGetOutageReasonList(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetOutageReasonList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Silently discards the reason list and any error when GetOutageReasonListCompleted has no
        /// handlers.
        /// </summary>
        private void OnGetOutageReasonListCompleted(object state) {
            if ((this.GetOutageReasonListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOutageReasonListCompleted(this, new GetOutageReasonListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
