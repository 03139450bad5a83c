namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        
        /// <remarks/>
        public event System.EventHandler<GetAllAlertsCompletedEventArgs> GetAllAlertsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllAlertsForApplicationCompletedEventArgs> GetAllAlertsForApplicationCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllUserAlertsCompletedEventArgs> GetAllUserAlertsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UserAlertSubscribeCompletedEventArgs> UserAlertSubscribeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UserAlertUnsubscribeCompletedEventArgs> UserAlertUnsubscribeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateUserAlertSubscriptionCompletedEventArgs> UpdateUserAlertSubscriptionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SearchForMeterForMapCompletedEventArgs> SearchForMeterForMapCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSuggestedMetersForMapCompletedEventArgs> GetSuggestedMetersForMapCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetMapRegionsCompletedEventArgs> GetMapRegionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransformerMeterMappingsCompletedEventArgs> GetTransformerMeterMappingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSwitchLocationsByGeoBoundsCompletedEventArgs> GetSwitchLocationsByGeoBoundsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSuggestedSwitchesForMapCompletedEventArgs> GetSuggestedSwitchesForMapCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSwitchLocationBySwitchNumberCompletedEventArgs> GetSwitchLocationBySwitchNumberCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransformerLocationsByGeoBoundsCompletedEventArgs> GetTransformerLocationsByGeoBoundsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SearchForTransformerForMapCompletedEventArgs> SearchForTransformerForMapCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSuggestedTxsForMapCompletedEventArgs> GetSuggestedTxsForMapCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSystemLinesCompletedEventArgs> GetSystemLinesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLineReferenceImportTermsCompletedEventArgs> GetLineReferenceImportTermsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CopySingleLineReadingsCompletedEventArgs> CopySingleLineReadingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CopyLineReadingsCompletedEventArgs> CopyLineReadingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs> GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted;
    }
}
