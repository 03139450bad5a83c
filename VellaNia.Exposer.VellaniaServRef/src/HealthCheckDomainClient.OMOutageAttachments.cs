namespace VellaNia.Exposer.VellaniaServRef {
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {

        /// <summary>
        /// Starts the call without blocking and reports the outcome through the completion
        /// delegate. The three delegates are built on the first call and kept in fields, so later
        /// calls reuse them instead of allocating new ones.
        /// </summary>
        public void AddOMOutageNotesAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> notes, object userState) {
            if ((this.onBeginAddOMOutageNotesDelegate == null)) {
                this.onBeginAddOMOutageNotesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddOMOutageNotes);
            }
            if ((this.onEndAddOMOutageNotesDelegate == null)) {
                this.onEndAddOMOutageNotesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddOMOutageNotes);
            }
            if ((this.onAddOMOutageNotesCompletedDelegate == null)) {
                this.onAddOMOutageNotesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOMOutageNotesCompleted);
            }
            // The user is placed first in the argument array and the notes second.
            // OnBeginAddOMOutageNotes reads the values back by index, so changing the order here
            // without changing it there breaks its casts.
            base.InvokeAsync(this.onBeginAddOMOutageNotesDelegate, new object[] {
                        usr,
                        notes}, this.onEndAddOMOutageNotesDelegate, this.onAddOMOutageNotesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. A service fault or a channel
        /// failure surfaces here as an exception, not as a return value.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> AddOMOutageAttachments(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> attachments) {
            return base.Channel.AddOMOutageAttachments(usr, attachments);
        }
        
        /// <summary>
        /// Hidden from ordinary IntelliSense listings because the event-based Async methods cover
        /// the usual asynchronous use. The pair still works for callers who use the Begin/End
        /// pattern directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOMOutageAttachments(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> attachments, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOMOutageAttachments(usr, attachments, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching BeginAddOMOutageAttachments. It
        /// blocks if the call has not finished, and it rethrows any failure the call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> EndAddOMOutageAttachments(System.IAsyncResult result) {
            return base.Channel.EndAddOMOutageAttachments(result);
        }
        
        /// <summary>
        /// Unpacks the argument array built in AddOMOutageAttachmentsAsync, where index 0 is the
        /// user and index 1 is the attachment list. If the order or the types change on only one
        /// side, the casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAddOMOutageAttachments(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> attachments = ((System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote>)(inValues[1]));
            return this.BeginAddOMOutageAttachments(usr, attachments, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. InvokeAsync hands this array to
        /// the completion callback as Results, and the completed event args are built from it.
        /// </summary>
        private object[] OnEndAddOMOutageAttachments(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> retVal = this.EndAddOMOutageAttachments(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts. When the caller has a
        /// synchronization context, such as a UI thread, the event is raised on that context. With
        /// no subscriber, the result and any error from the call are dropped without notice.
        /// </summary>
        private void OnAddOMOutageAttachmentsCompleted(object state) {
            if ((this.AddOMOutageAttachmentsCompleted != null)) {
                // The state object is the InvokeAsyncCompletedEventArgs built by the base class.
                // Error, Cancelled and UserState are forwarded unchanged, so handlers must check
                // Error before they read the result.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddOMOutageAttachmentsCompleted(this, new AddOMOutageAttachmentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so handlers cannot tell overlapping calls of this operation
        /// apart. Use the overload that takes userState when more than one call can be in flight.
        /// </summary>
        public void AddOMOutageAttachmentsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> attachments) {
            this.AddOMOutageAttachmentsAsync(usr, attachments, null);
        }
        
        /// <summary>
        /// Creates the Begin, End and completion delegates once per client instance and reuses them
        /// on every later call.
        /// </summary>
        public void AddOMOutageAttachmentsAsync(VellaNia.Exposer.VellaniaServRef.User usr, System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> attachments, object userState) {
            if ((this.onBeginAddOMOutageAttachmentsDelegate == null)) {
                this.onBeginAddOMOutageAttachmentsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddOMOutageAttachments);
            }
            if ((this.onEndAddOMOutageAttachmentsDelegate == null)) {
                this.onEndAddOMOutageAttachmentsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddOMOutageAttachments);
            }
            if ((this.onAddOMOutageAttachmentsCompletedDelegate == null)) {
                this.onAddOMOutageAttachmentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOMOutageAttachmentsCompleted);
            }
            // The arguments are boxed into an object array in a fixed order.
            // OnBeginAddOMOutageAttachments reads them back at the same indexes.
            base.InvokeAsync(this.onBeginAddOMOutageAttachmentsDelegate, new object[] {
                        usr,
                        attachments}, this.onEndAddOMOutageAttachmentsDelegate, this.onAddOMOutageAttachmentsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives. The outage id is sent as given, with no range check on
        /// this side, so zero or a negative value reaches the service unchanged.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> GetOMOutageCallsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            return base.Channel.GetOMOutageCallsForOutage(usr, outageID);
        }
        
        /// <summary>
        /// Starts the call on the channel and returns at once. The callback and asyncState are
        /// handed to the channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMOutageCallsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMOutageCallsForOutage(usr, outageID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> EndGetOMOutageCallsForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetOMOutageCallsForOutage(result);
        }
        
        /// <summary>
        /// Index 1 holds a boxed int. Unboxing succeeds only for that exact type, so if the
        /// parameter becomes a long, both this cast and GetOMOutageCallsForOutageAsync must change
        /// together.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMOutageCallsForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            return this.BeginGetOMOutageCallsForOutage(usr, outageID, callback, asyncState);
        }
        
        /// <summary>
        /// The list is passed on as the channel returned it. Whether it is null or empty when no
        /// calls match depends on the reply, not on this code.
        /// </summary>
        private object[] OnEndGetOMOutageCallsForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageCall> retVal = this.EndGetOMOutageCallsForOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If no handler is attached when the reply comes back, the call's result and any failure
        /// are discarded.
        /// </summary>
        private void OnGetOMOutageCallsForOutageCompleted(object state) {
            if ((this.GetOMOutageCallsForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMOutageCallsForOutageCompleted(this, new GetOMOutageCallsForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Supplies a null user state. Completion handlers then receive null in UserState.
        /// </summary>
        public void GetOMOutageCallsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            this.GetOMOutageCallsForOutageAsync(usr, outageID, null);
        }
        
        /// <summary>
        /// The delegate fields are checked and filled here, not in the constructor, so a client
        /// that never calls this method never creates them.
        /// </summary>
        public void GetOMOutageCallsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, object userState) {
            if ((this.onBeginGetOMOutageCallsForOutageDelegate == null)) {
                this.onBeginGetOMOutageCallsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMOutageCallsForOutage);
            }
            if ((this.onEndGetOMOutageCallsForOutageDelegate == null)) {
                this.onEndGetOMOutageCallsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMOutageCallsForOutage);
            }
            if ((this.onGetOMOutageCallsForOutageCompletedDelegate == null)) {
                this.onGetOMOutageCallsForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMOutageCallsForOutageCompleted);
            }
            // The int outage id is boxed as it goes into the array.
            // OnBeginGetOMOutageCallsForOutage unboxes it from index 1.
            base.InvokeAsync(this.onBeginGetOMOutageCallsForOutageDelegate, new object[] {
                        usr,
                        outageID}, this.onEndGetOMOutageCallsForOutageDelegate, this.onGetOMOutageCallsForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Notes are returned as an OutageNote list. Attachments use the same OutageNote type
        /// through GetOMAttachmentsForOutage, so the element type alone does not say which
        /// operation produced a list.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> GetOMNotesForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            return base.Channel.GetOMNotesForOutage(usr, outageID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMNotesForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMNotesForOutage(usr, outageID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> EndGetOMNotesForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetOMNotesForOutage(result);
        }
        
        /// <summary>
        /// Reads the user from index 0 and the outage id from index 1, matching the array built in
        /// GetOMNotesForOutageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMNotesForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            return this.BeginGetOMNotesForOutage(usr, outageID, callback, asyncState);
        }
        
        /// <summary>
        /// Exactly one element is returned. Adding elements would change what the completed event
        /// args find in Results.
        /// </summary>
        private object[] OnEndGetOMNotesForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> retVal = this.EndGetOMNotesForOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event is raised only when at least one handler is attached at the moment the
        /// callback runs.
        /// </summary>
        private void OnGetOMNotesForOutageCompleted(object state) {
            if ((this.GetOMNotesForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMNotesForOutageCompleted(this, new GetOMNotesForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMNotesForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            this.GetOMNotesForOutageAsync(usr, outageID, null);
        }
        
        /// <summary>
        /// This follows the same pattern as the other Async methods: three delegates are created
        /// once and then the base class runs the Begin/End pair in the background.
        /// </summary>
        public void GetOMNotesForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, object userState) {
            if ((this.onBeginGetOMNotesForOutageDelegate == null)) {
                this.onBeginGetOMNotesForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMNotesForOutage);
            }
            if ((this.onEndGetOMNotesForOutageDelegate == null)) {
                this.onEndGetOMNotesForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMNotesForOutage);
            }
            if ((this.onGetOMNotesForOutageCompletedDelegate == null)) {
                this.onGetOMNotesForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMNotesForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMNotesForOutageDelegate, new object[] {
                        usr,
                        outageID}, this.onEndGetOMNotesForOutageDelegate, this.onGetOMNotesForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Attachments come back as OutageNote objects, the same type accepted by
        /// AddOMOutageAttachments and by DownloadOMAttachment.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> GetOMAttachmentsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            return base.Channel.GetOMAttachmentsForOutage(usr, outageID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMAttachmentsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMAttachmentsForOutage(usr, outageID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> EndGetOMAttachmentsForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetOMAttachmentsForOutage(result);
        }
        
        /// <summary>
        /// The casts mirror the array built in GetOMAttachmentsForOutageAsync, with the user first
        /// and the outage id second.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMAttachmentsForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            return this.BeginGetOMAttachmentsForOutage(usr, outageID, callback, asyncState);
        }
        
        private object[] OnEndGetOMAttachmentsForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageNote> retVal = this.EndGetOMAttachmentsForOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If the call failed, e.Error carries the exception into the event args in place of a
        /// thrown exception. A handler that reads the result without checking Error will not see
        /// the failure.
        /// </summary>
        private void OnGetOMAttachmentsForOutageCompleted(object state) {
            if ((this.GetOMAttachmentsForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMAttachmentsForOutageCompleted(this, new GetOMAttachmentsForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMAttachmentsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            this.GetOMAttachmentsForOutageAsync(usr, outageID, null);
        }
        
        /// <summary>
        /// Calling this again before an earlier call completes starts a second request. Both
        /// requests reuse the same cached delegates.
        /// </summary>
        public void GetOMAttachmentsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, object userState) {
            if ((this.onBeginGetOMAttachmentsForOutageDelegate == null)) {
                this.onBeginGetOMAttachmentsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMAttachmentsForOutage);
            }
            if ((this.onEndGetOMAttachmentsForOutageDelegate == null)) {
                this.onEndGetOMAttachmentsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMAttachmentsForOutage);
            }
            if ((this.onGetOMAttachmentsForOutageCompletedDelegate == null)) {
                this.onGetOMAttachmentsForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMAttachmentsForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMAttachmentsForOutageDelegate, new object[] {
                        usr,
                        outageID}, this.onEndGetOMAttachmentsForOutageDelegate, this.onGetOMAttachmentsForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The key is named id here rather than outageID. It travels the same way as in the sibling
        /// operations and is boxed and unboxed as int on the async path.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> GetOMRestoreStepsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int id) {
            return base.Channel.GetOMRestoreStepsForOutage(usr, id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMRestoreStepsForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMRestoreStepsForOutage(usr, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> EndGetOMRestoreStepsForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetOMRestoreStepsForOutage(result);
        }
        
        /// <summary>
        /// Index 1 must hold a boxed int, as placed by GetOMRestoreStepsForOutageAsync. Any other
        /// type makes the unboxing throw.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMRestoreStepsForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int id = ((int)(inValues[1]));
            return this.BeginGetOMRestoreStepsForOutage(usr, id, callback, asyncState);
        }
        
        /// <summary>
        /// The restore step list is passed through without sorting or copying, so its order is
        /// whatever the reply carried.
        /// </summary>
        private object[] OnEndGetOMRestoreStepsForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OMRestoreStep> retVal = this.EndGetOMRestoreStepsForOutage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOMRestoreStepsForOutageCompleted(object state) {
            if ((this.GetOMRestoreStepsForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMRestoreStepsForOutageCompleted(this, new GetOMRestoreStepsForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMRestoreStepsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int id) {
            this.GetOMRestoreStepsForOutageAsync(usr, id, null);
        }
        
        /// <summary>
        /// The userState given here is returned unchanged in the completed event's UserState.
        /// </summary>
        public void GetOMRestoreStepsForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int id, object userState) {
            if ((this.onBeginGetOMRestoreStepsForOutageDelegate == null)) {
                this.onBeginGetOMRestoreStepsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMRestoreStepsForOutage);
            }
            if ((this.onEndGetOMRestoreStepsForOutageDelegate == null)) {
                this.onEndGetOMRestoreStepsForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMRestoreStepsForOutage);
            }
            if ((this.onGetOMRestoreStepsForOutageCompletedDelegate == null)) {
                this.onGetOMRestoreStepsForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMRestoreStepsForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMRestoreStepsForOutageDelegate, new object[] {
                        usr,
                        id}, this.onEndGetOMRestoreStepsForOutageDelegate, this.onGetOMRestoreStepsForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes an OutageNote and returns one. The returned note is a separate object deserialized
        /// from the reply, so the argument passed in does not reflect anything the service filled
        /// in.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.OutageNote DownloadOMAttachment(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageNote outageNote) {
            return base.Channel.DownloadOMAttachment(usr, outageNote);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadOMAttachment(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageNote outageNote, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadOMAttachment(usr, outageNote, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.OutageNote EndDownloadOMAttachment(System.IAsyncResult result) {
            return base.Channel.EndDownloadOMAttachment(result);
        }
        
        /// <summary>
        /// A null note passes the reference cast at index 1 and is sent as given. Only a non-null
        /// object of another type makes the cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadOMAttachment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.OutageNote outageNote = ((VellaNia.Exposer.VellaniaServRef.OutageNote)(inValues[1]));
            return this.BeginDownloadOMAttachment(usr, outageNote, callback, asyncState);
        }
        
        /// <summary>
        /// The downloaded note is the only value in the result array.
        /// </summary>
        private object[] OnEndDownloadOMAttachment(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.OutageNote retVal = this.EndDownloadOMAttachment(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DownloadOMAttachmentCompleted with the reply, or with the error when the call
        /// failed. Nothing is raised when no handler is attached.
        /// </summary>
        private void OnDownloadOMAttachmentCompleted(object state) {
            if ((this.DownloadOMAttachmentCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.DownloadOMAttachmentCompleted(this, new DownloadOMAttachmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadOMAttachmentAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageNote outageNote) {
            this.DownloadOMAttachmentAsync(usr, outageNote, null);
        }
        
        /// <summary>
        /// The note argument sits at index 1 of the array, and OnBeginDownloadOMAttachment reads it
        /// back from there.
        /// </summary>
        public void DownloadOMAttachmentAsync(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.OutageNote outageNote, object userState) {
            if ((this.onBeginDownloadOMAttachmentDelegate == null)) {
                this.onBeginDownloadOMAttachmentDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDownloadOMAttachment);
            }
            if ((this.onEndDownloadOMAttachmentDelegate == null)) {
                this.onEndDownloadOMAttachmentDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDownloadOMAttachment);
            }
            if ((this.onDownloadOMAttachmentCompletedDelegate == null)) {
                this.onDownloadOMAttachmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadOMAttachmentCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadOMAttachmentDelegate, new object[] {
                        usr,
                        outageNote}, this.onEndDownloadOMAttachmentDelegate, this.onDownloadOMAttachmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the list of impacted meters arrives. The outage id is forwarded without
        /// validation.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ImpactedMeter> GetOMImpactedMetersForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            return base.Channel.GetOMImpactedMetersForOutage(usr, outageID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMImpactedMetersForOutage(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMImpactedMetersForOutage(usr, outageID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ImpactedMeter> EndGetOMImpactedMetersForOutage(System.IAsyncResult result) {
            return base.Channel.EndGetOMImpactedMetersForOutage(result);
        }
        
        /// <summary>
        /// The casts depend on GetOMImpactedMetersForOutageAsync putting the user at index 0 and
        /// the int outage id at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMImpactedMetersForOutage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            int outageID = ((int)(inValues[1]));
            return this.BeginGetOMImpactedMetersForOutage(usr, outageID, callback, asyncState);
        }
        
        private object[] OnEndGetOMImpactedMetersForOutage(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.ImpactedMeter> retVal = this.EndGetOMImpactedMetersForOutage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event args are created only when a handler exists, so nothing is allocated for
        /// unobserved completions.
        /// </summary>
        private void OnGetOMImpactedMetersForOutageCompleted(object state) {
            if ((this.GetOMImpactedMetersForOutageCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMImpactedMetersForOutageCompleted(this, new GetOMImpactedMetersForOutageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMImpactedMetersForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID) {
            this.GetOMImpactedMetersForOutageAsync(usr, outageID, null);
        }
        
        /// <summary>
        /// The delegates created here are tied to this client instance and are reused on every
        /// later call to this method.
        /// </summary>
        public void GetOMImpactedMetersForOutageAsync(VellaNia.Exposer.VellaniaServRef.User usr, int outageID, object userState) {
            if ((this.onBeginGetOMImpactedMetersForOutageDelegate == null)) {
                this.onBeginGetOMImpactedMetersForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMImpactedMetersForOutage);
            }
            if ((this.onEndGetOMImpactedMetersForOutageDelegate == null)) {
                this.onEndGetOMImpactedMetersForOutageDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMImpactedMetersForOutage);
            }
            if ((this.onGetOMImpactedMetersForOutageCompletedDelegate == null)) {
                this.onGetOMImpactedMetersForOutageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMImpactedMetersForOutageCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMImpactedMetersForOutageDelegate, new object[] {
                        usr,
                        outageID}, this.onEndGetOMImpactedMetersForOutageDelegate, this.onGetOMImpactedMetersForOutageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns both values as one Tuple, so a single round trip carries them. The Tuple items
        /// are read-only, so callers that need to change either value must build a new Tuple.
        /// </summary>
        public System.Tuple<VellaNia.Exposer.VellaniaServRef.ProtectionElement, VellaNia.Exposer.VellaniaServRef.Source> GetProtectionElementAndSource(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetProtectionElementAndSource(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProtectionElementAndSource(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProtectionElementAndSource(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Tuple<VellaNia.Exposer.VellaniaServRef.ProtectionElement, VellaNia.Exposer.VellaniaServRef.Source> EndGetProtectionElementAndSource(System.IAsyncResult result) {
            return base.Channel.EndGetProtectionElementAndSource(result);
        }
        
        /// <summary>
        /// Only the user travels in the argument array for this operation, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginGetProtectionElementAndSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetProtectionElementAndSource(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The Tuple is wrapped as one element, not split into two, so Results holds a single
        /// entry.
        /// </summary>
        private object[] OnEndGetProtectionElementAndSource(System.IAsyncResult result) {
            System.Tuple<VellaNia.Exposer.VellaniaServRef.ProtectionElement, VellaNia.Exposer.VellaniaServRef.Source> retVal = this.EndGetProtectionElementAndSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers receive the Tuple through the event args built from e.Results, along with the
        /// forwarded error and cancellation flags.
        /// </summary>
        private void OnGetProtectionElementAndSourceCompleted(object state) {
            if ((this.GetProtectionElementAndSourceCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProtectionElementAndSourceCompleted(this, new GetProtectionElementAndSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProtectionElementAndSourceAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetProtectionElementAndSourceAsync(usr, null);
        }
        
        /// <summary>
        /// The argument array built below holds one element, matching the single read in
        /// OnBeginGetProtectionElementAndSource.
        /// </summary>
        public void GetProtectionElementAndSourceAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetProtectionElementAndSourceDelegate == null)) {
                this.onBeginGetProtectionElementAndSourceDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetProtectionElementAndSource);
            }
            if ((this.onEndGetProtectionElementAndSourceDelegate == null)) {
                this.onEndGetProtectionElementAndSourceDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetProtectionElementAndSource);
            }
            if ((this.onGetProtectionElementAndSourceCompletedDelegate == null)) {
                this.onGetProtectionElementAndSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProtectionElementAndSourceCompleted);
            }
            base.InvokeAsync(this.onBeginGetProtectionElementAndSourceDelegate, new object[] {
                        usr}, this.onEndGetProtectionElementAndSourceDelegate, this.onGetProtectionElementAndSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The feeder name is sent as given. A null or empty string is not rejected on this side.
        /// </summary>
        public VellaNia.Exposer.VellaniaServRef.BoundaryMeter GetFeederDetails(VellaNia.Exposer.VellaniaServRef.User usr, string feederName) {
            return base.Channel.GetFeederDetails(usr, feederName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFeederDetails(VellaNia.Exposer.VellaniaServRef.User usr, string feederName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeederDetails(usr, feederName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VellaNia.Exposer.VellaniaServRef.BoundaryMeter EndGetFeederDetails(System.IAsyncResult result) {
            return base.Channel.EndGetFeederDetails(result);
        }
        
        /// <summary>
        /// A null feeder name passes the string cast at index 1. It is not stopped before the
        /// request goes out.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeederDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string feederName = ((string)(inValues[1]));
            return this.BeginGetFeederDetails(usr, feederName, callback, asyncState);
        }
        
        /// <summary>
        /// The BoundaryMeter reply is returned as the only element of the result array.
        /// </summary>
        private object[] OnEndGetFeederDetails(System.IAsyncResult result) {
            VellaNia.Exposer.VellaniaServRef.BoundaryMeter retVal = this.EndGetFeederDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completion event is skipped entirely when no one subscribes, including when the call
        /// failed.
        /// </summary>
        private void OnGetFeederDetailsCompleted(object state) {
            if ((this.GetFeederDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFeederDetailsCompleted(this, new GetFeederDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFeederDetailsAsync(VellaNia.Exposer.VellaniaServRef.User usr, string feederName) {
            this.GetFeederDetailsAsync(usr, feederName, null);
        }
        
        /// <summary>
        /// The string argument is placed at index 1, where OnBeginGetFeederDetails reads it back.
        /// </summary>
        public void GetFeederDetailsAsync(VellaNia.Exposer.VellaniaServRef.User usr, string feederName, object userState) {
            if ((this.onBeginGetFeederDetailsDelegate == null)) {
                this.onBeginGetFeederDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetFeederDetails);
            }
            if ((this.onEndGetFeederDetailsDelegate == null)) {
                this.onEndGetFeederDetailsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetFeederDetails);
            }
            if ((this.onGetFeederDetailsCompletedDelegate == null)) {
                this.onGetFeederDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeederDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetFeederDetailsDelegate, new object[] {
                        usr,
                        feederName}, this.onEndGetFeederDetailsDelegate, this.onGetFeederDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives. onlyCurrent is passed to the service unchanged, because
        /// this method does not filter the returned outages itself.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.Outage> GetOMOutagesImpactingCustomer(VellaNia.Exposer.VellaniaServRef.User usr, VellaNia.Exposer.VellaniaServRef.Customer customer, bool onlyCurrent) {
            return base.Channel.GetOMOutagesImpactingCustomer(usr, customer, onlyCurrent);
        }
    }
}
