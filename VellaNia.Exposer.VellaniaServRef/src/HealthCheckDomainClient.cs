namespace VellaNia.Exposer.VellaniaServRef {
    using System;
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain>, VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain {
        private BeginOperationDelegate onBeginSendSystemModelGISUpdateAlertEmailDelegate;
        
        private EndOperationDelegate onEndSendSystemModelGISUpdateAlertEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendSystemModelGISUpdateAlertEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReferenceBindingsDelegate;
        
        private EndOperationDelegate onEndGetReferenceBindingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReferenceBindingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveReferenceBindingsDelegate;
        
        private EndOperationDelegate onEndSaveReferenceBindingsDelegate;
        
        private System.Threading.SendOrPostCallback onSaveReferenceBindingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteReferenceBindingsDelegate;
        
        private EndOperationDelegate onEndDeleteReferenceBindingsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteReferenceBindingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteSystemModelVoltageLayerBindingDelegate;
        
        private EndOperationDelegate onEndDeleteSystemModelVoltageLayerBindingDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSystemModelVoltageLayerBindingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveSystemModelVoltageLayerBindingDelegate;
        
        private EndOperationDelegate onEndSaveSystemModelVoltageLayerBindingDelegate;
        
        private System.Threading.SendOrPostCallback onSaveSystemModelVoltageLayerBindingCompletedDelegate;
        
        private BeginOperationDelegate onBeginClearSystemModelUpdatesDelegate;
        
        private EndOperationDelegate onEndClearSystemModelUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onClearSystemModelUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerImportTermsDelegate;
        
        private EndOperationDelegate onEndGetTransformerImportTermsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerImportTermsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPendingSystemLineUpdatesDelegate;
        
        private EndOperationDelegate onEndGetPendingSystemLineUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPendingSystemLineUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAssetUpdatesForReportDelegate;
        
        private EndOperationDelegate onEndGetAssetUpdatesForReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetAssetUpdatesForReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAssetImportErrorsForReportDelegate;
        
        private EndOperationDelegate onEndGetAssetImportErrorsForReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetAssetImportErrorsForReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemLoadDateFromFormDataDelegate;
        
        private EndOperationDelegate onEndGetSystemLoadDateFromFormDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemLoadDateFromFormDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBoundaryMeterReadingsDelegate;
        
        private EndOperationDelegate onEndGetBoundaryMeterReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoundaryMeterReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorReadingsDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLoadReadingsDelegate;
        
        private EndOperationDelegate onEndGetTransformerLoadReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLoadReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMaxTXLoadDateDelegate;
        
        private EndOperationDelegate onEndGetMaxTXLoadDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetMaxTXLoadDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetProposedOutageMetersDelegate;
        
        private EndOperationDelegate onEndGetProposedOutageMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetProposedOutageMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersRestoredPendingConfirmationDelegate;
        
        private EndOperationDelegate onEndGetMetersRestoredPendingConfirmationDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersRestoredPendingConfirmationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetActiveEblastEmailListsDelegate;
        
        private EndOperationDelegate onEndGetActiveEblastEmailListsDelegate;
        
        private System.Threading.SendOrPostCallback onGetActiveEblastEmailListsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateActiveEblastEmailListsDelegate;
        
        private EndOperationDelegate onEndUpdateActiveEblastEmailListsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateActiveEblastEmailListsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetEBlastDefaultsDelegate;
        
        private EndOperationDelegate onEndGetEBlastDefaultsDelegate;
        
        private System.Threading.SendOrPostCallback onGetEBlastDefaultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendEBlastDelegate;
        
        private EndOperationDelegate onEndSendEBlastDelegate;
        
        private System.Threading.SendOrPostCallback onSendEBlastCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllEBlastsForOutageDelegate;
        
        private EndOperationDelegate onEndGetAllEBlastsForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEBlastsForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemRepoweringOutagesDelegate;
        
        private EndOperationDelegate onEndGetSystemRepoweringOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemRepoweringOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFeederPeakLoadDateTimesDelegate;
        
        private EndOperationDelegate onEndGetFeederPeakLoadDateTimesDelegate;
        
        private System.Threading.SendOrPostCallback onGetFeederPeakLoadDateTimesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFeederPeakDataDelegate;
        
        private EndOperationDelegate onEndGetFeederPeakDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetFeederPeakDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersMappedToTransformersDelegate;
        
        private EndOperationDelegate onEndGetMetersMappedToTransformersDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersMappedToTransformersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersMappedToTransformerByDateDelegate;
        
        private EndOperationDelegate onEndGetMetersMappedToTransformerByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersMappedToTransformerByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorHourlyAveragesDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorHourlyAveragesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorHourlyAveragesCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunNonTechnicalLossesDetectionDelegate;
        
        private EndOperationDelegate onEndRunNonTechnicalLossesDetectionDelegate;
        
        private System.Threading.SendOrPostCallback onRunNonTechnicalLossesDetectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLossZonesByDateDelegate;
        
        private EndOperationDelegate onEndGetLossZonesByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetLossZonesByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLossZoneReadingsByDateAndLossZoneDelegate;
        
        private EndOperationDelegate onEndGetLossZoneReadingsByDateAndLossZoneDelegate;
        
        private System.Threading.SendOrPostCallback onGetLossZoneReadingsByDateAndLossZoneCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetZonesOfInterestForDateRangeDelegate;
        
        private EndOperationDelegate onEndGetZonesOfInterestForDateRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetZonesOfInterestForDateRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateCTPTsForBoundaryMetersDelegate;
        
        private EndOperationDelegate onEndUpdateCTPTsForBoundaryMetersDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateCTPTsForBoundaryMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPhaseLabelsDelegate;
        
        private EndOperationDelegate onEndGetPhaseLabelsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhaseLabelsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPhaseLabelLookupDelegate;
        
        private EndOperationDelegate onEndGetPhaseLabelLookupDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhaseLabelLookupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLRIDMeterMappingsDelegate;
        
        private EndOperationDelegate onEndGetLRIDMeterMappingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLRIDMeterMappingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRealtimeGeneratorsDelegate;
        
        private EndOperationDelegate onEndGetRealtimeGeneratorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRealtimeGeneratorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGeneratorMaxKWReadingsForDayDelegate;
        
        private EndOperationDelegate onEndGetGeneratorMaxKWReadingsForDayDelegate;
        
        private System.Threading.SendOrPostCallback onGetGeneratorMaxKWReadingsForDayCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedGeneratorsForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedGeneratorsForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedGeneratorsForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMapBoundariesDelegate;
        
        private EndOperationDelegate onEndGetMapBoundariesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMapBoundariesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPingStatusForClientDelegate;
        
        private EndOperationDelegate onEndGetPingStatusForClientDelegate;
        
        private System.Threading.SendOrPostCallback onGetPingStatusForClientCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerPeakDataDelegate;
        
        private EndOperationDelegate onEndGetTransformerPeakDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerPeakDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVehicleLocationsDelegate;
        
        private EndOperationDelegate onEndGetVehicleLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetVehicleLocationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAMIConnectionDelegate;
        
        private EndOperationDelegate onEndGetAMIConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onGetAMIConnectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPublicOutageDataDelegate;
        
        private EndOperationDelegate onEndGetPublicOutageDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetPublicOutageDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginAlterCustomerCountDelegate;
        
        private EndOperationDelegate onEndAlterCustomerCountDelegate;
        
        private System.Threading.SendOrPostCallback onAlterCustomerCountCompletedDelegate;
        
        private BeginOperationDelegate onBeginRevertCustomerCountDelegate;
        
        private EndOperationDelegate onEndRevertCustomerCountDelegate;
        
        private System.Threading.SendOrPostCallback onRevertCustomerCountCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLossZoneDataIntegrityDelegate;
        
        private EndOperationDelegate onEndGetLossZoneDataIntegrityDelegate;
        
        private System.Threading.SendOrPostCallback onGetLossZoneDataIntegrityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImpactedMetersForDeviceDelegate;
        
        private EndOperationDelegate onEndGetImpactedMetersForDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onGetImpactedMetersForDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMDeviceTypeDelegate;
        
        private EndOperationDelegate onEndGetOMDeviceTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMDeviceTypeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetActiveMetersForTransformersDelegate;
        
        private EndOperationDelegate onEndGetActiveMetersForTransformersDelegate;
        
        private System.Threading.SendOrPostCallback onGetActiveMetersForTransformersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSinglePhMetersWithMultiChanVoltReadsDelegate;
        
        private EndOperationDelegate onEndGetSinglePhMetersWithMultiChanVoltReadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSinglePhMetersWithMultiChanVoltReadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterTxAndAccountAtTimeDelegate;
        
        private EndOperationDelegate onEndGetMeterTxAndAccountAtTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterTxAndAccountAtTimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginRestoreAllHMOutagesDelegate;
        
        private EndOperationDelegate onEndRestoreAllHMOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreAllHMOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginDoLoginDelegate;
        
        private EndOperationDelegate onEndDoLoginDelegate;
        
        private System.Threading.SendOrPostCallback onDoLoginCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckUserDelegate;
        
        private EndOperationDelegate onEndCheckUserDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginSecurityCheckDelegate;
        
        private EndOperationDelegate onEndSecurityCheckDelegate;
        
        private System.Threading.SendOrPostCallback onSecurityCheckCompletedDelegate;
        
        private BeginOperationDelegate onBeginResetPasswordDelegate;
        
        private EndOperationDelegate onEndResetPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecentErrors_TESTDelegate;
        
        private EndOperationDelegate onEndGetRecentErrors_TESTDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecentErrors_TESTCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportErrorDelegate;
        
        private EndOperationDelegate onEndReportErrorDelegate;
        
        private System.Threading.SendOrPostCallback onReportErrorCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserSettingsDelegate;
        
        private EndOperationDelegate onEndSetUserSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUserDashboardTilesDelegate;
        
        private EndOperationDelegate onEndGetUserDashboardTilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserDashboardTilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserDashboardTilesDelegate;
        
        private EndOperationDelegate onEndSetUserDashboardTilesDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserDashboardTilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateDashboardTileDelegate;
        
        private EndOperationDelegate onEndUpdateDashboardTileDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateDashboardTileCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDefaultDashboardSettingsDelegate;
        
        private EndOperationDelegate onEndGetDefaultDashboardSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDefaultDashboardSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDefaultDashboardSettingsDelegate;
        
        private EndOperationDelegate onEndSetDefaultDashboardSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetDefaultDashboardSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginPingMeterDelegate;
        
        private EndOperationDelegate onEndPingMeterDelegate;
        
        private System.Threading.SendOrPostCallback onPingMeterCompletedDelegate;
        
        private BeginOperationDelegate onBeginPingMeterLocalTimeDelegate;
        
        private EndOperationDelegate onEndPingMeterLocalTimeDelegate;
        
        private System.Threading.SendOrPostCallback onPingMeterLocalTimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginPingMetersDelegate;
        
        private EndOperationDelegate onEndPingMetersDelegate;
        
        private System.Threading.SendOrPostCallback onPingMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTemperaturesBetweenDatesDelegate;
        
        private EndOperationDelegate onEndGetTemperaturesBetweenDatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetTemperaturesBetweenDatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTemperatureForIntervalDelegate;
        
        private EndOperationDelegate onEndGetTemperatureForIntervalDelegate;
        
        private System.Threading.SendOrPostCallback onGetTemperatureForIntervalCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetModelStartDateDelegate;
        
        private EndOperationDelegate onEndGetModelStartDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetModelStartDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersWithoutReadingsForXDaysDelegate;
        
        private EndOperationDelegate onEndGetMetersWithoutReadingsForXDaysDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersWithoutReadingsForXDaysCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterModelCDRDiscrepanciesDelegate;
        
        private EndOperationDelegate onEndGetMeterModelCDRDiscrepanciesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterModelCDRDiscrepanciesCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateMonitoredMetersDelegate;
        
        private EndOperationDelegate onEndUpdateMonitoredMetersDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMonitoredMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllSystemModelVersionsInfoDelegate;
        
        private EndOperationDelegate onEndGetAllSystemModelVersionsInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllSystemModelVersionsInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetInitialSmartMeterVoltageReadingDateDelegate;
        
        private EndOperationDelegate onEndGetInitialSmartMeterVoltageReadingDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetInitialSmartMeterVoltageReadingDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersMinMaxAvgVoltageOverSpanForTxDelegate;
        
        private EndOperationDelegate onEndGetMetersMinMaxAvgVoltageOverSpanForTxDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersMinMaxAvgVoltageOverSpanForTxCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemLoadsDelegate;
        
        private EndOperationDelegate onEndGetSystemLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetScadaDataDelegate;
        
        private EndOperationDelegate onEndGetScadaDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetScadaDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformersCurrentlyOutDelegate;
        
        private EndOperationDelegate onEndGetTransformersCurrentlyOutDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformersCurrentlyOutCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemModelWithTxLoadsDelegate;
        
        private EndOperationDelegate onEndGetSystemModelWithTxLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemModelWithTxLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunLoadFlowAnalysisForIntervalDelegate;
        
        private EndOperationDelegate onEndRunLoadFlowAnalysisForIntervalDelegate;
        
        private System.Threading.SendOrPostCallback onRunLoadFlowAnalysisForIntervalCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosuresDelegate;
        
        private EndOperationDelegate onEndGetReclosuresDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosuresCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureReadingsDelegate;
        
        private EndOperationDelegate onEndGetReclosureReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAverageReclosureReadingsDelegate;
        
        private EndOperationDelegate onEndGetAverageReclosureReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAverageReclosureReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMaxReclosureReadingsDelegate;
        
        private EndOperationDelegate onEndGetMaxReclosureReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMaxReclosureReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMinReclosureReadingsDelegate;
        
        private EndOperationDelegate onEndGetMinReclosureReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMinReclosureReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosuresIntervalDelegate;
        
        private EndOperationDelegate onEndGetReclosuresIntervalDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosuresIntervalCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureDataRealtimeDelegate;
        
        private EndOperationDelegate onEndGetReclosureDataRealtimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureDataRealtimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureDataIntervalDelegate;
        
        private EndOperationDelegate onEndGetReclosureDataIntervalDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureDataIntervalCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureDataDelegate;
        
        private EndOperationDelegate onEndGetReclosureDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureAverageReadingsDelegate;
        
        private EndOperationDelegate onEndGetReclosureAverageReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureAverageReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLatestReclosureReadingsByRangeDelegate;
        
        private EndOperationDelegate onEndGetLatestReclosureReadingsByRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetLatestReclosureReadingsByRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureMinMaxAvgReadingsDelegate;
        
        private EndOperationDelegate onEndGetReclosureMinMaxAvgReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureMinMaxAvgReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureOperationsByRangeDelegate;
        
        private EndOperationDelegate onEndGetReclosureOperationsByRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureOperationsByRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReclosureStatsDelegate;
        
        private EndOperationDelegate onEndGetReclosureStatsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReclosureStatsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedReclosersForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedReclosersForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedReclosersForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAppSettingsDelegate;
        
        private EndOperationDelegate onEndGetAppSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAppSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateApplicationSettingDelegate;
        
        private EndOperationDelegate onEndAddUpdateApplicationSettingDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateApplicationSettingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLoadAnalysisTemperatureDelegate;
        
        private EndOperationDelegate onEndGetLoadAnalysisTemperatureDelegate;
        
        private System.Threading.SendOrPostCallback onGetLoadAnalysisTemperatureCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMapLinesByGeoboundsDelegate;
        
        private EndOperationDelegate onEndGetMapLinesByGeoboundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMapLinesByGeoboundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddSwitchOperationDelegate;
        
        private EndOperationDelegate onEndAddSwitchOperationDelegate;
        
        private System.Threading.SendOrPostCallback onAddSwitchOperationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPendingSwitchOperationsDelegate;
        
        private EndOperationDelegate onEndGetPendingSwitchOperationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPendingSwitchOperationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteSwitchOperationDelegate;
        
        private EndOperationDelegate onEndDeleteSwitchOperationDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSwitchOperationCompletedDelegate;
        
        private BeginOperationDelegate onBeginRestoreOutageMeterDelegate;
        
        private EndOperationDelegate onEndRestoreOutageMeterDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreOutageMeterCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetOutageMeterStatusDelegate;
        
        private EndOperationDelegate onEndSetOutageMeterStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetOutageMeterStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBoundaryMetersByDateDelegate;
        
        private EndOperationDelegate onEndGetBoundaryMetersByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoundaryMetersByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckRealtimeUpdatedDelegate;
        
        private EndOperationDelegate onEndCheckRealtimeUpdatedDelegate;
        
        private System.Threading.SendOrPostCallback onCheckRealtimeUpdatedCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckSystemModelUpdatedDelegate;
        
        private EndOperationDelegate onEndCheckSystemModelUpdatedDelegate;
        
        private System.Threading.SendOrPostCallback onCheckSystemModelUpdatedCompletedDelegate;
        
        private BeginOperationDelegate onBeginPopulateRealtimeTableDelegate;
        
        private EndOperationDelegate onEndPopulateRealtimeTableDelegate;
        
        private System.Threading.SendOrPostCallback onPopulateRealtimeTableCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRealtimeDataDelegate;
        
        private EndOperationDelegate onEndGetRealtimeDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetRealtimeDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorCurrentFaultsDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorCurrentFaultsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorCurrentFaultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReconciliationPointsRealtimeDelegate;
        
        private EndOperationDelegate onEndGetReconciliationPointsRealtimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetReconciliationPointsRealtimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReconciliationPointsByRangeDelegate;
        
        private EndOperationDelegate onEndGetReconciliationPointsByRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetReconciliationPointsByRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineDetailsDelegate;
        
        private EndOperationDelegate onEndGetLineDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineLoadDelegate;
        
        private EndOperationDelegate onEndGetLineLoadDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineVoltageDelegate;
        
        private EndOperationDelegate onEndGetLineVoltageDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineVoltageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineOverloadDelegate;
        
        private EndOperationDelegate onEndGetLineOverloadDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineOverloadCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentMetersDelegate;
        
        private EndOperationDelegate onEndGetCurrentMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentTransformersDelegate;
        
        private EndOperationDelegate onEndGetCurrentTransformersDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentTransformersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentLineMonitorsDelegate;
        
        private EndOperationDelegate onEndGetCurrentLineMonitorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentLineMonitorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentBoundaryMetersDelegate;
        
        private EndOperationDelegate onEndGetCurrentBoundaryMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentBoundaryMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentLinesDelegate;
        
        private EndOperationDelegate onEndGetCurrentLinesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentLinesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRealtimeTransformersForMapDelegate;
        
        private EndOperationDelegate onEndGetRealtimeTransformersForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetRealtimeTransformersForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRealtimeLinesForMapDelegate;
        
        private EndOperationDelegate onEndGetRealtimeLinesForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetRealtimeLinesForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentMetersAndOutagesDelegate;
        
        private EndOperationDelegate onEndGetCurrentMetersAndOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentMetersAndOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRealtimeBoundaryMeterMapDataDelegate;
        
        private EndOperationDelegate onEndGetRealtimeBoundaryMeterMapDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetRealtimeBoundaryMeterMapDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentMeterOutagesByBoundsDelegate;
        
        private EndOperationDelegate onEndGetCurrentMeterOutagesByBoundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentMeterOutagesByBoundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentOutagesForMapDelegate;
        
        private EndOperationDelegate onEndGetCurrentOutagesForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentOutagesForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemModelUpdatesCountDelegate;
        
        private EndOperationDelegate onEndGetSystemModelUpdatesCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemModelUpdatesCountCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllMetersDelegate;
        
        private EndOperationDelegate onEndGetAllMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllLineMonitorSetsDelegate;
        
        private EndOperationDelegate onEndGetAllLineMonitorSetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllLineMonitorSetsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSwitchLocationsDelegate;
        
        private EndOperationDelegate onEndGetSwitchLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSwitchLocationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBoundaryMeterByMeterNumberDelegate;
        
        private EndOperationDelegate onEndGetBoundaryMeterByMeterNumberDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoundaryMeterByMeterNumberCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllBoundaryMetersDelegate;
        
        private EndOperationDelegate onEndGetAllBoundaryMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllBoundaryMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemModelPathDelegate;
        
        private EndOperationDelegate onEndGetSystemModelPathDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemModelPathCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateSystemLineUpdatesDelegate;
        
        private EndOperationDelegate onEndUpdateSystemLineUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSystemLineUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAssetUpdatesDelegate;
        
        private EndOperationDelegate onEndUpdateAssetUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAssetUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterUpdatesDelegate;
        
        private EndOperationDelegate onEndGetMeterUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerUpdatesDelegate;
        
        private EndOperationDelegate onEndGetTransformerUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSwitchUpdatesDelegate;
        
        private EndOperationDelegate onEndGetSwitchUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSwitchUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeclinedSystemModelUpdatesDelegate;
        
        private EndOperationDelegate onEndGetDeclinedSystemModelUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeclinedSystemModelUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateOutageByAreaStatusDelegate;
        
        private EndOperationDelegate onEndUpdateOutageByAreaStatusDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOutageByAreaStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddNewOutageEmailDelegate;
        
        private EndOperationDelegate onEndAddNewOutageEmailDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewOutageEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageEmailListDelegate;
        
        private EndOperationDelegate onEndGetOutageEmailListDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageEmailListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllAreasDelegate;
        
        private EndOperationDelegate onEndGetAllAreasDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAreasCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFeederListDelegate;
        
        private EndOperationDelegate onEndGetFeederListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFeederListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImpactedFeedersDelegate;
        
        private EndOperationDelegate onEndGetImpactedFeedersDelegate;
        
        private System.Threading.SendOrPostCallback onGetImpactedFeedersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageReasonListDelegate;
        
        private EndOperationDelegate onEndGetOutageReasonListDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageReasonListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLocationListDelegate;
        
        private EndOperationDelegate onEndGetLocationListDelegate;
        
        private System.Threading.SendOrPostCallback onGetLocationListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNumImpactedCustomersDelegate;
        
        private EndOperationDelegate onEndGetNumImpactedCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onGetNumImpactedCustomersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNumRestoredCustomersDelegate;
        
        private EndOperationDelegate onEndGetNumRestoredCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onGetNumRestoredCustomersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageAreaDetailsDelegate;
        
        private EndOperationDelegate onEndGetOutageAreaDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageAreaDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAreaTownEmailListDelegate;
        
        private EndOperationDelegate onEndGetAreaTownEmailListDelegate;
        
        private System.Threading.SendOrPostCallback onGetAreaTownEmailListCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAreaTownEmailListDelegate;
        
        private EndOperationDelegate onEndUpdateAreaTownEmailListDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAreaTownEmailListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOldestLastGaspByOutageAreaDelegate;
        
        private EndOperationDelegate onEndGetOldestLastGaspByOutageAreaDelegate;
        
        private System.Threading.SendOrPostCallback onGetOldestLastGaspByOutageAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAvgCoordinatesDelegate;
        
        private EndOperationDelegate onEndGetAvgCoordinatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvgCoordinatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteOutageDelegate;
        
        private EndOperationDelegate onEndDeleteOutageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMatchingCustomersDelegate;
        
        private EndOperationDelegate onEndGetMatchingCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onGetMatchingCustomersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMUnassignedOutageCallsDelegate;
        
        private EndOperationDelegate onEndGetOMUnassignedOutageCallsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMUnassignedOutageCallsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAllOutageCallsDelegate;
        
        private EndOperationDelegate onEndGetOMAllOutageCallsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAllOutageCallsCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOMOutageCallDelegate;
        
        private EndOperationDelegate onEndAddOMOutageCallDelegate;
        
        private System.Threading.SendOrPostCallback onAddOMOutageCallCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOMNewOutageDelegate;
        
        private EndOperationDelegate onEndAddOMNewOutageDelegate;
        
        private System.Threading.SendOrPostCallback onAddOMNewOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginOMLinkOutageCallsToOutageDelegate;
        
        private EndOperationDelegate onEndOMLinkOutageCallsToOutageDelegate;
        
        private System.Threading.SendOrPostCallback onOMLinkOutageCallsToOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOmOutagesAndFuturePlannedDelegate;
        
        private EndOperationDelegate onEndGetOmOutagesAndFuturePlannedDelegate;
        
        private System.Threading.SendOrPostCallback onGetOmOutagesAndFuturePlannedCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMOutageForIDDelegate;
        
        private EndOperationDelegate onEndGetOMOutageForIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMOutageForIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAllOutagesDelegate;
        
        private EndOperationDelegate onEndGetOMAllOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAllOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOMOutageNotesDelegate;
        
        private EndOperationDelegate onEndAddOMOutageNotesDelegate;
        
        private System.Threading.SendOrPostCallback onAddOMOutageNotesCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOMOutageAttachmentsDelegate;
        
        private EndOperationDelegate onEndAddOMOutageAttachmentsDelegate;
        
        private System.Threading.SendOrPostCallback onAddOMOutageAttachmentsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMOutageCallsForOutageDelegate;
        
        private EndOperationDelegate onEndGetOMOutageCallsForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMOutageCallsForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMNotesForOutageDelegate;
        
        private EndOperationDelegate onEndGetOMNotesForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMNotesForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAttachmentsForOutageDelegate;
        
        private EndOperationDelegate onEndGetOMAttachmentsForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAttachmentsForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMRestoreStepsForOutageDelegate;
        
        private EndOperationDelegate onEndGetOMRestoreStepsForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMRestoreStepsForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginDownloadOMAttachmentDelegate;
        
        private EndOperationDelegate onEndDownloadOMAttachmentDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadOMAttachmentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMImpactedMetersForOutageDelegate;
        
        private EndOperationDelegate onEndGetOMImpactedMetersForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMImpactedMetersForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetProtectionElementAndSourceDelegate;
        
        private EndOperationDelegate onEndGetProtectionElementAndSourceDelegate;
        
        private System.Threading.SendOrPostCallback onGetProtectionElementAndSourceCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFeederDetailsDelegate;
        
        private EndOperationDelegate onEndGetFeederDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFeederDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMOutagesImpactingCustomerDelegate;
        
        private EndOperationDelegate onEndGetOMOutagesImpactingCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMOutagesImpactingCustomerCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMOutageCallsForCustomerDelegate;
        
        private EndOperationDelegate onEndGetOMOutageCallsForCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMOutageCallsForCustomerCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMProposedOutagesByCustomerDelegate;
        
        private EndOperationDelegate onEndGetOMProposedOutagesByCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMProposedOutagesByCustomerCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateOMOutageDelegate;
        
        private EndOperationDelegate onEndUpdateOMOutageDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOMOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateOMOutageCallDelegate;
        
        private EndOperationDelegate onEndUpdateOMOutageCallDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOMOutageCallCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateOMRestoreStepsDelegate;
        
        private EndOperationDelegate onEndAddUpdateOMRestoreStepsDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateOMRestoreStepsCompletedDelegate;
        
        private BeginOperationDelegate onBeginRestoreOMImpactedMetersDelegate;
        
        private EndOperationDelegate onEndRestoreOMImpactedMetersDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreOMImpactedMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginAssignOMProposedOutageDelegate;
        
        private EndOperationDelegate onEndAssignOMProposedOutageDelegate;
        
        private System.Threading.SendOrPostCallback onAssignOMProposedOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginRejectOMProposedOutageDelegate;
        
        private EndOperationDelegate onEndRejectOMProposedOutageDelegate;
        
        private System.Threading.SendOrPostCallback onRejectOMProposedOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAllDeviceTypesDelegate;
        
        private EndOperationDelegate onEndGetOMAllDeviceTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAllDeviceTypesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAllRestoreCodesDelegate;
        
        private EndOperationDelegate onEndGetOMAllRestoreCodesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAllRestoreCodesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMAllProposedOutagesDelegate;
        
        private EndOperationDelegate onEndGetOMAllProposedOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMAllProposedOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMReportSetByNamesDelegate;
        
        private EndOperationDelegate onEndGetOMReportSetByNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMReportSetByNamesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMDictionaryReportByNameDelegate;
        
        private EndOperationDelegate onEndGetOMDictionaryReportByNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMDictionaryReportByNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMReportByNameDelegate;
        
        private EndOperationDelegate onEndGetOMReportByNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMReportByNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMARsForDateRangeDelegate;
        
        private EndOperationDelegate onEndGetOMARsForDateRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMARsForDateRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMFrequencyReportDelegate;
        
        private EndOperationDelegate onEndGetOMFrequencyReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMFrequencyReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOMNoteToARDelegate;
        
        private EndOperationDelegate onEndAddOMNoteToARDelegate;
        
        private System.Threading.SendOrPostCallback onAddOMNoteToARCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunOutageDetectionDelegate;
        
        private EndOperationDelegate onEndRunOutageDetectionDelegate;
        
        private System.Threading.SendOrPostCallback onRunOutageDetectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunOutageDetectionForLineMonitorFaultDelegate;
        
        private EndOperationDelegate onEndRunOutageDetectionForLineMonitorFaultDelegate;
        
        private System.Threading.SendOrPostCallback onRunOutageDetectionForLineMonitorFaultCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunOutageDetectionForBoundaryMeterOutageDelegate;
        
        private EndOperationDelegate onEndRunOutageDetectionForBoundaryMeterOutageDelegate;
        
        private System.Threading.SendOrPostCallback onRunOutageDetectionForBoundaryMeterOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunOutageDetectionForLineMonitorOutageDelegate;
        
        private EndOperationDelegate onEndRunOutageDetectionForLineMonitorOutageDelegate;
        
        private System.Threading.SendOrPostCallback onRunOutageDetectionForLineMonitorOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginRunOutageDetectionForReclosureOperationDelegate;
        
        private EndOperationDelegate onEndRunOutageDetectionForReclosureOperationDelegate;
        
        private System.Threading.SendOrPostCallback onRunOutageDetectionForReclosureOperationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterCurrentAveragesDelegate;
        
        private EndOperationDelegate onEndGetMeterCurrentAveragesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterCurrentAveragesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerCurrentAveragesDelegate;
        
        private EndOperationDelegate onEndGetTransformerCurrentAveragesDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerCurrentAveragesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorMapDataByDateAndGeoBoundsDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorMapDataByDateAndGeoBoundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorMapDataByDateAndGeoBoundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorMapDataByGeoBoundsDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorMapDataByGeoBoundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorMapDataByGeoBoundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorMapDataDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorMapDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorMapDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNumberOfLineMonitorFaultsDelegate;
        
        private EndOperationDelegate onEndGetNumberOfLineMonitorFaultsDelegate;
        
        private System.Threading.SendOrPostCallback onGetNumberOfLineMonitorFaultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorSetReadingsDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorSetReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorSetReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorDailyAveragesDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorDailyAveragesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorDailyAveragesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorCurrentAveragesDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorCurrentAveragesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorCurrentAveragesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorSetByNodeNameDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorSetByNodeNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorSetByNodeNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorSetLocationDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorSetLocationDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorSetLocationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorFaultsByDateDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorFaultsByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorFaultsByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorSetFaultHistoryDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorSetFaultHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorSetFaultHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorsFaultHistoryForDateRangeDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorsFaultHistoryForDateRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorsFaultHistoryForDateRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineMonitorDataIntegrityDelegate;
        
        private EndOperationDelegate onEndGetLineMonitorDataIntegrityDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineMonitorDataIntegrityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedGSSetsForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedGSSetsForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedGSSetsForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemModelAtDateDelegate;
        
        private EndOperationDelegate onEndGetSystemModelAtDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemModelAtDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemModelInfoForDateDelegate;
        
        private EndOperationDelegate onEndGetSystemModelInfoForDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemModelInfoForDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentSystemModelDelegate;
        
        private EndOperationDelegate onEndGetCurrentSystemModelDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentSystemModelCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentSystemModelInfoDelegate;
        
        private EndOperationDelegate onEndGetCurrentSystemModelInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentSystemModelInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetModelsForUserDelegate;
        
        private EndOperationDelegate onEndGetModelsForUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetModelsForUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUserModelForIDDelegate;
        
        private EndOperationDelegate onEndGetUserModelForIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserModelForIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveModelOnServerDelegate;
        
        private EndOperationDelegate onEndSaveModelOnServerDelegate;
        
        private System.Threading.SendOrPostCallback onSaveModelOnServerCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEditingSystemModelDelegate;
        
        private EndOperationDelegate onEndSetEditingSystemModelDelegate;
        
        private System.Threading.SendOrPostCallback onSetEditingSystemModelCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEditingSystemModelDoneDelegate;
        
        private EndOperationDelegate onEndSetEditingSystemModelDoneDelegate;
        
        private System.Threading.SendOrPostCallback onSetEditingSystemModelDoneCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUsersEditingSystemModelDelegate;
        
        private EndOperationDelegate onEndGetUsersEditingSystemModelDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersEditingSystemModelCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOtherUsersEditingSystemModelDelegate;
        
        private EndOperationDelegate onEndGetOtherUsersEditingSystemModelDelegate;
        
        private System.Threading.SendOrPostCallback onGetOtherUsersEditingSystemModelCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAlertDelegate;
        
        private EndOperationDelegate onEndUpdateAlertDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAlertCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllAlertsDelegate;
        
        private EndOperationDelegate onEndGetAllAlertsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAlertsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllAlertsForApplicationDelegate;
        
        private EndOperationDelegate onEndGetAllAlertsForApplicationDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAlertsForApplicationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllUserAlertsDelegate;
        
        private EndOperationDelegate onEndGetAllUserAlertsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllUserAlertsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUserAlertSubscribeDelegate;
        
        private EndOperationDelegate onEndUserAlertSubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onUserAlertSubscribeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUserAlertUnsubscribeDelegate;
        
        private EndOperationDelegate onEndUserAlertUnsubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onUserAlertUnsubscribeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateUserAlertSubscriptionDelegate;
        
        private EndOperationDelegate onEndUpdateUserAlertSubscriptionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateUserAlertSubscriptionCompletedDelegate;
        
        private BeginOperationDelegate onBeginSearchForMeterForMapDelegate;
        
        private EndOperationDelegate onEndSearchForMeterForMapDelegate;
        
        private System.Threading.SendOrPostCallback onSearchForMeterForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedMetersForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedMetersForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedMetersForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMapRegionsDelegate;
        
        private EndOperationDelegate onEndGetMapRegionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMapRegionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerMeterMappingsDelegate;
        
        private EndOperationDelegate onEndGetTransformerMeterMappingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerMeterMappingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSwitchLocationsByGeoBoundsDelegate;
        
        private EndOperationDelegate onEndGetSwitchLocationsByGeoBoundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSwitchLocationsByGeoBoundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedSwitchesForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedSwitchesForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedSwitchesForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSwitchLocationBySwitchNumberDelegate;
        
        private EndOperationDelegate onEndGetSwitchLocationBySwitchNumberDelegate;
        
        private System.Threading.SendOrPostCallback onGetSwitchLocationBySwitchNumberCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLocationsByGeoBoundsDelegate;
        
        private EndOperationDelegate onEndGetTransformerLocationsByGeoBoundsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLocationsByGeoBoundsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSearchForTransformerForMapDelegate;
        
        private EndOperationDelegate onEndSearchForTransformerForMapDelegate;
        
        private System.Threading.SendOrPostCallback onSearchForTransformerForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSuggestedTxsForMapDelegate;
        
        private EndOperationDelegate onEndGetSuggestedTxsForMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestedTxsForMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemLinesDelegate;
        
        private EndOperationDelegate onEndGetSystemLinesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemLinesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLineReferenceImportTermsDelegate;
        
        private EndOperationDelegate onEndGetLineReferenceImportTermsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineReferenceImportTermsCompletedDelegate;
        
        private BeginOperationDelegate onBeginCopySingleLineReadingsDelegate;
        
        private EndOperationDelegate onEndCopySingleLineReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onCopySingleLineReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginCopyLineReadingsDelegate;
        
        private EndOperationDelegate onEndCopyLineReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onCopyLineReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate;
        
        private EndOperationDelegate onEndGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLoadStatsByDateDelegate;
        
        private EndOperationDelegate onEndGetTransformerLoadStatsByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLoadStatsByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLoadStatsForRealtimeDelegate;
        
        private EndOperationDelegate onEndGetTransformerLoadStatsForRealtimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLoadStatsForRealtimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate;
        
        private EndOperationDelegate onEndGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterVoltageStatsByDateDelegate;
        
        private EndOperationDelegate onEndGetMeterVoltageStatsByDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterVoltageStatsByDateCompletedDelegate;
        
        private BeginOperationDelegate onBeginCustomerLookupDelegate;
        
        private EndOperationDelegate onEndCustomerLookupDelegate;
        
        private System.Threading.SendOrPostCallback onCustomerLookupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBoundaryMeterMapDataDelegate;
        
        private EndOperationDelegate onEndGetBoundaryMeterMapDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoundaryMeterMapDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNumberOfOutagesDelegate;
        
        private EndOperationDelegate onEndGetNumberOfOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetNumberOfOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterLoadedStatisticsDelegate;
        
        private EndOperationDelegate onEndGetMeterLoadedStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterLoadedStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOverloadedTransformersDelegate;
        
        private EndOperationDelegate onEndGetOverloadedTransformersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOverloadedTransformersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformersLoadsDelegate;
        
        private EndOperationDelegate onEndGetTransformersLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformersLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformersDelegate;
        
        private EndOperationDelegate onEndGetTransformersDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerLoadsDelegate;
        
        private EndOperationDelegate onEndGetTransformerLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllTransformerLoadsDelegate;
        
        private EndOperationDelegate onEndGetAllTransformerLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllTransformerLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllTransformerMinMaxLoadsDelegate;
        
        private EndOperationDelegate onEndGetAllTransformerMinMaxLoadsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllTransformerMinMaxLoadsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterLoadDelegate;
        
        private EndOperationDelegate onEndGetMeterLoadDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterLoadByTransformerIDDelegate;
        
        private EndOperationDelegate onEndGetMeterLoadByTransformerIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterLoadByTransformerIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTransformerDetailsDelegate;
        
        private EndOperationDelegate onEndGetTransformerDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransformerDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMetersOutsideVoltageThresholdDelegate;
        
        private EndOperationDelegate onEndGetMetersOutsideVoltageThresholdDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetersOutsideVoltageThresholdCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterVoltageDelegate;
        
        private EndOperationDelegate onEndGetMeterVoltageDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterVoltageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMeterDetailsDelegate;
        
        private EndOperationDelegate onEndGetMeterDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeterDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCDRMeterDelegate;
        
        private EndOperationDelegate onEndGetCDRMeterDelegate;
        
        private System.Threading.SendOrPostCallback onGetCDRMeterCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllCDRMetersDelegate;
        
        private EndOperationDelegate onEndGetAllCDRMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllCDRMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentOutagesDelegate;
        
        private EndOperationDelegate onEndGetCurrentOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLastGaspMessagesDelegate;
        
        private EndOperationDelegate onEndGetLastGaspMessagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLastGaspMessagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLastGaspMessagesForOutageDelegate;
        
        private EndOperationDelegate onEndGetLastGaspMessagesForOutageDelegate;
        
        private System.Threading.SendOrPostCallback onGetLastGaspMessagesForOutageCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateLastGaspHandledFlagDelegate;
        
        private EndOperationDelegate onEndUpdateLastGaspHandledFlagDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateLastGaspHandledFlagCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMCurrentProposedOutagesDelegate;
        
        private EndOperationDelegate onEndGetOMCurrentProposedOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMCurrentProposedOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMLatestMeterOutagesDelegate;
        
        private EndOperationDelegate onEndGetOMLatestMeterOutagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMLatestMeterOutagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateExcludedMeterDelegate;
        
        private EndOperationDelegate onEndAddUpdateExcludedMeterDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateExcludedMeterCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateExcludedLMDelegate;
        
        private EndOperationDelegate onEndAddUpdateExcludedLMDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateExcludedLMCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllExcludedMetersDelegate;
        
        private EndOperationDelegate onEndGetAllExcludedMetersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllExcludedMetersCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateOutageAlertMailsDelegate;
        
        private EndOperationDelegate onEndAddUpdateOutageAlertMailsDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateOutageAlertMailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOMOutageAlertMailsDelegate;
        
        private EndOperationDelegate onEndGetOMOutageAlertMailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOMOutageAlertMailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNonExcludedLMDelegate;
        
        private EndOperationDelegate onEndGetNonExcludedLMDelegate;
        
        private System.Threading.SendOrPostCallback onGetNonExcludedLMCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllExcludedLMDelegate;
        
        private EndOperationDelegate onEndGetAllExcludedLMDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllExcludedLMCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllBoundaryMetersLastReadingsDelegate;
        
        private EndOperationDelegate onEndGetAllBoundaryMetersLastReadingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllBoundaryMetersLastReadingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllBoundaryMeterLoadMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetAllBoundaryMeterLoadMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllBoundaryMeterLoadMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllBoundaryMeterVoltageMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetAllBoundaryMeterVoltageMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllBoundaryMeterVoltageMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllBoundaryMeterScadaMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetAllBoundaryMeterScadaMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllBoundaryMeterScadaMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBMVoltageMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetBMVoltageMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetBMVoltageMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBMScadaMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetBMScadaMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetBMScadaMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBMLoadMinMaxAvgDelegate;
        
        private EndOperationDelegate onEndGetBMLoadMinMaxAvgDelegate;
        
        private System.Threading.SendOrPostCallback onGetBMLoadMinMaxAvgCompletedDelegate;
        
        private BeginOperationDelegate onBeginIsValidUserDelegate;
        
        private EndOperationDelegate onEndIsValidUserDelegate;
        
        private System.Threading.SendOrPostCallback onIsValidUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWindowsAppStartupDataDelegate;
        
        private EndOperationDelegate onEndGetWindowsAppStartupDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetWindowsAppStartupDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginIsTokenValidDelegate;
        
        private EndOperationDelegate onEndIsTokenValidDelegate;
        
        private System.Threading.SendOrPostCallback onIsTokenValidCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUserFromTokenDelegate;
        
        private EndOperationDelegate onEndGetUserFromTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserFromTokenCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllTransformerDisplayAlertsDelegate;
        
        private EndOperationDelegate onEndGetAllTransformerDisplayAlertsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllTransformerDisplayAlertsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllUserLevelsDelegate;
        
        private EndOperationDelegate onEndGetAllUserLevelsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllUserLevelsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateUserPasswordDelegate;
        
        private EndOperationDelegate onEndUpdateUserPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateUserPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginForgotPasswordDelegate;
        
        private EndOperationDelegate onEndForgotPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onForgotPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateUserSecurityQAndADelegate;
        
        private EndOperationDelegate onEndUpdateUserSecurityQAndADelegate;
        
        private System.Threading.SendOrPostCallback onUpdateUserSecurityQAndACompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckUserSecurityQuestionDelegate;
        
        private EndOperationDelegate onEndCheckUserSecurityQuestionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserSecurityQuestionCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddUpdateUserDelegate;
        
        private EndOperationDelegate onEndAddUpdateUserDelegate;
        
        private System.Threading.SendOrPostCallback onAddUpdateUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllUserNamesDelegate;
        
        private EndOperationDelegate onEndGetAllUserNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllUserNamesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserLockDelegate;
        
        private EndOperationDelegate onEndSetUserLockDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserLockCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllUsersDelegate;
        
        private EndOperationDelegate onEndGetAllUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteUserDelegate;
        
        private EndOperationDelegate onEndDeleteUserDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageAreasNoEmailDelegate;
        
        private EndOperationDelegate onEndGetOutageAreasNoEmailDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageAreasNoEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageAreasEmailSentDelegate;
        
        private EndOperationDelegate onEndGetOutageAreasEmailSentDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageAreasEmailSentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOutageAreasFilteredDelegate;
        
        private EndOperationDelegate onEndGetOutageAreasFilteredDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutageAreasFilteredCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddOutageByAreaDelegate;
        
        private EndOperationDelegate onEndAddOutageByAreaDelegate;
        
        private System.Threading.SendOrPostCallback onAddOutageByAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateOutageByAreaDelegate;
        
        private EndOperationDelegate onEndUpdateOutageByAreaDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOutageByAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginRestoreOutageByAreaDelegate;
        
        private EndOperationDelegate onEndRestoreOutageByAreaDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreOutageByAreaCompletedDelegate;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendSystemModelGISUpdateAlertEmailCompleted;
        
        private System.EventHandler<GetReferenceBindingsCompletedEventArgs> getReferenceBindingsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> saveReferenceBindingsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteReferenceBindingsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteSystemModelVoltageLayerBindingCompleted;
        
        private System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs> saveSystemModelVoltageLayerBindingCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> clearSystemModelUpdatesCompleted;
        
        private System.EventHandler<GetTransformerImportTermsCompletedEventArgs> getTransformerImportTermsCompleted;
        
        private System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs> getPendingSystemLineUpdatesCompleted;
        
        private System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs> getAssetUpdatesForReportCompleted;
        
        private System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs> getAssetImportErrorsForReportCompleted;
        
        private System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs> getSystemLoadDateFromFormDataCompleted;
        
        private System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs> getBoundaryMeterReadingsCompleted;
        
        private System.EventHandler<GetLineMonitorReadingsCompletedEventArgs> getLineMonitorReadingsCompleted;
        
        private System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs> getTransformerLoadReadingsCompleted;
        
        private System.EventHandler<GetMaxTXLoadDateCompletedEventArgs> getMaxTXLoadDateCompleted;
        
        private System.EventHandler<GetProposedOutageMetersCompletedEventArgs> getProposedOutageMetersCompleted;
        
        private System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs> getMetersRestoredPendingConfirmationCompleted;
        
        private System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs> getActiveEblastEmailListsCompleted;
        
        private System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs> updateActiveEblastEmailListsCompleted;
        
        public event System.EventHandler<GetEBlastDefaultsCompletedEventArgs> GetEBlastDefaultsCompleted;
        
        public event System.EventHandler<SendEBlastCompletedEventArgs> SendEBlastCompleted;
        
        public event System.EventHandler<GetAllEBlastsForOutageCompletedEventArgs> GetAllEBlastsForOutageCompleted;
        
        public event System.EventHandler<GetSystemRepoweringOutagesCompletedEventArgs> GetSystemRepoweringOutagesCompleted;
        
        public event System.EventHandler<GetFeederPeakLoadDateTimesCompletedEventArgs> GetFeederPeakLoadDateTimesCompleted;
        
        public event System.EventHandler<GetFeederPeakDataCompletedEventArgs> GetFeederPeakDataCompleted;
        
        public event System.EventHandler<GetMetersMappedToTransformersCompletedEventArgs> GetMetersMappedToTransformersCompleted;
        
        public event System.EventHandler<GetMetersMappedToTransformerByDateCompletedEventArgs> GetMetersMappedToTransformerByDateCompleted;
        
        public event System.EventHandler<GetLineMonitorHourlyAveragesCompletedEventArgs> GetLineMonitorHourlyAveragesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RunNonTechnicalLossesDetectionCompleted;
        
        public event System.EventHandler<GetLossZonesByDateCompletedEventArgs> GetLossZonesByDateCompleted;
        
        public event System.EventHandler<GetLossZoneReadingsByDateAndLossZoneCompletedEventArgs> GetLossZoneReadingsByDateAndLossZoneCompleted;
        
        public event System.EventHandler<GetZonesOfInterestForDateRangeCompletedEventArgs> GetZonesOfInterestForDateRangeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateCTPTsForBoundaryMetersCompleted;
        
        public event System.EventHandler<GetPhaseLabelsCompletedEventArgs> GetPhaseLabelsCompleted;
        
        public event System.EventHandler<GetPhaseLabelLookupCompletedEventArgs> GetPhaseLabelLookupCompleted;
        
        public event System.EventHandler<GetLRIDMeterMappingsCompletedEventArgs> GetLRIDMeterMappingsCompleted;
        
        public event System.EventHandler<GetRealtimeGeneratorsCompletedEventArgs> GetRealtimeGeneratorsCompleted;
        
        public event System.EventHandler<GetGeneratorMaxKWReadingsForDayCompletedEventArgs> GetGeneratorMaxKWReadingsForDayCompleted;
        
        public event System.EventHandler<GetSuggestedGeneratorsForMapCompletedEventArgs> GetSuggestedGeneratorsForMapCompleted;
        
        public event System.EventHandler<GetMapBoundariesCompletedEventArgs> GetMapBoundariesCompleted;
        
        public event System.EventHandler<GetPingStatusForClientCompletedEventArgs> GetPingStatusForClientCompleted;
        
        public event System.EventHandler<GetTransformerPeakDataCompletedEventArgs> GetTransformerPeakDataCompleted;
        
        public event System.EventHandler<GetVehicleLocationsCompletedEventArgs> GetVehicleLocationsCompleted;
        
        public event System.EventHandler<GetAMIConnectionCompletedEventArgs> GetAMIConnectionCompleted;
        
        public event System.EventHandler<GetPublicOutageDataCompletedEventArgs> GetPublicOutageDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AlterCustomerCountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RevertCustomerCountCompleted;
        
        public event System.EventHandler<GetLossZoneDataIntegrityCompletedEventArgs> GetLossZoneDataIntegrityCompleted;
        
        public event System.EventHandler<GetImpactedMetersForDeviceCompletedEventArgs> GetImpactedMetersForDeviceCompleted;
        
        public event System.EventHandler<GetOMDeviceTypeCompletedEventArgs> GetOMDeviceTypeCompleted;
        
        public event System.EventHandler<GetActiveMetersForTransformersCompletedEventArgs> GetActiveMetersForTransformersCompleted;
        
        public event System.EventHandler<GetSinglePhMetersWithMultiChanVoltReadsCompletedEventArgs> GetSinglePhMetersWithMultiChanVoltReadsCompleted;
        
        public event System.EventHandler<GetMeterTxAndAccountAtTimeCompletedEventArgs> GetMeterTxAndAccountAtTimeCompleted;
        
        public event System.EventHandler<RestoreAllHMOutagesCompletedEventArgs> RestoreAllHMOutagesCompleted;
        
        public event System.EventHandler<DoLoginCompletedEventArgs> DoLoginCompleted;
        
        public event System.EventHandler<CheckUserCompletedEventArgs> CheckUserCompleted;
        
        public event System.EventHandler<SecurityCheckCompletedEventArgs> SecurityCheckCompleted;
        
        public event System.EventHandler<ResetPasswordCompletedEventArgs> ResetPasswordCompleted;
        
        public event System.EventHandler<GetRecentErrors_TESTCompletedEventArgs> GetRecentErrors_TESTCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportErrorCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserSettingsCompleted;
        
        public event System.EventHandler<GetUserDashboardTilesCompletedEventArgs> GetUserDashboardTilesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserDashboardTilesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardTileCompleted;
        
        public event System.EventHandler<GetDefaultDashboardSettingsCompletedEventArgs> GetDefaultDashboardSettingsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDefaultDashboardSettingsCompleted;
        
        public event System.EventHandler<PingMeterCompletedEventArgs> PingMeterCompleted;
        
        public event System.EventHandler<PingMeterLocalTimeCompletedEventArgs> PingMeterLocalTimeCompleted;
        
        public event System.EventHandler<PingMetersCompletedEventArgs> PingMetersCompleted;
        
        public event System.EventHandler<GetTemperaturesBetweenDatesCompletedEventArgs> GetTemperaturesBetweenDatesCompleted;
        
        public event System.EventHandler<GetTemperatureForIntervalCompletedEventArgs> GetTemperatureForIntervalCompleted;
        
        public event System.EventHandler<GetModelStartDateCompletedEventArgs> GetModelStartDateCompleted;
        
        public event System.EventHandler<GetMetersWithoutReadingsForXDaysCompletedEventArgs> GetMetersWithoutReadingsForXDaysCompleted;
        
        public event System.EventHandler<GetMeterModelCDRDiscrepanciesCompletedEventArgs> GetMeterModelCDRDiscrepanciesCompleted;
        
        public event System.EventHandler<UpdateMonitoredMetersCompletedEventArgs> UpdateMonitoredMetersCompleted;
        
        public event System.EventHandler<GetAllSystemModelVersionsInfoCompletedEventArgs> GetAllSystemModelVersionsInfoCompleted;
        
        public event System.EventHandler<GetInitialSmartMeterVoltageReadingDateCompletedEventArgs> GetInitialSmartMeterVoltageReadingDateCompleted;
        
        public event System.EventHandler<GetMetersMinMaxAvgVoltageOverSpanForTxCompletedEventArgs> GetMetersMinMaxAvgVoltageOverSpanForTxCompleted;
        
        public event System.EventHandler<GetSystemLoadsCompletedEventArgs> GetSystemLoadsCompleted;
        
        public event System.EventHandler<GetScadaDataCompletedEventArgs> GetScadaDataCompleted;
        
        public event System.EventHandler<GetTransformersCurrentlyOutCompletedEventArgs> GetTransformersCurrentlyOutCompleted;
        
        public event System.EventHandler<GetSystemModelWithTxLoadsCompletedEventArgs> GetSystemModelWithTxLoadsCompleted;
        
        public event System.EventHandler<RunLoadFlowAnalysisForIntervalCompletedEventArgs> RunLoadFlowAnalysisForIntervalCompleted;
        
        public event System.EventHandler<GetReclosuresCompletedEventArgs> GetReclosuresCompleted;
        
        public event System.EventHandler<GetReclosureReadingsCompletedEventArgs> GetReclosureReadingsCompleted;
        
        public event System.EventHandler<GetAverageReclosureReadingsCompletedEventArgs> GetAverageReclosureReadingsCompleted;
        
        public event System.EventHandler<GetMaxReclosureReadingsCompletedEventArgs> GetMaxReclosureReadingsCompleted;
        
        public event System.EventHandler<GetMinReclosureReadingsCompletedEventArgs> GetMinReclosureReadingsCompleted;
        
        public event System.EventHandler<GetReclosuresIntervalCompletedEventArgs> GetReclosuresIntervalCompleted;
        
        public event System.EventHandler<GetReclosureDataRealtimeCompletedEventArgs> GetReclosureDataRealtimeCompleted;
        
        public event System.EventHandler<GetReclosureDataIntervalCompletedEventArgs> GetReclosureDataIntervalCompleted;
        
        public event System.EventHandler<GetReclosureDataCompletedEventArgs> GetReclosureDataCompleted;
        
        public event System.EventHandler<GetReclosureAverageReadingsCompletedEventArgs> GetReclosureAverageReadingsCompleted;
        
        public event System.EventHandler<GetLatestReclosureReadingsByRangeCompletedEventArgs> GetLatestReclosureReadingsByRangeCompleted;
        
        public event System.EventHandler<GetReclosureMinMaxAvgReadingsCompletedEventArgs> GetReclosureMinMaxAvgReadingsCompleted;
        
        public event System.EventHandler<GetReclosureOperationsByRangeCompletedEventArgs> GetReclosureOperationsByRangeCompleted;
        
        public event System.EventHandler<GetReclosureStatsCompletedEventArgs> GetReclosureStatsCompleted;
        
        public event System.EventHandler<GetSuggestedReclosersForMapCompletedEventArgs> GetSuggestedReclosersForMapCompleted;
        
        public event System.EventHandler<GetAppSettingsCompletedEventArgs> GetAppSettingsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateApplicationSettingCompleted;
        
        public event System.EventHandler<GetLoadAnalysisTemperatureCompletedEventArgs> GetLoadAnalysisTemperatureCompleted;
        
        public event System.EventHandler<GetMapLinesByGeoboundsCompletedEventArgs> GetMapLinesByGeoboundsCompleted;
        
        public event System.EventHandler<AddSwitchOperationCompletedEventArgs> AddSwitchOperationCompleted;
        
        public event System.EventHandler<GetPendingSwitchOperationsCompletedEventArgs> GetPendingSwitchOperationsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSwitchOperationCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestoreOutageMeterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetOutageMeterStatusCompleted;
        
        public event System.EventHandler<GetBoundaryMetersByDateCompletedEventArgs> GetBoundaryMetersByDateCompleted;
        
        public event System.EventHandler<CheckRealtimeUpdatedCompletedEventArgs> CheckRealtimeUpdatedCompleted;
        
        public event System.EventHandler<CheckSystemModelUpdatedCompletedEventArgs> CheckSystemModelUpdatedCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PopulateRealtimeTableCompleted;
        
        public event System.EventHandler<GetRealtimeDataCompletedEventArgs> GetRealtimeDataCompleted;
        
        public event System.EventHandler<GetLineMonitorCurrentFaultsCompletedEventArgs> GetLineMonitorCurrentFaultsCompleted;
        
        public event System.EventHandler<GetReconciliationPointsRealtimeCompletedEventArgs> GetReconciliationPointsRealtimeCompleted;
        
        public event System.EventHandler<GetReconciliationPointsByRangeCompletedEventArgs> GetReconciliationPointsByRangeCompleted;
        
        public event System.EventHandler<GetLineDetailsCompletedEventArgs> GetLineDetailsCompleted;
        
        public event System.EventHandler<GetLineLoadCompletedEventArgs> GetLineLoadCompleted;
        
        public event System.EventHandler<GetLineVoltageCompletedEventArgs> GetLineVoltageCompleted;
        
        public event System.EventHandler<GetLineOverloadCompletedEventArgs> GetLineOverloadCompleted;
        
        public event System.EventHandler<GetCurrentMetersCompletedEventArgs> GetCurrentMetersCompleted;
        
        public event System.EventHandler<GetCurrentTransformersCompletedEventArgs> GetCurrentTransformersCompleted;
        
        public event System.EventHandler<GetCurrentLineMonitorsCompletedEventArgs> GetCurrentLineMonitorsCompleted;
        
        public event System.EventHandler<GetCurrentBoundaryMetersCompletedEventArgs> GetCurrentBoundaryMetersCompleted;
        
        public event System.EventHandler<GetCurrentLinesCompletedEventArgs> GetCurrentLinesCompleted;
        
        public event System.EventHandler<GetRealtimeTransformersForMapCompletedEventArgs> GetRealtimeTransformersForMapCompleted;
        
        public event System.EventHandler<GetRealtimeLinesForMapCompletedEventArgs> GetRealtimeLinesForMapCompleted;
        
        public event System.EventHandler<GetCurrentMetersAndOutagesCompletedEventArgs> GetCurrentMetersAndOutagesCompleted;
        
        public event System.EventHandler<GetRealtimeBoundaryMeterMapDataCompletedEventArgs> GetRealtimeBoundaryMeterMapDataCompleted;
        
        public event System.EventHandler<GetCurrentMeterOutagesByBoundsCompletedEventArgs> GetCurrentMeterOutagesByBoundsCompleted;
        
        public event System.EventHandler<GetCurrentOutagesForMapCompletedEventArgs> GetCurrentOutagesForMapCompleted;
        
        public event System.EventHandler<GetSystemModelUpdatesCountCompletedEventArgs> GetSystemModelUpdatesCountCompleted;
        
        public event System.EventHandler<GetAllMetersCompletedEventArgs> GetAllMetersCompleted;
        
        public event System.EventHandler<GetAllLineMonitorSetsCompletedEventArgs> GetAllLineMonitorSetsCompleted;
        
        public event System.EventHandler<GetSwitchLocationsCompletedEventArgs> GetSwitchLocationsCompleted;
        
        public event System.EventHandler<GetBoundaryMeterByMeterNumberCompletedEventArgs> GetBoundaryMeterByMeterNumberCompleted;
        
        public event System.EventHandler<GetAllBoundaryMetersCompletedEventArgs> GetAllBoundaryMetersCompleted;
        
        public event System.EventHandler<GetSystemModelPathCompletedEventArgs> GetSystemModelPathCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSystemLineUpdatesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAssetUpdatesCompleted;
        
        public event System.EventHandler<GetMeterUpdatesCompletedEventArgs> GetMeterUpdatesCompleted;
        
        public event System.EventHandler<GetTransformerUpdatesCompletedEventArgs> GetTransformerUpdatesCompleted;
        
        public event System.EventHandler<GetSwitchUpdatesCompletedEventArgs> GetSwitchUpdatesCompleted;
        
        public event System.EventHandler<GetDeclinedSystemModelUpdatesCompletedEventArgs> GetDeclinedSystemModelUpdatesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOutageByAreaStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewOutageEmailCompleted;
        
        public event System.EventHandler<GetOutageEmailListCompletedEventArgs> GetOutageEmailListCompleted;
        
        public event System.EventHandler<GetAllAreasCompletedEventArgs> GetAllAreasCompleted;
        
        public event System.EventHandler<GetFeederListCompletedEventArgs> GetFeederListCompleted;
        
        public event System.EventHandler<GetImpactedFeedersCompletedEventArgs> GetImpactedFeedersCompleted;
        
        public event System.EventHandler<GetOutageReasonListCompletedEventArgs> GetOutageReasonListCompleted;
        
        public event System.EventHandler<GetLocationListCompletedEventArgs> GetLocationListCompleted;
        
        public event System.EventHandler<GetNumImpactedCustomersCompletedEventArgs> GetNumImpactedCustomersCompleted;
        
        public event System.EventHandler<GetNumRestoredCustomersCompletedEventArgs> GetNumRestoredCustomersCompleted;
        
        public event System.EventHandler<GetOutageAreaDetailsCompletedEventArgs> GetOutageAreaDetailsCompleted;
        
        public event System.EventHandler<GetAreaTownEmailListCompletedEventArgs> GetAreaTownEmailListCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAreaTownEmailListCompleted;
        
        public event System.EventHandler<GetOldestLastGaspByOutageAreaCompletedEventArgs> GetOldestLastGaspByOutageAreaCompleted;
        
        public event System.EventHandler<GetAvgCoordinatesCompletedEventArgs> GetAvgCoordinatesCompleted;
        
        public event System.EventHandler<DeleteOutageCompletedEventArgs> DeleteOutageCompleted;
        
        public event System.EventHandler<GetMatchingCustomersCompletedEventArgs> GetMatchingCustomersCompleted;
        
        public event System.EventHandler<GetOMUnassignedOutageCallsCompletedEventArgs> GetOMUnassignedOutageCallsCompleted;
        
        public event System.EventHandler<GetOMAllOutageCallsCompletedEventArgs> GetOMAllOutageCallsCompleted;
        
        public event System.EventHandler<AddOMOutageCallCompletedEventArgs> AddOMOutageCallCompleted;
        
        public event System.EventHandler<AddOMNewOutageCompletedEventArgs> AddOMNewOutageCompleted;
        
        public event System.EventHandler<OMLinkOutageCallsToOutageCompletedEventArgs> OMLinkOutageCallsToOutageCompleted;
        
        public event System.EventHandler<GetOmOutagesAndFuturePlannedCompletedEventArgs> GetOmOutagesAndFuturePlannedCompleted;
        
        public event System.EventHandler<GetOMOutageForIDCompletedEventArgs> GetOMOutageForIDCompleted;
        
        public event System.EventHandler<GetOMAllOutagesCompletedEventArgs> GetOMAllOutagesCompleted;
        
        public event System.EventHandler<AddOMOutageNotesCompletedEventArgs> AddOMOutageNotesCompleted;
        
        public event System.EventHandler<AddOMOutageAttachmentsCompletedEventArgs> AddOMOutageAttachmentsCompleted;
        
        public event System.EventHandler<GetOMOutageCallsForOutageCompletedEventArgs> GetOMOutageCallsForOutageCompleted;
        
        public event System.EventHandler<GetOMNotesForOutageCompletedEventArgs> GetOMNotesForOutageCompleted;
        
        public event System.EventHandler<GetOMAttachmentsForOutageCompletedEventArgs> GetOMAttachmentsForOutageCompleted;
        
        public event System.EventHandler<GetOMRestoreStepsForOutageCompletedEventArgs> GetOMRestoreStepsForOutageCompleted;
        
        public event System.EventHandler<DownloadOMAttachmentCompletedEventArgs> DownloadOMAttachmentCompleted;
        
        public event System.EventHandler<GetOMImpactedMetersForOutageCompletedEventArgs> GetOMImpactedMetersForOutageCompleted;
        
        public event System.EventHandler<GetProtectionElementAndSourceCompletedEventArgs> GetProtectionElementAndSourceCompleted;
        
        public event System.EventHandler<GetFeederDetailsCompletedEventArgs> GetFeederDetailsCompleted;
        
        public event System.EventHandler<GetOMOutagesImpactingCustomerCompletedEventArgs> GetOMOutagesImpactingCustomerCompleted;
        
        public event System.EventHandler<GetOMOutageCallsForCustomerCompletedEventArgs> GetOMOutageCallsForCustomerCompleted;
        
        public event System.EventHandler<GetOMProposedOutagesByCustomerCompletedEventArgs> GetOMProposedOutagesByCustomerCompleted;
        
        public event System.EventHandler<UpdateOMOutageCompletedEventArgs> UpdateOMOutageCompleted;
        
        public event System.EventHandler<UpdateOMOutageCallCompletedEventArgs> UpdateOMOutageCallCompleted;
        
        public event System.EventHandler<AddUpdateOMRestoreStepsCompletedEventArgs> AddUpdateOMRestoreStepsCompleted;
        
        public event System.EventHandler<RestoreOMImpactedMetersCompletedEventArgs> RestoreOMImpactedMetersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignOMProposedOutageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RejectOMProposedOutageCompleted;
        
        public event System.EventHandler<GetOMAllDeviceTypesCompletedEventArgs> GetOMAllDeviceTypesCompleted;
        
        public event System.EventHandler<GetOMAllRestoreCodesCompletedEventArgs> GetOMAllRestoreCodesCompleted;
        
        public event System.EventHandler<GetOMAllProposedOutagesCompletedEventArgs> GetOMAllProposedOutagesCompleted;
        
        public event System.EventHandler<GetOMReportSetByNamesCompletedEventArgs> GetOMReportSetByNamesCompleted;
        
        public event System.EventHandler<GetOMDictionaryReportByNameCompletedEventArgs> GetOMDictionaryReportByNameCompleted;
        
        public event System.EventHandler<GetOMReportByNameCompletedEventArgs> GetOMReportByNameCompleted;
        
        public event System.EventHandler<GetOMARsForDateRangeCompletedEventArgs> GetOMARsForDateRangeCompleted;
        
        public event System.EventHandler<GetOMFrequencyReportCompletedEventArgs> GetOMFrequencyReportCompleted;
        
        public event System.EventHandler<AddOMNoteToARCompletedEventArgs> AddOMNoteToARCompleted;
        
        public event System.EventHandler<RunOutageDetectionCompletedEventArgs> RunOutageDetectionCompleted;
        
        public event System.EventHandler<RunOutageDetectionForLineMonitorFaultCompletedEventArgs> RunOutageDetectionForLineMonitorFaultCompleted;
        
        public event System.EventHandler<RunOutageDetectionForBoundaryMeterOutageCompletedEventArgs> RunOutageDetectionForBoundaryMeterOutageCompleted;
        
        public event System.EventHandler<RunOutageDetectionForLineMonitorOutageCompletedEventArgs> RunOutageDetectionForLineMonitorOutageCompleted;
        
        public event System.EventHandler<RunOutageDetectionForReclosureOperationCompletedEventArgs> RunOutageDetectionForReclosureOperationCompleted;
        
        public event System.EventHandler<GetMeterCurrentAveragesCompletedEventArgs> GetMeterCurrentAveragesCompleted;
        
        public event System.EventHandler<GetTransformerCurrentAveragesCompletedEventArgs> GetTransformerCurrentAveragesCompleted;
        
        public event System.EventHandler<GetLineMonitorMapDataByDateAndGeoBoundsCompletedEventArgs> GetLineMonitorMapDataByDateAndGeoBoundsCompleted;
        
        public event System.EventHandler<GetLineMonitorMapDataByGeoBoundsCompletedEventArgs> GetLineMonitorMapDataByGeoBoundsCompleted;
        
        public event System.EventHandler<GetLineMonitorMapDataCompletedEventArgs> GetLineMonitorMapDataCompleted;
        
        public event System.EventHandler<GetNumberOfLineMonitorFaultsCompletedEventArgs> GetNumberOfLineMonitorFaultsCompleted;
        
        public event System.EventHandler<GetLineMonitorSetReadingsCompletedEventArgs> GetLineMonitorSetReadingsCompleted;
        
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
        
        public event System.EventHandler<GetAllAlertsCompletedEventArgs> GetAllAlertsCompleted;
        
        public event System.EventHandler<GetAllAlertsForApplicationCompletedEventArgs> GetAllAlertsForApplicationCompleted;
        
        public event System.EventHandler<GetAllUserAlertsCompletedEventArgs> GetAllUserAlertsCompleted;
        
        public event System.EventHandler<UserAlertSubscribeCompletedEventArgs> UserAlertSubscribeCompleted;
        
        public event System.EventHandler<UserAlertUnsubscribeCompletedEventArgs> UserAlertUnsubscribeCompleted;
        
        public event System.EventHandler<UpdateUserAlertSubscriptionCompletedEventArgs> UpdateUserAlertSubscriptionCompleted;
        
        public event System.EventHandler<SearchForMeterForMapCompletedEventArgs> SearchForMeterForMapCompleted;
        
        public event System.EventHandler<GetSuggestedMetersForMapCompletedEventArgs> GetSuggestedMetersForMapCompleted;
        
        public event System.EventHandler<GetMapRegionsCompletedEventArgs> GetMapRegionsCompleted;
        
        public event System.EventHandler<GetTransformerMeterMappingsCompletedEventArgs> GetTransformerMeterMappingsCompleted;
        
        public event System.EventHandler<GetSwitchLocationsByGeoBoundsCompletedEventArgs> GetSwitchLocationsByGeoBoundsCompleted;
        
        public event System.EventHandler<GetSuggestedSwitchesForMapCompletedEventArgs> GetSuggestedSwitchesForMapCompleted;
        
        public event System.EventHandler<GetSwitchLocationBySwitchNumberCompletedEventArgs> GetSwitchLocationBySwitchNumberCompleted;
        
        public event System.EventHandler<GetTransformerLocationsByGeoBoundsCompletedEventArgs> GetTransformerLocationsByGeoBoundsCompleted;
        
        public event System.EventHandler<SearchForTransformerForMapCompletedEventArgs> SearchForTransformerForMapCompleted;
        
        public event System.EventHandler<GetSuggestedTxsForMapCompletedEventArgs> GetSuggestedTxsForMapCompleted;
        
        public event System.EventHandler<GetSystemLinesCompletedEventArgs> GetSystemLinesCompleted;
        
        public event System.EventHandler<GetLineReferenceImportTermsCompletedEventArgs> GetLineReferenceImportTermsCompleted;
        
        public event System.EventHandler<CopySingleLineReadingsCompletedEventArgs> CopySingleLineReadingsCompleted;
        
        public event System.EventHandler<CopyLineReadingsCompletedEventArgs> CopyLineReadingsCompleted;
        
        public event System.EventHandler<GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs> GetTransformerLoadMapDataByDateAndGeoBoundsAndPercentageCompleted;
        
        public event System.EventHandler<GetTransformerLoadStatsByDateCompletedEventArgs> GetTransformerLoadStatsByDateCompleted;
        
        public event System.EventHandler<GetTransformerLoadStatsForRealtimeCompletedEventArgs> GetTransformerLoadStatsForRealtimeCompleted;
        
        public event System.EventHandler<GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs> GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted;
        
        public event System.EventHandler<GetMeterVoltageStatsByDateCompletedEventArgs> GetMeterVoltageStatsByDateCompleted;
        
        public event System.EventHandler<CustomerLookupCompletedEventArgs> CustomerLookupCompleted;
        
        public event System.EventHandler<GetBoundaryMeterMapDataCompletedEventArgs> GetBoundaryMeterMapDataCompleted;
        
        public event System.EventHandler<GetNumberOfOutagesCompletedEventArgs> GetNumberOfOutagesCompleted;
        
        public event System.EventHandler<GetMeterLoadedStatisticsCompletedEventArgs> GetMeterLoadedStatisticsCompleted;
        
        public event System.EventHandler<GetOverloadedTransformersCompletedEventArgs> GetOverloadedTransformersCompleted;
        
        public event System.EventHandler<GetTransformersLoadsCompletedEventArgs> GetTransformersLoadsCompleted;
        
        public event System.EventHandler<GetTransformersCompletedEventArgs> GetTransformersCompleted;
        
        public event System.EventHandler<GetTransformerLoadsCompletedEventArgs> GetTransformerLoadsCompleted;
        
        public event System.EventHandler<GetAllTransformerLoadsCompletedEventArgs> GetAllTransformerLoadsCompleted;
        
        public event System.EventHandler<GetAllTransformerMinMaxLoadsCompletedEventArgs> GetAllTransformerMinMaxLoadsCompleted;
        
        public event System.EventHandler<GetMeterLoadCompletedEventArgs> GetMeterLoadCompleted;
        
        public event System.EventHandler<GetMeterLoadByTransformerIDCompletedEventArgs> GetMeterLoadByTransformerIDCompleted;
        
        public event System.EventHandler<GetTransformerDetailsCompletedEventArgs> GetTransformerDetailsCompleted;
        
        public event System.EventHandler<GetMetersOutsideVoltageThresholdCompletedEventArgs> GetMetersOutsideVoltageThresholdCompleted;
        
        public event System.EventHandler<GetMeterVoltageCompletedEventArgs> GetMeterVoltageCompleted;
        
        public event System.EventHandler<GetMeterDetailsCompletedEventArgs> GetMeterDetailsCompleted;
        
        public event System.EventHandler<GetCDRMeterCompletedEventArgs> GetCDRMeterCompleted;
        
        public event System.EventHandler<GetAllCDRMetersCompletedEventArgs> GetAllCDRMetersCompleted;
        
        public event System.EventHandler<GetCurrentOutagesCompletedEventArgs> GetCurrentOutagesCompleted;
        
        public event System.EventHandler<GetLastGaspMessagesCompletedEventArgs> GetLastGaspMessagesCompleted;
        
        public event System.EventHandler<GetLastGaspMessagesForOutageCompletedEventArgs> GetLastGaspMessagesForOutageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateLastGaspHandledFlagCompleted;
        
        public event System.EventHandler<GetOMCurrentProposedOutagesCompletedEventArgs> GetOMCurrentProposedOutagesCompleted;
        
        public event System.EventHandler<GetOMLatestMeterOutagesCompletedEventArgs> GetOMLatestMeterOutagesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateExcludedMeterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateExcludedLMCompleted;
        
        public event System.EventHandler<GetAllExcludedMetersCompletedEventArgs> GetAllExcludedMetersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUpdateOutageAlertMailsCompleted;
        
        public event System.EventHandler<GetOMOutageAlertMailsCompletedEventArgs> GetOMOutageAlertMailsCompleted;
        
        public event System.EventHandler<GetNonExcludedLMCompletedEventArgs> GetNonExcludedLMCompleted;
        
        public event System.EventHandler<GetAllExcludedLMCompletedEventArgs> GetAllExcludedLMCompleted;
        
        public event System.EventHandler<GetAllBoundaryMetersLastReadingsCompletedEventArgs> GetAllBoundaryMetersLastReadingsCompleted;
        
        public event System.EventHandler<GetAllBoundaryMeterLoadMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterLoadMinMaxAvgCompleted;
        
        public event System.EventHandler<GetAllBoundaryMeterVoltageMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterVoltageMinMaxAvgCompleted;
        
        public event System.EventHandler<GetAllBoundaryMeterScadaMinMaxAvgCompletedEventArgs> GetAllBoundaryMeterScadaMinMaxAvgCompleted;
        
        public event System.EventHandler<GetBMVoltageMinMaxAvgCompletedEventArgs> GetBMVoltageMinMaxAvgCompleted;
        
        public event System.EventHandler<GetBMScadaMinMaxAvgCompletedEventArgs> GetBMScadaMinMaxAvgCompleted;
        
        private System.EventHandler<GetBMLoadMinMaxAvgCompletedEventArgs> getBMLoadMinMaxAvgCompleted;
        
        private System.EventHandler<IsValidUserCompletedEventArgs> isValidUserCompleted;
        
        private System.EventHandler<GetWindowsAppStartupDataCompletedEventArgs> getWindowsAppStartupDataCompleted;
        
        private System.EventHandler<IsTokenValidCompletedEventArgs> isTokenValidCompleted;
        
        private System.EventHandler<GetUserFromTokenCompletedEventArgs> getUserFromTokenCompleted;
        
        private System.EventHandler<GetAllTransformerDisplayAlertsCompletedEventArgs> getAllTransformerDisplayAlertsCompleted;
        
        private System.EventHandler<GetAllUserLevelsCompletedEventArgs> getAllUserLevelsCompleted;
        
        private System.EventHandler<UpdateUserPasswordCompletedEventArgs> updateUserPasswordCompleted;
        
        private System.EventHandler<ForgotPasswordCompletedEventArgs> forgotPasswordCompleted;
        
        private System.EventHandler<UpdateUserSecurityQAndACompletedEventArgs> updateUserSecurityQAndACompleted;
        
        private System.EventHandler<CheckUserSecurityQuestionCompletedEventArgs> checkUserSecurityQuestionCompleted;
        
        private System.EventHandler<AddUpdateUserCompletedEventArgs> addUpdateUserCompleted;
        
        private System.EventHandler<GetAllUserNamesCompletedEventArgs> getAllUserNamesCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setUserLockCompleted;
        
        private System.EventHandler<GetAllUsersCompletedEventArgs> getAllUsersCompleted;
        
        private System.EventHandler<DeleteUserCompletedEventArgs> deleteUserCompleted;
        
        private System.EventHandler<GetOutageAreasNoEmailCompletedEventArgs> getOutageAreasNoEmailCompleted;
        
        private System.EventHandler<GetOutageAreasEmailSentCompletedEventArgs> getOutageAreasEmailSentCompleted;
        
        private System.EventHandler<GetOutageAreasFilteredCompletedEventArgs> getOutageAreasFilteredCompleted;
        
        private System.EventHandler<AddOutageByAreaCompletedEventArgs> addOutageByAreaCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateOutageByAreaCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> restoreOutageByAreaCompleted;
    }
}
