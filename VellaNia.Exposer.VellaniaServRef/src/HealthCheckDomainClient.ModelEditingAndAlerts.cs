/*
 * Gives callers three ways to run each of the service's model-saving, model-editing and alert
 * operations: a blocking call straight to the channel, a Begin/End pair on the channel's
 * asynchronous contract, and an event-based XxxAsync method. The event-based path runs in a fixed
 * order. XxxAsync caches three delegates on first use and passes InvokeAsync the arguments packed
 * into an object array. OnBeginXxx unpacks that array by position and calls BeginXxx, OnEndXxx
 * calls EndXxx and packs its return value, and OnXxxCompleted builds typed event arguments and
 * raises the XxxCompleted event. Because the arguments travel by position, each XxxAsync array and
 * its OnBeginXxx casts must list the same parameters in the same order and with the same types.
 * The cached delegate fields are the only state shared between calls.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <summary>
        /// Starts the event-based fetch of a model by id. usr goes to position 0 and id to position
        /// 1 of the argument array, and userState is carried untouched to the completion event so a
        /// caller can tell overlapping requests apart.
        /// </summary>
        public void GetUserModelForIDAsync(VellaNia.Exposer.VellaniaServRef.User usr, int id, object userState) {
            // Each of the three delegates is created only when its field is still null, which is
            // on the first GetUserModelForIDAsync call. Later calls reuse the same instances
            // instead of allocating new ones.
            if ((this.onBeginGetUserModelForIDDelegate == null)) {
                this.onBeginGetUserModelForIDDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetUserModelForID);
            }
            if ((this.onEndGetUserModelForIDDelegate == null)) {
                this.onEndGetUserModelForIDDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetUserModelForID);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the synchronization context captured when the call started. The handler, and the
            // event it raises, therefore run on that context, for example a UI thread.
            if ((this.onGetUserModelForIDCompletedDelegate == null)) {
                this.onGetUserModelForIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserModelForIDCompleted);
            }
            // InvokeAsync returns at once without waiting for the service. The begin delegate
            // receives the array built here, so the element order must match the indices its
            // handler reads.
            base.InvokeAsync(this.onBeginGetUserModelForIDDelegate, new object[] {
                        usr,
                        id}, this.onEndGetUserModelForIDDelegate, this.onGetUserModelForIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits on the channel until the service replies. Any
        /// fault or communication error is thrown here rather than reported through an event, and
        /// the bool comes straight from the reply.
        /// </summary>
        public bool SaveModelOnServer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DessModel model) {
            return base.Channel.SaveModelOnServer(usr, model);
        }
        
        /// <summary>
        /// The Advanced browsable state hides this Begin/End pair from completion lists in editors
        /// that filter advanced members. A caller using it must pass the returned IAsyncResult to
        /// EndSaveModelOnServer to collect the bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveModelOnServer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DessModel model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveModelOnServer(usr, model, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the operation tied to result has finished, then returns the service's
        /// answer or throws the error the operation ended with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSaveModelOnServer(System.IAsyncResult result) {
            return base.Channel.EndSaveModelOnServer(result);
        }
        
        /// <summary>
        /// Begin delegate for the event-based path. InvokeAsync hands it the array built in
        /// SaveModelOnServerAsync, so index 0 must hold the User and index 1 the DessModel. With
        /// the order reversed, these casts would throw InvalidCastException before any request is
        /// sent.
        /// </summary>
        private System.IAsyncResult OnBeginSaveModelOnServer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.DessModel model = ((VellaNia.Exposer.VellaniaServRef.DessModel)(inValues[1]));
            return this.BeginSaveModelOnServer(usr, model, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. It wraps the single bool in a one-element array, which InvokeAsync stores
        /// as Results, and SaveModelOnServerCompletedEventArgs is later built from that array.
        /// </summary>
        private object[] OnEndSaveModelOnServer(System.IAsyncResult result) {
            // If the operation failed, EndSaveModelOnServer throws here. InvokeAsync then reports
            // the exception as Error on the completed arguments instead of Results.
            bool retVal = this.EndSaveModelOnServer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once the operation ends. With no subscriber
        /// the method does nothing, so a result that no handler listens for is dropped.
        /// </summary>
        private void OnSaveModelOnServerCompleted(object state) {
            if ((this.SaveModelOnServerCompleted != null)) {
                // InvokeAsync posts an InvokeAsyncCompletedEventArgs as state, so this direct cast
                // is how Results, Error, Cancelled and UserState are recovered.
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveModelOnServerCompleted(this, new VellaNia.Exposer.VellaniaServRef.SaveModelOnServerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that passes a null userState. Handlers then see null as UserState and cannot
        /// tell this call apart from another call started the same way.
        /// </summary>
        public void SaveModelOnServerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DessModel model) {
            this.SaveModelOnServerAsync(usr, model, null);
        }
        
        /// <summary>
        /// Binds the cached delegates to the SaveModelOnServer begin, end and completed handlers,
        /// using the same create-once rule as the other XxxAsync methods.
        /// </summary>
        public void SaveModelOnServerAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.DessModel model, object userState) {
            if ((this.onBeginSaveModelOnServerDelegate == null)) {
                this.onBeginSaveModelOnServerDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSaveModelOnServer);
            }
            if ((this.onEndSaveModelOnServerDelegate == null)) {
                this.onEndSaveModelOnServerDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSaveModelOnServer);
            }
            if ((this.onSaveModelOnServerCompletedDelegate == null)) {
                this.onSaveModelOnServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveModelOnServerCompleted);
            }
            // The order usr, then model, matches the indices 0 and 1 that OnBeginSaveModelOnServer
            // reads.
            base.InvokeAsync(this.onBeginSaveModelOnServerDelegate, new object[] {
                        usr,
                        model}, this.onEndSaveModelOnServerDelegate, this.onSaveModelOnServerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends both the calling user and a separate permissionsUser together with pcname. The int
        /// reply is returned unchanged; nothing on this side interprets the number.
        /// </summary>
        public int SetEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User permissionsUser, string pcname) {
            return base.Channel.SetEditingSystemModel(usr, permissionsUser, pcname);
        }
        
        /// <summary>
        /// Starts the same operation without blocking. The IAsyncResult it returns must later go to
        /// EndSetEditingSystemModel to obtain the int or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User permissionsUser, string pcname, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEditingSystemModel(usr, permissionsUser, pcname, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndSetEditingSystemModel(System.IAsyncResult result) {
            // Waits for completion if needed, then yields the int reply or rethrows the failure.
            return base.Channel.EndSetEditingSystemModel(result);
        }
        
        /// <summary>
        /// Reads three positions: 0 is the calling User, 1 the permissionsUser, 2 the pcname. Both
        /// users share one type, so swapping them in the array would pass these casts silently and
        /// send them to the service in each other's roles.
        /// </summary>
        private System.IAsyncResult OnBeginSetEditingSystemModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User permissionsUser = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            // A null pcname in the array passes this cast as a null string rather than failing. It
            // reaches the service as null.
            string pcname = ((string)(inValues[2]));
            return this.BeginSetEditingSystemModel(usr, permissionsUser, pcname, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int reply into the one-element Results array. For example, a reply of 2
        /// arrives at the handler as Results[0] holding a boxed 2.
        /// </summary>
        private object[] OnEndSetEditingSystemModel(System.IAsyncResult result) {
            int retVal = this.EndSetEditingSystemModel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetEditingSystemModelCompleted only when a handler is attached. The typed
        /// arguments receive the Results array and the Error, Cancelled and UserState of the
        /// finished operation.
        /// </summary>
        private void OnSetEditingSystemModelCompleted(object state) {
            if ((this.SetEditingSystemModelCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEditingSystemModelCompleted(this, new VellaNia.Exposer.VellaniaServRef.SetEditingSystemModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so handlers cannot use UserState to match this call to
        /// its completion.
        /// </summary>
        public void SetEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User permissionsUser, string pcname) {
            this.SetEditingSystemModelAsync(usr, permissionsUser, pcname, null);
        }
        
        /// <summary>
        /// Creates the three SetEditingSystemModel delegates on first use, then starts the call
        /// without blocking.
        /// </summary>
        public void SetEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.User permissionsUser, string pcname, object userState) {
            if ((this.onBeginSetEditingSystemModelDelegate == null)) {
                this.onBeginSetEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetEditingSystemModel);
            }
            if ((this.onEndSetEditingSystemModelDelegate == null)) {
                this.onEndSetEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetEditingSystemModel);
            }
            if ((this.onSetEditingSystemModelCompletedDelegate == null)) {
                this.onSetEditingSystemModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEditingSystemModelCompleted);
            }
            // The order usr, permissionsUser, pcname is exactly what OnBeginSetEditingSystemModel
            // relies on, and the two users must not be swapped.
            base.InvokeAsync(this.onBeginSetEditingSystemModelDelegate, new object[] {
                        usr,
                        permissionsUser,
                        pcname}, this.onEndSetEditingSystemModelDelegate, this.onSetEditingSystemModelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user, unlike SetEditingSystemModel, which also sends permissionsUser and
        /// pcname. The int reply passes through unchanged.
        /// </summary>
        public int SetEditingSystemModelDone(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.SetEditingSystemModelDone(usr);
        }
        
        /// <summary>
        /// Non-blocking start. The returned IAsyncResult has to be passed to
        /// EndSetEditingSystemModelDone to finish the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEditingSystemModelDone(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEditingSystemModelDone(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndSetEditingSystemModelDone(System.IAsyncResult result) {
            return base.Channel.EndSetEditingSystemModelDone(result);
        }
        
        /// <summary>
        /// Only one argument travels in the array, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginSetEditingSystemModelDone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginSetEditingSystemModelDone(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the int reply as Results[0] for SetEditingSystemModelDoneCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetEditingSystemModelDone(System.IAsyncResult result) {
            int retVal = this.EndSetEditingSystemModelDone(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing without a subscriber. Otherwise it rebuilds the completion data as
        /// SetEditingSystemModelDoneCompletedEventArgs on the captured context.
        /// </summary>
        private void OnSetEditingSystemModelDoneCompleted(object state) {
            if ((this.SetEditingSystemModelDoneCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEditingSystemModelDoneCompleted(this, new VellaNia.Exposer.VellaniaServRef.SetEditingSystemModelDoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState shorthand for the overload below.
        /// </summary>
        public void SetEditingSystemModelDoneAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.SetEditingSystemModelDoneAsync(usr, null);
        }
        
        /// <summary>
        /// Lazily creates the SetEditingSystemModelDone delegates, then hands InvokeAsync a
        /// one-element argument array.
        /// </summary>
        public void SetEditingSystemModelDoneAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginSetEditingSystemModelDoneDelegate == null)) {
                this.onBeginSetEditingSystemModelDoneDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetEditingSystemModelDone);
            }
            if ((this.onEndSetEditingSystemModelDoneDelegate == null)) {
                this.onEndSetEditingSystemModelDoneDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetEditingSystemModelDone);
            }
            if ((this.onSetEditingSystemModelDoneCompletedDelegate == null)) {
                this.onSetEditingSystemModelDoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEditingSystemModelDoneCompleted);
            }
            base.InvokeAsync(this.onBeginSetEditingSystemModelDoneDelegate, new object[] {
                        usr}, this.onEndSetEditingSystemModelDoneDelegate, this.onSetEditingSystemModelDoneCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the list of users as deserialized from the reply, with no filtering or sorting
        /// on this side.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> GetUsersEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetUsersEditingSystemModel(usr);
        }
        
        /// <summary>
        /// Begin half of the list query. The list comes back only through
        /// EndGetUsersEditingSystemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUsersEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsersEditingSystemModel(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> EndGetUsersEditingSystemModel(System.IAsyncResult result) {
            return base.Channel.EndGetUsersEditingSystemModel(result);
        }
        
        /// <summary>
        /// Single-argument unpack: index 0 must be the User.
        /// </summary>
        private System.IAsyncResult OnBeginGetUsersEditingSystemModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetUsersEditingSystemModel(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The list becomes Results[0], so the event arguments carry the same list reference that
        /// EndGetUsersEditingSystemModel returned.
        /// </summary>
        private object[] OnEndGetUsersEditingSystemModel(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> retVal = this.EndGetUsersEditingSystemModel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUsersEditingSystemModelCompleted with the list in its Results, or with Error
        /// set if the query failed.
        /// </summary>
        private void OnGetUsersEditingSystemModelCompleted(object state) {
            if ((this.GetUsersEditingSystemModelCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUsersEditingSystemModelCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetUsersEditingSystemModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUsersEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetUsersEditingSystemModelAsync(usr, null);
        }
        
        /// <summary>
        /// Caches the three delegates for this query on first use, then starts it without blocking.
        /// </summary>
        public void GetUsersEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetUsersEditingSystemModelDelegate == null)) {
                this.onBeginGetUsersEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetUsersEditingSystemModel);
            }
            if ((this.onEndGetUsersEditingSystemModelDelegate == null)) {
                this.onEndGetUsersEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetUsersEditingSystemModel);
            }
            if ((this.onGetUsersEditingSystemModelCompletedDelegate == null)) {
                this.onGetUsersEditingSystemModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersEditingSystemModelCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsersEditingSystemModelDelegate, new object[] {
                        usr}, this.onEndGetUsersEditingSystemModelDelegate, this.onGetUsersEditingSystemModelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same argument and return type as GetUsersEditingSystemModel. This class treats the two
        /// operations identically, so any difference in which users come back is decided by the
        /// service.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> GetOtherUsersEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOtherUsersEditingSystemModel(usr);
        }
        
        /// <summary>
        /// Starts the query on the channel's asynchronous contract. The IAsyncResult must go to
        /// EndGetOtherUsersEditingSystemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOtherUsersEditingSystemModel(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOtherUsersEditingSystemModel(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> EndGetOtherUsersEditingSystemModel(System.IAsyncResult result) {
            return base.Channel.EndGetOtherUsersEditingSystemModel(result);
        }
        
        /// <summary>
        /// Index 0 of the array must hold the User passed to GetOtherUsersEditingSystemModelAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOtherUsersEditingSystemModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOtherUsersEditingSystemModel(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the returned list as the only element of Results.
        /// </summary>
        private object[] OnEndGetOtherUsersEditingSystemModel(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> retVal = this.EndGetOtherUsersEditingSystemModel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted state into GetOtherUsersEditingSystemModelCompletedEventArgs only
        /// when a handler is attached.
        /// </summary>
        private void OnGetOtherUsersEditingSystemModelCompleted(object state) {
            if ((this.GetOtherUsersEditingSystemModelCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOtherUsersEditingSystemModelCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetOtherUsersEditingSystemModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOtherUsersEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOtherUsersEditingSystemModelAsync(usr, null);
        }
        
        /// <summary>
        /// Delegates are created once per client instance and reused for every later call of this
        /// operation.
        /// </summary>
        public void GetOtherUsersEditingSystemModelAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetOtherUsersEditingSystemModelDelegate == null)) {
                this.onBeginGetOtherUsersEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOtherUsersEditingSystemModel);
            }
            if ((this.onEndGetOtherUsersEditingSystemModelDelegate == null)) {
                this.onEndGetOtherUsersEditingSystemModelDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOtherUsersEditingSystemModel);
            }
            if ((this.onGetOtherUsersEditingSystemModelCompletedDelegate == null)) {
                this.onGetOtherUsersEditingSystemModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOtherUsersEditingSystemModelCompleted);
            }
            base.InvokeAsync(this.onBeginGetOtherUsersEditingSystemModelDelegate, new object[] {
                        usr}, this.onEndGetOtherUsersEditingSystemModelDelegate, this.onGetOtherUsersEditingSystemModelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void operation. The blocking form returns nothing and reports failure only by throwing.
        /// </summary>
        public void UpdateAlert(VellaNia.Exposer.VellaniaServRef.Alert anAlert, VellaNia.Exposer.VellaniaServRef.User usr) {
            base.Channel.UpdateAlert(anAlert, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAlert(VellaNia.Exposer.VellaniaServRef.Alert anAlert, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAlert(anAlert, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Has no value to return, but it must still be called: it completes the operation and
        /// rethrows any error it ended with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAlert(System.IAsyncResult result) {
            base.Channel.EndUpdateAlert(result);
        }
        
        /// <summary>
        /// Index 0 is the Alert and index 1 the User, the reverse of the operations here that put
        /// the User first. The array built in UpdateAlertAsync follows this order.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateAlert(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.Alert anAlert = ((VellaNia.Exposer.VellaniaServRef.Alert)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginUpdateAlert(anAlert, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Calls EndUpdateAlert so that failures surface as Error. It returns null instead of an
        /// array because the operation yields no value, so there are no Results to carry.
        /// </summary>
        private object[] OnEndUpdateAlert(System.IAsyncResult result) {
            this.EndUpdateAlert(result);
            return null;
        }
        
        /// <summary>
        /// Raises plain AsyncCompletedEventArgs holding only Error, Cancelled and UserState, since
        /// there is no result to expose.
        /// </summary>
        private void OnUpdateAlertCompleted(object state) {
            if ((this.UpdateAlertCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAlertCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState shorthand for UpdateAlertAsync.
        /// </summary>
        public void UpdateAlertAsync(VellaNia.Exposer.VellaniaServRef.Alert anAlert, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UpdateAlertAsync(anAlert, usr, null);
        }
        
        public void UpdateAlertAsync(VellaNia.Exposer.VellaniaServRef.Alert anAlert, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginUpdateAlertDelegate == null)) {
                this.onBeginUpdateAlertDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateAlert);
            }
            if ((this.onEndUpdateAlertDelegate == null)) {
                this.onEndUpdateAlertDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateAlert);
            }
            if ((this.onUpdateAlertCompletedDelegate == null)) {
                this.onUpdateAlertCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAlertCompleted);
            }
            // Alert first, then User, matching the casts in OnBeginUpdateAlert.
            base.InvokeAsync(this.onBeginUpdateAlertDelegate, new object[] {
                        anAlert,
                        usr}, this.onEndUpdateAlertDelegate, this.onUpdateAlertCompletedDelegate, userState);
        }
        
        /// <summary>
        /// forDisplay is forwarded to the service unchanged; this class does not act on it.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> GetAllAlerts(VellaNia.Exposer.VellaniaServRef.User usr, bool forDisplay) {
            return base.Channel.GetAllAlerts(usr, forDisplay);
        }
        
        /// <summary>
        /// Non-blocking start of the alert query. The list is obtained from EndGetAllAlerts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAlerts(VellaNia.Exposer.VellaniaServRef.User usr, bool forDisplay, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAlerts(usr, forDisplay, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> EndGetAllAlerts(System.IAsyncResult result) {
            return base.Channel.EndGetAllAlerts(result);
        }
        
        /// <summary>
        /// Index 0 is the User and index 1 the boxed bool.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            // The element is unboxed, so it must be a bool; a boxed int in that slot would throw
            // InvalidCastException.
            bool forDisplay = ((bool)(inValues[1]));
            return this.BeginGetAllAlerts(usr, forDisplay, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the alert list as Results[0] for GetAllAlertsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetAllAlerts(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> retVal = this.EndGetAllAlerts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context and raises GetAllAlertsCompleted if anyone subscribed.
        /// </summary>
        private void OnGetAllAlertsCompleted(object state) {
            if ((this.GetAllAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAlertsCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetAllAlertsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetAllAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr, bool forDisplay) {
            this.GetAllAlertsAsync(usr, forDisplay, null);
        }
        
        /// <summary>
        /// Caches the GetAllAlerts delegates on first use.
        /// </summary>
        public void GetAllAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr, bool forDisplay, object userState) {
            if ((this.onBeginGetAllAlertsDelegate == null)) {
                this.onBeginGetAllAlertsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllAlerts);
            }
            if ((this.onEndGetAllAlertsDelegate == null)) {
                this.onEndGetAllAlertsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllAlerts);
            }
            if ((this.onGetAllAlertsCompletedDelegate == null)) {
                this.onGetAllAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAlertsCompleted);
            }
            // usr at 0 and forDisplay at 1, in the order OnBeginGetAllAlerts reads them.
            base.InvokeAsync(this.onBeginGetAllAlertsDelegate, new object[] {
                        usr,
                        forDisplay}, this.onEndGetAllAlertsDelegate, this.onGetAllAlertsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the user, with no forDisplay flag, and returns Alert items like GetAllAlerts.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> GetAllAlertsForApplication(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllAlertsForApplication(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAlertsForApplication(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAlertsForApplication(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> EndGetAllAlertsForApplication(System.IAsyncResult result) {
            return base.Channel.EndGetAllAlertsForApplication(result);
        }
        
        /// <summary>
        /// Index 0 must be the User.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllAlertsForApplication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllAlertsForApplication(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the returned list as Results[0].
        /// </summary>
        private object[] OnEndGetAllAlertsForApplication(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Alert> retVal = this.EndGetAllAlertsForApplication(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetAllAlertsForApplicationCompletedEventArgs from the posted state when a handler
        /// is attached.
        /// </summary>
        private void OnGetAllAlertsForApplicationCompleted(object state) {
            if ((this.GetAllAlertsForApplicationCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAlertsForApplicationCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetAllAlertsForApplicationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllAlertsForApplicationAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllAlertsForApplicationAsync(usr, null);
        }
        
        /// <summary>
        /// Creates the three delegates once, then starts the call through InvokeAsync.
        /// </summary>
        public void GetAllAlertsForApplicationAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllAlertsForApplicationDelegate == null)) {
                this.onBeginGetAllAlertsForApplicationDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllAlertsForApplication);
            }
            if ((this.onEndGetAllAlertsForApplicationDelegate == null)) {
                this.onEndGetAllAlertsForApplicationDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllAlertsForApplication);
            }
            if ((this.onGetAllAlertsForApplicationCompletedDelegate == null)) {
                this.onGetAllAlertsForApplicationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAlertsForApplicationCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAlertsForApplicationDelegate, new object[] {
                        usr}, this.onEndGetAllAlertsForApplicationDelegate, this.onGetAllAlertsForApplicationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns UserAlert items, a different element type from the Alert lists of the two
        /// queries above, so their results and handlers are not interchangeable.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserAlert> GetAllUserAlerts(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetAllUserAlerts(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUserAlerts(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUserAlerts(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserAlert> EndGetAllUserAlerts(System.IAsyncResult result) {
            return base.Channel.EndGetAllUserAlerts(result);
        }
        
        /// <summary>
        /// Index 0 must be the User.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllUserAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetAllUserAlerts(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The UserAlert list travels as Results[0].
        /// </summary>
        private object[] OnEndGetAllUserAlerts(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.UserAlert> retVal = this.EndGetAllUserAlerts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllUserAlertsCompleted with the list or with the error the query ended with.
        /// </summary>
        private void OnGetAllUserAlertsCompleted(object state) {
            if ((this.GetAllUserAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllUserAlertsCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetAllUserAlertsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllUserAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetAllUserAlertsAsync(usr, null);
        }
        
        /// <summary>
        /// Lazy delegate setup for GetAllUserAlerts, followed by a non-blocking start.
        /// </summary>
        public void GetAllUserAlertsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetAllUserAlertsDelegate == null)) {
                this.onBeginGetAllUserAlertsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllUserAlerts);
            }
            if ((this.onEndGetAllUserAlertsDelegate == null)) {
                this.onEndGetAllUserAlertsDelegate = new System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllUserAlerts);
            }
            if ((this.onGetAllUserAlertsCompletedDelegate == null)) {
                this.onGetAllUserAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUserAlertsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllUserAlertsDelegate, new object[] {
                        usr}, this.onEndGetAllUserAlertsDelegate, this.onGetAllUserAlertsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the alert id, threshold, hours, count and user, and returns the service's bool.
        /// None of the numbers is checked here, so any range rules for them are applied by the
        /// service.
        /// </summary>
        public bool UserAlertSubscribe(int alertID, double threshold, int hours, int count, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.UserAlertSubscribe(alertID, threshold, hours, count, usr);
        }
        
        /// <summary>
        /// Non-blocking start with the same five arguments. EndUserAlertSubscribe yields the bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUserAlertSubscribe(int alertID, double threshold, int hours, int count, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUserAlertSubscribe(alertID, threshold, hours, count, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUserAlertSubscribe(System.IAsyncResult result) {
            return base.Channel.EndUserAlertSubscribe(result);
        }
        
        /// <summary>
        /// Reads five positions: 0 alertID, 1 threshold, 2 hours, 3 count, 4 usr. For a call with
        /// 7, 0.5, 24, 3 and usr, the array is {7, 0.5, 24, 3, usr} and each read recovers its
        /// value from that slot. alertID, hours and count are all int, so swapping two of them
        /// would pass these casts and send the values in the wrong roles.
        /// </summary>
        private System.IAsyncResult OnBeginUserAlertSubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int alertID = ((int)(inValues[0]));
            // Unboxing requires a boxed double in slot 1; a boxed int there would throw
            // InvalidCastException.
            double threshold = ((double)(inValues[1]));
            int hours = ((int)(inValues[2]));
            int count = ((int)(inValues[3]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[4]));
            return this.BeginUserAlertSubscribe(alertID, threshold, hours, count, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool reply as Results[0] for UserAlertSubscribeCompletedEventArgs.
        /// </summary>
        private object[] OnEndUserAlertSubscribe(System.IAsyncResult result) {
            bool retVal = this.EndUserAlertSubscribe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing without a subscriber; otherwise it raises UserAlertSubscribeCompleted on
        /// the captured synchronization context.
        /// </summary>
        private void OnUserAlertSubscribeCompleted(object state) {
            if ((this.UserAlertSubscribeCompleted != null)) {
                System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UserAlertSubscribeCompleted(this, new VellaNia.Exposer.VellaniaServRef.UserAlertSubscribeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards the five values in the same order with a null userState, so handlers see null
        /// as UserState.
        /// </summary>
        public void UserAlertSubscribeAsync(int alertID, double threshold, int hours, int count, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UserAlertSubscribeAsync(alertID, threshold, hours, count, usr, null);
        }
    }
}
