/*
 * Lets callers run each service operation in three ways: a blocking call passed to the channel, a
 * Begin/End pair over the channel's IAsyncResult pattern, and an event-based Async method. On the
 * event-based path, the caller's arguments are boxed into an object array and handed to
 * ClientBase.InvokeAsync. InvokeAsync calls the private OnBegin handler, which unpacks the array
 * by position and starts the Begin call. It then calls the OnEnd handler, which finishes the call
 * and packs any return value into a new array, and finally posts the OnCompleted handler, which
 * raises the matching Completed event. Each operation's three delegates are stored in instance
 * fields, created on first use and reused afterwards.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Starts the event-based call and returns without waiting for the service. The four
        /// arguments go into the array in the order year, month, custCount, usr, and that order is
        /// what the begin handler reads back by index. userState is carried through untouched to
        /// the completion event args, so a caller running several calls at once can tell which
        /// result belongs to which request.
        /// </summary>
        public void AlterCustomerCountAsync(int year, int month, double custCount, User usr, object userState) {
            // Each delegate is built only while its field is still null. The first Async call on a
            // client instance creates all three, and every later call reuses the same delegate
            // objects rather than allocating new ones.
            if ((this.onBeginAlterCustomerCountDelegate == null)) {
                this.onBeginAlterCustomerCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAlterCustomerCount);
            }
            if ((this.onEndAlterCustomerCountDelegate == null)) {
                this.onEndAlterCustomerCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAlterCustomerCount);
            }
            if ((this.onAlterCustomerCountCompletedDelegate == null)) {
                this.onAlterCustomerCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlterCustomerCountCompleted);
            }
            // InvokeAsync calls the begin delegate with this array and later the end delegate with
            // the resulting IAsyncResult. It then posts the completion delegate through the
            // synchronization context captured at this call, so a caller on a UI thread receives
            // the Completed event back on that thread.
            base.InvokeAsync(this.onBeginAlterCustomerCountDelegate, new object[] {
                        year,
                        month,
                        custCount,
                        usr}, this.onEndAlterCustomerCountDelegate, this.onAlterCustomerCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits for the service reply. Communication errors and service faults
        /// raised by the channel surface here as exceptions to the caller. The operation has no
        /// result, so nothing is returned.
        /// </summary>
        public void RevertCustomerCount(int year, int month, User usr) {
            base.Channel.RevertCustomerCount(year, month, usr);
        }
        
        /// <summary>
        /// Hidden from default IntelliSense listings. A caller using this pair keeps the returned
        /// IAsyncResult and passes it to EndRevertCustomerCount, which completes the operation and
        /// is where any service error is raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRevertCustomerCount(int year, int month, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevertCustomerCount(year, month, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRevertCustomerCount(System.IAsyncResult result) {
            base.Channel.EndRevertCustomerCount(result);
        }
        
        /// <summary>
        /// Unpacks the array built by RevertCustomerCountAsync by position: index 0 is year, index
        /// 1 is month and index 2 is usr. The int casts unbox the stored values, so an array filled
        /// in another order throws InvalidCastException rather than silently passing swapped
        /// arguments.
        /// </summary>
        private System.IAsyncResult OnBeginRevertCustomerCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int year = ((int)(inValues[0]));
            int month = ((int)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginRevertCustomerCount(year, month, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The End call is still needed for a void operation: it completes the exchange and
        /// rethrows any service error, which InvokeAsync then records as the Error of the
        /// completion args. Returning null means those args carry no Results array.
        /// </summary>
        private object[] OnEndRevertCustomerCount(System.IAsyncResult result) {
            this.EndRevertCustomerCount(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because the operation has nothing to return. Only
        /// Error, Cancelled and UserState are copied from the InvokeAsync args.
        /// </summary>
        private void OnRevertCustomerCountCompleted(object state) {
            // If nothing is subscribed to the event, the outcome of the call, including any error,
            // is not reported anywhere.
            if ((this.RevertCustomerCountCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RevertCustomerCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers see UserState as null for
        /// calls made through it.
        /// </summary>
        public void RevertCustomerCountAsync(int year, int month, User usr) {
            this.RevertCustomerCountAsync(year, month, usr, null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate sequence as the other Async methods. It builds a
        /// three-item array whose positions OnBeginRevertCustomerCount reads back as year, month
        /// and usr.
        /// </summary>
        public void RevertCustomerCountAsync(int year, int month, User usr, object userState) {
            if ((this.onBeginRevertCustomerCountDelegate == null)) {
                this.onBeginRevertCustomerCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRevertCustomerCount);
            }
            if ((this.onEndRevertCustomerCountDelegate == null)) {
                this.onEndRevertCustomerCountDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRevertCustomerCount);
            }
            if ((this.onRevertCustomerCountCompletedDelegate == null)) {
                this.onRevertCustomerCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRevertCustomerCountCompleted);
            }
            base.InvokeAsync(this.onBeginRevertCustomerCountDelegate, new object[] {
                        year,
                        month,
                        usr}, this.onEndRevertCustomerCountDelegate, this.onRevertCustomerCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the list exactly as the channel hands it back; the list is
        /// not examined in this class.
        /// </summary>
        public System.Collections.Generic.List<LossZone> GetLossZoneDataIntegrity(User usr, System.DateTime date) {
            return base.Channel.GetLossZoneDataIntegrity(usr, date);
        }
        
        /// <summary>
        /// Starts the query without blocking. The caller's callback and asyncState are handed to
        /// the channel unchanged and come back through the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLossZoneDataIntegrity(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLossZoneDataIntegrity(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun by BeginGetLossZoneDataIntegrity and returns its list, or
        /// throws the service or communication error that ended it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LossZone> EndGetLossZoneDataIntegrity(System.IAsyncResult result) {
            return base.Channel.EndGetLossZoneDataIntegrity(result);
        }
        
        /// <summary>
        /// Index 0 must hold the User and index 1 the DateTime. The DateTime cast unboxes the value
        /// that GetLossZoneDataIntegrityAsync stored in the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetLossZoneDataIntegrity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetLossZoneDataIntegrity(usr, date, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-item array. That array becomes e.Results in
        /// OnGetLossZoneDataIntegrityCompleted, which hands it to the typed event args.
        /// </summary>
        private object[] OnEndGetLossZoneDataIntegrity(System.IAsyncResult result) {
            System.Collections.Generic.List<LossZone> retVal = this.EndGetLossZoneDataIntegrity(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The whole Results array is passed to the typed event args along with Error, Cancelled
        /// and UserState. When the End call threw, Error is set and no Results array was produced
        /// by the OnEnd handler.
        /// </summary>
        private void OnGetLossZoneDataIntegrityCompleted(object state) {
            if ((this.GetLossZoneDataIntegrityCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLossZoneDataIntegrityCompleted(this, new GetLossZoneDataIntegrityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so this form suits callers that run only one request at a time
        /// or do not need to match results to requests.
        /// </summary>
        public void GetLossZoneDataIntegrityAsync(User usr, System.DateTime date) {
            this.GetLossZoneDataIntegrityAsync(usr, date, null);
        }
        
        /// <summary>
        /// Builds a two-item array, with usr at index 0 and date at index 1, matching the reads in
        /// OnBeginGetLossZoneDataIntegrity.
        /// </summary>
        public void GetLossZoneDataIntegrityAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetLossZoneDataIntegrityDelegate == null)) {
                this.onBeginGetLossZoneDataIntegrityDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLossZoneDataIntegrity);
            }
            if ((this.onEndGetLossZoneDataIntegrityDelegate == null)) {
                this.onEndGetLossZoneDataIntegrityDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLossZoneDataIntegrity);
            }
            if ((this.onGetLossZoneDataIntegrityCompletedDelegate == null)) {
                this.onGetLossZoneDataIntegrityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLossZoneDataIntegrityCompleted);
            }
            base.InvokeAsync(this.onBeginGetLossZoneDataIntegrityDelegate, new object[] {
                        usr,
                        date}, this.onEndGetLossZoneDataIntegrityDelegate, this.onGetLossZoneDataIntegrityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. The tuple comes back just as the channel returns it; its two integers and
        /// its string list are not interpreted in this class.
        /// </summary>
        public System.Tuple<int, int, System.Collections.Generic.List<string>> GetImpactedMetersForDevice(string deviceID, int devTypeID, User usr) {
            return base.Channel.GetImpactedMetersForDevice(deviceID, devTypeID, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImpactedMetersForDevice(string deviceID, int devTypeID, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImpactedMetersForDevice(deviceID, devTypeID, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Tuple<int, int, System.Collections.Generic.List<string>> EndGetImpactedMetersForDevice(System.IAsyncResult result) {
            return base.Channel.EndGetImpactedMetersForDevice(result);
        }
        
        /// <summary>
        /// Reads deviceID from index 0, devTypeID from index 1 and usr from index 2. A null
        /// deviceID passes the string cast without error, so a null reaches the Begin call
        /// unchanged; a null in the devTypeID slot would fail the int unboxing.
        /// </summary>
        private System.IAsyncResult OnBeginGetImpactedMetersForDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            int devTypeID = ((int)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginGetImpactedMetersForDevice(deviceID, devTypeID, usr, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the tuple itself as the only array item rather than its three parts, so Results
        /// always has length 1.
        /// </summary>
        private object[] OnEndGetImpactedMetersForDevice(System.IAsyncResult result) {
            System.Tuple<int, int, System.Collections.Generic.List<string>> retVal = this.EndGetImpactedMetersForDevice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome to GetImpactedMetersForDeviceCompleted subscribers, wrapping
        /// Results, Error, Cancelled and UserState in the operation's own event-args type.
        /// </summary>
        private void OnGetImpactedMetersForDeviceCompleted(object state) {
            if ((this.GetImpactedMetersForDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetImpactedMetersForDeviceCompleted(this, new GetImpactedMetersForDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImpactedMetersForDeviceAsync(string deviceID, int devTypeID, User usr) {
            this.GetImpactedMetersForDeviceAsync(deviceID, devTypeID, usr, null);
        }
        
        /// <summary>
        /// The three arguments are stored in the same order the OnBegin handler unpacks them:
        /// deviceID, devTypeID, usr.
        /// </summary>
        public void GetImpactedMetersForDeviceAsync(string deviceID, int devTypeID, User usr, object userState) {
            if ((this.onBeginGetImpactedMetersForDeviceDelegate == null)) {
                this.onBeginGetImpactedMetersForDeviceDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetImpactedMetersForDevice);
            }
            if ((this.onEndGetImpactedMetersForDeviceDelegate == null)) {
                this.onEndGetImpactedMetersForDeviceDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetImpactedMetersForDevice);
            }
            if ((this.onGetImpactedMetersForDeviceCompletedDelegate == null)) {
                this.onGetImpactedMetersForDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImpactedMetersForDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginGetImpactedMetersForDeviceDelegate, new object[] {
                        deviceID,
                        devTypeID,
                        usr}, this.onEndGetImpactedMetersForDeviceDelegate, this.onGetImpactedMetersForDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the integer chosen by the service. The value is passed
        /// through here without checks.
        /// </summary>
        public int GetOMDeviceType(string device, User usr) {
            return base.Channel.GetOMDeviceType(device, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOMDeviceType(string device, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOMDeviceType(device, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetOMDeviceType(System.IAsyncResult result) {
            return base.Channel.EndGetOMDeviceType(result);
        }
        
        /// <summary>
        /// Index 0 is the device string and index 1 is the User, matching the array built by
        /// GetOMDeviceTypeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOMDeviceType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string device = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginGetOMDeviceType(device, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The int result is boxed into a one-item array. For example, a returned 3 arrives at the
        /// completion handler as Results[0] holding a boxed 3.
        /// </summary>
        private object[] OnEndGetOMDeviceType(System.IAsyncResult result) {
            int retVal = this.EndGetOMDeviceType(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOMDeviceTypeCompleted only when there are subscribers; its typed event args
        /// receive the one-item Results array.
        /// </summary>
        private void OnGetOMDeviceTypeCompleted(object state) {
            if ((this.GetOMDeviceTypeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOMDeviceTypeCompleted(this, new GetOMDeviceTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOMDeviceTypeAsync(string device, User usr) {
            this.GetOMDeviceTypeAsync(device, usr, null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is filled once per client instance before InvokeAsync
        /// is called with the two-item array.
        /// </summary>
        public void GetOMDeviceTypeAsync(string device, User usr, object userState) {
            if ((this.onBeginGetOMDeviceTypeDelegate == null)) {
                this.onBeginGetOMDeviceTypeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetOMDeviceType);
            }
            if ((this.onEndGetOMDeviceTypeDelegate == null)) {
                this.onEndGetOMDeviceTypeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetOMDeviceType);
            }
            if ((this.onGetOMDeviceTypeCompletedDelegate == null)) {
                this.onGetOMDeviceTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOMDeviceTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetOMDeviceTypeDelegate, new object[] {
                        device,
                        usr}, this.onEndGetOMDeviceTypeDelegate, this.onGetOMDeviceTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The transformer list is sent as a single string, unchanged; it is not split or validated
        /// before the channel call.
        /// </summary>
        public System.Collections.Generic.List<Meter> GetActiveMetersForTransformers(User usr, string tx_csv) {
            return base.Channel.GetActiveMetersForTransformers(usr, tx_csv);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActiveMetersForTransformers(User usr, string tx_csv, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetActiveMetersForTransformers(usr, tx_csv, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetActiveMetersForTransformers(System.IAsyncResult result) {
            return base.Channel.EndGetActiveMetersForTransformers(result);
        }
        
        /// <summary>
        /// Unpacks usr from index 0 and tx_csv from index 1; this is the reverse of the order used
        /// by the service method's own signature for other operations, so the array must keep this
        /// exact order.
        /// </summary>
        private System.IAsyncResult OnBeginGetActiveMetersForTransformers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string tx_csv = ((string)(inValues[1]));
            return this.BeginGetActiveMetersForTransformers(usr, tx_csv, callback, asyncState);
        }
        
        /// <summary>
        /// Places the returned meter list at Results[0] for the typed completion args.
        /// </summary>
        private object[] OnEndGetActiveMetersForTransformers(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetActiveMetersForTransformers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetActiveMetersForTransformersCompleted(object state) {
            if ((this.GetActiveMetersForTransformersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetActiveMetersForTransformersCompleted(this, new GetActiveMetersForTransformersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetActiveMetersForTransformersAsync(User usr, string tx_csv) {
            this.GetActiveMetersForTransformersAsync(usr, tx_csv, null);
        }
        
        /// <summary>
        /// A two-item array in the order usr, tx_csv is passed to InvokeAsync along with the lazily
        /// built delegates.
        /// </summary>
        public void GetActiveMetersForTransformersAsync(User usr, string tx_csv, object userState) {
            if ((this.onBeginGetActiveMetersForTransformersDelegate == null)) {
                this.onBeginGetActiveMetersForTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetActiveMetersForTransformers);
            }
            if ((this.onEndGetActiveMetersForTransformersDelegate == null)) {
                this.onEndGetActiveMetersForTransformersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetActiveMetersForTransformers);
            }
            if ((this.onGetActiveMetersForTransformersCompletedDelegate == null)) {
                this.onGetActiveMetersForTransformersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActiveMetersForTransformersCompleted);
            }
            base.InvokeAsync(this.onBeginGetActiveMetersForTransformersDelegate, new object[] {
                        usr,
                        tx_csv}, this.onEndGetActiveMetersForTransformersDelegate, this.onGetActiveMetersForTransformersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call whose only argument is the User; the service decides which meters it
        /// returns.
        /// </summary>
        public System.Collections.Generic.List<Meter> GetSinglePhMetersWithMultiChanVoltReads(User usr) {
            return base.Channel.GetSinglePhMetersWithMultiChanVoltReads(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSinglePhMetersWithMultiChanVoltReads(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSinglePhMetersWithMultiChanVoltReads(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetSinglePhMetersWithMultiChanVoltReads(System.IAsyncResult result) {
            return base.Channel.EndGetSinglePhMetersWithMultiChanVoltReads(result);
        }
        
        /// <summary>
        /// With a single argument the array has length 1, and index 0 holds the User.
        /// </summary>
        private System.IAsyncResult OnBeginGetSinglePhMetersWithMultiChanVoltReads(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetSinglePhMetersWithMultiChanVoltReads(usr, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and wraps the meter list as the only item of the results array.
        /// </summary>
        private object[] OnEndGetSinglePhMetersWithMultiChanVoltReads(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetSinglePhMetersWithMultiChanVoltReads(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the Completed event with typed args that receive Results, Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnGetSinglePhMetersWithMultiChanVoltReadsCompleted(object state) {
            if ((this.GetSinglePhMetersWithMultiChanVoltReadsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSinglePhMetersWithMultiChanVoltReadsCompleted(this, new GetSinglePhMetersWithMultiChanVoltReadsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSinglePhMetersWithMultiChanVoltReadsAsync(User usr) {
            this.GetSinglePhMetersWithMultiChanVoltReadsAsync(usr, null);
        }
        
        /// <summary>
        /// Even a single argument is boxed into an array, because InvokeAsync always passes inputs
        /// to the begin delegate as an object array.
        /// </summary>
        public void GetSinglePhMetersWithMultiChanVoltReadsAsync(User usr, object userState) {
            if ((this.onBeginGetSinglePhMetersWithMultiChanVoltReadsDelegate == null)) {
                this.onBeginGetSinglePhMetersWithMultiChanVoltReadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSinglePhMetersWithMultiChanVoltReads);
            }
            if ((this.onEndGetSinglePhMetersWithMultiChanVoltReadsDelegate == null)) {
                this.onEndGetSinglePhMetersWithMultiChanVoltReadsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSinglePhMetersWithMultiChanVoltReads);
            }
            if ((this.onGetSinglePhMetersWithMultiChanVoltReadsCompletedDelegate == null)) {
                this.onGetSinglePhMetersWithMultiChanVoltReadsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSinglePhMetersWithMultiChanVoltReadsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSinglePhMetersWithMultiChanVoltReadsDelegate, new object[] {
                        usr}, this.onEndGetSinglePhMetersWithMultiChanVoltReadsDelegate, this.onGetSinglePhMetersWithMultiChanVoltReadsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the string dictionary as produced by the channel. The time
        /// value is sent as given, with no conversion here.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetMeterTxAndAccountAtTime(User usr, string MeterNumber, System.DateTime time) {
            return base.Channel.GetMeterTxAndAccountAtTime(usr, MeterNumber, time);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterTxAndAccountAtTime(User usr, string MeterNumber, System.DateTime time, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterTxAndAccountAtTime(usr, MeterNumber, time, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetMeterTxAndAccountAtTime(System.IAsyncResult result) {
            return base.Channel.EndGetMeterTxAndAccountAtTime(result);
        }
        
        /// <summary>
        /// Three positions are read: usr at 0, MeterNumber at 1 and time at 2. The DateTime cast
        /// unboxes the value stored by GetMeterTxAndAccountAtTimeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMeterTxAndAccountAtTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            string MeterNumber = ((string)(inValues[1]));
            System.DateTime time = ((System.DateTime)(inValues[2]));
            return this.BeginGetMeterTxAndAccountAtTime(usr, MeterNumber, time, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary becomes Results[0]; the completion handler hands the array on without
        /// opening it.
        /// </summary>
        private object[] OnEndGetMeterTxAndAccountAtTime(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetMeterTxAndAccountAtTime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When there are no subscribers, the dictionary and any error are not delivered anywhere.
        /// </summary>
        private void OnGetMeterTxAndAccountAtTimeCompleted(object state) {
            if ((this.GetMeterTxAndAccountAtTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterTxAndAccountAtTimeCompleted(this, new GetMeterTxAndAccountAtTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterTxAndAccountAtTimeAsync(User usr, string MeterNumber, System.DateTime time) {
            this.GetMeterTxAndAccountAtTimeAsync(usr, MeterNumber, time, null);
        }
        
        /// <summary>
        /// Stores usr, MeterNumber and time in the order OnBeginGetMeterTxAndAccountAtTime reads
        /// them, then starts the call through InvokeAsync.
        /// </summary>
        public void GetMeterTxAndAccountAtTimeAsync(User usr, string MeterNumber, System.DateTime time, object userState) {
            if ((this.onBeginGetMeterTxAndAccountAtTimeDelegate == null)) {
                this.onBeginGetMeterTxAndAccountAtTimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterTxAndAccountAtTime);
            }
            if ((this.onEndGetMeterTxAndAccountAtTimeDelegate == null)) {
                this.onEndGetMeterTxAndAccountAtTimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterTxAndAccountAtTime);
            }
            if ((this.onGetMeterTxAndAccountAtTimeCompletedDelegate == null)) {
                this.onGetMeterTxAndAccountAtTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterTxAndAccountAtTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeterTxAndAccountAtTimeDelegate, new object[] {
                        usr,
                        MeterNumber,
                        time}, this.onEndGetMeterTxAndAccountAtTimeDelegate, this.onGetMeterTxAndAccountAtTimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the service's bool answer. A communication failure raises an
        /// exception instead of returning false.
        /// </summary>
        public bool RestoreAllHMOutages(User usr) {
            return base.Channel.RestoreAllHMOutages(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestoreAllHMOutages(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreAllHMOutages(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRestoreAllHMOutages(System.IAsyncResult result) {
            return base.Channel.EndRestoreAllHMOutages(result);
        }
        
        /// <summary>
        /// Reads the User from index 0 of the one-item array built by RestoreAllHMOutagesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreAllHMOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginRestoreAllHMOutages(usr, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into Results[0]. On the event path this lets a handler tell a false
        /// answer, with no Error, apart from a failed call, where Error is set.
        /// </summary>
        private object[] OnEndRestoreAllHMOutages(System.IAsyncResult result) {
            bool retVal = this.EndRestoreAllHMOutages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands Results, Error, Cancelled and UserState to RestoreAllHMOutagesEventArgs-style
        /// typed args for subscribers of RestoreAllHMOutagesCompleted.
        /// </summary>
        private void OnRestoreAllHMOutagesCompleted(object state) {
            if ((this.RestoreAllHMOutagesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreAllHMOutagesCompleted(this, new RestoreAllHMOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RestoreAllHMOutagesAsync(User usr) {
            this.RestoreAllHMOutagesAsync(usr, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use, then starts the call with a one-item array
        /// holding usr.
        /// </summary>
        public void RestoreAllHMOutagesAsync(User usr, object userState) {
            if ((this.onBeginRestoreAllHMOutagesDelegate == null)) {
                this.onBeginRestoreAllHMOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRestoreAllHMOutages);
            }
            if ((this.onEndRestoreAllHMOutagesDelegate == null)) {
                this.onEndRestoreAllHMOutagesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRestoreAllHMOutages);
            }
            if ((this.onRestoreAllHMOutagesCompletedDelegate == null)) {
                this.onRestoreAllHMOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreAllHMOutagesCompleted);
            }
            base.InvokeAsync(this.onBeginRestoreAllHMOutagesDelegate, new object[] {
                        usr}, this.onEndRestoreAllHMOutagesDelegate, this.onRestoreAllHMOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the two strings to the service and returns the User object it
        /// answers with. That User type is the same one passed into the other operations of this
        /// client.
        /// </summary>
        public User DoLogin(string username, string password) {
            return base.Channel.DoLogin(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoLogin(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoLogin(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public User EndDoLogin(System.IAsyncResult result) {
            return base.Channel.EndDoLogin(result);
        }
        
        /// <summary>
        /// Index 0 is username and index 1 is password. Both are strings, so swapping them in the
        /// array would not fail the casts and would go unnoticed here.
        /// </summary>
        private System.IAsyncResult OnBeginDoLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginDoLogin(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// Places the returned User at Results[0]; the value is not checked for null before it
        /// reaches the event args.
        /// </summary>
        private object[] OnEndDoLogin(System.IAsyncResult result) {
            User retVal = this.EndDoLogin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DoLoginCompleted with typed args built from the InvokeAsync outcome. Any login
        /// failure reported by the channel arrives as Error rather than as an exception on the
        /// caller's thread.
        /// </summary>
        private void OnDoLoginCompleted(object state) {
            if ((this.DoLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.DoLoginCompleted(this, new DoLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoLoginAsync(string username, string password) {
            this.DoLoginAsync(username, password, null);
        }
        
        /// <summary>
        /// Lazily builds the login delegates and starts the call. The username and password stay in
        /// the argument array until OnBeginDoLogin unpacks them.
        /// </summary>
        public void DoLoginAsync(string username, string password, object userState) {
            if ((this.onBeginDoLoginDelegate == null)) {
                this.onBeginDoLoginDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDoLogin);
            }
            if ((this.onEndDoLoginDelegate == null)) {
                this.onEndDoLoginDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDoLogin);
            }
            if ((this.onDoLoginCompletedDelegate == null)) {
                this.onDoLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoLoginCompleted);
            }
            base.InvokeAsync(this.onBeginDoLoginDelegate, new object[] {
                        username,
                        password}, this.onEndDoLoginDelegate, this.onDoLoginCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the User the service gives for this username and app string.
        /// </summary>
        public User CheckUser(string username, string app) {
            return base.Channel.CheckUser(username, app);
        }
        
        /// <summary>
        /// Starts CheckUser without blocking. The caller's callback and state travel to the channel
        /// unchanged, and the returned IAsyncResult identifies this call when it is later ended.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckUser(string username, string app, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckUser(username, app, callback, asyncState);
        }
    }
}
