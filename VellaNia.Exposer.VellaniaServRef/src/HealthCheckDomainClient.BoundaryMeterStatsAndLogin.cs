namespace VellaNia.Exposer.VellaniaServRef {
    using System;

    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts once the load-statistics call
        /// ends. If no handler is subscribed to GetAllBoundaryMeterLoadMinMaxAvgCompleted, the
        /// results and any captured error are dropped and nothing is thrown.
        /// </summary>
        private void OnGetAllBoundaryMeterLoadMinMaxAvgCompleted(object state) {
            if ((this.GetAllBoundaryMeterLoadMinMaxAvgCompleted != null)) {
                // The cast relies on InvokeAsync posting its InvokeAsyncCompletedEventArgs as the
                // callback state. Results is the object[] built by the end delegate, and Error
                // holds whatever that end step threw.
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllBoundaryMeterLoadMinMaxAvgCompleted(this, new GetAllBoundaryMeterLoadMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. With a null state, handlers cannot
        /// tell overlapping calls of this operation apart by e.UserState.
        /// </summary>
        public void GetAllBoundaryMeterLoadMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr) {
            this.GetAllBoundaryMeterLoadMinMaxAvgAsync(startDate, endDate, usr, null);
        }

        /// <summary>
        /// Event-based entry point for the all-meter load statistics. It returns at once, and the
        /// outcome arrives only through GetAllBoundaryMeterLoadMinMaxAvgCompleted.
        /// </summary>
        public void GetAllBoundaryMeterLoadMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
            // Each delegate is built on first use and kept in a field, so later calls on the same
            // client reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetAllBoundaryMeterLoadMinMaxAvgDelegate == null)) {
                this.onBeginGetAllBoundaryMeterLoadMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetAllBoundaryMeterLoadMinMaxAvg);
            }
            if ((this.onEndGetAllBoundaryMeterLoadMinMaxAvgDelegate == null)) {
                this.onEndGetAllBoundaryMeterLoadMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetAllBoundaryMeterLoadMinMaxAvg);
            }
            if ((this.onGetAllBoundaryMeterLoadMinMaxAvgCompletedDelegate == null)) {
                this.onGetAllBoundaryMeterLoadMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllBoundaryMeterLoadMinMaxAvgCompleted);
            }
            // The array order startDate, endDate, usr is a contract with the begin delegate, which
            // reads the values back by index 0, 1 and 2 and casts them.
            base.InvokeAsync(this.onBeginGetAllBoundaryMeterLoadMinMaxAvgDelegate, new object[] {
                        startDate,
                        endDate,
                        usr}, this.onEndGetAllBoundaryMeterLoadMinMaxAvgDelegate, this.onGetAllBoundaryMeterLoadMinMaxAvgCompletedDelegate, userState);
        }

		/// <summary>
		/// Synchronous form that blocks until the reply arrives. A fault from the service or the
		/// channel surfaces directly to the caller here, whereas the Async form delivers it in
		/// e.Error.
		/// </summary>
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> GetAllBoundaryMeterVoltageMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr) {
			return base.Channel.GetAllBoundaryMeterVoltageMinMaxAvg(startDate, endDate, usr);
		}
		
		/// <summary>
		/// The Advanced setting hides this member from IntelliSense by default. The IAsyncResult it
		/// returns is the value to hand back to EndGetAllBoundaryMeterVoltageMinMaxAvg.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetAllBoundaryMeterVoltageMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetAllBoundaryMeterVoltageMinMaxAvg(startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// Completes the call begun by BeginGetAllBoundaryMeterVoltageMinMaxAvg and yields the list
		/// the service returned. A failure of the remote call is raised from here.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> EndGetAllBoundaryMeterVoltageMinMaxAvg(System.IAsyncResult result) {
			return base.Channel.EndGetAllBoundaryMeterVoltageMinMaxAvg(result);
		}
		
		/// <summary>
		/// Reverses the packing done in GetAllBoundaryMeterVoltageMinMaxAvgAsync. For the array
		/// {start, end, usr}, index 0 becomes startDate, index 1 becomes endDate and index 2
		/// becomes usr. A value of the wrong type at any index throws InvalidCastException here.
		/// </summary>
		private System.IAsyncResult OnBeginGetAllBoundaryMeterVoltageMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
			System.DateTime startDate = ((System.DateTime)(inValues[0]));
			System.DateTime endDate = ((System.DateTime)(inValues[1]));
			User usr = ((User)(inValues[2]));
			return this.BeginGetAllBoundaryMeterVoltageMinMaxAvg(startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the single return value in a one-element array. InvokeAsync passes this array on
		/// as e.Results for the completed-event args.
		/// </summary>
		private object[] OnEndGetAllBoundaryMeterVoltageMinMaxAvg(System.IAsyncResult result) {
			System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> retVal = this.EndGetAllBoundaryMeterVoltageMinMaxAvg(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Posted by InvokeAsync after the voltage call ends. It copies Results, Error, Cancelled
		/// and UserState into the operation-specific event args, and raises nothing when no handler
		/// is attached.
		/// </summary>
		private void OnGetAllBoundaryMeterVoltageMinMaxAvgCompleted(object state) {
			if ((this.GetAllBoundaryMeterVoltageMinMaxAvgCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.GetAllBoundaryMeterVoltageMinMaxAvgCompleted(this, new GetAllBoundaryMeterVoltageMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetAllBoundaryMeterVoltageMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr) {
			this.GetAllBoundaryMeterVoltageMinMaxAvgAsync(startDate, endDate, usr, null);
		}

		/// <summary>
		/// Same lazy-delegate and InvokeAsync sequence as the load variant. Only the delegate
		/// fields, the begin/end pair and the event differ.
		/// </summary>
		public void GetAllBoundaryMeterVoltageMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
			if ((this.onBeginGetAllBoundaryMeterVoltageMinMaxAvgDelegate == null)) {
				this.onBeginGetAllBoundaryMeterVoltageMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetAllBoundaryMeterVoltageMinMaxAvg);
			}
			if ((this.onEndGetAllBoundaryMeterVoltageMinMaxAvgDelegate == null)) {
				this.onEndGetAllBoundaryMeterVoltageMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetAllBoundaryMeterVoltageMinMaxAvg);
			}
			if ((this.onGetAllBoundaryMeterVoltageMinMaxAvgCompletedDelegate == null)) {
				this.onGetAllBoundaryMeterVoltageMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllBoundaryMeterVoltageMinMaxAvgCompleted);
			}
			// Three values at positions 0 to 2. These must stay in the order
			// OnBeginGetAllBoundaryMeterVoltageMinMaxAvg reads them.
			base.InvokeAsync(this.onBeginGetAllBoundaryMeterVoltageMinMaxAvgDelegate, new object[] {
						startDate,
						endDate,
						usr}, this.onEndGetAllBoundaryMeterVoltageMinMaxAvgDelegate, this.onGetAllBoundaryMeterVoltageMinMaxAvgCompletedDelegate, userState);
		}

		/// <summary>
		/// Synchronous all-meter SCADA statistics. The signature and result type match the voltage
		/// variant, so only the channel operation called differs.
		/// </summary>
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> GetAllBoundaryMeterScadaMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr) {
			return base.Channel.GetAllBoundaryMeterScadaMinMaxAvg(startDate, endDate, usr);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half for the SCADA statistics. Its IAsyncResult is meant for
		/// EndGetAllBoundaryMeterScadaMinMaxAvg.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetAllBoundaryMeterScadaMinMaxAvg(System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetAllBoundaryMeterScadaMinMaxAvg(startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// End half for the SCADA statistics. It returns the list for the call identified by
		/// result, and any remote failure is raised here.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> EndGetAllBoundaryMeterScadaMinMaxAvg(System.IAsyncResult result) {
			return base.Channel.EndGetAllBoundaryMeterScadaMinMaxAvg(result);
		}
		
		/// <summary>
		/// Unpacks the SCADA arguments by position, with startDate at 0, endDate at 1 and usr at 2.
		/// These indices are tied to the array built in GetAllBoundaryMeterScadaMinMaxAvgAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetAllBoundaryMeterScadaMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
			System.DateTime startDate = ((System.DateTime)(inValues[0]));
			System.DateTime endDate = ((System.DateTime)(inValues[1]));
			User usr = ((User)(inValues[2]));
			return this.BeginGetAllBoundaryMeterScadaMinMaxAvg(startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// Puts the SCADA list into a one-element array so InvokeAsync can carry it as e.Results.
		/// </summary>
		private object[] OnEndGetAllBoundaryMeterScadaMinMaxAvg(System.IAsyncResult result) {
			System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> retVal = this.EndGetAllBoundaryMeterScadaMinMaxAvg(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Completion callback for the SCADA statistics. It raises
		/// GetAllBoundaryMeterScadaMinMaxAvgCompleted only when a handler is subscribed.
		/// </summary>
		private void OnGetAllBoundaryMeterScadaMinMaxAvgCompleted(object state) {
			if ((this.GetAllBoundaryMeterScadaMinMaxAvgCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.GetAllBoundaryMeterScadaMinMaxAvgCompleted(this, new GetAllBoundaryMeterScadaMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetAllBoundaryMeterScadaMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr) {
			this.GetAllBoundaryMeterScadaMinMaxAvgAsync(startDate, endDate, usr, null);
		}

		/// <summary>
		/// Event-based SCADA request. The three delegate fields are filled on first use and shared
		/// by every later call on this client.
		/// </summary>
		public void GetAllBoundaryMeterScadaMinMaxAvgAsync(System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
			if ((this.onBeginGetAllBoundaryMeterScadaMinMaxAvgDelegate == null)) {
				this.onBeginGetAllBoundaryMeterScadaMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetAllBoundaryMeterScadaMinMaxAvg);
			}
			if ((this.onEndGetAllBoundaryMeterScadaMinMaxAvgDelegate == null)) {
				this.onEndGetAllBoundaryMeterScadaMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetAllBoundaryMeterScadaMinMaxAvg);
			}
			if ((this.onGetAllBoundaryMeterScadaMinMaxAvgCompletedDelegate == null)) {
				this.onGetAllBoundaryMeterScadaMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllBoundaryMeterScadaMinMaxAvgCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllBoundaryMeterScadaMinMaxAvgDelegate, new object[] {
						startDate,
						endDate,
						usr}, this.onEndGetAllBoundaryMeterScadaMinMaxAvgDelegate, this.onGetAllBoundaryMeterScadaMinMaxAvgCompletedDelegate, userState);
		}

		/// <summary>
		/// Single-meter variant. meterNum comes first, ahead of the date range and usr, and is
		/// passed unchanged to the channel.
		/// </summary>
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> GetBMVoltageMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			return base.Channel.GetBMVoltageMinMaxAvg(meterNum, startDate, endDate, usr);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half for single-meter voltage. The extra meterNum parameter
		/// sits before the date range.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetBMVoltageMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetBMVoltageMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// End half for single-meter voltage. It returns the list produced for the call that result
		/// identifies.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> EndGetBMVoltageMinMaxAvg(System.IAsyncResult result) {
			return base.Channel.EndGetBMVoltageMinMaxAvg(result);
		}
		
		/// <summary>
		/// Because meterNum occupies index 0, the other indices shift by one. For {"M1", start,
		/// end, usr}, meterNum is "M1", startDate is index 1, endDate is index 2 and usr is index
		/// 3.
		/// </summary>
		private System.IAsyncResult OnBeginGetBMVoltageMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string meterNum = ((string)(inValues[0]));
			System.DateTime startDate = ((System.DateTime)(inValues[1]));
			System.DateTime endDate = ((System.DateTime)(inValues[2]));
			User usr = ((User)(inValues[3]));
			return this.BeginGetBMVoltageMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// One-element wrapper of the voltage list, passed on as e.Results.
		/// </summary>
		private object[] OnEndGetBMVoltageMinMaxAvg(System.IAsyncResult result) {
			System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> retVal = this.EndGetBMVoltageMinMaxAvg(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises GetBMVoltageMinMaxAvgCompleted with the outcome of the single-meter voltage call.
		/// With no subscriber the outcome is discarded.
		/// </summary>
		private void OnGetBMVoltageMinMaxAvgCompleted(object state) {
			if ((this.GetBMVoltageMinMaxAvgCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.GetBMVoltageMinMaxAvgCompleted(this, new GetBMVoltageMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetBMVoltageMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			this.GetBMVoltageMinMaxAvgAsync(meterNum, startDate, endDate, usr, null);
		}

		/// <summary>
		/// Event-based single-meter voltage request. It caches its three delegates and then queues
		/// the call through InvokeAsync.
		/// </summary>
		public void GetBMVoltageMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
			if ((this.onBeginGetBMVoltageMinMaxAvgDelegate == null)) {
				this.onBeginGetBMVoltageMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetBMVoltageMinMaxAvg);
			}
			if ((this.onEndGetBMVoltageMinMaxAvgDelegate == null)) {
				this.onEndGetBMVoltageMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetBMVoltageMinMaxAvg);
			}
			if ((this.onGetBMVoltageMinMaxAvgCompletedDelegate == null)) {
				this.onGetBMVoltageMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBMVoltageMinMaxAvgCompleted);
			}
			// Four values, with meterNum first. Reordering them would make the casts in
			// OnBeginGetBMVoltageMinMaxAvg fail, because a string would land where a DateTime is
			// expected.
			base.InvokeAsync(this.onBeginGetBMVoltageMinMaxAvgDelegate, new object[] {
						meterNum,
						startDate,
						endDate,
						usr}, this.onEndGetBMVoltageMinMaxAvgDelegate, this.onGetBMVoltageMinMaxAvgCompletedDelegate, userState);
		}

		/// <summary>
		/// Synchronous single-meter SCADA statistics for the given meter number and date range.
		/// </summary>
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> GetBMScadaMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			return base.Channel.GetBMScadaMinMaxAvg(meterNum, startDate, endDate, usr);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half for single-meter SCADA. The argument order is meterNum,
		/// startDate, endDate, usr.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetBMScadaMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetBMScadaMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// End half for single-meter SCADA. It yields the returned list or raises the call's
		/// failure.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> EndGetBMScadaMinMaxAvg(System.IAsyncResult result) {
			return base.Channel.EndGetBMScadaMinMaxAvg(result);
		}
		
		/// <summary>
		/// Reads meterNum from index 0, the dates from 1 and 2, and usr from 3, matching the array
		/// built in GetBMScadaMinMaxAvgAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetBMScadaMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string meterNum = ((string)(inValues[0]));
			System.DateTime startDate = ((System.DateTime)(inValues[1]));
			System.DateTime endDate = ((System.DateTime)(inValues[2]));
			User usr = ((User)(inValues[3]));
			return this.BeginGetBMScadaMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the single-meter SCADA list for InvokeAsync's completion args.
		/// </summary>
		private object[] OnEndGetBMScadaMinMaxAvg(System.IAsyncResult result) {
			System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> retVal = this.EndGetBMScadaMinMaxAvg(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Completion callback for single-meter SCADA. It raises GetBMScadaMinMaxAvgCompleted only
		/// if that event has handlers.
		/// </summary>
		private void OnGetBMScadaMinMaxAvgCompleted(object state) {
			if ((this.GetBMScadaMinMaxAvgCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.GetBMScadaMinMaxAvgCompleted(this, new GetBMScadaMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetBMScadaMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			this.GetBMScadaMinMaxAvgAsync(meterNum, startDate, endDate, usr, null);
		}

		/// <summary>
		/// Event-based single-meter SCADA request, using the same lazy delegate caching as the
		/// other operations.
		/// </summary>
		public void GetBMScadaMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
			if ((this.onBeginGetBMScadaMinMaxAvgDelegate == null)) {
				this.onBeginGetBMScadaMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetBMScadaMinMaxAvg);
			}
			if ((this.onEndGetBMScadaMinMaxAvgDelegate == null)) {
				this.onEndGetBMScadaMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetBMScadaMinMaxAvg);
			}
			if ((this.onGetBMScadaMinMaxAvgCompletedDelegate == null)) {
				this.onGetBMScadaMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBMScadaMinMaxAvgCompleted);
			}
			base.InvokeAsync(this.onBeginGetBMScadaMinMaxAvgDelegate, new object[] {
						meterNum,
						startDate,
						endDate,
						usr}, this.onEndGetBMScadaMinMaxAvgDelegate, this.onGetBMScadaMinMaxAvgCompletedDelegate, userState);
		}

		/// <summary>
		/// Synchronous single-meter load statistics. It blocks until the service replies.
		/// </summary>
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> GetBMLoadMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			return base.Channel.GetBMLoadMinMaxAvg(meterNum, startDate, endDate, usr);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half for single-meter load.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetBMLoadMinMaxAvg(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetBMLoadMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// End half for single-meter load. It returns the list or raises the call's failure.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> EndGetBMLoadMinMaxAvg(System.IAsyncResult result) {
			return base.Channel.EndGetBMLoadMinMaxAvg(result);
		}
		
		/// <summary>
		/// Positional unpacking for single-meter load: meterNum at index 0, dates at 1 and 2, usr
		/// at 3.
		/// </summary>
		private System.IAsyncResult OnBeginGetBMLoadMinMaxAvg(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string meterNum = ((string)(inValues[0]));
			System.DateTime startDate = ((System.DateTime)(inValues[1]));
			System.DateTime endDate = ((System.DateTime)(inValues[2]));
			User usr = ((User)(inValues[3]));
			return this.BeginGetBMLoadMinMaxAvg(meterNum, startDate, endDate, usr, callback, asyncState);
		}
		
		/// <summary>
		/// One-element wrapper so the load list travels as e.Results.
		/// </summary>
		private object[] OnEndGetBMLoadMinMaxAvg(System.IAsyncResult result) {
			System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.BoundaryMeterMinMaxAvg> retVal = this.EndGetBMLoadMinMaxAvg(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Checks and raises the field getBMLoadMinMaxAvgCompleted rather than a capitalised event
		/// name. Handlers attached to that field are the ones that receive the result.
		/// </summary>
		private void OnGetBMLoadMinMaxAvgCompleted(object state) {
			if ((this.getBMLoadMinMaxAvgCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.getBMLoadMinMaxAvgCompleted(this, new GetBMLoadMinMaxAvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetBMLoadMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr) {
			this.GetBMLoadMinMaxAvgAsync(meterNum, startDate, endDate, usr, null);
		}

		/// <summary>
		/// Event-based single-meter load request. Its argument array must keep the meterNum,
		/// startDate, endDate, usr order.
		/// </summary>
		public void GetBMLoadMinMaxAvgAsync(string meterNum, System.DateTime startDate, System.DateTime endDate, User usr, object userState) {
			if ((this.onBeginGetBMLoadMinMaxAvgDelegate == null)) {
				this.onBeginGetBMLoadMinMaxAvgDelegate = new BeginOperationDelegate(this.OnBeginGetBMLoadMinMaxAvg);
			}
			if ((this.onEndGetBMLoadMinMaxAvgDelegate == null)) {
				this.onEndGetBMLoadMinMaxAvgDelegate = new EndOperationDelegate(this.OnEndGetBMLoadMinMaxAvg);
			}
			if ((this.onGetBMLoadMinMaxAvgCompletedDelegate == null)) {
				this.onGetBMLoadMinMaxAvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBMLoadMinMaxAvgCompleted);
			}
			base.InvokeAsync(this.onBeginGetBMLoadMinMaxAvgDelegate, new object[] {
						meterNum,
						startDate,
						endDate,
						usr}, this.onEndGetBMLoadMinMaxAvgDelegate, this.onGetBMLoadMinMaxAvgCompletedDelegate, userState);
		}

		/// <summary>
		/// Sends userName and password to the service and returns its User result. That is the same
		/// type each statistics operation above takes as usr.
		/// </summary>
		public User IsValidUser(string userName, string password) {
			return base.Channel.IsValidUser(userName, password);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half of the user check. The credentials are passed to the
		/// channel unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginIsValidUser(string userName, string password, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginIsValidUser(userName, password, callback, asyncState);
		}
		
		/// <summary>
		/// End half of the user check. It returns the User produced by the service for this call.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public User EndIsValidUser(System.IAsyncResult result) {
			return base.Channel.EndIsValidUser(result);
		}
		
		/// <summary>
		/// Both values are strings, so swapping their order in IsValidUserAsync would not throw
		/// here. The user name and password would silently trade places.
		/// </summary>
		private System.IAsyncResult OnBeginIsValidUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string userName = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			return this.BeginIsValidUser(userName, password, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the returned User so it reaches the completed handler as e.Results.
		/// </summary>
		private object[] OnEndIsValidUser(System.IAsyncResult result) {
			User retVal = this.EndIsValidUser(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the field isValidUserCompleted with the result or error of the user check, and
		/// does nothing when no handler is set.
		/// </summary>
		private void OnIsValidUserCompleted(object state) {
			if ((this.isValidUserCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.isValidUserCompleted(this, new IsValidUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void IsValidUserAsync(string userName, string password) {
			this.IsValidUserAsync(userName, password, null);
		}

		/// <summary>
		/// Event-based user check. It queues the call through InvokeAsync with the two credentials
		/// in the order userName, password.
		/// </summary>
		public void IsValidUserAsync(string userName, string password, object userState) {
			if ((this.onBeginIsValidUserDelegate == null)) {
				this.onBeginIsValidUserDelegate = new BeginOperationDelegate(this.OnBeginIsValidUser);
			}
			if ((this.onEndIsValidUserDelegate == null)) {
				this.onEndIsValidUserDelegate = new EndOperationDelegate(this.OnEndIsValidUser);
			}
			if ((this.onIsValidUserCompletedDelegate == null)) {
				this.onIsValidUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidUserCompleted);
			}
			base.InvokeAsync(this.onBeginIsValidUserDelegate, new object[] {
						userName,
						password}, this.onEndIsValidUserDelegate, this.onIsValidUserCompletedDelegate, userState);
		}

		/// <summary>
		/// Fetches WindowsAppStartupData for the given User through the channel, blocking until the
		/// reply.
		/// </summary>
		public WindowsAppStartupData GetWindowsAppStartupData(User usr) {
			return base.Channel.GetWindowsAppStartupData(usr);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half for the startup data request.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetWindowsAppStartupData(User usr, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetWindowsAppStartupData(usr, callback, asyncState);
		}
		
		/// <summary>
		/// End half for the startup data request. It yields the WindowsAppStartupData for the call
		/// or raises its failure.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public WindowsAppStartupData EndGetWindowsAppStartupData(System.IAsyncResult result) {
			return base.Channel.EndGetWindowsAppStartupData(result);
		}
		
		/// <summary>
		/// The only argument sits at index 0 and must be a User, or the cast throws.
		/// </summary>
		private System.IAsyncResult OnBeginGetWindowsAppStartupData(object[] inValues, System.AsyncCallback callback, object asyncState) {
			User usr = ((User)(inValues[0]));
			return this.BeginGetWindowsAppStartupData(usr, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the startup data in a one-element array for e.Results.
		/// </summary>
		private object[] OnEndGetWindowsAppStartupData(System.IAsyncResult result) {
			WindowsAppStartupData retVal = this.EndGetWindowsAppStartupData(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the field getWindowsAppStartupDataCompleted when a handler is attached.
		/// </summary>
		private void OnGetWindowsAppStartupDataCompleted(object state) {
			if ((this.getWindowsAppStartupDataCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.getWindowsAppStartupDataCompleted(this, new GetWindowsAppStartupDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetWindowsAppStartupDataAsync(User usr) {
			this.GetWindowsAppStartupDataAsync(usr, null);
		}

		/// <summary>
		/// Event-based startup data request. It builds a single-element argument array holding usr.
		/// </summary>
		public void GetWindowsAppStartupDataAsync(User usr, object userState) {
			if ((this.onBeginGetWindowsAppStartupDataDelegate == null)) {
				this.onBeginGetWindowsAppStartupDataDelegate = new BeginOperationDelegate(this.OnBeginGetWindowsAppStartupData);
			}
			if ((this.onEndGetWindowsAppStartupDataDelegate == null)) {
				this.onEndGetWindowsAppStartupDataDelegate = new EndOperationDelegate(this.OnEndGetWindowsAppStartupData);
			}
			if ((this.onGetWindowsAppStartupDataCompletedDelegate == null)) {
				this.onGetWindowsAppStartupDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWindowsAppStartupDataCompleted);
			}
			base.InvokeAsync(this.onBeginGetWindowsAppStartupDataDelegate, new object[] {
						usr}, this.onEndGetWindowsAppStartupDataDelegate, this.onGetWindowsAppStartupDataCompletedDelegate, userState);
		}

		/// <summary>
		/// Asks the service whether token is valid and returns its boolean answer synchronously.
		/// </summary>
		public bool IsTokenValid(string token) {
			return base.Channel.IsTokenValid(token);
		}
		
		/// <summary>
		/// Advanced-browsable Begin half of the token check.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginIsTokenValid(string token, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginIsTokenValid(token, callback, asyncState);
		}
		
		/// <summary>
		/// End half of the token check. It returns the boolean result for the call identified by
		/// result.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool EndIsTokenValid(System.IAsyncResult result) {
			return base.Channel.EndIsTokenValid(result);
		}
		
		/// <summary>
		/// Reads the token string back from index 0 of the packed arguments.
		/// </summary>
		private System.IAsyncResult OnBeginIsTokenValid(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string token = ((string)(inValues[0]));
			return this.BeginIsTokenValid(token, callback, asyncState);
		}
		
		/// <summary>
		/// The bool result is boxed into a one-element object array so it can travel as e.Results.
		/// </summary>
		private object[] OnEndIsTokenValid(System.IAsyncResult result) {
			bool retVal = this.EndIsTokenValid(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the field isTokenValidCompleted with the token check outcome. Nothing is raised
		/// when no handler is attached.
		/// </summary>
		private void OnIsTokenValidCompleted(object state) {
			if ((this.isTokenValidCompleted != null)) {
				System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
				this.isTokenValidCompleted(this, new IsTokenValidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Convenience overload that forwards with a null userState, so handlers receive null in
		/// e.UserState.
		/// </summary>
		public void IsTokenValidAsync(string token) {
			this.IsTokenValidAsync(token, null);
		}
    }
}
