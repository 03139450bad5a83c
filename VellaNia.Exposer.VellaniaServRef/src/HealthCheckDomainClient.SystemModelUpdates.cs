namespace VellaNia.Exposer.VellaniaServRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendSystemModelGISUpdateAlertEmail(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendSystemModelGISUpdateAlertEmail(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendSystemModelGISUpdateAlertEmail(System.IAsyncResult result) {
            base.Channel.EndSendSystemModelGISUpdateAlertEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendSystemModelGISUpdateAlertEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginSendSystemModelGISUpdateAlertEmail(usr, callback, asyncState);
        }
        
        private object[] OnEndSendSystemModelGISUpdateAlertEmail(System.IAsyncResult result) {
            this.EndSendSystemModelGISUpdateAlertEmail(result);
            return null;
        }
        
        private void OnSendSystemModelGISUpdateAlertEmailCompleted(object state) {
            if ((this.sendSystemModelGISUpdateAlertEmailCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.sendSystemModelGISUpdateAlertEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendSystemModelGISUpdateAlertEmailAsync(User usr) {
            this.SendSystemModelGISUpdateAlertEmailAsync(usr, null);
        }
        
        public void SendSystemModelGISUpdateAlertEmailAsync(User usr, object userState) {
            if ((this.onBeginSendSystemModelGISUpdateAlertEmailDelegate == null)) {
                this.onBeginSendSystemModelGISUpdateAlertEmailDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSendSystemModelGISUpdateAlertEmail);
            }
            if ((this.onEndSendSystemModelGISUpdateAlertEmailDelegate == null)) {
                this.onEndSendSystemModelGISUpdateAlertEmailDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSendSystemModelGISUpdateAlertEmail);
            }
            if ((this.onSendSystemModelGISUpdateAlertEmailCompletedDelegate == null)) {
                this.onSendSystemModelGISUpdateAlertEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendSystemModelGISUpdateAlertEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendSystemModelGISUpdateAlertEmailDelegate, new object[] {
                        usr}, this.onEndSendSystemModelGISUpdateAlertEmailDelegate, this.onSendSystemModelGISUpdateAlertEmailCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ReferenceBinding> GetReferenceBindings(User usr) {
            return base.Channel.GetReferenceBindings(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReferenceBindings(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReferenceBindings(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ReferenceBinding> EndGetReferenceBindings(System.IAsyncResult result) {
            return base.Channel.EndGetReferenceBindings(result);
        }
        
        private System.IAsyncResult OnBeginGetReferenceBindings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetReferenceBindings(usr, callback, asyncState);
        }
        
        private object[] OnEndGetReferenceBindings(System.IAsyncResult result) {
            System.Collections.Generic.List<ReferenceBinding> retVal = this.EndGetReferenceBindings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReferenceBindingsCompleted(object state) {
            if ((this.getReferenceBindingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getReferenceBindingsCompleted(this, new GetReferenceBindingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReferenceBindingsAsync(User usr) {
            this.GetReferenceBindingsAsync(usr, null);
        }
        
        public void GetReferenceBindingsAsync(User usr, object userState) {
            if ((this.onBeginGetReferenceBindingsDelegate == null)) {
                this.onBeginGetReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetReferenceBindings);
            }
            if ((this.onEndGetReferenceBindingsDelegate == null)) {
                this.onEndGetReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetReferenceBindings);
            }
            if ((this.onGetReferenceBindingsCompletedDelegate == null)) {
                this.onGetReferenceBindingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReferenceBindingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetReferenceBindingsDelegate, new object[] {
                        usr}, this.onEndGetReferenceBindingsDelegate, this.onGetReferenceBindingsCompletedDelegate, userState);
        }
        
        public void SaveReferenceBindings(System.Collections.Generic.List<ReferenceBinding> bindings, User usr) {
            base.Channel.SaveReferenceBindings(bindings, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveReferenceBindings(System.Collections.Generic.List<ReferenceBinding> bindings, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveReferenceBindings(bindings, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveReferenceBindings(System.IAsyncResult result) {
            base.Channel.EndSaveReferenceBindings(result);
        }
        
        private System.IAsyncResult OnBeginSaveReferenceBindings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ReferenceBinding> bindings = ((System.Collections.Generic.List<ReferenceBinding>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginSaveReferenceBindings(bindings, usr, callback, asyncState);
        }
        
        private object[] OnEndSaveReferenceBindings(System.IAsyncResult result) {
            this.EndSaveReferenceBindings(result);
            return null;
        }
        
        private void OnSaveReferenceBindingsCompleted(object state) {
            if ((this.saveReferenceBindingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.saveReferenceBindingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveReferenceBindingsAsync(System.Collections.Generic.List<ReferenceBinding> bindings, User usr) {
            this.SaveReferenceBindingsAsync(bindings, usr, null);
        }
        
        public void SaveReferenceBindingsAsync(System.Collections.Generic.List<ReferenceBinding> bindings, User usr, object userState) {
            if ((this.onBeginSaveReferenceBindingsDelegate == null)) {
                this.onBeginSaveReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSaveReferenceBindings);
            }
            if ((this.onEndSaveReferenceBindingsDelegate == null)) {
                this.onEndSaveReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSaveReferenceBindings);
            }
            if ((this.onSaveReferenceBindingsCompletedDelegate == null)) {
                this.onSaveReferenceBindingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveReferenceBindingsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveReferenceBindingsDelegate, new object[] {
                        bindings,
                        usr}, this.onEndSaveReferenceBindingsDelegate, this.onSaveReferenceBindingsCompletedDelegate, userState);
        }
        
        public void DeleteReferenceBindings(System.Collections.Generic.List<ReferenceBinding> bindings, User usr) {
            base.Channel.DeleteReferenceBindings(bindings, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteReferenceBindings(System.Collections.Generic.List<ReferenceBinding> bindings, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteReferenceBindings(bindings, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteReferenceBindings(System.IAsyncResult result) {
            base.Channel.EndDeleteReferenceBindings(result);
        }
        
        private System.IAsyncResult OnBeginDeleteReferenceBindings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ReferenceBinding> bindings = ((System.Collections.Generic.List<ReferenceBinding>)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginDeleteReferenceBindings(bindings, usr, callback, asyncState);
        }
        
        private object[] OnEndDeleteReferenceBindings(System.IAsyncResult result) {
            this.EndDeleteReferenceBindings(result);
            return null;
        }
        
        private void OnDeleteReferenceBindingsCompleted(object state) {
            if ((this.deleteReferenceBindingsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteReferenceBindingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteReferenceBindingsAsync(System.Collections.Generic.List<ReferenceBinding> bindings, User usr) {
            this.DeleteReferenceBindingsAsync(bindings, usr, null);
        }
        
        public void DeleteReferenceBindingsAsync(System.Collections.Generic.List<ReferenceBinding> bindings, User usr, object userState) {
            if ((this.onBeginDeleteReferenceBindingsDelegate == null)) {
                this.onBeginDeleteReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDeleteReferenceBindings);
            }
            if ((this.onEndDeleteReferenceBindingsDelegate == null)) {
                this.onEndDeleteReferenceBindingsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDeleteReferenceBindings);
            }
            if ((this.onDeleteReferenceBindingsCompletedDelegate == null)) {
                this.onDeleteReferenceBindingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteReferenceBindingsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteReferenceBindingsDelegate, new object[] {
                        bindings,
                        usr}, this.onEndDeleteReferenceBindingsDelegate, this.onDeleteReferenceBindingsCompletedDelegate, userState);
        }
        
        public void DeleteSystemModelVoltageLayerBinding(VoltageLayerBinding binding, User usr) {
            base.Channel.DeleteSystemModelVoltageLayerBinding(binding, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSystemModelVoltageLayerBinding(VoltageLayerBinding binding, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSystemModelVoltageLayerBinding(binding, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteSystemModelVoltageLayerBinding(System.IAsyncResult result) {
            base.Channel.EndDeleteSystemModelVoltageLayerBinding(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSystemModelVoltageLayerBinding(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VoltageLayerBinding binding = ((VoltageLayerBinding)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginDeleteSystemModelVoltageLayerBinding(binding, usr, callback, asyncState);
        }
        
        private object[] OnEndDeleteSystemModelVoltageLayerBinding(System.IAsyncResult result) {
            this.EndDeleteSystemModelVoltageLayerBinding(result);
            return null;
        }
        
        private void OnDeleteSystemModelVoltageLayerBindingCompleted(object state) {
            if ((this.deleteSystemModelVoltageLayerBindingCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteSystemModelVoltageLayerBindingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSystemModelVoltageLayerBindingAsync(VoltageLayerBinding binding, User usr) {
            this.DeleteSystemModelVoltageLayerBindingAsync(binding, usr, null);
        }
        
        public void DeleteSystemModelVoltageLayerBindingAsync(VoltageLayerBinding binding, User usr, object userState) {
            if ((this.onBeginDeleteSystemModelVoltageLayerBindingDelegate == null)) {
                this.onBeginDeleteSystemModelVoltageLayerBindingDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginDeleteSystemModelVoltageLayerBinding);
            }
            if ((this.onEndDeleteSystemModelVoltageLayerBindingDelegate == null)) {
                this.onEndDeleteSystemModelVoltageLayerBindingDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndDeleteSystemModelVoltageLayerBinding);
            }
            if ((this.onDeleteSystemModelVoltageLayerBindingCompletedDelegate == null)) {
                this.onDeleteSystemModelVoltageLayerBindingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSystemModelVoltageLayerBindingCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSystemModelVoltageLayerBindingDelegate, new object[] {
                        binding,
                        usr}, this.onEndDeleteSystemModelVoltageLayerBindingDelegate, this.onDeleteSystemModelVoltageLayerBindingCompletedDelegate, userState);
        }
        
        public int SaveSystemModelVoltageLayerBinding(VoltageLayerBinding binding, User usr) {
            return base.Channel.SaveSystemModelVoltageLayerBinding(binding, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveSystemModelVoltageLayerBinding(VoltageLayerBinding binding, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveSystemModelVoltageLayerBinding(binding, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndSaveSystemModelVoltageLayerBinding(System.IAsyncResult result) {
            return base.Channel.EndSaveSystemModelVoltageLayerBinding(result);
        }
        
        private System.IAsyncResult OnBeginSaveSystemModelVoltageLayerBinding(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VoltageLayerBinding binding = ((VoltageLayerBinding)(inValues[0]));
            User usr = ((User)(inValues[1]));
            return this.BeginSaveSystemModelVoltageLayerBinding(binding, usr, callback, asyncState);
        }
        
        private object[] OnEndSaveSystemModelVoltageLayerBinding(System.IAsyncResult result) {
            int retVal = this.EndSaveSystemModelVoltageLayerBinding(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveSystemModelVoltageLayerBindingCompleted(object state) {
            if ((this.saveSystemModelVoltageLayerBindingCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.saveSystemModelVoltageLayerBindingCompleted(this, new SaveSystemModelVoltageLayerBindingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveSystemModelVoltageLayerBindingAsync(VoltageLayerBinding binding, User usr) {
            this.SaveSystemModelVoltageLayerBindingAsync(binding, usr, null);
        }
        
        public void SaveSystemModelVoltageLayerBindingAsync(VoltageLayerBinding binding, User usr, object userState) {
            if ((this.onBeginSaveSystemModelVoltageLayerBindingDelegate == null)) {
                this.onBeginSaveSystemModelVoltageLayerBindingDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginSaveSystemModelVoltageLayerBinding);
            }
            if ((this.onEndSaveSystemModelVoltageLayerBindingDelegate == null)) {
                this.onEndSaveSystemModelVoltageLayerBindingDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndSaveSystemModelVoltageLayerBinding);
            }
            if ((this.onSaveSystemModelVoltageLayerBindingCompletedDelegate == null)) {
                this.onSaveSystemModelVoltageLayerBindingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveSystemModelVoltageLayerBindingCompleted);
            }
            base.InvokeAsync(this.onBeginSaveSystemModelVoltageLayerBindingDelegate, new object[] {
                        binding,
                        usr}, this.onEndSaveSystemModelVoltageLayerBindingDelegate, this.onSaveSystemModelVoltageLayerBindingCompletedDelegate, userState);
        }
        
        public void ClearSystemModelUpdates(User usr) {
            base.Channel.ClearSystemModelUpdates(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClearSystemModelUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearSystemModelUpdates(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndClearSystemModelUpdates(System.IAsyncResult result) {
            base.Channel.EndClearSystemModelUpdates(result);
        }
        
        private System.IAsyncResult OnBeginClearSystemModelUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginClearSystemModelUpdates(usr, callback, asyncState);
        }
        
        private object[] OnEndClearSystemModelUpdates(System.IAsyncResult result) {
            this.EndClearSystemModelUpdates(result);
            return null;
        }
        
        private void OnClearSystemModelUpdatesCompleted(object state) {
            if ((this.clearSystemModelUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.clearSystemModelUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearSystemModelUpdatesAsync(User usr) {
            this.ClearSystemModelUpdatesAsync(usr, null);
        }
        
        public void ClearSystemModelUpdatesAsync(User usr, object userState) {
            if ((this.onBeginClearSystemModelUpdatesDelegate == null)) {
                this.onBeginClearSystemModelUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginClearSystemModelUpdates);
            }
            if ((this.onEndClearSystemModelUpdatesDelegate == null)) {
                this.onEndClearSystemModelUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndClearSystemModelUpdates);
            }
            if ((this.onClearSystemModelUpdatesCompletedDelegate == null)) {
                this.onClearSystemModelUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearSystemModelUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginClearSystemModelUpdatesDelegate, new object[] {
                        usr}, this.onEndClearSystemModelUpdatesDelegate, this.onClearSystemModelUpdatesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<string> GetTransformerImportTerms(User usr) {
            return base.Channel.GetTransformerImportTerms(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransformerImportTerms(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransformerImportTerms(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetTransformerImportTerms(System.IAsyncResult result) {
            return base.Channel.EndGetTransformerImportTerms(result);
        }
        
        private System.IAsyncResult OnBeginGetTransformerImportTerms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetTransformerImportTerms(usr, callback, asyncState);
        }
        
        private object[] OnEndGetTransformerImportTerms(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetTransformerImportTerms(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTransformerImportTermsCompleted(object state) {
            if ((this.getTransformerImportTermsCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getTransformerImportTermsCompleted(this, new GetTransformerImportTermsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTransformerImportTermsAsync(User usr) {
            this.GetTransformerImportTermsAsync(usr, null);
        }
        
        public void GetTransformerImportTermsAsync(User usr, object userState) {
            if ((this.onBeginGetTransformerImportTermsDelegate == null)) {
                this.onBeginGetTransformerImportTermsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetTransformerImportTerms);
            }
            if ((this.onEndGetTransformerImportTermsDelegate == null)) {
                this.onEndGetTransformerImportTermsDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetTransformerImportTerms);
            }
            if ((this.onGetTransformerImportTermsCompletedDelegate == null)) {
                this.onGetTransformerImportTermsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransformerImportTermsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTransformerImportTermsDelegate, new object[] {
                        usr}, this.onEndGetTransformerImportTermsDelegate, this.onGetTransformerImportTermsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<SystemModelUpdate> GetPendingSystemLineUpdates(User usr) {
            return base.Channel.GetPendingSystemLineUpdates(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPendingSystemLineUpdates(User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPendingSystemLineUpdates(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SystemModelUpdate> EndGetPendingSystemLineUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetPendingSystemLineUpdates(result);
        }
        
        private System.IAsyncResult OnBeginGetPendingSystemLineUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            User usr = ((User)(inValues[0]));
            return this.BeginGetPendingSystemLineUpdates(usr, callback, asyncState);
        }
        
        private object[] OnEndGetPendingSystemLineUpdates(System.IAsyncResult result) {
            System.Collections.Generic.List<SystemModelUpdate> retVal = this.EndGetPendingSystemLineUpdates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPendingSystemLineUpdatesCompleted(object state) {
            if ((this.getPendingSystemLineUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IHealthCheckDomain>.InvokeAsyncCompletedEventArgs)(state));
                this.getPendingSystemLineUpdatesCompleted(this, new GetPendingSystemLineUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPendingSystemLineUpdatesAsync(User usr) {
            this.GetPendingSystemLineUpdatesAsync(usr, null);
        }
        
        public void GetPendingSystemLineUpdatesAsync(User usr, object userState) {
            if ((this.onBeginGetPendingSystemLineUpdatesDelegate == null)) {
                this.onBeginGetPendingSystemLineUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.BeginOperationDelegate(this.OnBeginGetPendingSystemLineUpdates);
            }
            if ((this.onEndGetPendingSystemLineUpdatesDelegate == null)) {
                this.onEndGetPendingSystemLineUpdatesDelegate = new System.ServiceModel.ClientBase<IHealthCheckDomain>.EndOperationDelegate(this.OnEndGetPendingSystemLineUpdates);
            }
            if ((this.onGetPendingSystemLineUpdatesCompletedDelegate == null)) {
                this.onGetPendingSystemLineUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPendingSystemLineUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPendingSystemLineUpdatesDelegate, new object[] {
                        usr}, this.onEndGetPendingSystemLineUpdatesDelegate, this.onGetPendingSystemLineUpdatesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<SystemModelUpdate> GetAssetUpdatesForReport(System.DateTime start, System.DateTime end, string asset_name, User usr) {
            return base.Channel.GetAssetUpdatesForReport(start, end, asset_name, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAssetUpdatesForReport(System.DateTime start, System.DateTime end, string asset_name, User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAssetUpdatesForReport(start, end, asset_name, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SystemModelUpdate> EndGetAssetUpdatesForReport(System.IAsyncResult result) {
            return base.Channel.EndGetAssetUpdatesForReport(result);
        }
        
        private System.IAsyncResult OnBeginGetAssetUpdatesForReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime start = ((System.DateTime)(inValues[0]));
            System.DateTime end = ((System.DateTime)(inValues[1]));
            string asset_name = ((string)(inValues[2]));
            User usr = ((User)(inValues[3]));
            return this.BeginGetAssetUpdatesForReport(start, end, asset_name, usr, callback, asyncState);
        }
        
        private object[] OnEndGetAssetUpdatesForReport(System.IAsyncResult result) {
            System.Collections.Generic.List<SystemModelUpdate> retVal = this.EndGetAssetUpdatesForReport(result);
            return new object[] {
                    retVal};
        }
    }
}
