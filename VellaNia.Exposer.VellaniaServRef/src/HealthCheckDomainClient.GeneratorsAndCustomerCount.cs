namespace VellaNia.Exposer.VellaniaServRef {

public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
    
    /// <summary>
    /// This follows the same pattern as the other Async methods: the delegates are cached lazily,
    /// then InvokeAsync runs with usr as the only packed argument.
    /// </summary>
    public void GetLRIDMeterMappingsAsync(User usr, object userState) {
        if ((this.onBeginGetLRIDMeterMappingsDelegate == null)) {
            this.onBeginGetLRIDMeterMappingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetLRIDMeterMappings);
        }
        if ((this.onEndGetLRIDMeterMappingsDelegate == null)) {
            this.onEndGetLRIDMeterMappingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetLRIDMeterMappings);
        }
        if ((this.onGetLRIDMeterMappingsCompletedDelegate == null)) {
            this.onGetLRIDMeterMappingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLRIDMeterMappingsCompleted);
        }
        // OnBeginGetLRIDMeterMappings reads usr back from index 0 of this array.
        base.InvokeAsync(this.onBeginGetLRIDMeterMappingsDelegate, new object[] {
                    usr}, this.onEndGetLRIDMeterMappingsDelegate, this.onGetLRIDMeterMappingsCompletedDelegate, userState);
    }
    
    public System.Collections.Generic.List<Generator> GetRealtimeGenerators(User usr) {
        // Blocks the calling thread until the service replies or the binding timeout elapses;
        // service faults arrive here as exceptions.
        return base.Channel.GetRealtimeGenerators(usr);
    }
    
    /// <summary>
    /// Advanced hides the Begin/End pair from IntelliSense by default; the Async method with its
    /// Completed event is the surfaced asynchronous route.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetRealtimeGenerators(User usr, System.AsyncCallback callback, object asyncState) {
        // A caller using this directly must pass the returned IAsyncResult to
        // EndGetRealtimeGenerators to obtain the list or the fault.
        return base.Channel.BeginGetRealtimeGenerators(usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Generator> EndGetRealtimeGenerators(System.IAsyncResult result) {
        return base.Channel.EndGetRealtimeGenerators(result);
    }
    
    private System.IAsyncResult OnBeginGetRealtimeGenerators(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        return this.BeginGetRealtimeGenerators(usr, callback, asyncState);
    }
    
    private object[] OnEndGetRealtimeGenerators(System.IAsyncResult result) {
        // A fault thrown by EndGetRealtimeGenerators is caught by ClientBase and surfaces as
        // e.Error in the completed handler, not as an exception to the caller of the Async method.
        System.Collections.Generic.List<Generator> retVal = this.EndGetRealtimeGenerators(result);
        // The single result sits at index 0. This array becomes e.Results in the completed
        // handler, which hands it to the event args.
        return new object[] {
                retVal};
    }
    
    private void OnGetRealtimeGeneratorsCompleted(object state) {
        // With no subscriber this does nothing, so both the result and any error from the call are
        // dropped without being seen.
        if ((this.GetRealtimeGeneratorsCompleted != null)) {
            // For callbacks registered through InvokeAsync, ClientBase always passes
            // InvokeAsyncCompletedEventArgs as state, so the cast holds.
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetRealtimeGeneratorsCompleted(this, new GetRealtimeGeneratorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetRealtimeGeneratorsAsync(User usr) {
        // A null userState leaves the completed event args without a caller token, so overlapping
        // calls cannot be told apart by UserState.
        this.GetRealtimeGeneratorsAsync(usr, null);
    }
    
    public void GetRealtimeGeneratorsAsync(User usr, object userState) {
        // The three delegates are built on the first call and reused by every later call on this
        // client instance.
        if ((this.onBeginGetRealtimeGeneratorsDelegate == null)) {
            this.onBeginGetRealtimeGeneratorsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetRealtimeGenerators);
        }
        if ((this.onEndGetRealtimeGeneratorsDelegate == null)) {
            this.onEndGetRealtimeGeneratorsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetRealtimeGenerators);
        }
        if ((this.onGetRealtimeGeneratorsCompletedDelegate == null)) {
            // ClientBase posts this callback to the synchronization context captured when
            // InvokeAsync starts, so GetRealtimeGeneratorsCompleted is raised on that context,
            // such as a UI thread.
            this.onGetRealtimeGeneratorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRealtimeGeneratorsCompleted);
        }
        // usr is packed into an object[] at index 0, where OnBeginGetRealtimeGenerators casts it
        // back.
        base.InvokeAsync(this.onBeginGetRealtimeGeneratorsDelegate, new object[] {
                    usr}, this.onEndGetRealtimeGeneratorsDelegate, this.onGetRealtimeGeneratorsCompletedDelegate, userState);
    }
    
    public System.Collections.Generic.List<Generator> GetGeneratorMaxKWReadingsForDay(User usr, System.DateTime date) {
        return base.Channel.GetGeneratorMaxKWReadingsForDay(usr, date);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetGeneratorMaxKWReadingsForDay(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetGeneratorMaxKWReadingsForDay(usr, date, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Generator> EndGetGeneratorMaxKWReadingsForDay(System.IAsyncResult result) {
        return base.Channel.EndGetGeneratorMaxKWReadingsForDay(result);
    }
    
    private System.IAsyncResult OnBeginGetGeneratorMaxKWReadingsForDay(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        // date is unboxed from a boxed DateTime, so the array built in
        // GetGeneratorMaxKWReadingsForDayAsync must keep it at index 1 and typed as DateTime.
        System.DateTime date = ((System.DateTime)(inValues[1]));
        return this.BeginGetGeneratorMaxKWReadingsForDay(usr, date, callback, asyncState);
    }
    
    private object[] OnEndGetGeneratorMaxKWReadingsForDay(System.IAsyncResult result) {
        System.Collections.Generic.List<Generator> retVal = this.EndGetGeneratorMaxKWReadingsForDay(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetGeneratorMaxKWReadingsForDayCompleted(object state) {
        if ((this.GetGeneratorMaxKWReadingsForDayCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetGeneratorMaxKWReadingsForDayCompleted(this, new GetGeneratorMaxKWReadingsForDayCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetGeneratorMaxKWReadingsForDayAsync(User usr, System.DateTime date) {
        this.GetGeneratorMaxKWReadingsForDayAsync(usr, date, null);
    }
    
    public void GetGeneratorMaxKWReadingsForDayAsync(User usr, System.DateTime date, object userState) {
        if ((this.onBeginGetGeneratorMaxKWReadingsForDayDelegate == null)) {
            this.onBeginGetGeneratorMaxKWReadingsForDayDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetGeneratorMaxKWReadingsForDay);
        }
        if ((this.onEndGetGeneratorMaxKWReadingsForDayDelegate == null)) {
            this.onEndGetGeneratorMaxKWReadingsForDayDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetGeneratorMaxKWReadingsForDay);
        }
        if ((this.onGetGeneratorMaxKWReadingsForDayCompletedDelegate == null)) {
            this.onGetGeneratorMaxKWReadingsForDayCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGeneratorMaxKWReadingsForDayCompleted);
        }
        // usr at index 0 and date at index 1 must line up with the casts in
        // OnBeginGetGeneratorMaxKWReadingsForDay.
        base.InvokeAsync(this.onBeginGetGeneratorMaxKWReadingsForDayDelegate, new object[] {
                    usr,
                    date}, this.onEndGetGeneratorMaxKWReadingsForDayDelegate, this.onGetGeneratorMaxKWReadingsForDayCompletedDelegate, userState);
    }
    
    public System.Collections.Generic.List<Generator> GetSuggestedGeneratorsForMap(User usr, string search_term) {
        return base.Channel.GetSuggestedGeneratorsForMap(usr, search_term);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetSuggestedGeneratorsForMap(User usr, string search_term, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetSuggestedGeneratorsForMap(usr, search_term, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Generator> EndGetSuggestedGeneratorsForMap(System.IAsyncResult result) {
        return base.Channel.EndGetSuggestedGeneratorsForMap(result);
    }
    
    private System.IAsyncResult OnBeginGetSuggestedGeneratorsForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        // Casting null to string succeeds, so a null search_term passes through unchanged to the
        // service call.
        string search_term = ((string)(inValues[1]));
        return this.BeginGetSuggestedGeneratorsForMap(usr, search_term, callback, asyncState);
    }
    
    private object[] OnEndGetSuggestedGeneratorsForMap(System.IAsyncResult result) {
        System.Collections.Generic.List<Generator> retVal = this.EndGetSuggestedGeneratorsForMap(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetSuggestedGeneratorsForMapCompleted(object state) {
        if ((this.GetSuggestedGeneratorsForMapCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetSuggestedGeneratorsForMapCompleted(this, new GetSuggestedGeneratorsForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetSuggestedGeneratorsForMapAsync(User usr, string search_term) {
        this.GetSuggestedGeneratorsForMapAsync(usr, search_term, null);
    }
    
    public void GetSuggestedGeneratorsForMapAsync(User usr, string search_term, object userState) {
        if ((this.onBeginGetSuggestedGeneratorsForMapDelegate == null)) {
            this.onBeginGetSuggestedGeneratorsForMapDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetSuggestedGeneratorsForMap);
        }
        if ((this.onEndGetSuggestedGeneratorsForMapDelegate == null)) {
            this.onEndGetSuggestedGeneratorsForMapDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetSuggestedGeneratorsForMap);
        }
        if ((this.onGetSuggestedGeneratorsForMapCompletedDelegate == null)) {
            this.onGetSuggestedGeneratorsForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestedGeneratorsForMapCompleted);
        }
        // usr at index 0 and search_term at index 1 must line up with the casts in
        // OnBeginGetSuggestedGeneratorsForMap.
        base.InvokeAsync(this.onBeginGetSuggestedGeneratorsForMapDelegate, new object[] {
                    usr,
                    search_term}, this.onEndGetSuggestedGeneratorsForMapDelegate, this.onGetSuggestedGeneratorsForMapCompletedDelegate, userState);
    }
    
    public System.Collections.Generic.Dictionary<string, string> GetMapBoundaries(User usr) {
        return base.Channel.GetMapBoundaries(usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetMapBoundaries(User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetMapBoundaries(usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.Dictionary<string, string> EndGetMapBoundaries(System.IAsyncResult result) {
        return base.Channel.EndGetMapBoundaries(result);
    }
    
    private System.IAsyncResult OnBeginGetMapBoundaries(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        return this.BeginGetMapBoundaries(usr, callback, asyncState);
    }
    
    private object[] OnEndGetMapBoundaries(System.IAsyncResult result) {
        System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetMapBoundaries(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// The dictionary returned by the service is passed through as e.Results[0]; its keys and
    /// values are whatever the service sends.
    /// </summary>
    private void OnGetMapBoundariesCompleted(object state) {
        if ((this.GetMapBoundariesCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetMapBoundariesCompleted(this, new GetMapBoundariesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetMapBoundariesAsync(User usr) {
        this.GetMapBoundariesAsync(usr, null);
    }
    
    public void GetMapBoundariesAsync(User usr, object userState) {
        if ((this.onBeginGetMapBoundariesDelegate == null)) {
            this.onBeginGetMapBoundariesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMapBoundaries);
        }
        if ((this.onEndGetMapBoundariesDelegate == null)) {
            this.onEndGetMapBoundariesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMapBoundaries);
        }
        if ((this.onGetMapBoundariesCompletedDelegate == null)) {
            this.onGetMapBoundariesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapBoundariesCompleted);
        }
        base.InvokeAsync(this.onBeginGetMapBoundariesDelegate, new object[] {
                    usr}, this.onEndGetMapBoundariesDelegate, this.onGetMapBoundariesCompletedDelegate, userState);
    }
    
    public bool GetPingStatusForClient(User usr) {
        return base.Channel.GetPingStatusForClient(usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetPingStatusForClient(User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetPingStatusForClient(usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool EndGetPingStatusForClient(System.IAsyncResult result) {
        return base.Channel.EndGetPingStatusForClient(result);
    }
    
    private System.IAsyncResult OnBeginGetPingStatusForClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        return this.BeginGetPingStatusForClient(usr, callback, asyncState);
    }
    
    private object[] OnEndGetPingStatusForClient(System.IAsyncResult result) {
        // The bool is boxed into the result array; the completed event args receive it through
        // e.Results.
        bool retVal = this.EndGetPingStatusForClient(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetPingStatusForClientCompleted(object state) {
        if ((this.GetPingStatusForClientCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetPingStatusForClientCompleted(this, new GetPingStatusForClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetPingStatusForClientAsync(User usr) {
        this.GetPingStatusForClientAsync(usr, null);
    }
    
    public void GetPingStatusForClientAsync(User usr, object userState) {
        if ((this.onBeginGetPingStatusForClientDelegate == null)) {
            this.onBeginGetPingStatusForClientDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPingStatusForClient);
        }
        if ((this.onEndGetPingStatusForClientDelegate == null)) {
            this.onEndGetPingStatusForClientDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPingStatusForClient);
        }
        if ((this.onGetPingStatusForClientCompletedDelegate == null)) {
            this.onGetPingStatusForClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPingStatusForClientCompleted);
        }
        base.InvokeAsync(this.onBeginGetPingStatusForClientDelegate, new object[] {
                    usr}, this.onEndGetPingStatusForClientDelegate, this.onGetPingStatusForClientCompletedDelegate, userState);
    }
    
    /// <summary>
    /// The parameter order is txid first and User second, the reverse of the other operations; the
    /// async path keeps the same order.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, TransformerLoad> GetTransformerPeakData(string txid, User usr) {
        return base.Channel.GetTransformerPeakData(txid, usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetTransformerPeakData(string txid, User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetTransformerPeakData(txid, usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.Dictionary<string, TransformerLoad> EndGetTransformerPeakData(System.IAsyncResult result) {
        return base.Channel.EndGetTransformerPeakData(result);
    }
    
    private System.IAsyncResult OnBeginGetTransformerPeakData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        // inValues[0] is the transformer id string and inValues[1] the User, mirroring the array
        // built in GetTransformerPeakDataAsync.
        string txid = ((string)(inValues[0]));
        User usr = ((User)(inValues[1]));
        return this.BeginGetTransformerPeakData(txid, usr, callback, asyncState);
    }
    
    private object[] OnEndGetTransformerPeakData(System.IAsyncResult result) {
        System.Collections.Generic.Dictionary<string, TransformerLoad> retVal = this.EndGetTransformerPeakData(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetTransformerPeakDataCompleted(object state) {
        if ((this.GetTransformerPeakDataCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetTransformerPeakDataCompleted(this, new GetTransformerPeakDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetTransformerPeakDataAsync(string txid, User usr) {
        this.GetTransformerPeakDataAsync(txid, usr, null);
    }
    
    public void GetTransformerPeakDataAsync(string txid, User usr, object userState) {
        if ((this.onBeginGetTransformerPeakDataDelegate == null)) {
            this.onBeginGetTransformerPeakDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerPeakData);
        }
        if ((this.onEndGetTransformerPeakDataDelegate == null)) {
            this.onEndGetTransformerPeakDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerPeakData);
        }
        if ((this.onGetTransformerPeakDataCompletedDelegate == null)) {
            this.onGetTransformerPeakDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerPeakDataCompleted);
        }
        // The argument order here, txid then usr, must match the indexes
        // OnBeginGetTransformerPeakData reads. This is the one operation where User is not at
        // index 0, so copying the User-first layout from a neighbouring method would throw
        // InvalidCastException when the operation starts.
        base.InvokeAsync(this.onBeginGetTransformerPeakDataDelegate, new object[] {
                    txid,
                    usr}, this.onEndGetTransformerPeakDataDelegate, this.onGetTransformerPeakDataCompletedDelegate, userState);
    }
    
    public System.Collections.Generic.List<GTDevice> GetVehicleLocations(User usr) {
        return base.Channel.GetVehicleLocations(usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetVehicleLocations(User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetVehicleLocations(usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<GTDevice> EndGetVehicleLocations(System.IAsyncResult result) {
        return base.Channel.EndGetVehicleLocations(result);
    }
    
    private System.IAsyncResult OnBeginGetVehicleLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        return this.BeginGetVehicleLocations(usr, callback, asyncState);
    }
    
    private object[] OnEndGetVehicleLocations(System.IAsyncResult result) {
        System.Collections.Generic.List<GTDevice> retVal = this.EndGetVehicleLocations(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetVehicleLocationsCompleted(object state) {
        if ((this.GetVehicleLocationsCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetVehicleLocationsCompleted(this, new GetVehicleLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetVehicleLocationsAsync(User usr) {
        this.GetVehicleLocationsAsync(usr, null);
    }
    
    public void GetVehicleLocationsAsync(User usr, object userState) {
        if ((this.onBeginGetVehicleLocationsDelegate == null)) {
            this.onBeginGetVehicleLocationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetVehicleLocations);
        }
        if ((this.onEndGetVehicleLocationsDelegate == null)) {
            this.onEndGetVehicleLocationsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetVehicleLocations);
        }
        if ((this.onGetVehicleLocationsCompletedDelegate == null)) {
            this.onGetVehicleLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVehicleLocationsCompleted);
        }
        base.InvokeAsync(this.onBeginGetVehicleLocationsDelegate, new object[] {
                    usr}, this.onEndGetVehicleLocationsDelegate, this.onGetVehicleLocationsCompletedDelegate, userState);
    }
    
    public AMIConnection GetAMIConnection(User usr) {
        return base.Channel.GetAMIConnection(usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetAMIConnection(User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetAMIConnection(usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AMIConnection EndGetAMIConnection(System.IAsyncResult result) {
        return base.Channel.EndGetAMIConnection(result);
    }
    
    private System.IAsyncResult OnBeginGetAMIConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
        User usr = ((User)(inValues[0]));
        return this.BeginGetAMIConnection(usr, callback, asyncState);
    }
    
    private object[] OnEndGetAMIConnection(System.IAsyncResult result) {
        AMIConnection retVal = this.EndGetAMIConnection(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// e.Results carries the single AMIConnection returned by OnEndGetAMIConnection.
    /// </summary>
    private void OnGetAMIConnectionCompleted(object state) {
        if ((this.GetAMIConnectionCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetAMIConnectionCompleted(this, new GetAMIConnectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetAMIConnectionAsync(User usr) {
        this.GetAMIConnectionAsync(usr, null);
    }
    
    public void GetAMIConnectionAsync(User usr, object userState) {
        if ((this.onBeginGetAMIConnectionDelegate == null)) {
            this.onBeginGetAMIConnectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetAMIConnection);
        }
        if ((this.onEndGetAMIConnectionDelegate == null)) {
            this.onEndGetAMIConnectionDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetAMIConnection);
        }
        if ((this.onGetAMIConnectionCompletedDelegate == null)) {
            this.onGetAMIConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAMIConnectionCompleted);
        }
        base.InvokeAsync(this.onBeginGetAMIConnectionDelegate, new object[] {
                    usr}, this.onEndGetAMIConnectionDelegate, this.onGetAMIConnectionCompletedDelegate, userState);
    }
    
    /// <summary>
    /// This operation takes only a token string and no User, unlike the other operations in this
    /// client.
    /// </summary>
    public System.Collections.Generic.List<PublicOutageData> GetPublicOutageData(string token) {
        return base.Channel.GetPublicOutageData(token);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetPublicOutageData(string token, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetPublicOutageData(token, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<PublicOutageData> EndGetPublicOutageData(System.IAsyncResult result) {
        return base.Channel.EndGetPublicOutageData(result);
    }
    
    private System.IAsyncResult OnBeginGetPublicOutageData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string token = ((string)(inValues[0]));
        return this.BeginGetPublicOutageData(token, callback, asyncState);
    }
    
    private object[] OnEndGetPublicOutageData(System.IAsyncResult result) {
        System.Collections.Generic.List<PublicOutageData> retVal = this.EndGetPublicOutageData(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetPublicOutageDataCompleted(object state) {
        if ((this.GetPublicOutageDataCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            this.GetPublicOutageDataCompleted(this, new GetPublicOutageDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetPublicOutageDataAsync(string token) {
        this.GetPublicOutageDataAsync(token, null);
    }
    
    public void GetPublicOutageDataAsync(string token, object userState) {
        if ((this.onBeginGetPublicOutageDataDelegate == null)) {
            this.onBeginGetPublicOutageDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPublicOutageData);
        }
        if ((this.onEndGetPublicOutageDataDelegate == null)) {
            this.onEndGetPublicOutageDataDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPublicOutageData);
        }
        if ((this.onGetPublicOutageDataCompletedDelegate == null)) {
            this.onGetPublicOutageDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPublicOutageDataCompleted);
        }
        // token is the only packed argument and is read back from index 0 in
        // OnBeginGetPublicOutageData.
        base.InvokeAsync(this.onBeginGetPublicOutageDataDelegate, new object[] {
                    token}, this.onEndGetPublicOutageDataDelegate, this.onGetPublicOutageDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// There is no return value, so success is signalled only by the absence of an exception.
    /// </summary>
    public void AlterCustomerCount(int year, int month, double custCount, User usr) {
        base.Channel.AlterCustomerCount(year, month, custCount, usr);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginAlterCustomerCount(int year, int month, double custCount, User usr, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginAlterCustomerCount(year, month, custCount, usr, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public void EndAlterCustomerCount(System.IAsyncResult result) {
        // This must still be called for the void operation, because it completes the call and
        // rethrows any fault.
        base.Channel.EndAlterCustomerCount(result);
    }
    
    private System.IAsyncResult OnBeginAlterCustomerCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
        // Indexes 0 to 3 follow the array order year, month, custCount, usr; changing the
        // parameter order of AlterCustomerCountAsync means changing these casts too.
        int year = ((int)(inValues[0]));
        int month = ((int)(inValues[1]));
        // Unboxing needs the exact boxed type, so custCount must arrive as a boxed double. A boxed
        // int at index 2 would throw InvalidCastException, even though int converts to double
        // implicitly elsewhere.
        double custCount = ((double)(inValues[2]));
        User usr = ((User)(inValues[3]));
        return this.BeginAlterCustomerCount(year, month, custCount, usr, callback, asyncState);
    }
    
    /// <summary>
    /// The operation returns nothing, so no result array is produced. The completed handler builds
    /// plain AsyncCompletedEventArgs and never reads Results.
    /// </summary>
    private object[] OnEndAlterCustomerCount(System.IAsyncResult result) {
        this.EndAlterCustomerCount(result);
        // Returning null instead of an empty array is consistent with the completed handler, which
        // never reads e.Results for this operation.
        return null;
    }
    
    private void OnAlterCustomerCountCompleted(object state) {
        if ((this.AlterCustomerCountCompleted != null)) {
            System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
            // Only error, cancellation and user state are forwarded, because
            // OnEndAlterCustomerCount yields no results.
            this.AlterCustomerCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// This passes a null userState; completion is reported through AlterCustomerCountCompleted
    /// with no Results.
    /// </summary>
    public void AlterCustomerCountAsync(int year, int month, double custCount, User usr) {
        this.AlterCustomerCountAsync(year, month, custCount, usr, null);
    }
}
}
