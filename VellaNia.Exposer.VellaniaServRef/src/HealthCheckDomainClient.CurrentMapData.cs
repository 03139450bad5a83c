using System;
using System.Collections.Generic;

namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {

        /// <summary>
        /// Begin and End follow the IAsyncResult pattern. The IAsyncResult returned here must be
        /// passed to EndGetCurrentLineMonitors, and calling End before the reply arrives blocks
        /// until it does. The EditorBrowsable setting only hides the member from IntelliSense; it
        /// stays public and callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentLineMonitors(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            // Every operation on this client goes through the one channel held by ClientBase. Once
            // that channel is faulted, every later call on this instance fails, so the client has
            // to be replaced.
            return base.Channel.BeginGetCurrentLineMonitors(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSDevice> EndGetCurrentLineMonitors(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentLineMonitors(result);
        }

        /// <summary>
        /// Unpacks the array built in GetCurrentLineMonitorsAsync. Index 0 must hold the User, or
        /// the cast throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentLineMonitors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentLineMonitors(usr, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[]. The list is wrapped in a one-element array and
        /// comes back to the completion callback as e.Results.
        /// </summary>
        private object[] OnEndGetCurrentLineMonitors(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.GSDevice> retVal = this.EndGetCurrentLineMonitors(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the AsyncOperation it created when the Async
        /// method was called. Handlers therefore run on the SynchronizationContext current at that
        /// moment, such as a UI thread, or on a thread-pool thread when there was none.
        /// </summary>
        private void OnGetCurrentLineMonitorsCompleted(object state) {
            // With no subscriber, the results and any Error are dropped without being observed.
            if ((this.GetCurrentLineMonitorsCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase builds. When End
                // threw, Error is set and Results is null.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentLineMonitorsCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentLineMonitorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Handlers of two overlapping calls made this way cannot tell
        /// from the args which call finished.
        /// </summary>
        public void GetCurrentLineMonitorsAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentLineMonitorsAsync(usr, null);
        }
        
        public void GetCurrentLineMonitorsAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            // The three delegates are built on first use and reused on later calls. The checks are
            // not synchronized, but a race only builds a second delegate around the same method,
            // so either one works.
            if ((this.onBeginGetCurrentLineMonitorsDelegate == null)) {
                this.onBeginGetCurrentLineMonitorsDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentLineMonitors);
            }
            if ((this.onEndGetCurrentLineMonitorsDelegate == null)) {
                this.onEndGetCurrentLineMonitorsDelegate = new EndOperationDelegate(this.OnEndGetCurrentLineMonitors);
            }
            if ((this.onGetCurrentLineMonitorsCompletedDelegate == null)) {
                this.onGetCurrentLineMonitorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentLineMonitorsCompleted);
            }
            // Begin runs on the calling thread. With ClientBase.InvokeAsync, a failure from Begin
            // is reported through the Completed event rather than thrown from this method. Nothing
            // here orders the completions of overlapping calls, so they may finish in any order.
            // Pass a distinct userState to match each reply to its call.
            base.InvokeAsync(this.onBeginGetCurrentLineMonitorsDelegate, new object[] {
                        usr}, this.onEndGetCurrentLineMonitorsDelegate, this.onGetCurrentLineMonitorsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the reply arrives or the binding's send timeout expires.
        /// Called on a UI thread, it freezes that thread for the whole round trip.
        /// </summary>
        public List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> GetCurrentBoundaryMeters(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentBoundaryMeters(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentBoundaryMeters(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentBoundaryMeters(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> EndGetCurrentBoundaryMeters(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentBoundaryMeters(result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentBoundaryMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentBoundaryMeters(usr, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentBoundaryMeters(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> retVal = this.EndGetCurrentBoundaryMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentBoundaryMetersCompleted(object state) {
            if ((this.GetCurrentBoundaryMetersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentBoundaryMetersCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentBoundaryMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentBoundaryMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentBoundaryMetersAsync(usr, null);
        }
        
        public void GetCurrentBoundaryMetersAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentBoundaryMetersDelegate == null)) {
                this.onBeginGetCurrentBoundaryMetersDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentBoundaryMeters);
            }
            if ((this.onEndGetCurrentBoundaryMetersDelegate == null)) {
                this.onEndGetCurrentBoundaryMetersDelegate = new EndOperationDelegate(this.OnEndGetCurrentBoundaryMeters);
            }
            if ((this.onGetCurrentBoundaryMetersCompletedDelegate == null)) {
                this.onGetCurrentBoundaryMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentBoundaryMetersCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentBoundaryMetersDelegate, new object[] {
                        usr}, this.onEndGetCurrentBoundaryMetersDelegate, this.onGetCurrentBoundaryMetersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous like the other non-Async members. Failures are thrown here directly instead
        /// of arriving through a Completed event.
        /// </summary>
        public System.Collections.Generic.List<LineDetails> GetCurrentLines(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentLines(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentLines(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentLines(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LineDetails> EndGetCurrentLines(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentLines(result);
        }

        private System.IAsyncResult OnBeginGetCurrentLines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetCurrentLines(usr, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentLines(System.IAsyncResult result) {
            System.Collections.Generic.List<LineDetails> retVal = this.EndGetCurrentLines(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentLinesCompleted(object state) {
            if ((this.GetCurrentLinesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentLinesCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentLinesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentLinesAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentLinesAsync(usr, null);
        }
        
        public void GetCurrentLinesAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentLinesDelegate == null)) {
                this.onBeginGetCurrentLinesDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentLines);
            }
            if ((this.onEndGetCurrentLinesDelegate == null)) {
                this.onEndGetCurrentLinesDelegate = new EndOperationDelegate(this.OnEndGetCurrentLines);
            }
            if ((this.onGetCurrentLinesCompletedDelegate == null)) {
                this.onGetCurrentLinesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentLinesCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentLinesDelegate, new object[] {
                        usr}, this.onEndGetCurrentLinesDelegate, this.onGetCurrentLinesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameter order here is percent, then the two latitudes, then the two longitudes. This
        /// differs from the map calls below, which take left, top, right, bottom. All of them are
        /// double, so a box passed in the wrong order still compiles.
        /// </summary>
        public System.Collections.Generic.List<TransformerMapLoad> GetRealtimeTransformersForMap(double percent, double uplat, double downlat, double leftlong, double rightlong, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetRealtimeTransformersForMap(percent, uplat, downlat, leftlong, rightlong, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRealtimeTransformersForMap(double percent, double uplat, double downlat, double leftlong, double rightlong, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRealtimeTransformersForMap(percent, uplat, downlat, leftlong, rightlong, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TransformerMapLoad> EndGetRealtimeTransformersForMap(System.IAsyncResult result) {
            return base.Channel.EndGetRealtimeTransformersForMap(result);
        }
        
        private System.IAsyncResult OnBeginGetRealtimeTransformersForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes mirror the array built in GetRealtimeTransformersForMapAsync: percent at 0,
            // uplat at 1, downlat at 2, leftlong at 3, rightlong at 4, usr at 5. Each (double)
            // cast unboxes and needs an exact boxed double; a boxed int or float throws
            // InvalidCastException.
            double percent = ((double)(inValues[0]));
            double uplat = ((double)(inValues[1]));
            double downlat = ((double)(inValues[2]));
            double leftlong = ((double)(inValues[3]));
            double rightlong = ((double)(inValues[4]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[5]));
            return this.BeginGetRealtimeTransformersForMap(percent, uplat, downlat, leftlong, rightlong, usr, callback, asyncState);
        }
        
        private object[] OnEndGetRealtimeTransformersForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<TransformerMapLoad> retVal = this.EndGetRealtimeTransformersForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRealtimeTransformersForMapCompleted(object state) {
            if ((this.GetRealtimeTransformersForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRealtimeTransformersForMapCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetRealtimeTransformersForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRealtimeTransformersForMapAsync(double percent, double uplat, double downlat, double leftlong, double rightlong, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetRealtimeTransformersForMapAsync(percent, uplat, downlat, leftlong, rightlong, usr, null);
        }
        
        public void GetRealtimeTransformersForMapAsync(double percent, double uplat, double downlat, double leftlong, double rightlong, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetRealtimeTransformersForMapDelegate == null)) {
                this.onBeginGetRealtimeTransformersForMapDelegate = new BeginOperationDelegate(this.OnBeginGetRealtimeTransformersForMap);
            }
            if ((this.onEndGetRealtimeTransformersForMapDelegate == null)) {
                this.onEndGetRealtimeTransformersForMapDelegate = new EndOperationDelegate(this.OnEndGetRealtimeTransformersForMap);
            }
            if ((this.onGetRealtimeTransformersForMapCompletedDelegate == null)) {
                this.onGetRealtimeTransformersForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRealtimeTransformersForMapCompleted);
            }
            // The element order must match the indexes read in
            // OnBeginGetRealtimeTransformersForMap. The five doubles share one type, so swapping
            // two of them raises no cast error. The wrong values are simply sent. Only moving usr
            // among them would fail the cast.
            base.InvokeAsync(this.onBeginGetRealtimeTransformersForMapDelegate, new object[] {
                        percent,
                        uplat,
                        downlat,
                        leftlong,
                        rightlong,
                        usr}, this.onEndGetRealtimeTransformersForMapDelegate, this.onGetRealtimeTransformersForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Bounds are taken as left, top, right, bottom, unlike the latitude-first order of
        /// GetRealtimeTransformersForMap.
        /// </summary>
        public System.Collections.Generic.List<PrimaryRealTimeReading> GetRealtimeLinesForMap(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetRealtimeLinesForMap(left, top, right, bottom, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRealtimeLinesForMap(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRealtimeLinesForMap(left, top, right, bottom, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<PrimaryRealTimeReading> EndGetRealtimeLinesForMap(System.IAsyncResult result) {
            return base.Channel.EndGetRealtimeLinesForMap(result);
        }
        
        /// <summary>
        /// Indexes 0 to 3 are left, top, right, bottom, and index 4 is usr, matching the array
        /// built in GetRealtimeLinesForMapAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRealtimeLinesForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            double left = ((double)(inValues[0]));
            double top = ((double)(inValues[1]));
            double right = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[4]));
            return this.BeginGetRealtimeLinesForMap(left, top, right, bottom, usr, callback, asyncState);
        }
        
        private object[] OnEndGetRealtimeLinesForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<PrimaryRealTimeReading> retVal = this.EndGetRealtimeLinesForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRealtimeLinesForMapCompleted(object state) {
            if ((this.GetRealtimeLinesForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRealtimeLinesForMapCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetRealtimeLinesForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRealtimeLinesForMapAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetRealtimeLinesForMapAsync(left, top, right, bottom, usr, null);
        }
        
        public void GetRealtimeLinesForMapAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetRealtimeLinesForMapDelegate == null)) {
                this.onBeginGetRealtimeLinesForMapDelegate = new BeginOperationDelegate(this.OnBeginGetRealtimeLinesForMap);
            }
            if ((this.onEndGetRealtimeLinesForMapDelegate == null)) {
                this.onEndGetRealtimeLinesForMapDelegate = new EndOperationDelegate(this.OnEndGetRealtimeLinesForMap);
            }
            if ((this.onGetRealtimeLinesForMapCompletedDelegate == null)) {
                this.onGetRealtimeLinesForMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRealtimeLinesForMapCompleted);
            }
            // Keep this order in step with OnBeginGetRealtimeLinesForMap. A swap of two bounds
            // goes undetected because every bound is a double.
            base.InvokeAsync(this.onBeginGetRealtimeLinesForMapDelegate, new object[] {
                        left,
                        top,
                        right,
                        bottom,
                        usr}, this.onEndGetRealtimeLinesForMapDelegate, this.onGetRealtimeLinesForMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same left, top, right, bottom order as GetRealtimeLinesForMap, so one bounding box can
        /// feed both calls unchanged.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> GetCurrentMetersAndOutages(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentMetersAndOutages(left, top, right, bottom, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentMetersAndOutages(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentMetersAndOutages(left, top, right, bottom, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> EndGetCurrentMetersAndOutages(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentMetersAndOutages(result);
        }
        
        /// <summary>
        /// Reads the same five-slot layout as the lines call: four bounds at 0 to 3, and the User
        /// at 4.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentMetersAndOutages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            double left = ((double)(inValues[0]));
            double top = ((double)(inValues[1]));
            double right = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[4]));
            return this.BeginGetCurrentMetersAndOutages(left, top, right, bottom, usr, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentMetersAndOutages(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> retVal = this.EndGetCurrentMetersAndOutages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentMetersAndOutagesCompleted(object state) {
            if ((this.GetCurrentMetersAndOutagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentMetersAndOutagesCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentMetersAndOutagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentMetersAndOutagesAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentMetersAndOutagesAsync(left, top, right, bottom, usr, null);
        }
        
        public void GetCurrentMetersAndOutagesAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentMetersAndOutagesDelegate == null)) {
                this.onBeginGetCurrentMetersAndOutagesDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentMetersAndOutages);
            }
            if ((this.onEndGetCurrentMetersAndOutagesDelegate == null)) {
                this.onEndGetCurrentMetersAndOutagesDelegate = new EndOperationDelegate(this.OnEndGetCurrentMetersAndOutages);
            }
            if ((this.onGetCurrentMetersAndOutagesCompletedDelegate == null)) {
                this.onGetCurrentMetersAndOutagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentMetersAndOutagesCompleted);
            }
            // The array order must match OnBeginGetCurrentMetersAndOutages index for index.
            base.InvokeAsync(this.onBeginGetCurrentMetersAndOutagesDelegate, new object[] {
                        left,
                        top,
                        right,
                        bottom,
                        usr}, this.onEndGetCurrentMetersAndOutagesDelegate, this.onGetCurrentMetersAndOutagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no bounds; only the user is sent.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> GetRealtimeBoundaryMeterMapData(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetRealtimeBoundaryMeterMapData(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRealtimeBoundaryMeterMapData(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRealtimeBoundaryMeterMapData(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> EndGetRealtimeBoundaryMeterMapData(System.IAsyncResult result) {
            return base.Channel.EndGetRealtimeBoundaryMeterMapData(result);
        }
        
        private System.IAsyncResult OnBeginGetRealtimeBoundaryMeterMapData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetRealtimeBoundaryMeterMapData(usr, callback, asyncState);
        }
        
        private object[] OnEndGetRealtimeBoundaryMeterMapData(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeter> retVal = this.EndGetRealtimeBoundaryMeterMapData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRealtimeBoundaryMeterMapDataCompleted(object state) {
            if ((this.GetRealtimeBoundaryMeterMapDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRealtimeBoundaryMeterMapDataCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetRealtimeBoundaryMeterMapDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRealtimeBoundaryMeterMapDataAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetRealtimeBoundaryMeterMapDataAsync(usr, null);
        }
        
        public void GetRealtimeBoundaryMeterMapDataAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetRealtimeBoundaryMeterMapDataDelegate == null)) {
                this.onBeginGetRealtimeBoundaryMeterMapDataDelegate = new BeginOperationDelegate(this.OnBeginGetRealtimeBoundaryMeterMapData);
            }
            if ((this.onEndGetRealtimeBoundaryMeterMapDataDelegate == null)) {
                this.onEndGetRealtimeBoundaryMeterMapDataDelegate = new EndOperationDelegate(this.OnEndGetRealtimeBoundaryMeterMapData);
            }
            if ((this.onGetRealtimeBoundaryMeterMapDataCompletedDelegate == null)) {
                this.onGetRealtimeBoundaryMeterMapDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRealtimeBoundaryMeterMapDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetRealtimeBoundaryMeterMapDataDelegate, new object[] {
                        usr}, this.onEndGetRealtimeBoundaryMeterMapDataDelegate, this.onGetRealtimeBoundaryMeterMapDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same bounds order and parameter types as GetCurrentMetersAndOutages, and it also returns
        /// MeterMapVoltageReading items.
        /// </summary>
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> GetCurrentMeterOutagesByBounds(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetCurrentMeterOutagesByBounds(left, top, right, bottom, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentMeterOutagesByBounds(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentMeterOutagesByBounds(left, top, right, bottom, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> EndGetCurrentMeterOutagesByBounds(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentMeterOutagesByBounds(result);
        }
        
        /// <summary>
        /// Four bounds at indexes 0 to 3 and the User at 4, as packed by
        /// GetCurrentMeterOutagesByBoundsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentMeterOutagesByBounds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            double left = ((double)(inValues[0]));
            double top = ((double)(inValues[1]));
            double right = ((double)(inValues[2]));
            double bottom = ((double)(inValues[3]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[4]));
            return this.BeginGetCurrentMeterOutagesByBounds(left, top, right, bottom, usr, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentMeterOutagesByBounds(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.MeterMapVoltageReading> retVal = this.EndGetCurrentMeterOutagesByBounds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentMeterOutagesByBoundsCompleted(object state) {
            if ((this.GetCurrentMeterOutagesByBoundsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentMeterOutagesByBoundsCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentMeterOutagesByBoundsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentMeterOutagesByBoundsAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetCurrentMeterOutagesByBoundsAsync(left, top, right, bottom, usr, null);
        }
        
        public void GetCurrentMeterOutagesByBoundsAsync(double left, double top, double right, double bottom, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetCurrentMeterOutagesByBoundsDelegate == null)) {
                this.onBeginGetCurrentMeterOutagesByBoundsDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentMeterOutagesByBounds);
            }
            if ((this.onEndGetCurrentMeterOutagesByBoundsDelegate == null)) {
                this.onEndGetCurrentMeterOutagesByBoundsDelegate = new EndOperationDelegate(this.OnEndGetCurrentMeterOutagesByBounds);
            }
            if ((this.onGetCurrentMeterOutagesByBoundsCompletedDelegate == null)) {
                this.onGetCurrentMeterOutagesByBoundsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentMeterOutagesByBoundsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentMeterOutagesByBoundsDelegate, new object[] {
                        left,
                        top,
                        right,
                        bottom,
                        usr}, this.onEndGetCurrentMeterOutagesByBoundsDelegate, this.onGetCurrentMeterOutagesByBoundsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The type string is passed to the service unchanged. This client does no check on its
        /// value.
        /// </summary>
        public System.Collections.Generic.List<MapOutage> GetCurrentOutagesForMap(VellaNia.Exposer.VellaniaServRef.User usr, string type) {
            return base.Channel.GetCurrentOutagesForMap(usr, type);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentOutagesForMap(VellaNia.Exposer.VellaniaServRef.User usr, string type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentOutagesForMap(usr, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<MapOutage> EndGetCurrentOutagesForMap(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentOutagesForMap(result);
        }
        
        /// <summary>
        /// usr is at index 0 and type at index 1. Casting a null element to string gives null
        /// without throwing, so a null type reaches the service as null.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentOutagesForMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string type = ((string)(inValues[1]));
            return this.BeginGetCurrentOutagesForMap(usr, type, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentOutagesForMap(System.IAsyncResult result) {
            System.Collections.Generic.List<MapOutage> retVal = this.EndGetCurrentOutagesForMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentOutagesForMapCompleted(object state) {
            if ((this.GetCurrentOutagesForMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentOutagesForMapCompleted(this, new VellaNia.Exposer.VellaniaServRef.GetCurrentOutagesForMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so overlapping calls made through this overload cannot be told
        /// apart in the Completed handler.
        /// </summary>
        public void GetCurrentOutagesForMapAsync(VellaNia.Exposer.VellaniaServRef.User usr, string type) {
            this.GetCurrentOutagesForMapAsync(usr, type, null);
        }
    }
}
