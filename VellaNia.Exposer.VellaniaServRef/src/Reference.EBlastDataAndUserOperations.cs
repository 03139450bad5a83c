namespace VellaNia.Exposer.VellaniaServRef {
    using System.Runtime.Serialization;
    using System;
    
    
    public partial class EBlastData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EmailType", Namespace="http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
    public enum EmailType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resolved = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Adhoc = 3,
    }
    }
}

namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {

        public void SetUserLockAsync(string username, bool lockunlock, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginSetUserLockDelegate == null)) {
                this.onBeginSetUserLockDelegate = new BeginOperationDelegate(this.OnBeginSetUserLock);
            }
            if ((this.onEndSetUserLockDelegate == null)) {
                this.onEndSetUserLockDelegate = new EndOperationDelegate(this.OnEndSetUserLock);
            }
            if ((this.onSetUserLockCompletedDelegate == null)) {
                this.onSetUserLockCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserLockCompleted);
            }
            base.InvokeAsync(this.onBeginSetUserLockDelegate, new object[] {
                        username,
                        lockunlock,
                        usr}, this.onEndSetUserLockDelegate, this.onSetUserLockCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<User> GetAllUsers(VellaNia.Exposer.VellaniaServRef.User usr, string appName) {
            return base.Channel.GetAllUsers(usr, appName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUsers(VellaNia.Exposer.VellaniaServRef.User usr, string appName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUsers(usr, appName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<User> EndGetAllUsers(System.IAsyncResult result) {
            return base.Channel.EndGetAllUsers(result);
        }

        private System.IAsyncResult OnBeginGetAllUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            string appName = ((string)(inValues[1]));
            return this.BeginGetAllUsers(usr, appName, callback, asyncState);
        }
        
        private object[] OnEndGetAllUsers(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.User> retVal = this.EndGetAllUsers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllUsersCompleted(object state) {
            if ((this.getAllUsersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getAllUsersCompleted(this, new GetAllUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllUsersAsync(VellaNia.Exposer.VellaniaServRef.User usr, string appName) {
            this.GetAllUsersAsync(usr, appName, null);
        }
        
        public void GetAllUsersAsync(VellaNia.Exposer.VellaniaServRef.User usr, string appName, object userState) {
            if ((this.onBeginGetAllUsersDelegate == null)) {
                this.onBeginGetAllUsersDelegate = new BeginOperationDelegate(this.OnBeginGetAllUsers);
            }
            if ((this.onEndGetAllUsersDelegate == null)) {
                this.onEndGetAllUsersDelegate = new EndOperationDelegate(this.OnEndGetAllUsers);
            }
            if ((this.onGetAllUsersCompletedDelegate == null)) {
                this.onGetAllUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUsersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllUsersDelegate, new object[] {
                        usr,
                        appName}, this.onEndGetAllUsersDelegate, this.onGetAllUsersCompletedDelegate, userState);
        }
        
        public bool DeleteUser(int UserID, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.DeleteUser(UserID, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteUser(int UserID, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUser(UserID, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteUser(System.IAsyncResult result) {
            return base.Channel.EndDeleteUser(result);
        }

        private System.IAsyncResult OnBeginDeleteUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int UserID = ((int)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginDeleteUser(UserID, usr, callback, asyncState);
        }
        
        private object[] OnEndDeleteUser(System.IAsyncResult result) {
            bool retVal = this.EndDeleteUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteUserCompleted(object state) {
            if ((this.deleteUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteUserCompleted(this, new DeleteUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteUserAsync(int UserID, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.DeleteUserAsync(UserID, usr, null);
        }
        
        public void DeleteUserAsync(int UserID, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginDeleteUserDelegate == null)) {
                this.onBeginDeleteUserDelegate = new BeginOperationDelegate(this.OnBeginDeleteUser);
            }
            if ((this.onEndDeleteUserDelegate == null)) {
                this.onEndDeleteUserDelegate = new EndOperationDelegate(this.OnEndDeleteUser);
            }
            if ((this.onDeleteUserCompletedDelegate == null)) {
                this.onDeleteUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUserDelegate, new object[] {
                        UserID,
                        usr}, this.onEndDeleteUserDelegate, this.onDeleteUserCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<OutageByArea> GetOutageAreasNoEmail(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOutageAreasNoEmail(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageAreasNoEmail(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutageAreasNoEmail(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageByArea> EndGetOutageAreasNoEmail(System.IAsyncResult result) {
            return base.Channel.EndGetOutageAreasNoEmail(result);
        }

        private System.IAsyncResult OnBeginGetOutageAreasNoEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOutageAreasNoEmail(usr, callback, asyncState);
        }
        
        private object[] OnEndGetOutageAreasNoEmail(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageByArea> retVal = this.EndGetOutageAreasNoEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOutageAreasNoEmailCompleted(object state) {
            if ((this.getOutageAreasNoEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOutageAreasNoEmailCompleted(this, new GetOutageAreasNoEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOutageAreasNoEmailAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOutageAreasNoEmailAsync(usr, null);
        }
        
        public void GetOutageAreasNoEmailAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetOutageAreasNoEmailDelegate == null)) {
                this.onBeginGetOutageAreasNoEmailDelegate = new BeginOperationDelegate(this.OnBeginGetOutageAreasNoEmail);
            }
            if ((this.onEndGetOutageAreasNoEmailDelegate == null)) {
                this.onEndGetOutageAreasNoEmailDelegate = new EndOperationDelegate(this.OnEndGetOutageAreasNoEmail);
            }
            if ((this.onGetOutageAreasNoEmailCompletedDelegate == null)) {
                this.onGetOutageAreasNoEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageAreasNoEmailCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutageAreasNoEmailDelegate, new object[] {
                        usr}, this.onEndGetOutageAreasNoEmailDelegate, this.onGetOutageAreasNoEmailCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<OutageByArea> GetOutageAreasEmailSent(VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOutageAreasEmailSent(usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageAreasEmailSent(VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutageAreasEmailSent(usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageByArea> EndGetOutageAreasEmailSent(System.IAsyncResult result) {
            return base.Channel.EndGetOutageAreasEmailSent(result);
        }

        private System.IAsyncResult OnBeginGetOutageAreasEmailSent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[0]));
            return this.BeginGetOutageAreasEmailSent(usr, callback, asyncState);
        }
        
        private object[] OnEndGetOutageAreasEmailSent(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageByArea> retVal = this.EndGetOutageAreasEmailSent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOutageAreasEmailSentCompleted(object state) {
            if ((this.getOutageAreasEmailSentCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOutageAreasEmailSentCompleted(this, new GetOutageAreasEmailSentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOutageAreasEmailSentAsync(VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOutageAreasEmailSentAsync(usr, null);
        }
        
        public void GetOutageAreasEmailSentAsync(VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetOutageAreasEmailSentDelegate == null)) {
                this.onBeginGetOutageAreasEmailSentDelegate = new BeginOperationDelegate(this.OnBeginGetOutageAreasEmailSent);
            }
            if ((this.onEndGetOutageAreasEmailSentDelegate == null)) {
                this.onEndGetOutageAreasEmailSentDelegate = new EndOperationDelegate(this.OnEndGetOutageAreasEmailSent);
            }
            if ((this.onGetOutageAreasEmailSentCompletedDelegate == null)) {
                this.onGetOutageAreasEmailSentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageAreasEmailSentCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutageAreasEmailSentDelegate, new object[] {
                        usr}, this.onEndGetOutageAreasEmailSentDelegate, this.onGetOutageAreasEmailSentCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<OutageByArea> GetOutageAreasFiltered(System.DateTime startDate, System.DateTime endDate, bool includeResolved, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.GetOutageAreasFiltered(startDate, endDate, includeResolved, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOutageAreasFiltered(System.DateTime startDate, System.DateTime endDate, bool includeResolved, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutageAreasFiltered(startDate, endDate, includeResolved, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<OutageByArea> EndGetOutageAreasFiltered(System.IAsyncResult result) {
            return base.Channel.EndGetOutageAreasFiltered(result);
        }

        private System.IAsyncResult OnBeginGetOutageAreasFiltered(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            bool includeResolved = ((bool)(inValues[2]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[3]));
            return this.BeginGetOutageAreasFiltered(startDate, endDate, includeResolved, usr, callback, asyncState);
        }
        
        private object[] OnEndGetOutageAreasFiltered(System.IAsyncResult result) {
            System.Collections.Generic.List<VellaNia.Exposer.VellaniaServRef.OutageByArea> retVal = this.EndGetOutageAreasFiltered(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOutageAreasFilteredCompleted(object state) {
            if ((this.getOutageAreasFilteredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOutageAreasFilteredCompleted(this, new GetOutageAreasFilteredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOutageAreasFilteredAsync(System.DateTime startDate, System.DateTime endDate, bool includeResolved, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.GetOutageAreasFilteredAsync(startDate, endDate, includeResolved, usr, null);
        }
        
        public void GetOutageAreasFilteredAsync(System.DateTime startDate, System.DateTime endDate, bool includeResolved, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginGetOutageAreasFilteredDelegate == null)) {
                this.onBeginGetOutageAreasFilteredDelegate = new BeginOperationDelegate(this.OnBeginGetOutageAreasFiltered);
            }
            if ((this.onEndGetOutageAreasFilteredDelegate == null)) {
                this.onEndGetOutageAreasFilteredDelegate = new EndOperationDelegate(this.OnEndGetOutageAreasFiltered);
            }
            if ((this.onGetOutageAreasFilteredCompletedDelegate == null)) {
                this.onGetOutageAreasFilteredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutageAreasFilteredCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutageAreasFilteredDelegate, new object[] {
                        startDate,
                        endDate,
                        includeResolved,
                        usr}, this.onEndGetOutageAreasFilteredDelegate, this.onGetOutageAreasFilteredCompletedDelegate, userState);
        }
        
        public int AddOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            return base.Channel.AddOutageByArea(anOutageByArea, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddOutageByArea(System.IAsyncResult result) {
            return base.Channel.EndAddOutageByArea(result);
        }

        private System.IAsyncResult OnBeginAddOutageByArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea = ((VellaNia.Exposer.VellaniaServRef.OutageByArea)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginAddOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        private object[] OnEndAddOutageByArea(System.IAsyncResult result) {
            int retVal = this.EndAddOutageByArea(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddOutageByAreaCompleted(object state) {
            if ((this.addOutageByAreaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.addOutageByAreaCompleted(this, new AddOutageByAreaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.AddOutageByAreaAsync(anOutageByArea, usr, null);
        }
        
        public void AddOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginAddOutageByAreaDelegate == null)) {
                this.onBeginAddOutageByAreaDelegate = new BeginOperationDelegate(this.OnBeginAddOutageByArea);
            }
            if ((this.onEndAddOutageByAreaDelegate == null)) {
                this.onEndAddOutageByAreaDelegate = new EndOperationDelegate(this.OnEndAddOutageByArea);
            }
            if ((this.onAddOutageByAreaCompletedDelegate == null)) {
                this.onAddOutageByAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddOutageByAreaCompleted);
            }
            base.InvokeAsync(this.onBeginAddOutageByAreaDelegate, new object[] {
                        anOutageByArea,
                        usr}, this.onEndAddOutageByAreaDelegate, this.onAddOutageByAreaCompletedDelegate, userState);
        }
        
        public void UpdateOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            base.Channel.UpdateOutageByArea(anOutageByArea, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateOutageByArea(System.IAsyncResult result) {
            base.Channel.EndUpdateOutageByArea(result);
        }

        private System.IAsyncResult OnBeginUpdateOutageByArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea = ((VellaNia.Exposer.VellaniaServRef.OutageByArea)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginUpdateOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        private object[] OnEndUpdateOutageByArea(System.IAsyncResult result) {
            this.EndUpdateOutageByArea(result);
            return null;
        }
        
        private void OnUpdateOutageByAreaCompleted(object state) {
            if ((this.updateOutageByAreaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.updateOutageByAreaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.UpdateOutageByAreaAsync(anOutageByArea, usr, null);
        }
        
        public void UpdateOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginUpdateOutageByAreaDelegate == null)) {
                this.onBeginUpdateOutageByAreaDelegate = new BeginOperationDelegate(this.OnBeginUpdateOutageByArea);
            }
            if ((this.onEndUpdateOutageByAreaDelegate == null)) {
                this.onEndUpdateOutageByAreaDelegate = new EndOperationDelegate(this.OnEndUpdateOutageByArea);
            }
            if ((this.onUpdateOutageByAreaCompletedDelegate == null)) {
                this.onUpdateOutageByAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOutageByAreaCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateOutageByAreaDelegate, new object[] {
                        anOutageByArea,
                        usr}, this.onEndUpdateOutageByAreaDelegate, this.onUpdateOutageByAreaCompletedDelegate, userState);
        }
        
        public void RestoreOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            base.Channel.RestoreOutageByArea(anOutageByArea, usr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestoreOutageByArea(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRestoreOutageByArea(System.IAsyncResult result) {
            base.Channel.EndRestoreOutageByArea(result);
        }

        private System.IAsyncResult OnBeginRestoreOutageByArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea = ((VellaNia.Exposer.VellaniaServRef.OutageByArea)(inValues[0]));
            VellaNia.Exposer.VellaniaServRef.User usr = ((VellaNia.Exposer.VellaniaServRef.User)(inValues[1]));
            return this.BeginRestoreOutageByArea(anOutageByArea, usr, callback, asyncState);
        }
        
        private object[] OnEndRestoreOutageByArea(System.IAsyncResult result) {
            this.EndRestoreOutageByArea(result);
            return null;
        }
        
        private void OnRestoreOutageByAreaCompleted(object state) {
            if ((this.restoreOutageByAreaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.restoreOutageByAreaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RestoreOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr) {
            this.RestoreOutageByAreaAsync(anOutageByArea, usr, null);
        }
        
        public void RestoreOutageByAreaAsync(VellaNia.Exposer.VellaniaServRef.OutageByArea anOutageByArea, VellaNia.Exposer.VellaniaServRef.User usr, object userState) {
            if ((this.onBeginRestoreOutageByAreaDelegate == null)) {
                this.onBeginRestoreOutageByAreaDelegate = new BeginOperationDelegate(this.OnBeginRestoreOutageByArea);
            }
            if ((this.onEndRestoreOutageByAreaDelegate == null)) {
                this.onEndRestoreOutageByAreaDelegate = new EndOperationDelegate(this.OnEndRestoreOutageByArea);
            }
            if ((this.onRestoreOutageByAreaCompletedDelegate == null)) {
                this.onRestoreOutageByAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreOutageByAreaCompleted);
            }
            base.InvokeAsync(this.onBeginRestoreOutageByAreaDelegate, new object[] {
                        anOutageByArea,
                        usr}, this.onEndRestoreOutageByAreaDelegate, this.onRestoreOutageByAreaCompletedDelegate, userState);
        }
    }
}
