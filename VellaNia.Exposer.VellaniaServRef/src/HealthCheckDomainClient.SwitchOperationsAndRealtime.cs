namespace VellaNia.Exposer.VellaniaServRef
{
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain
    {
        /// <summary>
        /// This queues the request through InvokeAsync and returns at once. The lines come back
        /// only through the completion callback, never as a return value.
        /// </summary>
        public void GetMapLinesByGeoboundsAsync(double left, double top, double right, double bottom, bool primary, User usr, object userState)
        {
            // Each delegate is built on first use and kept in a field. Later calls reuse the same
            // three instances instead of allocating new ones.
            if ((this.onBeginGetMapLinesByGeoboundsDelegate == null))
            {
                this.onBeginGetMapLinesByGeoboundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMapLinesByGeobounds);
            }
            if ((this.onEndGetMapLinesByGeoboundsDelegate == null))
            {
                this.onEndGetMapLinesByGeoboundsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMapLinesByGeobounds);
            }
            if ((this.onGetMapLinesByGeoboundsCompletedDelegate == null))
            {
                this.onGetMapLinesByGeoboundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapLinesByGeoboundsCompleted);
            }
            // The order left, top, right, bottom, primary, usr is the contract with the begin
            // callback, which reads these values back by index. Swapping two doubles still
            // compiles and silently sends the wrong bounds.
            base.InvokeAsync(this.onBeginGetMapLinesByGeoboundsDelegate, new object[] {
                    left,
                    top,
                    right,
                    bottom,
                    primary,
                    usr}, this.onEndGetMapLinesByGeoboundsDelegate, this.onGetMapLinesByGeoboundsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks until the service replies, and a fault comes back as an exception. The int
        /// is returned exactly as the service sent it.
        /// </summary>
        public int AddSwitchOperation(System.Collections.Generic.List<SwitchOrder> nodes, User usr)
        {
            return base.Channel.AddSwitchOperation(nodes, usr);
        }
        
        /// <summary>
        /// Every Begin call must be matched by EndAddSwitchOperation with the IAsyncResult returned
        /// here. The attribute only hides this pair from default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddSwitchOperation(System.Collections.Generic.List<SwitchOrder> nodes, User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddSwitchOperation(nodes, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddSwitchOperation(System.IAsyncResult result)
        {
            return base.Channel.EndAddSwitchOperation(result);
        }
        
        /// <summary>
        /// Indices 0 and 1 mirror the array built in AddSwitchOperationAsync. A null entry casts to
        /// null without error, so a missing argument reaches the service as null.
        /// </summary>
        private System.IAsyncResult OnBeginAddSwitchOperation(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<SwitchOrder> nodes = ((System.Collections.Generic.List<SwitchOrder>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginAddSwitchOperation(nodes, usr, callback, asyncState);
        }
        
        /// <summary>
        /// This wraps the int in a one-element array. InvokeAsync passes that array to the
        /// completion callback as e.Results.
        /// </summary>
        private object[] OnEndAddSwitchOperation(System.IAsyncResult result)
        {
            // If End throws here, InvokeAsync catches the exception and reports it as e.Error. It
            // never reaches the code that called AddSwitchOperationAsync.
            int retVal = this.EndAddSwitchOperation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is registered only with InvokeAsync, so the state is always the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync builds. That is why the cast is
        /// unchecked.
        /// </summary>
        private void OnAddSwitchOperationCompleted(object state)
        {
            // With no subscriber, the result and any error are dropped, and nothing is thrown.
            if ((this.AddSwitchOperationCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.AddSwitchOperationCompleted(this, new AddSwitchOperationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This passes a null userState. That works for a single outstanding call, but the handler
        /// cannot tell concurrent calls apart.
        /// </summary>
        public void AddSwitchOperationAsync(System.Collections.Generic.List<SwitchOrder> nodes, User usr)
        {
            this.AddSwitchOperationAsync(nodes, usr, null);
        }
        
        /// <summary>
        /// userState is never sent to the service. It is only handed back as e.UserState.
        /// </summary>
        public void AddSwitchOperationAsync(System.Collections.Generic.List<SwitchOrder> nodes, User usr, object userState)
        {
            if ((this.onBeginAddSwitchOperationDelegate == null))
            {
                this.onBeginAddSwitchOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginAddSwitchOperation);
            }
            if ((this.onEndAddSwitchOperationDelegate == null))
            {
                this.onEndAddSwitchOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndAddSwitchOperation);
            }
            if ((this.onAddSwitchOperationCompletedDelegate == null))
            {
                this.onAddSwitchOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddSwitchOperationCompleted);
            }
            // The order nodes, usr must match indices 0 and 1 in OnBeginAddSwitchOperation.
            base.InvokeAsync(this.onBeginAddSwitchOperationDelegate, new object[] {
                    nodes,
                    usr}, this.onEndAddSwitchOperationDelegate, this.onAddSwitchOperationCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<SwitchOrder> GetPendingSwitchOperations(User usr)
        {
            return base.Channel.GetPendingSwitchOperations(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPendingSwitchOperations(User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPendingSwitchOperations(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SwitchOrder> EndGetPendingSwitchOperations(System.IAsyncResult result)
        {
            return base.Channel.EndGetPendingSwitchOperations(result);
        }
        
        /// <summary>
        /// This operation takes one argument, so the array holds only usr, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetPendingSwitchOperations(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            return this.BeginGetPendingSwitchOperations(usr, callback, asyncState);
        }
        
        private object[] OnEndGetPendingSwitchOperations(System.IAsyncResult result)
        {
            // An empty list and a null list both pass through unchanged. Handlers must cope with
            // either.
            System.Collections.Generic.List<SwitchOrder> retVal = this.EndGetPendingSwitchOperations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This follows the same rule as the add operation: with no subscriber, the pending list is
        /// discarded.
        /// </summary>
        private void OnGetPendingSwitchOperationsCompleted(object state)
        {
            if ((this.GetPendingSwitchOperationsCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPendingSwitchOperationsCompleted(this, new GetPendingSwitchOperationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPendingSwitchOperationsAsync(User usr)
        {
            this.GetPendingSwitchOperationsAsync(usr, null);
        }
        
        public void GetPendingSwitchOperationsAsync(User usr, object userState)
        {
            if ((this.onBeginGetPendingSwitchOperationsDelegate == null))
            {
                this.onBeginGetPendingSwitchOperationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPendingSwitchOperations);
            }
            if ((this.onEndGetPendingSwitchOperationsDelegate == null))
            {
                this.onEndGetPendingSwitchOperationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPendingSwitchOperations);
            }
            if ((this.onGetPendingSwitchOperationsCompletedDelegate == null))
            {
                this.onGetPendingSwitchOperationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPendingSwitchOperationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetPendingSwitchOperationsDelegate, new object[] {
                    usr}, this.onEndGetPendingSwitchOperationsDelegate, this.onGetPendingSwitchOperationsCompletedDelegate, userState);
        }
        
        public void DeleteSwitchOperation(string soName, User usr)
        {
            base.Channel.DeleteSwitchOperation(soName, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSwitchOperation(string soName, User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteSwitchOperation(soName, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteSwitchOperation(System.IAsyncResult result)
        {
            base.Channel.EndDeleteSwitchOperation(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSwitchOperation(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string soName = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginDeleteSwitchOperation(soName, usr, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no result, so this returns null instead of an array. The completed
        /// callback never reads Results for this operation.
        /// </summary>
        private object[] OnEndDeleteSwitchOperation(System.IAsyncResult result)
        {
            this.EndDeleteSwitchOperation(result);
            return null;
        }
        
        private void OnDeleteSwitchOperationCompleted(object state)
        {
            if ((this.DeleteSwitchOperationCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Results is not passed on. The handler sees only Error, Cancelled and UserState.
                this.DeleteSwitchOperationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSwitchOperationAsync(string soName, User usr)
        {
            this.DeleteSwitchOperationAsync(soName, usr, null);
        }
        
        /// <summary>
        /// soName is passed through as given. Nothing on this side checks it for null or empty.
        /// </summary>
        public void DeleteSwitchOperationAsync(string soName, User usr, object userState)
        {
            if ((this.onBeginDeleteSwitchOperationDelegate == null))
            {
                this.onBeginDeleteSwitchOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDeleteSwitchOperation);
            }
            if ((this.onEndDeleteSwitchOperationDelegate == null))
            {
                this.onEndDeleteSwitchOperationDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDeleteSwitchOperation);
            }
            if ((this.onDeleteSwitchOperationCompletedDelegate == null))
            {
                this.onDeleteSwitchOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSwitchOperationCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSwitchOperationDelegate, new object[] {
                    soName,
                    usr}, this.onEndDeleteSwitchOperationDelegate, this.onDeleteSwitchOperationCompletedDelegate, userState);
        }
        
        public void RestoreOutageMeter(string meternum, User usr)
        {
            base.Channel.RestoreOutageMeter(meternum, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestoreOutageMeter(string meternum, User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRestoreOutageMeter(meternum, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRestoreOutageMeter(System.IAsyncResult result)
        {
            base.Channel.EndRestoreOutageMeter(result);
        }
        
        private System.IAsyncResult OnBeginRestoreOutageMeter(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string meternum = ((string)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginRestoreOutageMeter(meternum, usr, callback, asyncState);
        }
        
        /// <summary>
        /// This returns null for the same reason as the delete operation: there is no result to
        /// hand back.
        /// </summary>
        private object[] OnEndRestoreOutageMeter(System.IAsyncResult result)
        {
            this.EndRestoreOutageMeter(result);
            return null;
        }
        
        private void OnRestoreOutageMeterCompleted(object state)
        {
            if ((this.RestoreOutageMeterCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreOutageMeterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RestoreOutageMeterAsync(string meternum, User usr)
        {
            this.RestoreOutageMeterAsync(meternum, usr, null);
        }
        
        /// <summary>
        /// userState is useful here, since the completed event does not say which meter was
        /// restored.
        /// </summary>
        public void RestoreOutageMeterAsync(string meternum, User usr, object userState)
        {
            if ((this.onBeginRestoreOutageMeterDelegate == null))
            {
                this.onBeginRestoreOutageMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginRestoreOutageMeter);
            }
            if ((this.onEndRestoreOutageMeterDelegate == null))
            {
                this.onEndRestoreOutageMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndRestoreOutageMeter);
            }
            if ((this.onRestoreOutageMeterCompletedDelegate == null))
            {
                this.onRestoreOutageMeterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreOutageMeterCompleted);
            }
            base.InvokeAsync(this.onBeginRestoreOutageMeterDelegate, new object[] {
                    meternum,
                    usr}, this.onEndRestoreOutageMeterDelegate, this.onRestoreOutageMeterCompletedDelegate, userState);
        }
        
        public void SetOutageMeterStatus(string meter_number, int status, User usr)
        {
            base.Channel.SetOutageMeterStatus(meter_number, status, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetOutageMeterStatus(string meter_number, int status, User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetOutageMeterStatus(meter_number, status, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetOutageMeterStatus(System.IAsyncResult result)
        {
            base.Channel.EndSetOutageMeterStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetOutageMeterStatus(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string meter_number = ((string)(inValues[0]));
            // status is boxed as an int in the array built by SetOutageMeterStatusAsync, and
            // unboxing needs exactly int. Changing its type on only one side throws
            // InvalidCastException when the call starts.
            int status = ((int)(inValues[1]));
            User usr = ((User)(inValues[2]));
            return this.BeginSetOutageMeterStatus(meter_number, status, usr, callback, asyncState);
        }
        
        private object[] OnEndSetOutageMeterStatus(System.IAsyncResult result)
        {
            this.EndSetOutageMeterStatus(result);
            return null;
        }
        
        private void OnSetOutageMeterStatusCompleted(object state)
        {
            if ((this.SetOutageMeterStatusCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                // Like the other void operations, this raises plain AsyncCompletedEventArgs and
                // carries no result.
                this.SetOutageMeterStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetOutageMeterStatusAsync(string meter_number, int status, User usr)
        {
            this.SetOutageMeterStatusAsync(meter_number, status, usr, null);
        }
        
        public void SetOutageMeterStatusAsync(string meter_number, int status, User usr, object userState)
        {
            if ((this.onBeginSetOutageMeterStatusDelegate == null))
            {
                this.onBeginSetOutageMeterStatusDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetOutageMeterStatus);
            }
            if ((this.onEndSetOutageMeterStatusDelegate == null))
            {
                this.onEndSetOutageMeterStatusDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetOutageMeterStatus);
            }
            if ((this.onSetOutageMeterStatusCompletedDelegate == null))
            {
                this.onSetOutageMeterStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetOutageMeterStatusCompleted);
            }
            // The order meter_number, status, usr matches indices 0, 1 and 2 in
            // OnBeginSetOutageMeterStatus.
            base.InvokeAsync(this.onBeginSetOutageMeterStatusDelegate, new object[] {
                    meter_number,
                    status,
                    usr}, this.onEndSetOutageMeterStatusDelegate, this.onSetOutageMeterStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// start and end go to the service as given. Nothing here checks that start comes before
        /// end.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetBoundaryMetersByDate(User usr, System.DateTime start, System.DateTime end)
        {
            return base.Channel.GetBoundaryMetersByDate(usr, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBoundaryMetersByDate(User usr, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetBoundaryMetersByDate(usr, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetBoundaryMetersByDate(System.IAsyncResult result)
        {
            return base.Channel.EndGetBoundaryMetersByDate(result);
        }
        
        private System.IAsyncResult OnBeginGetBoundaryMetersByDate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            // A DateTime boxed in the array unboxes unchanged, Kind included. Both dates therefore
            // reach Begin exactly as the caller passed them.
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetBoundaryMetersByDate(usr, start, end, callback, asyncState);
        }
        
        private object[] OnEndGetBoundaryMetersByDate(System.IAsyncResult result)
        {
            // The dictionary is handed on as returned, so a null from End reaches the handler as
            // null.
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetBoundaryMetersByDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBoundaryMetersByDateCompleted(object state)
        {
            if ((this.GetBoundaryMetersByDateCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBoundaryMetersByDateCompleted(this, new GetBoundaryMetersByDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBoundaryMetersByDateAsync(User usr, System.DateTime start, System.DateTime end)
        {
            this.GetBoundaryMetersByDateAsync(usr, start, end, null);
        }
        
        public void GetBoundaryMetersByDateAsync(User usr, System.DateTime start, System.DateTime end, object userState)
        {
            if ((this.onBeginGetBoundaryMetersByDateDelegate == null))
            {
                this.onBeginGetBoundaryMetersByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetBoundaryMetersByDate);
            }
            if ((this.onEndGetBoundaryMetersByDateDelegate == null))
            {
                this.onEndGetBoundaryMetersByDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetBoundaryMetersByDate);
            }
            if ((this.onGetBoundaryMetersByDateCompletedDelegate == null))
            {
                this.onGetBoundaryMetersByDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoundaryMetersByDateCompleted);
            }
            // The order usr, start, end matches indices 0, 1 and 2. Swapping start and end would
            // still compile, since both are DateTime.
            base.InvokeAsync(this.onBeginGetBoundaryMetersByDateDelegate, new object[] {
                    usr,
                    start,
                    end}, this.onEndGetBoundaryMetersByDateDelegate, this.onGetBoundaryMetersByDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks until the service answers. A fault is thrown instead of returning false.
        /// </summary>
        public bool CheckRealtimeUpdated(User usr, System.DateTime date)
        {
            return base.Channel.CheckRealtimeUpdated(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckRealtimeUpdated(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckRealtimeUpdated(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckRealtimeUpdated(System.IAsyncResult result)
        {
            return base.Channel.EndCheckRealtimeUpdated(result);
        }
        
        private System.IAsyncResult OnBeginCheckRealtimeUpdated(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginCheckRealtimeUpdated(usr, date, callback, asyncState);
        }
        
        private object[] OnEndCheckRealtimeUpdated(System.IAsyncResult result)
        {
            // The bool is boxed into the single element of Results. When End throws, this line
            // never runs and Error is set instead.
            bool retVal = this.EndCheckRealtimeUpdated(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckRealtimeUpdatedCompleted(object state)
        {
            if ((this.CheckRealtimeUpdatedCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckRealtimeUpdatedCompleted(this, new CheckRealtimeUpdatedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckRealtimeUpdatedAsync(User usr, System.DateTime date)
        {
            this.CheckRealtimeUpdatedAsync(usr, date, null);
        }
        
        /// <summary>
        /// The same rules apply as for the other async calls: return is immediate, and the answer
        /// arrives only through CheckRealtimeUpdatedCompleted.
        /// </summary>
        public void CheckRealtimeUpdatedAsync(User usr, System.DateTime date, object userState)
        {
            if ((this.onBeginCheckRealtimeUpdatedDelegate == null))
            {
                this.onBeginCheckRealtimeUpdatedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginCheckRealtimeUpdated);
            }
            if ((this.onEndCheckRealtimeUpdatedDelegate == null))
            {
                this.onEndCheckRealtimeUpdatedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndCheckRealtimeUpdated);
            }
            if ((this.onCheckRealtimeUpdatedCompletedDelegate == null))
            {
                this.onCheckRealtimeUpdatedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckRealtimeUpdatedCompleted);
            }
            base.InvokeAsync(this.onBeginCheckRealtimeUpdatedDelegate, new object[] {
                    usr,
                    date}, this.onEndCheckRealtimeUpdatedDelegate, this.onCheckRealtimeUpdatedCompletedDelegate, userState);
        }
        
        public bool CheckSystemModelUpdated(User usr, System.DateTime date)
        {
            return base.Channel.CheckSystemModelUpdated(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckSystemModelUpdated(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckSystemModelUpdated(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckSystemModelUpdated(System.IAsyncResult result)
        {
            return base.Channel.EndCheckSystemModelUpdated(result);
        }
        
        /// <summary>
        /// Indices 0 and 1 mirror the array built in CheckSystemModelUpdatedAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCheckSystemModelUpdated(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginCheckSystemModelUpdated(usr, date, callback, asyncState);
        }
        
        private object[] OnEndCheckSystemModelUpdated(System.IAsyncResult result)
        {
            bool retVal = this.EndCheckSystemModelUpdated(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckSystemModelUpdatedCompleted(object state)
        {
            if ((this.CheckSystemModelUpdatedCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckSystemModelUpdatedCompleted(this, new CheckSystemModelUpdatedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckSystemModelUpdatedAsync(User usr, System.DateTime date)
        {
            this.CheckSystemModelUpdatedAsync(usr, date, null);
        }
        
        public void CheckSystemModelUpdatedAsync(User usr, System.DateTime date, object userState)
        {
            if ((this.onBeginCheckSystemModelUpdatedDelegate == null))
            {
                this.onBeginCheckSystemModelUpdatedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginCheckSystemModelUpdated);
            }
            if ((this.onEndCheckSystemModelUpdatedDelegate == null))
            {
                this.onEndCheckSystemModelUpdatedDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndCheckSystemModelUpdated);
            }
            if ((this.onCheckSystemModelUpdatedCompletedDelegate == null))
            {
                this.onCheckSystemModelUpdatedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckSystemModelUpdatedCompleted);
            }
            base.InvokeAsync(this.onBeginCheckSystemModelUpdatedDelegate, new object[] {
                    usr,
                    date}, this.onEndCheckSystemModelUpdatedDelegate, this.onCheckSystemModelUpdatedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This has no return value. Success is known only because the call returns without
        /// throwing.
        /// </summary>
        public void PopulateRealtimeTable(User usr)
        {
            base.Channel.PopulateRealtimeTable(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPopulateRealtimeTable(User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPopulateRealtimeTable(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPopulateRealtimeTable(System.IAsyncResult result)
        {
            base.Channel.EndPopulateRealtimeTable(result);
        }
        
        private System.IAsyncResult OnBeginPopulateRealtimeTable(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            return this.BeginPopulateRealtimeTable(usr, callback, asyncState);
        }
        
        /// <summary>
        /// This returns null because PopulateRealtimeTable has no result. The completion handler
        /// then sees only Error, Cancelled and UserState.
        /// </summary>
        private object[] OnEndPopulateRealtimeTable(System.IAsyncResult result)
        {
            this.EndPopulateRealtimeTable(result);
            return null;
        }
        
        private void OnPopulateRealtimeTableCompleted(object state)
        {
            if ((this.PopulateRealtimeTableCompleted != null))
            {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.PopulateRealtimeTableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PopulateRealtimeTableAsync(User usr)
        {
            this.PopulateRealtimeTableAsync(usr, null);
        }
        
        /// <summary>
        /// A failure here is visible only through Error in PopulateRealtimeTableCompleted. With no
        /// subscriber, it goes unnoticed.
        /// </summary>
        public void PopulateRealtimeTableAsync(User usr, object userState)
        {
            if ((this.onBeginPopulateRealtimeTableDelegate == null))
            {
                this.onBeginPopulateRealtimeTableDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginPopulateRealtimeTable);
            }
            if ((this.onEndPopulateRealtimeTableDelegate == null))
            {
                this.onEndPopulateRealtimeTableDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndPopulateRealtimeTable);
            }
            if ((this.onPopulateRealtimeTableCompletedDelegate == null))
            {
                this.onPopulateRealtimeTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPopulateRealtimeTableCompleted);
            }
            base.InvokeAsync(this.onBeginPopulateRealtimeTableDelegate, new object[] {
                    usr}, this.onEndPopulateRealtimeTableDelegate, this.onPopulateRealtimeTableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The LoadResult comes back exactly as the channel returns it.
        /// </summary>
        public LoadResult GetRealtimeData(User usr)
        {
            return base.Channel.GetRealtimeData(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRealtimeData(User usr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetRealtimeData(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoadResult EndGetRealtimeData(System.IAsyncResult result)
        {
            return base.Channel.EndGetRealtimeData(result);
        }
        
        private System.IAsyncResult OnBeginGetRealtimeData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            User usr = ((User)(inValues[0]));
            return this.BeginGetRealtimeData(usr, callback, asyncState);
        }
        
        private object[] OnEndGetRealtimeData(System.IAsyncResult result)
        {
            // The LoadResult is wrapped as the single element of Results for the completion
            // callback.
            LoadResult retVal = this.EndGetRealtimeData(result);
            return new object[] {
                    retVal};
        }
    }
}
