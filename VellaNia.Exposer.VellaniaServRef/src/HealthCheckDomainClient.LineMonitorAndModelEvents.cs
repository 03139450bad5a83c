namespace VellaNia.Exposer.VellaniaServRef
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    using System.CodeDom.Compiler;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain
    {
        public event System.EventHandler<GetLineMonitorDailyAveragesCompletedEventArgs> GetLineMonitorDailyAveragesCompleted;
        
        public event System.EventHandler<GetLineMonitorCurrentAveragesCompletedEventArgs> GetLineMonitorCurrentAveragesCompleted;
        
        public event System.EventHandler<GetLineMonitorSetByNodeNameCompletedEventArgs> GetLineMonitorSetByNodeNameCompleted;
        
        public event System.EventHandler<GetLineMonitorSetLocationCompletedEventArgs> GetLineMonitorSetLocationCompleted;
        
        public event System.EventHandler<GetLineMonitorFaultsByDateCompletedEventArgs> GetLineMonitorFaultsByDateCompleted;
        
        public event System.EventHandler<GetLineMonitorSetFaultHistoryCompletedEventArgs> GetLineMonitorSetFaultHistoryCompleted;
        
        public event System.EventHandler<GetLineMonitorsFaultHistoryForDateRangeCompletedEventArgs> GetLineMonitorsFaultHistoryForDateRangeCompleted;
        
        public event System.EventHandler<GetLineMonitorDataIntegrityCompletedEventArgs> GetLineMonitorDataIntegrityCompleted;
        
        public event System.EventHandler<GetSuggestedGSSetsForMapCompletedEventArgs> GetSuggestedGSSetsForMapCompleted;
        
        public event System.EventHandler<GetSystemModelAtDateCompletedEventArgs> GetSystemModelAtDateCompleted;
        
        public event System.EventHandler<GetSystemModelInfoForDateCompletedEventArgs> GetSystemModelInfoForDateCompleted;
        
        public event System.EventHandler<GetCurrentSystemModelCompletedEventArgs> GetCurrentSystemModelCompleted;
        
        public event System.EventHandler<GetCurrentSystemModelInfoCompletedEventArgs> GetCurrentSystemModelInfoCompleted;
        
        public event System.EventHandler<GetModelsForUserCompletedEventArgs> GetModelsForUserCompleted;
        
        public event System.EventHandler<GetUserModelForIDCompletedEventArgs> GetUserModelForIDCompleted;
        
        public event System.EventHandler<SaveModelOnServerCompletedEventArgs> SaveModelOnServerCompleted;
        
        public event System.EventHandler<SetEditingSystemModelCompletedEventArgs> SetEditingSystemModelCompleted;
        
        public event System.EventHandler<SetEditingSystemModelDoneCompletedEventArgs> SetEditingSystemModelDoneCompleted;
        
        public event System.EventHandler<GetUsersEditingSystemModelCompletedEventArgs> GetUsersEditingSystemModelCompleted;
        
        public event System.EventHandler<GetOtherUsersEditingSystemModelCompletedEventArgs> GetOtherUsersEditingSystemModelCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAlertCompleted;
    }
}
