namespace VellaNia.Exposer.VellaniaServRef {
    /// <remarks/>
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Every operation here takes four forms: a blocking call, a Begin/End pair on the channel,
        /// an event-based Async method, and three private adapters (OnBegin, OnEnd,
        /// On...Completed). The adapters link the event-based form to the Begin/End pair through
        /// ClientBase.InvokeAsync. The rules noted below for PingMeter hold for every operation in
        /// this class.
        /// </summary>
        public void SetDefaultDashboardSettingsAsync(User usr, DashLayout layout, object userState) {
            if ((this.onBeginSetDefaultDashboardSettingsDelegate == null)) {
                this.onBeginSetDefaultDashboardSettingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSetDefaultDashboardSettings);
            }
            if ((this.onEndSetDefaultDashboardSettingsDelegate == null)) {
                this.onEndSetDefaultDashboardSettingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSetDefaultDashboardSettings);
            }
            if ((this.onSetDefaultDashboardSettingsCompletedDelegate == null)) {
                this.onSetDefaultDashboardSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDefaultDashboardSettingsCompleted);
            }
            // usr comes first and layout second in the array handed to
            // OnBeginSetDefaultDashboardSettings as inValues. Changing the order on one side only
            // breaks the call.
            base.InvokeAsync(this.onBeginSetDefaultDashboardSettingsDelegate, new object[] {
                        usr,
                        layout}, this.onEndSetDefaultDashboardSettingsDelegate, this.onSetDefaultDashboardSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call on the calling thread; use PingMeterAsync to keep a UI thread responsive.
        /// </summary>
        public MeterPowerStatus PingMeter(User usr, string meterNumber) {
            return base.Channel.PingMeter(usr, meterNumber);
        }
        
        /// <summary>
        /// The attribute only hides this from IntelliSense; the method stays public, and
        /// OnBeginPingMeter calls it. The IAsyncResult it returns must be passed to EndPingMeter on
        /// this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPingMeter(User usr, string meterNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPingMeter(usr, meterNumber, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeterPowerStatus EndPingMeter(System.IAsyncResult result) {
            return base.Channel.EndPingMeter(result);
        }
        
        private System.IAsyncResult OnBeginPingMeter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null usr or meterNumber passes through these reference casts unchanged. A slot
            // holding the wrong type throws InvalidCastException, which happens if PingMeterAsync
            // and this method disagree on order.
            User usr = ((User)(inValues[0]));
            string meterNumber = ((string)(inValues[1]));
            return this.BeginPingMeter(usr, meterNumber, callback, asyncState);
        }
        
        private object[] OnEndPingMeter(System.IAsyncResult result) {
            // If the channel's End call throws (a fault, timeout or communication error),
            // ClientBase catches the exception. It passes it to the completed callback as e.Error
            // with no results, so this adapter needs no try/catch of its own.
            MeterPowerStatus retVal = this.EndPingMeter(result);
            // The one-element array reaches OnPingMeterCompleted unchanged as e.Results. The
            // completed event args are built from it, so the return value must stay the only
            // element.
            return new object[] {
                    retVal};
        }
        
        private void OnPingMeterCompleted(object state) {
            // Only subscribers see the outcome. With no handler attached, the returned status and
            // any error are dropped without a trace. This runs through the SendOrPostCallback, so
            // it executes on the synchronization context that was current when PingMeterAsync was
            // called.
            if ((this.PingMeterCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.PingMeterCompleted(this, new PingMeterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingMeterAsync(User usr, string meterNumber) {
            // A null userState means concurrent calls made through this overload cannot be told
            // apart in the completed handler.
            this.PingMeterAsync(usr, meterNumber, null);
        }
        
        public void PingMeterAsync(User usr, string meterNumber, object userState) {
            // The three adapter delegates are built on first use and kept for the lifetime of this
            // client, so repeated calls allocate none. If two threads both reach these checks at
            // once, each builds an equivalent delegate, and whichever is stored behaves the same.
            if ((this.onBeginPingMeterDelegate == null)) {
                this.onBeginPingMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginPingMeter);
            }
            if ((this.onEndPingMeterDelegate == null)) {
                this.onEndPingMeterDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndPingMeter);
            }
            if ((this.onPingMeterCompletedDelegate == null)) {
                this.onPingMeterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingMeterCompleted);
            }
            // Returns at once; the result arrives later through PingMeterCompleted. Nothing here
            // orders completions, so with several calls in flight, userState (returned as
            // e.UserState) is what tells them apart.
            base.InvokeAsync(this.onBeginPingMeterDelegate, new object[] {
                        usr,
                        meterNumber}, this.onEndPingMeterDelegate, this.onPingMeterCompletedDelegate, userState);
        }
        
        public MeterPowerStatus PingMeterLocalTime(User usr, string meterNumber) {
            return base.Channel.PingMeterLocalTime(usr, meterNumber);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPingMeterLocalTime(User usr, string meterNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPingMeterLocalTime(usr, meterNumber, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeterPowerStatus EndPingMeterLocalTime(System.IAsyncResult result) {
            return base.Channel.EndPingMeterLocalTime(result);
        }
        
        private System.IAsyncResult OnBeginPingMeterLocalTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks in the order PingMeterLocalTimeAsync packs: usr, then meterNumber.
            User usr = ((User)(inValues[0]));
            string meterNumber = ((string)(inValues[1]));
            return this.BeginPingMeterLocalTime(usr, meterNumber, callback, asyncState);
        }
        
        private object[] OnEndPingMeterLocalTime(System.IAsyncResult result) {
            MeterPowerStatus retVal = this.EndPingMeterLocalTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPingMeterLocalTimeCompleted(object state) {
            if ((this.PingMeterLocalTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.PingMeterLocalTimeCompleted(this, new PingMeterLocalTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingMeterLocalTimeAsync(User usr, string meterNumber) {
            this.PingMeterLocalTimeAsync(usr, meterNumber, null);
        }
        
        /// <summary>
        /// Same shape as PingMeterAsync, with usr at index 0 and meterNumber at index 1. The result
        /// arrives through PingMeterLocalTimeCompleted, not PingMeterCompleted.
        /// </summary>
        public void PingMeterLocalTimeAsync(User usr, string meterNumber, object userState) {
            if ((this.onBeginPingMeterLocalTimeDelegate == null)) {
                this.onBeginPingMeterLocalTimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginPingMeterLocalTime);
            }
            if ((this.onEndPingMeterLocalTimeDelegate == null)) {
                this.onEndPingMeterLocalTimeDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndPingMeterLocalTime);
            }
            if ((this.onPingMeterLocalTimeCompletedDelegate == null)) {
                this.onPingMeterLocalTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingMeterLocalTimeCompleted);
            }
            base.InvokeAsync(this.onBeginPingMeterLocalTimeDelegate, new object[] {
                        usr,
                        meterNumber}, this.onEndPingMeterLocalTimeDelegate, this.onPingMeterLocalTimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// meterNumbers is sent as given; a null or empty list is not rejected on this side.
        /// </summary>
        public System.Collections.Generic.List<MeterPowerStatus> PingMeters(User usr, System.Collections.Generic.List<string> meterNumbers) {
            return base.Channel.PingMeters(usr, meterNumbers);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPingMeters(User usr, System.Collections.Generic.List<string> meterNumbers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPingMeters(usr, meterNumbers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<MeterPowerStatus> EndPingMeters(System.IAsyncResult result) {
            return base.Channel.EndPingMeters(result);
        }
        
        private System.IAsyncResult OnBeginPingMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Reference cast: a null list passes through, and anything other than List<string>
            // throws InvalidCastException.
            System.Collections.Generic.List<string> meterNumbers = ((System.Collections.Generic.List<string>)(inValues[1]));
            return this.BeginPingMeters(usr, meterNumbers, callback, asyncState);
        }
        
        private object[] OnEndPingMeters(System.IAsyncResult result) {
            // The returned list is passed on as it is to PingMetersCompleted subscribers, through
            // the args.
            System.Collections.Generic.List<MeterPowerStatus> retVal = this.EndPingMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPingMetersCompleted(object state) {
            if ((this.PingMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.PingMetersCompleted(this, new PingMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingMetersAsync(User usr, System.Collections.Generic.List<string> meterNumbers) {
            this.PingMetersAsync(usr, meterNumbers, null);
        }
        
        /// <summary>
        /// The same list instance is kept in the argument array until OnBeginPingMeters runs.
        /// Changing the list after this call returns can change what is sent.
        /// </summary>
        public void PingMetersAsync(User usr, System.Collections.Generic.List<string> meterNumbers, object userState) {
            if ((this.onBeginPingMetersDelegate == null)) {
                this.onBeginPingMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginPingMeters);
            }
            if ((this.onEndPingMetersDelegate == null)) {
                this.onEndPingMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndPingMeters);
            }
            if ((this.onPingMetersCompletedDelegate == null)) {
                this.onPingMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingMetersCompleted);
            }
            base.InvokeAsync(this.onBeginPingMetersDelegate, new object[] {
                        usr,
                        meterNumbers}, this.onEndPingMetersDelegate, this.onPingMetersCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<TemperatureReading> GetTemperaturesBetweenDates(User usr, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetTemperaturesBetweenDates(usr, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTemperaturesBetweenDates(User usr, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTemperaturesBetweenDates(usr, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<TemperatureReading> EndGetTemperaturesBetweenDates(System.IAsyncResult result) {
            return base.Channel.EndGetTemperaturesBetweenDates(result);
        }
        
        private System.IAsyncResult OnBeginGetTemperaturesBetweenDates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // DateTime was boxed into the object array, so this is an unboxing cast. It needs
            // exactly a boxed DateTime and throws if the slot holds null or any other type, such
            // as a DateTimeOffset.
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetTemperaturesBetweenDates(usr, startDate, endDate, callback, asyncState);
        }
        
        private object[] OnEndGetTemperaturesBetweenDates(System.IAsyncResult result) {
            System.Collections.Generic.List<TemperatureReading> retVal = this.EndGetTemperaturesBetweenDates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTemperaturesBetweenDatesCompleted(object state) {
            if ((this.GetTemperaturesBetweenDatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTemperaturesBetweenDatesCompleted(this, new GetTemperaturesBetweenDatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTemperaturesBetweenDatesAsync(User usr, System.DateTime startDate, System.DateTime endDate) {
            this.GetTemperaturesBetweenDatesAsync(usr, startDate, endDate, null);
        }
        
        public void GetTemperaturesBetweenDatesAsync(User usr, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetTemperaturesBetweenDatesDelegate == null)) {
                this.onBeginGetTemperaturesBetweenDatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTemperaturesBetweenDates);
            }
            if ((this.onEndGetTemperaturesBetweenDatesDelegate == null)) {
                this.onEndGetTemperaturesBetweenDatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTemperaturesBetweenDates);
            }
            if ((this.onGetTemperaturesBetweenDatesCompletedDelegate == null)) {
                this.onGetTemperaturesBetweenDatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTemperaturesBetweenDatesCompleted);
            }
            // startDate goes at index 1 and endDate at index 2, the order
            // OnBeginGetTemperaturesBetweenDates reads them. Both are DateTime, so a swap on one
            // side alone goes unnoticed by the casts. Nothing on this side checks that startDate
            // comes before endDate; both go to the service as given.
            base.InvokeAsync(this.onBeginGetTemperaturesBetweenDatesDelegate, new object[] {
                        usr,
                        startDate,
                        endDate}, this.onEndGetTemperaturesBetweenDatesDelegate, this.onGetTemperaturesBetweenDatesCompletedDelegate, userState);
        }
        
        public TemperatureReading GetTemperatureForInterval(User usr, System.DateTime date) {
            return base.Channel.GetTemperatureForInterval(usr, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTemperatureForInterval(User usr, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTemperatureForInterval(usr, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TemperatureReading EndGetTemperatureForInterval(System.IAsyncResult result) {
            return base.Channel.EndGetTemperatureForInterval(result);
        }
        
        private System.IAsyncResult OnBeginGetTemperatureForInterval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Unboxing cast, as in the other DateTime slots; a null or differently typed slot
            // throws.
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginGetTemperatureForInterval(usr, date, callback, asyncState);
        }
        
        private object[] OnEndGetTemperatureForInterval(System.IAsyncResult result) {
            TemperatureReading retVal = this.EndGetTemperatureForInterval(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTemperatureForIntervalCompleted(object state) {
            if ((this.GetTemperatureForIntervalCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTemperatureForIntervalCompleted(this, new GetTemperatureForIntervalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTemperatureForIntervalAsync(User usr, System.DateTime date) {
            this.GetTemperatureForIntervalAsync(usr, date, null);
        }
        
        /// <summary>
        /// date is boxed at index 1, where OnBeginGetTemperatureForInterval unboxes it.
        /// </summary>
        public void GetTemperatureForIntervalAsync(User usr, System.DateTime date, object userState) {
            if ((this.onBeginGetTemperatureForIntervalDelegate == null)) {
                this.onBeginGetTemperatureForIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTemperatureForInterval);
            }
            if ((this.onEndGetTemperatureForIntervalDelegate == null)) {
                this.onEndGetTemperatureForIntervalDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTemperatureForInterval);
            }
            if ((this.onGetTemperatureForIntervalCompletedDelegate == null)) {
                this.onGetTemperatureForIntervalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTemperatureForIntervalCompleted);
            }
            base.InvokeAsync(this.onBeginGetTemperatureForIntervalDelegate, new object[] {
                        usr,
                        date}, this.onEndGetTemperatureForIntervalDelegate, this.onGetTemperatureForIntervalCompletedDelegate, userState);
        }
        
        public System.DateTime GetModelStartDate(User usr) {
            return base.Channel.GetModelStartDate(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelStartDate(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelStartDate(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetModelStartDate(System.IAsyncResult result) {
            return base.Channel.EndGetModelStartDate(result);
        }
        
        private System.IAsyncResult OnBeginGetModelStartDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // The only input, so inValues holds one element. Adding a parameter means extending
            // both this unpack and the array built in GetModelStartDateAsync.
            return this.BeginGetModelStartDate(usr, callback, asyncState);
        }
        
        private object[] OnEndGetModelStartDate(System.IAsyncResult result) {
            // DateTime is boxed into the result array. When the End call throws, no array exists,
            // and subscribers get e.Error instead.
            System.DateTime retVal = this.EndGetModelStartDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModelStartDateCompleted(object state) {
            if ((this.GetModelStartDateCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModelStartDateCompleted(this, new GetModelStartDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModelStartDateAsync(User usr) {
            this.GetModelStartDateAsync(usr, null);
        }
        
        public void GetModelStartDateAsync(User usr, object userState) {
            if ((this.onBeginGetModelStartDateDelegate == null)) {
                this.onBeginGetModelStartDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetModelStartDate);
            }
            if ((this.onEndGetModelStartDateDelegate == null)) {
                this.onEndGetModelStartDateDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetModelStartDate);
            }
            if ((this.onGetModelStartDateCompletedDelegate == null)) {
                this.onGetModelStartDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelStartDateCompleted);
            }
            // Single-element array holding usr, read back at index 0 by OnBeginGetModelStartDate.
            base.InvokeAsync(this.onBeginGetModelStartDateDelegate, new object[] {
                        usr}, this.onEndGetModelStartDateDelegate, this.onGetModelStartDateCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Meter> GetMetersWithoutReadingsForXDays(User usr, int xDays) {
            return base.Channel.GetMetersWithoutReadingsForXDays(usr, xDays);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetersWithoutReadingsForXDays(User usr, int xDays, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetersWithoutReadingsForXDays(usr, xDays, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Meter> EndGetMetersWithoutReadingsForXDays(System.IAsyncResult result) {
            return base.Channel.EndGetMetersWithoutReadingsForXDays(result);
        }
        
        private System.IAsyncResult OnBeginGetMetersWithoutReadingsForXDays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Unboxing cast from the boxed int. xDays is not range-checked on this side, so zero
            // or a negative count reaches the service unchanged.
            int xDays = ((int)(inValues[1]));
            return this.BeginGetMetersWithoutReadingsForXDays(usr, xDays, callback, asyncState);
        }
        
        private object[] OnEndGetMetersWithoutReadingsForXDays(System.IAsyncResult result) {
            System.Collections.Generic.List<Meter> retVal = this.EndGetMetersWithoutReadingsForXDays(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMetersWithoutReadingsForXDaysCompleted(object state) {
            if ((this.GetMetersWithoutReadingsForXDaysCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMetersWithoutReadingsForXDaysCompleted(this, new GetMetersWithoutReadingsForXDaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMetersWithoutReadingsForXDaysAsync(User usr, int xDays) {
            this.GetMetersWithoutReadingsForXDaysAsync(usr, xDays, null);
        }
        
        public void GetMetersWithoutReadingsForXDaysAsync(User usr, int xDays, object userState) {
            if ((this.onBeginGetMetersWithoutReadingsForXDaysDelegate == null)) {
                this.onBeginGetMetersWithoutReadingsForXDaysDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMetersWithoutReadingsForXDays);
            }
            if ((this.onEndGetMetersWithoutReadingsForXDaysDelegate == null)) {
                this.onEndGetMetersWithoutReadingsForXDaysDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMetersWithoutReadingsForXDays);
            }
            if ((this.onGetMetersWithoutReadingsForXDaysCompletedDelegate == null)) {
                this.onGetMetersWithoutReadingsForXDaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetersWithoutReadingsForXDaysCompleted);
            }
            // xDays is boxed here and unboxed as int in OnBeginGetMetersWithoutReadingsForXDays.
            // Changing its type on one side only makes that cast throw.
            base.InvokeAsync(this.onBeginGetMetersWithoutReadingsForXDaysDelegate, new object[] {
                        usr,
                        xDays}, this.onEndGetMetersWithoutReadingsForXDaysDelegate, this.onGetMetersWithoutReadingsForXDaysCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> GetMeterModelCDRDiscrepancies(User usr) {
            return base.Channel.GetMeterModelCDRDiscrepancies(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeterModelCDRDiscrepancies(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeterModelCDRDiscrepancies(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> EndGetMeterModelCDRDiscrepancies(System.IAsyncResult result) {
            return base.Channel.EndGetMeterModelCDRDiscrepancies(result);
        }
        
        private System.IAsyncResult OnBeginGetMeterModelCDRDiscrepancies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Like GetModelStartDate, this operation takes only usr, so inValues has a single
            // element.
            return this.BeginGetMeterModelCDRDiscrepancies(usr, callback, asyncState);
        }
        
        private object[] OnEndGetMeterModelCDRDiscrepancies(System.IAsyncResult result) {
            // The dictionary reference goes into the result array as it is, with nothing wrapped
            // or filtered on this side.
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Meter>> retVal = this.EndGetMeterModelCDRDiscrepancies(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeterModelCDRDiscrepanciesCompleted(object state) {
            if ((this.GetMeterModelCDRDiscrepanciesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeterModelCDRDiscrepanciesCompleted(this, new GetMeterModelCDRDiscrepanciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeterModelCDRDiscrepanciesAsync(User usr) {
            this.GetMeterModelCDRDiscrepanciesAsync(usr, null);
        }
        
        public void GetMeterModelCDRDiscrepanciesAsync(User usr, object userState) {
            if ((this.onBeginGetMeterModelCDRDiscrepanciesDelegate == null)) {
                this.onBeginGetMeterModelCDRDiscrepanciesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetMeterModelCDRDiscrepancies);
            }
            if ((this.onEndGetMeterModelCDRDiscrepanciesDelegate == null)) {
                this.onEndGetMeterModelCDRDiscrepanciesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetMeterModelCDRDiscrepancies);
            }
            if ((this.onGetMeterModelCDRDiscrepanciesCompletedDelegate == null)) {
                this.onGetMeterModelCDRDiscrepanciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeterModelCDRDiscrepanciesCompleted);
            }
            // Single-element array; the order must match OnBeginGetMeterModelCDRDiscrepancies,
            // which reads index 0.
            base.InvokeAsync(this.onBeginGetMeterModelCDRDiscrepanciesDelegate, new object[] {
                        usr}, this.onEndGetMeterModelCDRDiscrepanciesDelegate, this.onGetMeterModelCDRDiscrepanciesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ReturnMessage> UpdateMonitoredMeters(User usr, System.Collections.Generic.List<string> monitored_meters, System.Collections.Generic.List<string> inferred_meters) {
            return base.Channel.UpdateMonitoredMeters(usr, monitored_meters, inferred_meters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateMonitoredMeters(User usr, System.Collections.Generic.List<string> monitored_meters, System.Collections.Generic.List<string> inferred_meters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMonitoredMeters(usr, monitored_meters, inferred_meters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ReturnMessage> EndUpdateMonitoredMeters(System.IAsyncResult result) {
            return base.Channel.EndUpdateMonitoredMeters(result);
        }
        
        private System.IAsyncResult OnBeginUpdateMonitoredMeters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            // Index 1 is monitored_meters and index 2 is inferred_meters, matching
            // UpdateMonitoredMetersAsync. Both casts accept either list, so only this pairing
            // keeps them apart.
            System.Collections.Generic.List<string> monitored_meters = ((System.Collections.Generic.List<string>)(inValues[1]));
            System.Collections.Generic.List<string> inferred_meters = ((System.Collections.Generic.List<string>)(inValues[2]));
            return this.BeginUpdateMonitoredMeters(usr, monitored_meters, inferred_meters, callback, asyncState);
        }
        
        private object[] OnEndUpdateMonitoredMeters(System.IAsyncResult result) {
            // The list of return messages reaches subscribers through
            // UpdateMonitoredMetersCompleted. If the End call throws, subscribers get e.Error
            // instead.
            System.Collections.Generic.List<ReturnMessage> retVal = this.EndUpdateMonitoredMeters(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateMonitoredMetersCompleted(object state) {
            // With no subscriber, the update still runs on the service, but its returned messages
            // and any error are discarded on this side.
            if ((this.UpdateMonitoredMetersCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateMonitoredMetersCompleted(this, new UpdateMonitoredMetersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateMonitoredMetersAsync(User usr, System.Collections.Generic.List<string> monitored_meters, System.Collections.Generic.List<string> inferred_meters) {
            // No userState, so this call's completion cannot be matched to its inputs if other
            // updates are in flight.
            this.UpdateMonitoredMetersAsync(usr, monitored_meters, inferred_meters, null);
        }
        
        public void UpdateMonitoredMetersAsync(User usr, System.Collections.Generic.List<string> monitored_meters, System.Collections.Generic.List<string> inferred_meters, object userState) {
            if ((this.onBeginUpdateMonitoredMetersDelegate == null)) {
                this.onBeginUpdateMonitoredMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginUpdateMonitoredMeters);
            }
            if ((this.onEndUpdateMonitoredMetersDelegate == null)) {
                this.onEndUpdateMonitoredMetersDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndUpdateMonitoredMeters);
            }
            if ((this.onUpdateMonitoredMetersCompletedDelegate == null)) {
                this.onUpdateMonitoredMetersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMonitoredMetersCompleted);
            }
            // The array order is the contract with OnBeginUpdateMonitoredMeters: monitored_meters
            // sits at index 1 and inferred_meters at index 2. Both are List<string>, so swapping
            // them on only one side still compiles and the casts still succeed. The service then
            // receives the two lists exchanged.
            base.InvokeAsync(this.onBeginUpdateMonitoredMetersDelegate, new object[] {
                        usr,
                        monitored_meters,
                        inferred_meters}, this.onEndUpdateMonitoredMetersDelegate, this.onUpdateMonitoredMetersCompletedDelegate, userState);
        }
    }
}
