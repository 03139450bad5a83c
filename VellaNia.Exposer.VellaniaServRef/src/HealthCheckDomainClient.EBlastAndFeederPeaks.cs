/*
 * Exposes the e-blast, outage, feeder-peak and meter-mapping operations of the IHealthCheckDomain
 * contract in up to three forms per operation: a blocking call, a Begin/End pair, and an
 * event-based XxxAsync call. The blocking and Begin/End methods forward straight to the WCF
 * channel. The event-based path starts in XxxAsync, which caches three delegates on first use and
 * hands them to ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx with a boxed argument array,
 * then OnEndXxx to box the reply into a one-element array, and finally OnXxxCompleted, which wraps
 * the outcome in the operation's own event args and raises the XxxCompleted event. The argument
 * order packed in each XxxAsync must match the indexes that OnBeginXxx reads back.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    using System.ServiceModel;
    using System.ComponentModel;
    using System;
    using System.Collections.Generic;
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Event-based entry for the active e-blast email lists. The three delegates are built on
        /// first use and kept in fields, so later calls on the same client reuse them instead of
        /// allocating new ones. userState is carried unchanged to the completed event, which lets a
        /// caller tell overlapping calls apart.
        /// </summary>
        public void GetActiveEblastEmailListsAsync(User usr, object userState) {
            if ((this.onBeginGetActiveEblastEmailListsDelegate == null)) {
                this.onBeginGetActiveEblastEmailListsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetActiveEblastEmailLists);
            }
            if ((this.onEndGetActiveEblastEmailListsDelegate == null)) {
                this.onEndGetActiveEblastEmailListsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetActiveEblastEmailLists);
            }
            if ((this.onGetActiveEblastEmailListsCompletedDelegate == null)) {
                this.onGetActiveEblastEmailListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActiveEblastEmailListsCompleted);
            }
            // InvokeAsync returns at once and later calls the begin delegate with the one-element
            // array {usr}, so the matching OnBegin method must read usr from index 0.
            base.InvokeAsync(this.onBeginGetActiveEblastEmailListsDelegate, new object[] {
                        usr}, this.onEndGetActiveEblastEmailListsDelegate, this.onGetActiveEblastEmailListsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits for the service reply and returns its bool. Channel and fault
        /// exceptions from the call reach the caller directly.
        /// </summary>
        public bool UpdateActiveEblastEmailLists(User usr, System.Collections.Generic.List<System.Tuple<int, string>> email_lists) {
            return base.Channel.UpdateActiveEblastEmailLists(usr, email_lists);
        }
        
        /// <summary>
        /// The Advanced browsable state hides this APM member from default IntelliSense lists. It
        /// does not change behavior; it only steers callers toward the blocking or event-based
        /// forms.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateActiveEblastEmailLists(User usr, System.Collections.Generic.List<System.Tuple<int, string>> email_lists, System.AsyncCallback callback, object asyncState) {
            // Starts the call on the channel. The returned IAsyncResult must later be passed to
            // EndUpdateActiveEblastEmailLists to collect the bool or the exception.
            return base.Channel.BeginUpdateActiveEblastEmailLists(usr, email_lists, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginUpdateActiveEblastEmailLists and returns its bool. A
        /// failure on the service side surfaces as an exception thrown here, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateActiveEblastEmailLists(System.IAsyncResult result) {
            return base.Channel.EndUpdateActiveEblastEmailLists(result);
        }
        
        /// <summary>
        /// Begin adapter used by InvokeAsync. It unpacks the boxed array in the order
        /// UpdateActiveEblastEmailListsAsync packed it: usr at index 0 and email_lists at index 1.
        /// With the two slots swapped, these casts would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateActiveEblastEmailLists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // The cast checks only the runtime type. A null list in slot 1 passes the cast and
            // goes to the channel unchanged.
            System.Collections.Generic.List<System.Tuple<int, string>> email_lists = ((System.Collections.Generic.List<System.Tuple<int, string>>)(inValues[1]));
            return this.BeginUpdateActiveEblastEmailLists(usr, email_lists, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter that boxes the bool reply into a one-element array, which InvokeAsync
        /// exposes as Results on the completed event args. For example, a true reply becomes
        /// {true}.
        /// </summary>
        private object[] OnEndUpdateActiveEblastEmailLists(System.IAsyncResult result) {
            bool retVal = this.EndUpdateActiveEblastEmailLists(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs after the call finishes, through the AsyncOperation that InvokeAsync created. It is
        /// therefore posted to the synchronization context that was current when
        /// UpdateActiveEblastEmailListsAsync was called, if there was one. With no handler
        /// attached, the outcome, including any error, is dropped.
        /// </summary>
        private void OnUpdateActiveEblastEmailListsCompleted(object state) {
            if ((this.updateActiveEblastEmailListsCompleted != null)) {
                // ClientBase passes an InvokeAsyncCompletedEventArgs as the callback state. Its
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args before the event is raised.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.updateActiveEblastEmailListsCompleted(this, new UpdateActiveEblastEmailListsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Handlers then cannot use UserState to
        /// tell this call apart from other concurrent ones.
        /// </summary>
        public void UpdateActiveEblastEmailListsAsync(User usr, System.Collections.Generic.List<System.Tuple<int, string>> email_lists) {
            this.UpdateActiveEblastEmailListsAsync(usr, email_lists, null);
        }
        
        /// <summary>
        /// Uses the same cached-delegate setup as the other XxxAsync methods. The array below packs
        /// usr and then email_lists, matching the indexes read in
        /// OnBeginUpdateActiveEblastEmailLists.
        /// </summary>
        public void UpdateActiveEblastEmailListsAsync(User usr, System.Collections.Generic.List<System.Tuple<int, string>> email_lists, object userState) {
            if ((this.onBeginUpdateActiveEblastEmailListsDelegate == null)) {
                this.onBeginUpdateActiveEblastEmailListsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateActiveEblastEmailLists);
            }
            if ((this.onEndUpdateActiveEblastEmailListsDelegate == null)) {
                this.onEndUpdateActiveEblastEmailListsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateActiveEblastEmailLists);
            }
            if ((this.onUpdateActiveEblastEmailListsCompletedDelegate == null)) {
                this.onUpdateActiveEblastEmailListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateActiveEblastEmailListsCompleted);
            }
            // InvokeAsync drives begin, end and completed in that order. The caller's thread
            // returns here without waiting for the reply.
            base.InvokeAsync(this.onBeginUpdateActiveEblastEmailListsDelegate, new object[] {
                        usr,
                        email_lists}, this.onEndUpdateActiveEblastEmailListsDelegate, this.onUpdateActiveEblastEmailListsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for the default EBlastData for one outage ID and e-blast type. It
        /// returns whatever object the service sends back, null included.
        /// </summary>
        public EBlastData GetEBlastDefaults(User usr, int outageID, EBlastData.EmailType typeOfEBlast) {
            return base.Channel.GetEBlastDefaults(usr, outageID, typeOfEBlast);
        }
        
        /// <summary>
        /// Starts the defaults request on the channel. The returned IAsyncResult must be given to
        /// EndGetEBlastDefaults to obtain the EBlastData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEBlastDefaults(User usr, int outageID, EBlastData.EmailType typeOfEBlast, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEBlastDefaults(usr, outageID, typeOfEBlast, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the defaults request. A service fault or communication error is thrown from
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EBlastData EndGetEBlastDefaults(System.IAsyncResult result) {
            return base.Channel.EndGetEBlastDefaults(result);
        }
        
        /// <summary>
        /// Unpacks three slots in the order GetEBlastDefaultsAsync packed them: usr at 0, outageID
        /// at 1 and typeOfEBlast at 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetEBlastDefaults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // outageID was boxed as an int. Unboxing with (int) needs that exact type, so a long
            // or short in this slot would throw InvalidCastException.
            int outageID = ((int)(inValues[1]));
            // A boxed enum unboxes to its own enum type. C# does not range-check the value, so an
            // undefined numeric EmailType is passed on as is.
            EBlastData.EmailType typeOfEBlast = ((EBlastData.EmailType)(inValues[2]));
            return this.BeginGetEBlastDefaults(usr, outageID, typeOfEBlast, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the EBlastData reply, even when it is null, as the single element that becomes
        /// Results[0].
        /// </summary>
        private object[] OnEndGetEBlastDefaults(System.IAsyncResult result) {
            EBlastData retVal = this.EndGetEBlastDefaults(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetEBlastDefaultsCompleted with the boxed result plus any error or cancel flag.
        /// It is skipped when no handler is attached.
        /// </summary>
        private void OnGetEBlastDefaultsCompleted(object state) {
            if ((this.GetEBlastDefaultsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEBlastDefaultsCompleted(this, new GetEBlastDefaultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetEBlastDefaultsAsync(User usr, int outageID, EBlastData.EmailType typeOfEBlast) {
            this.GetEBlastDefaultsAsync(usr, outageID, typeOfEBlast, null);
        }
        
        /// <summary>
        /// Packs {usr, outageID, typeOfEBlast}. The int and the enum are boxed here and unboxed by
        /// exact type in OnBeginGetEBlastDefaults.
        /// </summary>
        public void GetEBlastDefaultsAsync(User usr, int outageID, EBlastData.EmailType typeOfEBlast, object userState) {
            if ((this.onBeginGetEBlastDefaultsDelegate == null)) {
                this.onBeginGetEBlastDefaultsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetEBlastDefaults);
            }
            if ((this.onEndGetEBlastDefaultsDelegate == null)) {
                this.onEndGetEBlastDefaultsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetEBlastDefaults);
            }
            if ((this.onGetEBlastDefaultsCompletedDelegate == null)) {
                this.onGetEBlastDefaultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEBlastDefaultsCompleted);
            }
            base.InvokeAsync(this.onBeginGetEBlastDefaultsDelegate, new object[] {
                        usr,
                        outageID,
                        typeOfEBlast}, this.onEndGetEBlastDefaultsDelegate, this.onGetEBlastDefaultsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of one e-blast. It returns the service's bool reply and does no local
        /// checking of eblast.
        /// </summary>
        public bool SendEBlast(User usr, EBlastData eblast) {
            return base.Channel.SendEBlast(usr, eblast);
        }
        
        /// <summary>
        /// Starts the send on the channel. Pair it with EndSendEBlast using the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEBlast(User usr, EBlastData eblast, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEBlast(usr, eblast, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the send and returns its bool. Errors raised during the call surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendEBlast(System.IAsyncResult result) {
            return base.Channel.EndSendEBlast(result);
        }
        
        /// <summary>
        /// Reads usr from index 0 and eblast from index 1, mirroring the array built in
        /// SendEBlastAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSendEBlast(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            EBlastData eblast = ((EBlastData)(inValues[1]));
            return this.BeginSendEBlast(usr, eblast, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool reply as a one-element array for the completed event args.
        /// </summary>
        private object[] OnEndSendEBlast(System.IAsyncResult result) {
            bool retVal = this.EndSendEBlast(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SendEBlastCompleted only when a handler is attached. Otherwise the result and any
        /// error are not reported anywhere.
        /// </summary>
        private void OnSendEBlastCompleted(object state) {
            if ((this.SendEBlastCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.SendEBlastCompleted(this, new SendEBlastCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SendEBlastAsync(User usr, EBlastData eblast) {
            this.SendEBlastAsync(usr, eblast, null);
        }
        
        /// <summary>
        /// Packs usr and then eblast. The delegates are created on the first call and reused
        /// afterwards.
        /// </summary>
        public void SendEBlastAsync(User usr, EBlastData eblast, object userState) {
            if ((this.onBeginSendEBlastDelegate == null)) {
                this.onBeginSendEBlastDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSendEBlast);
            }
            if ((this.onEndSendEBlastDelegate == null)) {
                this.onEndSendEBlastDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSendEBlast);
            }
            if ((this.onSendEBlastCompletedDelegate == null)) {
                this.onSendEBlastCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEBlastCompleted);
            }
            base.InvokeAsync(this.onBeginSendEBlastDelegate, new object[] {
                        usr,
                        eblast}, this.onEndSendEBlastDelegate, this.onSendEBlastCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the EBlastData list the service returns for one outage ID.
        /// </summary>
        public System.Collections.Generic.List<EBlastData> GetAllEBlastsForOutage(User usr, int outageID) {
            return base.Channel.GetAllEBlastsForOutage(usr, outageID);
        }
        
        /// <summary>
        /// Starts the per-outage e-blast query on the channel. The IAsyncResult must be passed to
        /// EndGetAllEBlastsForOutage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllEBlastsForOutage(User usr, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEBlastsForOutage(usr, outageID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the per-outage query and returns the list exactly as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<EBlastData> EndGetAllEBlastsForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetAllEBlastsForOutage(result);
        }
        
        /// <summary>
        /// Reads usr from index 0 and outageID from index 1. The outage ID must have been boxed as
        /// an int for this unbox to succeed.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEBlastsForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            return this.BeginGetAllEBlastsForOutage(usr, outageID, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list becomes the single element of the result array, not one slot per item.
        /// </summary>
        private object[] OnEndGetAllEBlastsForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<EBlastData> retVal = this.EndGetAllEBlastsForOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllEBlastsForOutageCompleted when a handler is attached.
        /// </summary>
        private void OnGetAllEBlastsForOutageCompleted(object state) {
            if ((this.GetAllEBlastsForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllEBlastsForOutageCompleted(this, new GetAllEBlastsForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAllEBlastsForOutageAsync(User usr, int outageID) {
            this.GetAllEBlastsForOutageAsync(usr, outageID, null);
        }
        
        /// <summary>
        /// Packs usr and outageID. The int is boxed here and unboxed in
        /// OnBeginGetAllEBlastsForOutage.
        /// </summary>
        public void GetAllEBlastsForOutageAsync(User usr, int outageID, object userState) {
            if ((this.onBeginGetAllEBlastsForOutageDelegate == null)) {
                this.onBeginGetAllEBlastsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAllEBlastsForOutage);
            }
            if ((this.onEndGetAllEBlastsForOutageDelegate == null)) {
                this.onEndGetAllEBlastsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAllEBlastsForOutage);
            }
            if ((this.onGetAllEBlastsForOutageCompletedDelegate == null)) {
                this.onGetAllEBlastsForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEBlastsForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllEBlastsForOutageDelegate, new object[] {
                        usr,
                        outageID}, this.onEndGetAllEBlastsForOutageDelegate, this.onGetAllEBlastsForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the Outage list the service returns for this user. usr is the only
        /// input.
        /// </summary>
        public System.Collections.Generic.List<Outage> GetSystemRepoweringOutages(User usr) {
            return base.Channel.GetSystemRepoweringOutages(usr);
        }
        
        /// <summary>
        /// Starts the outage query. The returned IAsyncResult must be handed to
        /// EndGetSystemRepoweringOutages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemRepoweringOutages(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemRepoweringOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the outage query and returns the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Outage> EndGetSystemRepoweringOutages(System.IAsyncResult result) {
            return base.Channel.EndGetSystemRepoweringOutages(result);
        }
        
        /// <summary>
        /// Single-slot array: only usr, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemRepoweringOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSystemRepoweringOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the Outage list as the one element of the result array.
        /// </summary>
        private object[] OnEndGetSystemRepoweringOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<Outage> retVal = this.EndGetSystemRepoweringOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSystemRepoweringOutagesCompleted when a handler is attached.
        /// </summary>
        private void OnGetSystemRepoweringOutagesCompleted(object state) {
            if ((this.GetSystemRepoweringOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemRepoweringOutagesCompleted(this, new GetSystemRepoweringOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetSystemRepoweringOutagesAsync(User usr) {
            this.GetSystemRepoweringOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// Packs a one-element array {usr}. This is the only operation here whose array has a
        /// single slot apart from the active-email-lists call.
        /// </summary>
        public void GetSystemRepoweringOutagesAsync(User usr, object userState) {
            if ((this.onBeginGetSystemRepoweringOutagesDelegate == null)) {
                this.onBeginGetSystemRepoweringOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSystemRepoweringOutages);
            }
            if ((this.onEndGetSystemRepoweringOutagesDelegate == null)) {
                this.onEndGetSystemRepoweringOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSystemRepoweringOutages);
            }
            if ((this.onGetSystemRepoweringOutagesCompletedDelegate == null)) {
                this.onGetSystemRepoweringOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemRepoweringOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSystemRepoweringOutagesDelegate, new object[] {
                        usr}, this.onEndGetSystemRepoweringOutagesDelegate, this.onGetSystemRepoweringOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of a string-to-DateTime dictionary for the start-to-end range. Both
        /// bounds are sent as given; this method does no ordering or range check of its own.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.DateTime> GetFeederPeakLoadDateTimes(User usr, System.DateTime start, System.DateTime end) {
            return base.Channel.GetFeederPeakLoadDateTimes(usr, start, end);
        }
        
        /// <summary>
        /// Starts the range query with both DateTime bounds. Pair it with
        /// EndGetFeederPeakLoadDateTimes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFeederPeakLoadDateTimes(User usr, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeederPeakLoadDateTimes(usr, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the range query and returns the dictionary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, System.DateTime> EndGetFeederPeakLoadDateTimes(System.IAsyncResult result) {
            return base.Channel.EndGetFeederPeakLoadDateTimes(result);
        }
        
        /// <summary>
        /// Reads usr from index 0, start from index 1 and end from index 2. Both DateTime values
        /// unbox by exact type.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeederPeakLoadDateTimes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetFeederPeakLoadDateTimes(usr, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary as a whole becomes Results[0].
        /// </summary>
        private object[] OnEndGetFeederPeakLoadDateTimes(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, System.DateTime> retVal = this.EndGetFeederPeakLoadDateTimes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetFeederPeakLoadDateTimesCompleted when a handler is attached.
        /// </summary>
        private void OnGetFeederPeakLoadDateTimesCompleted(object state) {
            if ((this.GetFeederPeakLoadDateTimesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFeederPeakLoadDateTimesCompleted(this, new GetFeederPeakLoadDateTimesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFeederPeakLoadDateTimesAsync(User usr, System.DateTime start, System.DateTime end) {
            this.GetFeederPeakLoadDateTimesAsync(usr, start, end, null);
        }
        
        /// <summary>
        /// Packs {usr, start, end}. DateTime is a struct, so each bound is boxed as a copy at this
        /// point.
        /// </summary>
        public void GetFeederPeakLoadDateTimesAsync(User usr, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetFeederPeakLoadDateTimesDelegate == null)) {
                this.onBeginGetFeederPeakLoadDateTimesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetFeederPeakLoadDateTimes);
            }
            if ((this.onEndGetFeederPeakLoadDateTimesDelegate == null)) {
                this.onEndGetFeederPeakLoadDateTimesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetFeederPeakLoadDateTimes);
            }
            if ((this.onGetFeederPeakLoadDateTimesCompletedDelegate == null)) {
                this.onGetFeederPeakLoadDateTimesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeederPeakLoadDateTimesCompleted);
            }
            base.InvokeAsync(this.onBeginGetFeederPeakLoadDateTimesDelegate, new object[] {
                        usr,
                        start,
                        end}, this.onEndGetFeederPeakLoadDateTimesDelegate, this.onGetFeederPeakLoadDateTimesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch for one feeder string and peak time. It returns a five-item tuple of a
        /// string, a DateTime and three lists (GSSet, BoundaryMeterReading, TransformerLoad),
        /// exactly as the service sends it.
        /// </summary>
        public System.Tuple<string, System.DateTime, System.Collections.Generic.List<GSSet>, System.Collections.Generic.List<BoundaryMeterReading>, System.Collections.Generic.List<TransformerLoad>> GetFeederPeakData(User usr, string feeder, System.DateTime peak) {
            return base.Channel.GetFeederPeakData(usr, feeder, peak);
        }
        
        /// <summary>
        /// Starts the feeder-peak query. The returned IAsyncResult must be passed to
        /// EndGetFeederPeakData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFeederPeakData(User usr, string feeder, System.DateTime peak, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeederPeakData(usr, feeder, peak, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the feeder-peak query and returns the tuple.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Tuple<string, System.DateTime, System.Collections.Generic.List<GSSet>, System.Collections.Generic.List<BoundaryMeterReading>, System.Collections.Generic.List<TransformerLoad>> EndGetFeederPeakData(System.IAsyncResult result) {
            return base.Channel.EndGetFeederPeakData(result);
        }
        
        /// <summary>
        /// Reads usr from index 0, feeder from index 1 and peak from index 2. A null feeder string
        /// passes the cast and reaches the channel unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeederPeakData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string feeder = ((string)(inValues[1]));
            System.DateTime peak = ((System.DateTime)(inValues[2]));
            return this.BeginGetFeederPeakData(usr, feeder, peak, callback, asyncState);
        }
        
        /// <summary>
        /// The whole tuple is stored as one element rather than spread across five slots. For
        /// example, the result array has length 1 and its first element is the tuple.
        /// </summary>
        private object[] OnEndGetFeederPeakData(System.IAsyncResult result) {
            System.Tuple<string, System.DateTime, System.Collections.Generic.List<GSSet>, System.Collections.Generic.List<BoundaryMeterReading>, System.Collections.Generic.List<TransformerLoad>> retVal = this.EndGetFeederPeakData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetFeederPeakDataCompleted when a handler is attached.
        /// </summary>
        private void OnGetFeederPeakDataCompleted(object state) {
            if ((this.GetFeederPeakDataCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFeederPeakDataCompleted(this, new GetFeederPeakDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFeederPeakDataAsync(User usr, string feeder, System.DateTime peak) {
            this.GetFeederPeakDataAsync(usr, feeder, peak, null);
        }
        
        /// <summary>
        /// Packs {usr, feeder, peak} in the order OnBeginGetFeederPeakData reads them.
        /// </summary>
        public void GetFeederPeakDataAsync(User usr, string feeder, System.DateTime peak, object userState) {
            if ((this.onBeginGetFeederPeakDataDelegate == null)) {
                this.onBeginGetFeederPeakDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetFeederPeakData);
            }
            if ((this.onEndGetFeederPeakDataDelegate == null)) {
                this.onEndGetFeederPeakDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetFeederPeakData);
            }
            if ((this.onGetFeederPeakDataCompletedDelegate == null)) {
                this.onGetFeederPeakDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeederPeakDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetFeederPeakDataDelegate, new object[] {
                        usr,
                        feeder,
                        peak}, this.onEndGetFeederPeakDataDelegate, this.onGetFeederPeakDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup that sends a list of transformer number strings. It returns a dictionary
        /// mapping each string key to a list of Meter.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> GetMetersMappedToTransformers(User usr, System.Collections.Generic.List<string> transformer_numbers) {
            return base.Channel.GetMetersMappedToTransformers(usr, transformer_numbers);
        }
        
        /// <summary>
        /// Starts the meter-mapping query. Pair it with EndGetMetersMappedToTransformers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersMappedToTransformers(User usr, System.Collections.Generic.List<string> transformer_numbers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersMappedToTransformers(usr, transformer_numbers, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the meter-mapping query and returns the dictionary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> EndGetMetersMappedToTransformers(System.IAsyncResult result) {
            return base.Channel.EndGetMetersMappedToTransformers(result);
        }
        
        /// <summary>
        /// Reads usr from index 0 and transformer_numbers from index 1. The list reference is
        /// passed on, not copied.
        /// </summary>
        private System.IAsyncResult OnBeginGetMetersMappedToTransformers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.Collections.Generic.List<string> transformer_numbers = ((System.Collections.Generic.List<string>)(inValues[1]));
            return this.BeginGetMetersMappedToTransformers(usr, transformer_numbers, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary becomes the single element of the result array.
        /// </summary>
        private object[] OnEndGetMetersMappedToTransformers(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> retVal = this.EndGetMetersMappedToTransformers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMetersMappedToTransformersCompleted when a handler is attached.
        /// </summary>
        private void OnGetMetersMappedToTransformersCompleted(object state) {
            if ((this.GetMetersMappedToTransformersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMetersMappedToTransformersCompleted(this, new GetMetersMappedToTransformersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetMetersMappedToTransformersAsync(User usr, System.Collections.Generic.List<string> transformer_numbers) {
            this.GetMetersMappedToTransformersAsync(usr, transformer_numbers, null);
        }
        
        /// <summary>
        /// Packs usr and then transformer_numbers. Since the list is passed by reference, changing
        /// it before the call is sent may change what is sent.
        /// </summary>
        public void GetMetersMappedToTransformersAsync(User usr, System.Collections.Generic.List<string> transformer_numbers, object userState) {
            if ((this.onBeginGetMetersMappedToTransformersDelegate == null)) {
                this.onBeginGetMetersMappedToTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersMappedToTransformers);
            }
            if ((this.onEndGetMetersMappedToTransformersDelegate == null)) {
                this.onEndGetMetersMappedToTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersMappedToTransformers);
            }
            if ((this.onGetMetersMappedToTransformersCompletedDelegate == null)) {
                this.onGetMetersMappedToTransformersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersMappedToTransformersCompleted);
            }
            base.InvokeAsync(this.onBeginGetMetersMappedToTransformersDelegate, new object[] {
                        usr,
                        transformer_numbers}, this.onEndGetMetersMappedToTransformersDelegate, this.onGetMetersMappedToTransformersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the Meter list for one transformer ID and date. Unlike the other
        /// operations here, the parameter order is txid, date and then usr.
        /// </summary>
        public System.Collections.Generic.List<Meter> GetMetersMappedToTransformerByDate(string txid, System.DateTime date, User usr) {
            return base.Channel.GetMetersMappedToTransformerByDate(txid, date, usr);
        }
        
        /// <summary>
        /// Starts the dated query with the same txid, date, usr order. Pair it with
        /// EndGetMetersMappedToTransformerByDate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersMappedToTransformerByDate(string txid, System.DateTime date, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersMappedToTransformerByDate(txid, date, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the dated query and returns the Meter list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetMetersMappedToTransformerByDate(System.IAsyncResult result) {
            return base.Channel.EndGetMetersMappedToTransformerByDate(result);
        }
        
        /// <summary>
        /// usr sits in the last slot (index 2), after txid and date. Any array packed for this
        /// operation must follow that order, or these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetMetersMappedToTransformerByDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string txid = ((string)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetMetersMappedToTransformerByDate(txid, date, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the Meter list as the one element of the result array.
        /// </summary>
        private object[] OnEndGetMetersMappedToTransformerByDate(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetMetersMappedToTransformerByDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMetersMappedToTransformerByDateCompleted when a handler is attached.
        /// </summary>
        private void OnGetMetersMappedToTransformerByDateCompleted(object state) {
            if ((this.GetMetersMappedToTransformerByDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMetersMappedToTransformerByDateCompleted(this, new GetMetersMappedToTransformerByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the four-argument overload, keeping the txid, date, usr
        /// order.
        /// </summary>
        public void GetMetersMappedToTransformerByDateAsync(string txid, System.DateTime date, User usr) {
            this.GetMetersMappedToTransformerByDateAsync(txid, date, usr, null);
        }
    }
}
