namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllEFilingsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllEFilingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEFilingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllEPaymentsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllEPaymentsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEPaymentsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllEPaymentFrequenciesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllEPaymentFrequenciesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEPaymentFrequenciesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetHTMLForSYSADEXHistoryDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetHTMLForSYSADEXHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onGetHTMLForSYSADEXHistoryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllAgenciesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllAgenciesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAgenciesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllJurisdictionsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllJurisdictionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllJurisdictionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllHolidaysDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllHolidaysDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllHolidaysCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAtlasEFilingDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAtlasEFilingDelegate;
        
        private System.Threading.SendOrPostCallback onGetAtlasEFilingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAtlasEPaymentDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAtlasEPaymentDelegate;
        
        private System.Threading.SendOrPostCallback onGetAtlasEPaymentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetOldToNewLocalCodeConversionMappingDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetOldToNewLocalCodeConversionMappingDelegate;
        
        private System.Threading.SendOrPostCallback onGetOldToNewLocalCodeConversionMappingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetPSDReportingInfosDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetPSDReportingInfosDelegate;
        
        private System.Threading.SendOrPostCallback onGetPSDReportingInfosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetLocalJurisdictionNameFromLocalJurisdictionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetLocalJurisdictionNameFromLocalJurisdictionDelegate;
        
        private System.Threading.SendOrPostCallback onGetLocalJurisdictionNameFromLocalJurisdictionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetTransmitterControlCodeDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetTransmitterControlCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetTransmitterControlCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSpecsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSpecsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSpecsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSpecsBySourceWorkspaceTypeDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSpecsBySourceWorkspaceTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSpecsBySourceWorkspaceTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetXSDSchemaForSpecDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetXSDSchemaForSpecDelegate;
        
        private System.Threading.SendOrPostCallback onGetXSDSchemaForSpecCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetOHEntityAlphaCodeMappingsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetOHEntityAlphaCodeMappingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOHEntityAlphaCodeMappingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetKentonLocalTaxDetailsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetKentonLocalTaxDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetKentonLocalTaxDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGet1099BoxMappingsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGet1099BoxMappingsDelegate;
        
        private System.Threading.SendOrPostCallback onGet1099BoxMappingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGet1099BoxMappingsWithYearDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGet1099BoxMappingsWithYearDelegate;
        
        private System.Threading.SendOrPostCallback onGet1099BoxMappingsWithYearCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetContactIDDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetContactIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllDataProviderFieldsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllDataProviderFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllDataProviderFieldsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetDataProviderFieldsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetDataProviderFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataProviderFieldsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetDataProviderFieldDisplayInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetDataProviderFieldDisplayInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataProviderFieldDisplayInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginIsOptionalParameterDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndIsOptionalParameterDelegate;
        
        private System.Threading.SendOrPostCallback onIsOptionalParameterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAllEParametersDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAllEParametersDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEParametersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetGlobalEParametersDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetGlobalEParametersDelegate;
        
        private System.Threading.SendOrPostCallback onGetGlobalEParametersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetEParameterDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetEParameterDelegate;
        
        private System.Threading.SendOrPostCallback onGetEParameterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginApproveForGALVADORBuildAndSubmissionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndApproveForGALVADORBuildAndSubmissionDelegate;
        
        private System.Threading.SendOrPostCallback onApproveForGALVADORBuildAndSubmissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginApproveForGALVADORBuildAndSubmission2Delegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndApproveForGALVADORBuildAndSubmission2Delegate;
        
        private System.Threading.SendOrPostCallback onApproveForGALVADORBuildAndSubmission2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSubmissionTotalsBySubmissionIDDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSubmissionTotalsBySubmissionIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubmissionTotalsBySubmissionIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSubmissionInfoFromFriendlySubmissionIDDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSubmissionInfoFromFriendlySubmissionIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubmissionInfoFromFriendlySubmissionIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSubmissionInfoFromOtherInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSubmissionInfoFromOtherInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubmissionInfoFromOtherInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginCancelSubmissionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndCancelSubmissionDelegate;
        
        private System.Threading.SendOrPostCallback onCancelSubmissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetLiabilitySubTypesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetLiabilitySubTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLiabilitySubTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetScriptsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetScriptsDelegate;
        
        private System.Threading.SendOrPostCallback onGetScriptsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetFilingInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetFilingInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilingInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetMediaFilingSubmissionInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetMediaFilingSubmissionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetMediaFilingSubmissionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginUpdateBuiltMarriedSubmissionsDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndUpdateBuiltMarriedSubmissionsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateBuiltMarriedSubmissionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetPaymentInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetPaymentInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetPaymentInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetWageBaseForJurisdicationAndStartDateDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetWageBaseForJurisdicationAndStartDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetWageBaseForJurisdicationAndStartDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetWageBasesForJurisdictionAndStartDateDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetWageBasesForJurisdictionAndStartDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetWageBasesForJurisdictionAndStartDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGet940StateCreditReductionRatesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGet940StateCreditReductionRatesDelegate;
        
        private System.Threading.SendOrPostCallback onGet940StateCreditReductionRatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginLogEventDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndLogEventDelegate;
        
        private System.Threading.SendOrPostCallback onLogEventCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetMarriageInformationDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetMarriageInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetMarriageInformationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginStoreEFilesForGALVADORSubmissionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndStoreEFilesForGALVADORSubmissionDelegate;
        
        private System.Threading.SendOrPostCallback onStoreEFilesForGALVADORSubmissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginStoreSubmissionParametersForGALVADORSubmissionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndStoreSubmissionParametersForGALVADORSubmissionDelegate;
        
        private System.Threading.SendOrPostCallback onStoreSubmissionParametersForGALVADORSubmissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginStoreTotalsForGALVADORSubmissionDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndStoreTotalsForGALVADORSubmissionDelegate;
        
        private System.Threading.SendOrPostCallback onStoreTotalsForGALVADORSubmissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginCacheBuildResultsFromValidationDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndCacheBuildResultsFromValidationDelegate;
        
        private System.Threading.SendOrPostCallback onCacheBuildResultsFromValidationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginInsertSubmissionRowAsBuiltDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndInsertSubmissionRowAsBuiltDelegate;
        
        private System.Threading.SendOrPostCallback onInsertSubmissionRowAsBuiltCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginCreateInvalidSpecTicketDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndCreateInvalidSpecTicketDelegate;
        
        private System.Threading.SendOrPostCallback onCreateInvalidSpecTicketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetAtlasIDDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetAtlasIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetAtlasIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginStore94xAcknowledgementDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndStore94xAcknowledgementDelegate;
        
        private System.Threading.SendOrPostCallback onStore94xAcknowledgementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGet940ReductionRatesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGet940ReductionRatesDelegate;
        
        private System.Threading.SendOrPostCallback onGet940ReductionRatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGet94xAcknowledgementDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGet94xAcknowledgementDelegate;
        
        private System.Threading.SendOrPostCallback onGet94xAcknowledgementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSaveEParameterDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSaveEParameterDelegate;
        
        private System.Threading.SendOrPostCallback onSaveEParameterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginCreateWebManualTicketDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndCreateWebManualTicketDelegate;
        
        private System.Threading.SendOrPostCallback onCreateWebManualTicketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSendSubmittedEmailDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSendSubmittedEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendSubmittedEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSendAcknowledgedEmailDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSendAcknowledgedEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendAcknowledgedEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSendRejectedEmailDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSendRejectedEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendRejectedEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSendLiabilityIncorrectEmailDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSendLiabilityIncorrectEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendLiabilityIncorrectEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSendXMLValidationErrorEmailDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSendXMLValidationErrorEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendXMLValidationErrorEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGenerateGenericTicketDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGenerateGenericTicketDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateGenericTicketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGenerateTicketActionWithCorrectKBDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGenerateTicketActionWithCorrectKBDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateTicketActionWithCorrectKBCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginCloseTicketDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndCloseTicketDelegate;
        
        private System.Threading.SendOrPostCallback onCloseTicketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginIsManualLoginValidDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndIsManualLoginValidDelegate;
        
        private System.Threading.SendOrPostCallback onIsManualLoginValidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSetManualLoginValidityDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSetManualLoginValidityDelegate;
        
        private System.Threading.SendOrPostCallback onSetManualLoginValidityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSubmissionSupportedInfoDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSubmissionSupportedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubmissionSupportedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetConvenienceFeeDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetConvenienceFeeDelegate;
        
        private System.Threading.SendOrPostCallback onGetConvenienceFeeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetRegExForEINDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetRegExForEINDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegExForEINCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginDoesAZPasswordNeedToBeChangedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndDoesAZPasswordNeedToBeChangedDelegate;
        
        private System.Threading.SendOrPostCallback onDoesAZPasswordNeedToBeChangedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginShouldUseCanadaAutoSubmitterForGSCDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndShouldUseCanadaAutoSubmitterForGSCDelegate;
        
        private System.Threading.SendOrPostCallback onShouldUseCanadaAutoSubmitterForGSCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetTaxRatesDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetTaxRatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaxRatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetFilingTrackingInfosForCompanyDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetFilingTrackingInfosForCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilingTrackingInfosForCompanyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetPaymentTrackingInfosForCompanyDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetPaymentTrackingInfosForCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onGetPaymentTrackingInfosForCompanyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSaveFilingTrackingInfosForCompanyDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSaveFilingTrackingInfosForCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFilingTrackingInfosForCompanyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginSavePaymentTrackingInfosForCompanyDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndSavePaymentTrackingInfosForCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onSavePaymentTrackingInfosForCompanyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSupportedTypeJursForPayrollViewerSourceDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSupportedTypeJursForPayrollViewerSourceDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupportedTypeJursForPayrollViewerSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate onBeginGetSupportedTypeJursForPayrollViewerSourceNewDelegate;
        
        private System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate onEndGetSupportedTypeJursForPayrollViewerSourceNewDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupportedTypeJursForPayrollViewerSourceNewCompletedDelegate;
        
        private System.EventHandler<GetAllEFilingsCompletedEventArgs> GetAllEFilingsCompletedField;
        
        private System.EventHandler<GetAllEPaymentsCompletedEventArgs> GetAllEPaymentsCompletedField;
        
        private System.EventHandler<GetAllEPaymentFrequenciesCompletedEventArgs> GetAllEPaymentFrequenciesCompletedField;
        
        private System.EventHandler<GetHTMLForSYSADEXHistoryCompletedEventArgs> GetHTMLForSYSADEXHistoryCompletedField;
        
        private System.EventHandler<GetAllAgenciesCompletedEventArgs> GetAllAgenciesCompletedField;
        
        private System.EventHandler<GetAllJurisdictionsCompletedEventArgs> GetAllJurisdictionsCompletedField;
        
        private System.EventHandler<GetAllHolidaysCompletedEventArgs> GetAllHolidaysCompletedField;
        
        private System.EventHandler<GetAtlasEFilingCompletedEventArgs> GetAtlasEFilingCompletedField;
        
        private System.EventHandler<GetAtlasEPaymentCompletedEventArgs> GetAtlasEPaymentCompletedField;
        
        private System.EventHandler<GetOldToNewLocalCodeConversionMappingCompletedEventArgs> GetOldToNewLocalCodeConversionMappingCompletedField;
        
        private System.EventHandler<GetPSDReportingInfosCompletedEventArgs> GetPSDReportingInfosCompletedField;
        
        private System.EventHandler<GetLocalJurisdictionNameFromLocalJurisdictionCompletedEventArgs> GetLocalJurisdictionNameFromLocalJurisdictionCompletedField;
        
        private System.EventHandler<GetTransmitterControlCodeCompletedEventArgs> GetTransmitterControlCodeCompletedField;
        
        private System.EventHandler<GetSpecsCompletedEventArgs> GetSpecsCompletedField;
        
        private System.EventHandler<GetSpecsBySourceWorkspaceTypeCompletedEventArgs> GetSpecsBySourceWorkspaceTypeCompletedField;
        
        private System.EventHandler<GetXSDSchemaForSpecCompletedEventArgs> GetXSDSchemaForSpecCompletedField;
        
        private System.EventHandler<GetOHEntityAlphaCodeMappingsCompletedEventArgs> GetOHEntityAlphaCodeMappingsCompletedField;
        
        private System.EventHandler<GetKentonLocalTaxDetailsCompletedEventArgs> GetKentonLocalTaxDetailsCompletedField;
        
        private System.EventHandler<Get1099BoxMappingsCompletedEventArgs> Get1099BoxMappingsCompletedField;
        
        private System.EventHandler<Get1099BoxMappingsWithYearCompletedEventArgs> Get1099BoxMappingsWithYearCompletedField;
        
        private System.EventHandler<GetContactIDCompletedEventArgs> GetContactIDCompletedField;
        
        private System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> GetAllDataProviderFieldsCompletedField;
        
        private System.EventHandler<GetDataProviderFieldsCompletedEventArgs> GetDataProviderFieldsCompletedField;
        
        private System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> GetDataProviderFieldDisplayInfoCompletedField;
        
        private System.EventHandler<IsOptionalParameterCompletedEventArgs> IsOptionalParameterCompletedField;
        
        private System.EventHandler<GetAllEParametersCompletedEventArgs> GetAllEParametersCompletedField;
        
        private System.EventHandler<GetGlobalEParametersCompletedEventArgs> GetGlobalEParametersCompletedField;
        
        private System.EventHandler<GetEParameterCompletedEventArgs> GetEParameterCompletedField;
        
        private System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> ApproveForGALVADORBuildAndSubmissionCompletedField;
        
        private System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> ApproveForGALVADORBuildAndSubmission2CompletedField;
        
        private System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> GetSubmissionTotalsBySubmissionIDCompletedField;
        
        private System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> GetSubmissionInfoFromFriendlySubmissionIDCompletedField;
        
        private System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> GetSubmissionInfoFromOtherInfoCompletedField;
        
        private System.EventHandler<CancelSubmissionCompletedEventArgs> CancelSubmissionCompletedField;
        
        private System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> GetLiabilitySubTypesCompletedField;
        
        private System.EventHandler<GetScriptsCompletedEventArgs> GetScriptsCompletedField;
        
        private System.EventHandler<GetFilingInfoCompletedEventArgs> GetFilingInfoCompletedField;
        
        private System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> GetMediaFilingSubmissionInfoCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateBuiltMarriedSubmissionsCompletedField;
        
        private System.EventHandler<GetPaymentInfoCompletedEventArgs> GetPaymentInfoCompletedField;
        
        private System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> GetWageBaseForJurisdicationAndStartDateCompletedField;
        
        private System.EventHandler<GetWageBasesForJurisdictionAndStartDateCompletedEventArgs> GetWageBasesForJurisdictionAndStartDateCompletedField;
        
        private System.EventHandler<Get940StateCreditReductionRatesCompletedEventArgs> Get940StateCreditReductionRatesCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogEventCompletedField;
        
        private System.EventHandler<GetMarriageInformationCompletedEventArgs> GetMarriageInformationCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreEFilesForGALVADORSubmissionCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreSubmissionParametersForGALVADORSubmissionCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreTotalsForGALVADORSubmissionCompletedField;
        
        private System.EventHandler<CacheBuildResultsFromValidationCompletedEventArgs> CacheBuildResultsFromValidationCompletedField;
        
        private System.EventHandler<InsertSubmissionRowAsBuiltCompletedEventArgs> InsertSubmissionRowAsBuiltCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateInvalidSpecTicketCompletedField;
        
        private System.EventHandler<GetAtlasIDCompletedEventArgs> GetAtlasIDCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> Store94xAcknowledgementCompletedField;
        
        private System.EventHandler<Get940ReductionRatesCompletedEventArgs> Get940ReductionRatesCompletedField;
        
        private System.EventHandler<Get94xAcknowledgementCompletedEventArgs> Get94xAcknowledgementCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveEParameterCompletedField;
        
        private System.EventHandler<CreateWebManualTicketCompletedEventArgs> CreateWebManualTicketCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendSubmittedEmailCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendAcknowledgedEmailCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendRejectedEmailCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendLiabilityIncorrectEmailCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendXMLValidationErrorEmailCompletedField;
        
        private System.EventHandler<GenerateGenericTicketCompletedEventArgs> GenerateGenericTicketCompletedField;
        
        private System.EventHandler<GenerateTicketActionWithCorrectKBCompletedEventArgs> GenerateTicketActionWithCorrectKBCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseTicketCompletedField;
        
        private System.EventHandler<IsManualLoginValidCompletedEventArgs> IsManualLoginValidCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetManualLoginValidityCompletedField;
        
        private System.EventHandler<GetSubmissionSupportedInfoCompletedEventArgs> GetSubmissionSupportedInfoCompletedField;
        
        private System.EventHandler<GetConvenienceFeeCompletedEventArgs> GetConvenienceFeeCompletedField;
        
        private System.EventHandler<GetRegExForEINCompletedEventArgs> GetRegExForEINCompletedField;
        
        private System.EventHandler<DoesAZPasswordNeedToBeChangedCompletedEventArgs> DoesAZPasswordNeedToBeChangedCompletedField;
        
        private System.EventHandler<ShouldUseCanadaAutoSubmitterForGSCCompletedEventArgs> ShouldUseCanadaAutoSubmitterForGSCCompletedField;
        
        private System.EventHandler<GetTaxRatesCompletedEventArgs> GetTaxRatesCompletedField;
        
        private System.EventHandler<GetFilingTrackingInfosForCompanyCompletedEventArgs> GetFilingTrackingInfosForCompanyCompletedField;
        
        private System.EventHandler<GetPaymentTrackingInfosForCompanyCompletedEventArgs> GetPaymentTrackingInfosForCompanyCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFilingTrackingInfosForCompanyCompletedField;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePaymentTrackingInfosForCompanyCompletedField;
        
        private System.EventHandler<GetSupportedTypeJursForPayrollViewerSourceCompletedEventArgs> GetSupportedTypeJursForPayrollViewerSourceCompletedField;
        
        private System.EventHandler<GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs> GetSupportedTypeJursForPayrollViewerSourceNewCompletedField;
    }
}
