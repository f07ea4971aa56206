namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GALVADORWebServiceSpace.GALVADORWebService")]
    public interface GALVADORWebService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllEFilings", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEFilingsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo[] GetAllEFilings();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllEFilings", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEFilingsResponse")]
        System.IAsyncResult BeginGetAllEFilings(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo[] EndGetAllEFilings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllEPayments", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEPaymentsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo[] GetAllEPayments();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllEPayments", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEPaymentsResponse")]
        System.IAsyncResult BeginGetAllEPayments(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo[] EndGetAllEPayments(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllEPaymentFrequencies", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEPaymentFrequenciesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentFrequencyInfo[] GetAllEPaymentFrequencies();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllEPaymentFrequencies", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEPaymentFrequenciesResponse")]
        System.IAsyncResult BeginGetAllEPaymentFrequencies(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentFrequencyInfo[] EndGetAllEPaymentFrequencies(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetHTMLForSYSADEXHistory", ReplyAction="http://tempuri.org/GALVADORWebService/GetHTMLForSYSADEXHistoryResponse")]
        string GetHTMLForSYSADEXHistory(string friendlySubmissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetHTMLForSYSADEXHistory", ReplyAction="http://tempuri.org/GALVADORWebService/GetHTMLForSYSADEXHistoryResponse")]
        System.IAsyncResult BeginGetHTMLForSYSADEXHistory(string friendlySubmissionID, System.AsyncCallback callback, object asyncState);
        
        string EndGetHTMLForSYSADEXHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllAgencies", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllAgenciesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AgencyInfo[] GetAllAgencies();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllAgencies", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllAgenciesResponse")]
        System.IAsyncResult BeginGetAllAgencies(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AgencyInfo[] EndGetAllAgencies(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllJurisdictions", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllJurisdictionsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.JurisdictionInfo[] GetAllJurisdictions();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllJurisdictions", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllJurisdictionsResponse")]
        System.IAsyncResult BeginGetAllJurisdictions(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.JurisdictionInfo[] EndGetAllJurisdictions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllHolidays", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllHolidaysResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.HolidayInfo[] GetAllHolidays();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllHolidays", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllHolidaysResponse")]
        System.IAsyncResult BeginGetAllHolidays(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.HolidayInfo[] EndGetAllHolidays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAtlasEFiling", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasEFilingResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo GetAtlasEFiling(int atlasID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAtlasEFiling", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasEFilingResponse")]
        System.IAsyncResult BeginGetAtlasEFiling(int atlasID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo EndGetAtlasEFiling(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAtlasEPayment", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasEPaymentResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo GetAtlasEPayment(int atlasID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAtlasEPayment", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasEPaymentResponse")]
        System.IAsyncResult BeginGetAtlasEPayment(int atlasID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo EndGetAtlasEPayment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetOldToNewLocalCodeConversionMapping", ReplyAction="http://tempuri.org/GALVADORWebService/GetOldToNewLocalCodeConversionMappingResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldToNewLocalMappingInfo[] GetOldToNewLocalCodeConversionMapping(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldLocalMuni[] oldLocalMuni);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetOldToNewLocalCodeConversionMapping", ReplyAction="http://tempuri.org/GALVADORWebService/GetOldToNewLocalCodeConversionMappingResponse")]
        System.IAsyncResult BeginGetOldToNewLocalCodeConversionMapping(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldLocalMuni[] oldLocalMuni, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldToNewLocalMappingInfo[] EndGetOldToNewLocalCodeConversionMapping(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetPSDReportingInfos", ReplyAction="http://tempuri.org/GALVADORWebService/GetPSDReportingInfosResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PSDReportingInfo[] GetPSDReportingInfos(string[] PSDCodes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetPSDReportingInfos", ReplyAction="http://tempuri.org/GALVADORWebService/GetPSDReportingInfosResponse")]
        System.IAsyncResult BeginGetPSDReportingInfos(string[] PSDCodes, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PSDReportingInfo[] EndGetPSDReportingInfos(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetLocalJurisdictionNameFromLocalJurisdiction", ReplyAction="http://tempuri.org/GALVADORWebService/GetLocalJurisdictionNameFromLocalJurisdictionRespo" +
            "nse")]
        string GetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetLocalJurisdictionNameFromLocalJurisdiction", ReplyAction="http://tempuri.org/GALVADORWebService/GetLocalJurisdictionNameFromLocalJurisdictionRespo" +
            "nse")]
        System.IAsyncResult BeginGetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction, System.AsyncCallback callback, object asyncState);
        
        string EndGetLocalJurisdictionNameFromLocalJurisdiction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetTransmitterControlCode", ReplyAction="http://tempuri.org/GALVADORWebService/GetTransmitterControlCodeResponse")]
        string GetTransmitterControlCode(string filingType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetTransmitterControlCode", ReplyAction="http://tempuri.org/GALVADORWebService/GetTransmitterControlCodeResponse")]
        System.IAsyncResult BeginGetTransmitterControlCode(string filingType, System.AsyncCallback callback, object asyncState);
        
        string EndGetTransmitterControlCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSpecs", ReplyAction="http://tempuri.org/GALVADORWebService/GetSpecsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] GetSpecs(int atlasID, string filingPaymentType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSpecs", ReplyAction="http://tempuri.org/GALVADORWebService/GetSpecsResponse")]
        System.IAsyncResult BeginGetSpecs(int atlasID, string filingPaymentType, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] EndGetSpecs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSpecsBySourceWorkspaceType", ReplyAction="http://tempuri.org/GALVADORWebService/GetSpecsBySourceWorkspaceTypeResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] GetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSpecsBySourceWorkspaceType", ReplyAction="http://tempuri.org/GALVADORWebService/GetSpecsBySourceWorkspaceTypeResponse")]
        System.IAsyncResult BeginGetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] EndGetSpecsBySourceWorkspaceType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetXSDSchemaForSpec", ReplyAction="http://tempuri.org/GALVADORWebService/GetXSDSchemaForSpecResponse")]
        byte[] GetXSDSchemaForSpec(int specID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetXSDSchemaForSpec", ReplyAction="http://tempuri.org/GALVADORWebService/GetXSDSchemaForSpecResponse")]
        System.IAsyncResult BeginGetXSDSchemaForSpec(int specID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetXSDSchemaForSpec(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetOHEntityAlphaCodeMappings", ReplyAction="http://tempuri.org/GALVADORWebService/GetOHEntityAlphaCodeMappingsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] GetOHEntityAlphaCodeMappings();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetOHEntityAlphaCodeMappings", ReplyAction="http://tempuri.org/GALVADORWebService/GetOHEntityAlphaCodeMappingsResponse")]
        System.IAsyncResult BeginGetOHEntityAlphaCodeMappings(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] EndGetOHEntityAlphaCodeMappings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetKentonLocalTaxDetails", ReplyAction="http://tempuri.org/GALVADORWebService/GetKentonLocalTaxDetailsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] GetKentonLocalTaxDetails();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetKentonLocalTaxDetails", ReplyAction="http://tempuri.org/GALVADORWebService/GetKentonLocalTaxDetailsResponse")]
        System.IAsyncResult BeginGetKentonLocalTaxDetails(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] EndGetKentonLocalTaxDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Get1099BoxMappings", ReplyAction="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] Get1099BoxMappings();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Get1099BoxMappings", ReplyAction="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsResponse")]
        System.IAsyncResult BeginGet1099BoxMappings(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] EndGet1099BoxMappings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsWithYear", ReplyAction="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsWithYearResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] Get1099BoxMappingsWithYear();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsWithYear", ReplyAction="http://tempuri.org/GALVADORWebService/Get1099BoxMappingsWithYearResponse")]
        System.IAsyncResult BeginGet1099BoxMappingsWithYear(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] EndGet1099BoxMappingsWithYear(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetContactID", ReplyAction="http://tempuri.org/GALVADORWebService/GetContactIDResponse")]
        int GetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetContactID", ReplyAction="http://tempuri.org/GALVADORWebService/GetContactIDResponse")]
        System.IAsyncResult BeginGetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID, System.AsyncCallback callback, object asyncState);
        
        int EndGetContactID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllDataProviderFields", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllDataProviderFieldsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] GetAllDataProviderFields();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllDataProviderFields", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllDataProviderFieldsResponse")]
        System.IAsyncResult BeginGetAllDataProviderFields(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] EndGetAllDataProviderFields(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetDataProviderFields", ReplyAction="http://tempuri.org/GALVADORWebService/GetDataProviderFieldsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] GetDataProviderFields(string dataProviderLoop);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetDataProviderFields", ReplyAction="http://tempuri.org/GALVADORWebService/GetDataProviderFieldsResponse")]
        System.IAsyncResult BeginGetDataProviderFields(string dataProviderLoop, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] EndGetDataProviderFields(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetDataProviderFieldDisplayInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetDataProviderFieldDisplayInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo[] GetDataProviderFieldDisplayInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetDataProviderFieldDisplayInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetDataProviderFieldDisplayInfoResponse")]
        System.IAsyncResult BeginGetDataProviderFieldDisplayInfo(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo[] EndGetDataProviderFieldDisplayInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/IsOptionalParameter", ReplyAction="http://tempuri.org/GALVADORWebService/IsOptionalParameterResponse")]
        bool IsOptionalParameter(string type, string jurisdiction, string parameterName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/IsOptionalParameter", ReplyAction="http://tempuri.org/GALVADORWebService/IsOptionalParameterResponse")]
        System.IAsyncResult BeginIsOptionalParameter(string type, string jurisdiction, string parameterName, System.AsyncCallback callback, object asyncState);
        
        bool EndIsOptionalParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAllEParameters", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEParametersResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] GetAllEParameters(string type, string jurisdiction);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAllEParameters", ReplyAction="http://tempuri.org/GALVADORWebService/GetAllEParametersResponse")]
        System.IAsyncResult BeginGetAllEParameters(string type, string jurisdiction, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] EndGetAllEParameters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetGlobalEParameters", ReplyAction="http://tempuri.org/GALVADORWebService/GetGlobalEParametersResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] GetGlobalEParameters(string type, string jurisdiction);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetGlobalEParameters", ReplyAction="http://tempuri.org/GALVADORWebService/GetGlobalEParametersResponse")]
        System.IAsyncResult BeginGetGlobalEParameters(string type, string jurisdiction, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] EndGetGlobalEParameters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetEParameter", ReplyAction="http://tempuri.org/GALVADORWebService/GetEParameterResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter GetEParameter(string type, string jurisdiction, string parameterName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetEParameter", ReplyAction="http://tempuri.org/GALVADORWebService/GetEParameterResponse")]
        System.IAsyncResult BeginGetEParameter(string type, string jurisdiction, string parameterName, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter EndGetEParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmissionResponse")]
        string ApproveForGALVADORBuildAndSubmission(
                    out bool waitingForUserToApproveSpouse, 
                    out int spouseAtlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, 
                    int atlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType sourceWorkspaceType, 
                    int sourceWorkspaceID, 
                    int sourceWorkspaceHistoryID, 
                    System.DateTime reportingDate, 
                    System.DateTime reportingPeriodStartDate, 
                    System.DateTime reportingPeriodEndDate, 
                    System.Nullable<System.DateTime> scheduledSubmissionDate, 
                    string approvedProcess, 
                    string approvedHost, 
                    string paymentFrequency);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmissionResponse")]
        System.IAsyncResult BeginApproveForGALVADORBuildAndSubmission(
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, 
                    int atlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType sourceWorkspaceType, 
                    int sourceWorkspaceID, 
                    int sourceWorkspaceHistoryID, 
                    System.DateTime reportingDate, 
                    System.DateTime reportingPeriodStartDate, 
                    System.DateTime reportingPeriodEndDate, 
                    System.Nullable<System.DateTime> scheduledSubmissionDate, 
                    string approvedProcess, 
                    string approvedHost, 
                    string paymentFrequency, 
                    System.AsyncCallback callback, 
                    object asyncState);
        
        string EndApproveForGALVADORBuildAndSubmission(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission2", ReplyAction="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission2Response")]
        string ApproveForGALVADORBuildAndSubmission2(
                    out bool waitingForUserToApproveSpouse, 
                    out int spouseAtlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, 
                    int atlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType sourceWorkspaceType, 
                    int sourceWorkspaceID, 
                    int sourceWorkspaceHistoryID, 
                    System.DateTime reportingDate, 
                    System.DateTime reportingPeriodStartDate, 
                    System.DateTime reportingPeriodEndDate, 
                    System.Nullable<System.DateTime> scheduledSubmissionDate, 
                    string approvedProcess, 
                    string approvedHost, 
                    string paymentFrequency, 
                    bool isTest);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission2", ReplyAction="http://tempuri.org/GALVADORWebService/ApproveForGALVADORBuildAndSubmission2Response")]
        System.IAsyncResult BeginApproveForGALVADORBuildAndSubmission2(
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, 
                    int atlasID, 
                    Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType sourceWorkspaceType, 
                    int sourceWorkspaceID, 
                    int sourceWorkspaceHistoryID, 
                    System.DateTime reportingDate, 
                    System.DateTime reportingPeriodStartDate, 
                    System.DateTime reportingPeriodEndDate, 
                    System.Nullable<System.DateTime> scheduledSubmissionDate, 
                    string approvedProcess, 
                    string approvedHost, 
                    string paymentFrequency, 
                    bool isTest, 
                    System.AsyncCallback callback, 
                    object asyncState);
        
        string EndApproveForGALVADORBuildAndSubmission2(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSubmissionTotalsBySubmissionID", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionTotalsBySubmissionIDResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] GetSubmissionTotalsBySubmissionID(int submissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSubmissionTotalsBySubmissionID", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionTotalsBySubmissionIDResponse")]
        System.IAsyncResult BeginGetSubmissionTotalsBySubmissionID(int submissionID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] EndGetSubmissionTotalsBySubmissionID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromFriendlySubmissionID", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromFriendlySubmissionIDResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo GetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromFriendlySubmissionID", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromFriendlySubmissionIDResponse")]
        System.IAsyncResult BeginGetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo EndGetSubmissionInfoFromFriendlySubmissionID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromOtherInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromOtherInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo GetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromOtherInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionInfoFromOtherInfoResponse")]
        System.IAsyncResult BeginGetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo EndGetSubmissionInfoFromOtherInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/CancelSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/CancelSubmissionResponse")]
        bool CancelSubmission(string friendlySubmissionID, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/CancelSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/CancelSubmissionResponse")]
        System.IAsyncResult BeginCancelSubmission(string friendlySubmissionID, string description, System.AsyncCallback callback, object asyncState);
        
        bool EndCancelSubmission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetLiabilitySubTypes", ReplyAction="http://tempuri.org/GALVADORWebService/GetLiabilitySubTypesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LiabilitySubType[] GetLiabilitySubTypes(string fedOrState, string type);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetLiabilitySubTypes", ReplyAction="http://tempuri.org/GALVADORWebService/GetLiabilitySubTypesResponse")]
        System.IAsyncResult BeginGetLiabilitySubTypes(string fedOrState, string type, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LiabilitySubType[] EndGetLiabilitySubTypes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetScripts", ReplyAction="http://tempuri.org/GALVADORWebService/GetScriptsResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Script[] GetScripts(int atlasID, string filingPaymentType, bool isMarried);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetScripts", ReplyAction="http://tempuri.org/GALVADORWebService/GetScriptsResponse")]
        System.IAsyncResult BeginGetScripts(int atlasID, string filingPaymentType, bool isMarried, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Script[] EndGetScripts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetFilingInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetFilingInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo GetFilingInfo(int efilingID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetFilingInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetFilingInfoResponse")]
        System.IAsyncResult BeginGetFilingInfo(int efilingID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo EndGetFilingInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetMediaFilingSubmissionInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetMediaFilingSubmissionInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.MediaFilingSubmissionInfo[] GetMediaFilingSubmissionInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetMediaFilingSubmissionInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetMediaFilingSubmissionInfoResponse")]
        System.IAsyncResult BeginGetMediaFilingSubmissionInfo(System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.MediaFilingSubmissionInfo[] EndGetMediaFilingSubmissionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/UpdateBuiltMarriedSubmissions", ReplyAction="http://tempuri.org/GALVADORWebService/UpdateBuiltMarriedSubmissionsResponse")]
        void UpdateBuiltMarriedSubmissions(int husbandSubmissionID, int wifeSubmissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/UpdateBuiltMarriedSubmissions", ReplyAction="http://tempuri.org/GALVADORWebService/UpdateBuiltMarriedSubmissionsResponse")]
        System.IAsyncResult BeginUpdateBuiltMarriedSubmissions(int husbandSubmissionID, int wifeSubmissionID, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateBuiltMarriedSubmissions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetPaymentInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetPaymentInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo GetPaymentInfo(int ePaymentID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetPaymentInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetPaymentInfoResponse")]
        System.IAsyncResult BeginGetPaymentInfo(int ePaymentID, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo EndGetPaymentInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetWageBaseForJurisdicationAndStartDate", ReplyAction="http://tempuri.org/GALVADORWebService/GetWageBaseForJurisdicationAndStartDateResponse")]
        decimal GetWageBaseForJurisdicationAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetWageBaseForJurisdicationAndStartDate", ReplyAction="http://tempuri.org/GALVADORWebService/GetWageBaseForJurisdicationAndStartDateResponse")]
        System.IAsyncResult BeginGetWageBaseForJurisdicationAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart, System.AsyncCallback callback, object asyncState);
        
        decimal EndGetWageBaseForJurisdicationAndStartDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetWageBasesForJurisdictionAndStartDate", ReplyAction="http://tempuri.org/GALVADORWebService/GetWageBasesForJurisdictionAndStartDateResponse")]
        System.Nullable<decimal>[] GetWageBasesForJurisdictionAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetWageBasesForJurisdictionAndStartDate", ReplyAction="http://tempuri.org/GALVADORWebService/GetWageBasesForJurisdictionAndStartDateResponse")]
        System.IAsyncResult BeginGetWageBasesForJurisdictionAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<decimal>[] EndGetWageBasesForJurisdictionAndStartDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Get940StateCreditReductionRates", ReplyAction="http://tempuri.org/GALVADORWebService/Get940StateCreditReductionRatesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Form940StateReductionRate[] Get940StateCreditReductionRates(int year);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Get940StateCreditReductionRates", ReplyAction="http://tempuri.org/GALVADORWebService/Get940StateCreditReductionRatesResponse")]
        System.IAsyncResult BeginGet940StateCreditReductionRates(int year, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Form940StateReductionRate[] EndGet940StateCreditReductionRates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/LogEvent", ReplyAction="http://tempuri.org/GALVADORWebService/LogEventResponse")]
        void LogEvent(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/LogEvent", ReplyAction="http://tempuri.org/GALVADORWebService/LogEventResponse")]
        System.IAsyncResult BeginLogEvent(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10, System.AsyncCallback callback, object asyncState);
        
        void EndLogEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetMarriageInformation", ReplyAction="http://tempuri.org/GALVADORWebService/GetMarriageInformationResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="currentSpouseSubmissionRow")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo GetMarriageInformation(
                    out bool isMarried, 
                    out int marriedAtlasID, 
                    string submissionType, 
                    int atlasID, 
                    System.Nullable<System.DateTime> reportingDate, 
                    System.Nullable<System.DateTime> reportingPeriodStartDate, 
                    System.Nullable<System.DateTime> reportingPeriodEndDate, 
                    int parentCompanyID, 
                    string theirCompanyID, 
                    string sourceWorkspaceType, 
                    System.Nullable<System.DateTime> submissionScheduledDate, 
                    string paymentFrequency);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetMarriageInformation", ReplyAction="http://tempuri.org/GALVADORWebService/GetMarriageInformationResponse")]
        System.IAsyncResult BeginGetMarriageInformation(
                    string submissionType, 
                    int atlasID, 
                    System.Nullable<System.DateTime> reportingDate, 
                    System.Nullable<System.DateTime> reportingPeriodStartDate, 
                    System.Nullable<System.DateTime> reportingPeriodEndDate, 
                    int parentCompanyID, 
                    string theirCompanyID, 
                    string sourceWorkspaceType, 
                    System.Nullable<System.DateTime> submissionScheduledDate, 
                    string paymentFrequency, 
                    System.AsyncCallback callback, 
                    object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="currentSpouseSubmissionRow")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo EndGetMarriageInformation(out bool isMarried, out int marriedAtlasID, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/StoreEFilesForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreEFilesForGALVADORSubmissionResponse")]
        void StoreEFilesForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] files);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/StoreEFilesForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreEFilesForGALVADORSubmissionResponse")]
        System.IAsyncResult BeginStoreEFilesForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] files, System.AsyncCallback callback, object asyncState);
        
        void EndStoreEFilesForGALVADORSubmission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/StoreSubmissionParametersForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreSubmissionParametersForGALVADORSubmissionRespo" +
            "nse")]
        void StoreSubmissionParametersForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] submissionParameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/StoreSubmissionParametersForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreSubmissionParametersForGALVADORSubmissionRespo" +
            "nse")]
        System.IAsyncResult BeginStoreSubmissionParametersForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] submissionParameters, System.AsyncCallback callback, object asyncState);
        
        void EndStoreSubmissionParametersForGALVADORSubmission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/StoreTotalsForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreTotalsForGALVADORSubmissionResponse")]
        void StoreTotalsForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/StoreTotalsForGALVADORSubmission", ReplyAction="http://tempuri.org/GALVADORWebService/StoreTotalsForGALVADORSubmissionResponse")]
        System.IAsyncResult BeginStoreTotalsForGALVADORSubmission(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals, System.AsyncCallback callback, object asyncState);
        
        void EndStoreTotalsForGALVADORSubmission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/CacheBuildResultsFromValidation", ReplyAction="http://tempuri.org/GALVADORWebService/CacheBuildResultsFromValidationResponse")]
        string CacheBuildResultsFromValidation(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/CacheBuildResultsFromValidation", ReplyAction="http://tempuri.org/GALVADORWebService/CacheBuildResultsFromValidationResponse")]
        System.IAsyncResult BeginCacheBuildResultsFromValidation(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC, System.AsyncCallback callback, object asyncState);
        
        string EndCacheBuildResultsFromValidation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/InsertSubmissionRowAsBuilt", ReplyAction="http://tempuri.org/GALVADORWebService/InsertSubmissionRowAsBuiltResponse")]
        string InsertSubmissionRowAsBuilt(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] submissionParameters, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/InsertSubmissionRowAsBuilt", ReplyAction="http://tempuri.org/GALVADORWebService/InsertSubmissionRowAsBuiltResponse")]
        System.IAsyncResult BeginInsertSubmissionRowAsBuilt(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] totals, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] submissionParameters, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest, System.AsyncCallback callback, object asyncState);
        
        string EndInsertSubmissionRowAsBuilt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/CreateInvalidSpecTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CreateInvalidSpecTicketResponse")]
        void CreateInvalidSpecTicket(int parentCompanyID, int contactID, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/CreateInvalidSpecTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CreateInvalidSpecTicketResponse")]
        System.IAsyncResult BeginCreateInvalidSpecTicket(int parentCompanyID, int contactID, string description, System.AsyncCallback callback, object asyncState);
        
        void EndCreateInvalidSpecTicket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetAtlasID", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasIDResponse")]
        int GetAtlasID(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetAtlasID", ReplyAction="http://tempuri.org/GALVADORWebService/GetAtlasIDResponse")]
        System.IAsyncResult BeginGetAtlasID(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency, System.AsyncCallback callback, object asyncState);
        
        int EndGetAtlasID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Store94xAcknowledgement", ReplyAction="http://tempuri.org/GALVADORWebService/Store94xAcknowledgementResponse")]
        void Store94xAcknowledgement(string confirmationID, byte[] fileBytes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Store94xAcknowledgement", ReplyAction="http://tempuri.org/GALVADORWebService/Store94xAcknowledgementResponse")]
        System.IAsyncResult BeginStore94xAcknowledgement(string confirmationID, byte[] fileBytes, System.AsyncCallback callback, object asyncState);
        
        void EndStore94xAcknowledgement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Get940ReductionRates", ReplyAction="http://tempuri.org/GALVADORWebService/Get940ReductionRatesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Get940ReductionRatesResult[] Get940ReductionRates(int year);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Get940ReductionRates", ReplyAction="http://tempuri.org/GALVADORWebService/Get940ReductionRatesResponse")]
        System.IAsyncResult BeginGet940ReductionRates(int year, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Get940ReductionRatesResult[] EndGet940ReductionRates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/Get94xAcknowledgement", ReplyAction="http://tempuri.org/GALVADORWebService/Get94xAcknowledgementResponse")]
        byte[] Get94xAcknowledgement(string agencyConfirmationID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/Get94xAcknowledgement", ReplyAction="http://tempuri.org/GALVADORWebService/Get94xAcknowledgementResponse")]
        System.IAsyncResult BeginGet94xAcknowledgement(string agencyConfirmationID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGet94xAcknowledgement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SaveEParameter", ReplyAction="http://tempuri.org/GALVADORWebService/SaveEParameterResponse")]
        void SaveEParameter(string type, string jurisdiction, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SaveEParameter", ReplyAction="http://tempuri.org/GALVADORWebService/SaveEParameterResponse")]
        System.IAsyncResult BeginSaveEParameter(string type, string jurisdiction, string name, string value, System.AsyncCallback callback, object asyncState);
        
        void EndSaveEParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/CreateWebManualTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CreateWebManualTicketResponse")]
        int CreateWebManualTicket(int submissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/CreateWebManualTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CreateWebManualTicketResponse")]
        System.IAsyncResult BeginCreateWebManualTicket(int submissionID, System.AsyncCallback callback, object asyncState);
        
        int EndCreateWebManualTicket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SendSubmittedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendSubmittedEmailResponse")]
        void SendSubmittedEmail(int submissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SendSubmittedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendSubmittedEmailResponse")]
        System.IAsyncResult BeginSendSubmittedEmail(int submissionID, System.AsyncCallback callback, object asyncState);
        
        void EndSendSubmittedEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SendAcknowledgedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendAcknowledgedEmailResponse")]
        void SendAcknowledgedEmail(int submissionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SendAcknowledgedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendAcknowledgedEmailResponse")]
        System.IAsyncResult BeginSendAcknowledgedEmail(int submissionID, System.AsyncCallback callback, object asyncState);
        
        void EndSendAcknowledgedEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SendRejectedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendRejectedEmailResponse")]
        void SendRejectedEmail(int submissionID, string rejectionMessage);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SendRejectedEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendRejectedEmailResponse")]
        System.IAsyncResult BeginSendRejectedEmail(int submissionID, string rejectionMessage, System.AsyncCallback callback, object asyncState);
        
        void EndSendRejectedEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SendLiabilityIncorrectEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendLiabilityIncorrectEmailResponse")]
        void SendLiabilityIncorrectEmail(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SendLiabilityIncorrectEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendLiabilityIncorrectEmailResponse")]
        System.IAsyncResult BeginSendLiabilityIncorrectEmail(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected, System.AsyncCallback callback, object asyncState);
        
        void EndSendLiabilityIncorrectEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SendXMLValidationErrorEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendXMLValidationErrorEmailResponse")]
        void SendXMLValidationErrorEmail(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SendXMLValidationErrorEmail", ReplyAction="http://tempuri.org/GALVADORWebService/SendXMLValidationErrorEmailResponse")]
        System.IAsyncResult BeginSendXMLValidationErrorEmail(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID, System.AsyncCallback callback, object asyncState);
        
        void EndSendXMLValidationErrorEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GenerateGenericTicket", ReplyAction="http://tempuri.org/GALVADORWebService/GenerateGenericTicketResponse")]
        int GenerateGenericTicket(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GenerateGenericTicket", ReplyAction="http://tempuri.org/GALVADORWebService/GenerateGenericTicketResponse")]
        System.IAsyncResult BeginGenerateGenericTicket(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle, System.AsyncCallback callback, object asyncState);
        
        int EndGenerateGenericTicket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GenerateTicketActionWithCorrectKB", ReplyAction="http://tempuri.org/GALVADORWebService/GenerateTicketActionWithCorrectKBResponse")]
        int GenerateTicketActionWithCorrectKB(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GenerateTicketActionWithCorrectKB", ReplyAction="http://tempuri.org/GALVADORWebService/GenerateTicketActionWithCorrectKBResponse")]
        System.IAsyncResult BeginGenerateTicketActionWithCorrectKB(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle, System.AsyncCallback callback, object asyncState);
        
        int EndGenerateTicketActionWithCorrectKB(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/CloseTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CloseTicketResponse")]
        void CloseTicket(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/CloseTicket", ReplyAction="http://tempuri.org/GALVADORWebService/CloseTicketResponse")]
        System.IAsyncResult BeginCloseTicket(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost, System.AsyncCallback callback, object asyncState);
        
        void EndCloseTicket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/IsManualLoginValid", ReplyAction="http://tempuri.org/GALVADORWebService/IsManualLoginValidResponse")]
        bool IsManualLoginValid(int workspaceID, string jurisdiction, string type, string submissionType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/IsManualLoginValid", ReplyAction="http://tempuri.org/GALVADORWebService/IsManualLoginValidResponse")]
        System.IAsyncResult BeginIsManualLoginValid(int workspaceID, string jurisdiction, string type, string submissionType, System.AsyncCallback callback, object asyncState);
        
        bool EndIsManualLoginValid(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SetManualLoginValidity", ReplyAction="http://tempuri.org/GALVADORWebService/SetManualLoginValidityResponse")]
        void SetManualLoginValidity(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SetManualLoginValidity", ReplyAction="http://tempuri.org/GALVADORWebService/SetManualLoginValidityResponse")]
        System.IAsyncResult BeginSetManualLoginValidity(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid, System.AsyncCallback callback, object asyncState);
        
        void EndSetManualLoginValidity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSubmissionSupportedInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionSupportedInfoResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurSubmissionType[] GetSubmissionSupportedInfo(string submissionMethod);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSubmissionSupportedInfo", ReplyAction="http://tempuri.org/GALVADORWebService/GetSubmissionSupportedInfoResponse")]
        System.IAsyncResult BeginGetSubmissionSupportedInfo(string submissionMethod, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurSubmissionType[] EndGetSubmissionSupportedInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetConvenienceFee", ReplyAction="http://tempuri.org/GALVADORWebService/GetConvenienceFeeResponse")]
        decimal GetConvenienceFee(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AccountType accountType, decimal totalDue, int epaymentID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetConvenienceFee", ReplyAction="http://tempuri.org/GALVADORWebService/GetConvenienceFeeResponse")]
        System.IAsyncResult BeginGetConvenienceFee(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AccountType accountType, decimal totalDue, int epaymentID, System.AsyncCallback callback, object asyncState);
        
        decimal EndGetConvenienceFee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetRegExForEIN", ReplyAction="http://tempuri.org/GALVADORWebService/GetRegExForEINResponse")]
        string GetRegExForEIN(string jurisdiction, string type);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetRegExForEIN", ReplyAction="http://tempuri.org/GALVADORWebService/GetRegExForEINResponse")]
        System.IAsyncResult BeginGetRegExForEIN(string jurisdiction, string type, System.AsyncCallback callback, object asyncState);
        
        string EndGetRegExForEIN(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/DoesAZPasswordNeedToBeChanged", ReplyAction="http://tempuri.org/GALVADORWebService/DoesAZPasswordNeedToBeChangedResponse")]
        bool DoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/DoesAZPasswordNeedToBeChanged", ReplyAction="http://tempuri.org/GALVADORWebService/DoesAZPasswordNeedToBeChangedResponse")]
        System.IAsyncResult BeginDoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndDoesAZPasswordNeedToBeChanged(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/ShouldUseCanadaAutoSubmitterForGSC", ReplyAction="http://tempuri.org/GALVADORWebService/ShouldUseCanadaAutoSubmitterForGSCResponse")]
        bool ShouldUseCanadaAutoSubmitterForGSC();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/ShouldUseCanadaAutoSubmitterForGSC", ReplyAction="http://tempuri.org/GALVADORWebService/ShouldUseCanadaAutoSubmitterForGSCResponse")]
        System.IAsyncResult BeginShouldUseCanadaAutoSubmitterForGSC(System.AsyncCallback callback, object asyncState);
        
        bool EndShouldUseCanadaAutoSubmitterForGSC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetTaxRates", ReplyAction="http://tempuri.org/GALVADORWebService/GetTaxRatesResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TaxRate[] GetTaxRates(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetTaxRates", ReplyAction="http://tempuri.org/GALVADORWebService/GetTaxRatesResponse")]
        System.IAsyncResult BeginGetTaxRates(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TaxRate[] EndGetTaxRates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetFilingTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/GetFilingTrackingInfosForCompanyResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] GetFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetFilingTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/GetFilingTrackingInfosForCompanyResponse")]
        System.IAsyncResult BeginGetFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] EndGetFilingTrackingInfosForCompany(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetPaymentTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/GetPaymentTrackingInfosForCompanyResponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[] GetPaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetPaymentTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/GetPaymentTrackingInfosForCompanyResponse")]
        System.IAsyncResult BeginGetPaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[] EndGetPaymentTrackingInfosForCompany(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SaveFilingTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/SaveFilingTrackingInfosForCompanyResponse")]
        void SaveFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SaveFilingTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/SaveFilingTrackingInfosForCompanyResponse")]
        System.IAsyncResult BeginSaveFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists, System.AsyncCallback callback, object asyncState);
        
        void EndSaveFilingTrackingInfosForCompany(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/SavePaymentTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/SavePaymentTrackingInfosForCompanyResponse")]
        void SavePaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/SavePaymentTrackingInfosForCompany", ReplyAction="http://tempuri.org/GALVADORWebService/SavePaymentTrackingInfosForCompanyResponse")]
        System.IAsyncResult BeginSavePaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists, System.AsyncCallback callback, object asyncState);
        
        void EndSavePaymentTrackingInfosForCompany(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSource", ReplyAction="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceRespons" +
            "e")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJur[] GetSupportedTypeJursForPayrollViewerSource(string source);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSource", ReplyAction="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceRespons" +
            "e")]
        System.IAsyncResult BeginGetSupportedTypeJursForPayrollViewerSource(string source, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJur[] EndGetSupportedTypeJursForPayrollViewerSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceNew", ReplyAction="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceNewRe" +
            "sponse")]
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurAndMore[] GetSupportedTypeJursForPayrollViewerSourceNew(string source);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceNew", ReplyAction="http://tempuri.org/GALVADORWebService/GetSupportedTypeJursForPayrollViewerSourceNewRe" +
            "sponse")]
        System.IAsyncResult BeginGetSupportedTypeJursForPayrollViewerSourceNew(string source, System.AsyncCallback callback, object asyncState);
        
        Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurAndMore[] EndGetSupportedTypeJursForPayrollViewerSourceNew(System.IAsyncResult result);
    }
}
