/*
 * Declares the client contract for the service; WCF builds a channel or proxy from it, and its
 * ConfigurationName is the contract name a configured client endpoint refers to. XmlSerializer
 * handles every message, faults included, so the data types in this namespace travel as plain XML
 * elements. Each operation has its own SOAP Action under the service namespace, and ReplyAction
 * "*" lets the client take the reply whatever its action. Out parameters come back in the same
 * reply as the return value. A few operations pass one Request object and get one Response object
 * instead of separate parameters.
 */
namespace TalveNix.PeldaRelSpace {

    /// <summary>
    /// The PeldaRel service contract (SOAP 1.1, XmlSerializer): one operation for each call the client makes.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", ConfigurationName="PeldaRelSpace.PeldaRelSoap")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    public interface PeldaRelSoap {

        /// <summary>
        /// One ReportLTInfoRequest goes out and one ReportLTInfoResponse comes back; the actual
        /// arguments travel as members of those two objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/ReportLTInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ReportLTInfoResponse ReportLTInfo(TalveNix.PeldaRelSpace.ReportLTInfoRequest request);

        /// <summary>
        /// Same wrapped pattern: Get1099TemplateFileRequest goes out and
        /// Get1099TemplateFileResponse comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1099TemplateFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.Get1099TemplateFileResponse Get1099TemplateFile(TalveNix.PeldaRelSpace.Get1099TemplateFileRequest request);

        /// <summary>
        /// Takes the webkey and a type string and returns DMF_TableMappingsForGSC items; the next
        /// call returns the same element type with no type argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1099DMFToMDSColumnMap", ReplyAction="*")]
        TalveNix.PeldaRelSpace.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMap(string webkey, string type);

        /// <summary>
        /// Only the webkey is sent, so no type narrows the DMF_TableMappingsForGSC items that come
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1099DMFToMDSColumnMapForAllTypeYears", ReplyAction="*")]
        TalveNix.PeldaRelSpace.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMapForAllTypeYears(string webkey);

        /// <summary>
        /// The numbered form returns CollectionAgencyInfo items, while the unnumbered form below
        /// returns GSLocalTaxCodeMapping items; both send only the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.CollectionAgencyInfo[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(string webkey);

        /// <summary>
        /// Returns GSLocalTaxCodeMapping items, the same element type that
        /// GetAllPaAct32GSLocalTaxCodeMappings returns, for the same single webkey argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GSLocalTaxCodeMapping[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(string webkey);

        /// <summary>
        /// Sends only the webkey and receives GSLocalTaxCodeMapping items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllPaAct32GSLocalTaxCodeMappings", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GSLocalTaxCodeMapping[] GetAllPaAct32GSLocalTaxCodeMappings(string webkey);

        /// <summary>
        /// Sends the webkey and one state string; the reply is GSLocalTaxCodeMappingForReporting
        /// items with the six string members DataTypes declares.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxConversionMapping", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state);

        /// <summary>
        /// Five strings follow the webkey, in this order: state, reporting jurisdiction, local tax
        /// type, tax type and parent jurisdiction. All are strings, so a call that swaps two of
        /// them still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetLocalTaxMappingsForReporting", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction);

        /// <summary>
        /// The out error string is first in the parameter list but is filled from the reply,
        /// together with the BriefLocalCode3 array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes3", ReplyAction="*")]
        TalveNix.PeldaRelSpace.BriefLocalCode3[] GetAllBriefLocalCodes3(out string error, string webkey);

        /// <summary>
        /// Returns BriefLocalCode4, the same element type as GetAllBriefLocalCodes4, with an out
        /// error string beside the array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes5", ReplyAction="*")]
        TalveNix.PeldaRelSpace.BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey);

        /// <summary>
        /// BriefLocalCode4 items come back with their five string members, and error arrives as an
        /// out value in the same reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes4", ReplyAction="*")]
        TalveNix.PeldaRelSpace.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey);

        /// <summary>
        /// BriefLocalCode2 items and an out error string come back for the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.BriefLocalCode2[] GetAllBriefLocalCodes2(out string error, string webkey);

        /// <summary>
        /// Sends a home and a work jurisdiction-or-PSD string after webKey; one
        /// GetCorrectPAEITFromPSDsResult object comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCorrectPAEITFromPSDS", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetCorrectPAEITFromPSDsResult GetCorrectPAEITFromPSDS(string webKey, string HomeJurisdictionOrPSD, string WorkJurisdictionOrPSD);

        /// <summary>
        /// Returns BriefLocalCode items and an out error string; BriefLocalCode, BriefLocalCode2
        /// and BriefLocalCode3 are separate classes in DataTypes, not forms of one type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.BriefLocalCode[] GetAllBriefLocalCodes(out string error, string webkey);

        /// <summary>
        /// Sends no arguments and no key; the reply is a single bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/AllowGSLBetaRegistration", ReplyAction="*")]
        bool AllowGSLBetaRegistration();

        /// <summary>
        /// The DateTime is named for a UTC time, and nothing in the contract converts it, so the
        /// caller passes it already in UTC. The reply is a string array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxCodesChangedSince", ReplyAction="*")]
        string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC);

        /// <summary>
        /// Returns one WSDataRow for a single code, with an out error string filled from the same
        /// reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxCodeRow", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax);

        /// <summary>
        /// GetGSLocalTaxCodeRow with a since time added; the row and an out error come back
        /// together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxCodeRowChangedSince", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRowChangedSince(out string error, string webkey, string gsLocalTaxCode, System.DateTime sinceUTC);

        /// <summary>
        /// Adds a bool after the since time to the changed-since row call; the row and the out
        /// error still come back together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxCodeRowFilteredChangedSince", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes);

        /// <summary>
        /// Returns an array of WSDataRow rather than a single row, for one code, with an out error
        /// string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxTableRows", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax);

        /// <summary>
        /// Two out strings, a public and a private reason, come back with the bool. The inputs are
        /// the webkey, a company id, their id and two separate string arrays of codes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RequestPermissionLocalUpdateCheck", ReplyAction="*")]
        bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes);

        /// <summary>
        /// Sends webkey, registration key, their company id and EIN, the same four strings
        /// GetWSDPIRegistrationInfo and GetWSGltRegistrationInfo4 take, so their order is not
        /// checked by the compiler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGltRegistrationInfo3", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGltRegistrationInfo3 GetWSGltRegistrationInfo3(string webkey, string regkey, string theirCompanyID, string EIN);

        /// <summary>
        /// Same four string arguments as the Glt registration calls; one WSDPIRegistrationInfo
        /// comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSDPIRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN);

        /// <summary>
        /// Sends no arguments, not even a key, and returns one WSGltRegistrationInfo4.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGltRegistrationInfo4Stub", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4Stub();

        /// <summary>
        /// The four-argument form that returns WSGltRegistrationInfo4.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGltRegistrationInfo4", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4(string webkey, string regkey, string theirCompanyID, string EIN);

        /// <summary>
        /// Sends only the webkey and registration key, like GetWSGltRegistrationInfo, and returns
        /// WSGltRegistrationInfo2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGltRegistrationInfo2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGltRegistrationInfo2 GetWSGltRegistrationInfo2(string webkey, string regkey);

        /// <summary>
        /// Two-argument form returning WSGltRegistrationInfo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGltRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGltRegistrationInfo GetWSGltRegistrationInfo(string webkey, string regkey);

        /// <summary>
        /// Returns a string and fills an out Municipality string from the same reply; the inputs
        /// are the webkey, a company id and a full name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/TKOLocalAbbr", ReplyAction="*")]
        string TKOLocalAbbr(out string Municipality, string webkey, int CompanyID, string fullName);

        /// <summary>
        /// No key and no arguments are sent; the bool comes straight back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/TestConnection", ReplyAction="*")]
        bool TestConnection();

        /// <summary>
        /// It returns void but is not marked IsOneWay, so the client still waits for the service's
        /// reply and sees any fault in it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SubmitMegaVoyeur", ReplyAction="*")]
        void SubmitMegaVoyeur(TalveNix.PeldaRelSpace.MegaVoyeurInformation mvi);

        /// <summary>
        /// Returns a System.Data.DataTable, which is carried as XML in the reply and rebuilt on the
        /// client.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RetrievePaymentRules", ReplyAction="*")]
        System.Data.DataTable RetrievePaymentRules(string key);

        /// <summary>
        /// Returns one WSDataRow for a jurisdiction and a type string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RetrievePaymentRule", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSDataRow RetrievePaymentRule(string key, string jurisdiction, string type);

        /// <summary>
        /// Sends the key, an argument string, a parent company id, a user and a reason, and returns
        /// an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UpdateApplicationArguments", ReplyAction="*")]
        int UpdateApplicationArguments(string key, string arguments, int ParentCompanyID, string user, string reason);

        /// <summary>
        /// Sends a SQL string with a parent company id and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UpdateSQLToRun", ReplyAction="*")]
        int UpdateSQLToRun(string key, string sql, int ParentCompanyID);

        /// <summary>
        /// Sends a sync id, a workspace id and a connection string after the key, and returns a
        /// bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CancelSync", ReplyAction="*")]
        bool CancelSync(string key, int syncID, int workspaceID, string connectionString);

        /// <summary>
        /// Returns a string array for the key. AddValidSupportMembersToCancelsyncs and
        /// RemoveFromValidPersonnel each take one user name string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetValidSupportMembersToCancelSyncs", ReplyAction="*")]
        string[] GetValidSupportMembersToCancelSyncs(string key);

        /// <summary>
        /// Sends one username after the key and gets a bool back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/AddValidSupportMembersToCancelsyncs", ReplyAction="*")]
        bool AddValidSupportMembersToCancelsyncs(string key, string username);

        /// <summary>
        /// Returns nothing but is still request-reply, like every void operation in this contract,
        /// so the caller blocks until the reply comes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RemoveFromValidPersonnel", ReplyAction="*")]
        void RemoveFromValidPersonnel(string key, string userName);

        /// <summary>
        /// Takes only a spec id, with no key, and returns TransFormInfo items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetTransForms", ReplyAction="*")]
        TalveNix.PeldaRelSpace.TransFormInfo[] GetTransForms(int specid);

        /// <summary>
        /// Sends seven values and returns nothing: the webkey, the parent company id and name,
        /// their company id and name, a user name and a count of old rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/ReportYE2013PatchProblem", ReplyAction="*")]
        void ReportYE2013PatchProblem(string webkey, int parentCompanyID, string parentCompanyName, string theirCompanyID, string theirCompanyName, string userName, int countOldRows);

        /// <summary>
        /// After the webkey and the html flag, the six strings from, to, cc, bcc, subject and body
        /// go by position, so swapping two of them still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Send", ReplyAction="*")]
        void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body);

        /// <summary>
        /// File names and contents go as two object arrays, fnames and files, paired by index, with
        /// a zipped flag; a string comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadFile", ReplyAction="*")]
        string UploadFile(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped);

        /// <summary>
        /// Returns one string for an atlas id and a submission type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAtlasFilingOrPaymentInstructions", ReplyAction="*")]
        string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType);

        /// <summary>
        /// Returns an int for the company folder and post date folder; MarkUploadAsCompleted takes
        /// an int named UploadBatchID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StartUploadBatch", ReplyAction="*")]
        int StartUploadBatch(string key, string companydir, string postdatefolder);

        /// <summary>
        /// StartUploadBatch with a parent company id appended.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StartUploadBatch2", ReplyAction="*")]
        int StartUploadBatch2(string key, string companydir, string postdatefolder, int parentCompanyID);

        /// <summary>
        /// Sends the batch id, the duration in seconds, the number of files and a content string,
        /// and returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/MarkUploadAsCompleted", ReplyAction="*")]
        void MarkUploadAsCompleted(string key, int UploadBatchID, int uploadDurationInSeconds, int numberOfFiles, string content);

        /// <summary>
        /// UploadFile with a post date folder string appended after zipped.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadFileWithPost", ReplyAction="*")]
        string UploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder);

        /// <summary>
        /// UploadFileWithPost with a parent company id appended last.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadFileWithPost2", ReplyAction="*")]
        string UploadFileWithPost2(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder, int parentCompanyID);

        /// <summary>
        /// Sends an upload id, duration, file count and content but no key, unlike
        /// MarkUploadAsCompleted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/FinalizeUpload", ReplyAction="*")]
        void FinalizeUpload(int uploadID, int uploadDurationInSeconds, int numberOfFiles, string content);

        /// <summary>
        /// Takes and returns nothing; a SOAP fault in the reply still surfaces on the client as a
        /// FaultException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/testAccess", ReplyAction="*")]
        void testAccess();

        /// <summary>
        /// Wrapped call: UploadOneFileRequest goes out and UploadOneFileResponse comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadOneFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadOneFileResponse UploadOneFile(TalveNix.PeldaRelSpace.UploadOneFileRequest request);

        /// <summary>
        /// Wrapped call with the WithPost request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadOneFileWithPost", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadOneFileWithPostResponse UploadOneFileWithPost(TalveNix.PeldaRelSpace.UploadOneFileWithPostRequest request);

        /// <summary>
        /// Wrapped call with the WithPost2 request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadOneFileWithPost2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadOneFileWithPost2Response UploadOneFileWithPost2(TalveNix.PeldaRelSpace.UploadOneFileWithPost2Request request);

        /// <summary>
        /// Wrapped call for one file in a batch, with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadOneFileForBatch", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadOneFileForBatchResponse UploadOneFileForBatch(TalveNix.PeldaRelSpace.UploadOneFileForBatchRequest request);

        /// <summary>
        /// Second batch form, again wrapped in its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadOneFileForBatch2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadOneFileForBatch2Response UploadOneFileForBatch2(TalveNix.PeldaRelSpace.UploadOneFileForBatch2Request request);

        /// <summary>
        /// Wrapped call for a partial file.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadPartialFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadPartialFileResponse UploadPartialFile(TalveNix.PeldaRelSpace.UploadPartialFileRequest request);

        /// <summary>
        /// Second partial file form, wrapped.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadPartialFile2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadPartialFile2Response UploadPartialFile2(TalveNix.PeldaRelSpace.UploadPartialFile2Request request);

        /// <summary>
        /// Partial file call with the WithPost request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadPartialFileWithPost", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadPartialFileWithPostResponse UploadPartialFileWithPost(TalveNix.PeldaRelSpace.UploadPartialFileWithPostRequest request);

        /// <summary>
        /// Partial file call with the WithPost2 request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadPartialFileWithPost2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Response UploadPartialFileWithPost2(TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Request request);

        /// <summary>
        /// Sends a product string and the last update id after webKey; SqlUpdate items come back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSqlUpdates", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SqlUpdate[] GetSqlUpdates(string webKey, string product, int lastUpdateID);

        /// <summary>
        /// Returns object items, and XmlSerializer can rebuild only those whose types it knows from
        /// the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSupportedFilingDeadlines", ReplyAction="*")]
        object[] GetSupportedFilingDeadlines(string key);

        /// <summary>
        /// Returns a string array for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/MarriedFilings", ReplyAction="*")]
        string[] MarriedFilings(string key);

        /// <summary>
        /// The New form of GetSupportedFilingDeadlines; it also returns object items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSupportedFilingDeadlinesNew", ReplyAction="*")]
        object[] GetSupportedFilingDeadlinesNew(string key);

        /// <summary>
        /// Returns a bool for a key and an int company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetIs1099Basic", ReplyAction="*")]
        bool GetIs1099Basic(string key, int companyid);

        /// <summary>
        /// Returns Ten99Box items, each with a Type, Code and Box string, for an int year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetTen99Boxes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.Ten99Box[] GetTen99Boxes(string key, int year);

        /// <summary>
        /// Returns a single Ten99Box for a type string and a year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetTen99WithholdingBox", ReplyAction="*")]
        TalveNix.PeldaRelSpace.Ten99Box GetTen99WithholdingBox(string key, string type, int year);

        /// <summary>
        /// Sends type, box and value strings and a year, and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Include1099", ReplyAction="*")]
        bool Include1099(string key, string type, string box, string val, int year);

        /// <summary>
        /// Returns VendorBoxMin items for a year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1099BoxMins", ReplyAction="*")]
        TalveNix.PeldaRelSpace.VendorBoxMin[] Get1099BoxMins(string key, int year);

        /// <summary>
        /// Returns VendorBox items, whose object Val can hold only types the serializer knows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetVendorBoxes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.VendorBox[] GetVendorBoxes(string key);

        /// <summary>
        /// Returns Ten99NonSumableBox items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1099NonSummableBoxes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.Ten99NonSumableBox[] Get1099NonSummableBoxes(string key);

        /// <summary>
        /// Returns one string for the webkey and a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyAdvancedPassword", ReplyAction="*")]
        string GetCompanyAdvancedPassword(string webkey, int parentcompanyid);

        /// <summary>
        /// Returns a TypicaRegistration and an out error string for a registration key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetDPIRegistrationStatus", ReplyAction="*")]
        TalveNix.PeldaRelSpace.TypicaRegistration GetDPIRegistrationStatus(out string error, string key, string regKey);

        /// <summary>
        /// Sends the key, company name, registration key and their id as four strings;
        /// ServiceRegistrationInfo and an out error come back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceRegistrationInfo GetRegistrationInfo(out string error, string key, string companyname, string regkey, string theirID);

        /// <summary>
        /// Returns a bool for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/ShowGSCExpiration", ReplyAction="*")]
        bool ShowGSCExpiration(string key, int parentCompanyId);

        /// <summary>
        /// Sends a version and a grouping name for a parent company id; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UpdateCompanyAccountingPackage", ReplyAction="*")]
        void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName);

        /// <summary>
        /// Returns an int array for a grouping name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllAccountingPackagesByGroupingName", ReplyAction="*")]
        int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName);

        /// <summary>
        /// The old info is serialized and a new object is built from the reply, so the argument is
        /// not updated and the caller must use the returned one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RefreshFormRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo oldinfo);

        /// <summary>
        /// Returns ServiceFormRegistrationInfo items for a parent company id and their id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid);

        /// <summary>
        /// Same arguments as GetFormRegistrationInfo; the items are ServiceFormRegistrationInfo2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormRegistrationInfo2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid);

        /// <summary>
        /// Sends ten values, with the reporting date as a string rather than a DateTime, and
        /// returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/FormsUsageRequest", ReplyAction="*")]
        string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname);

        /// <summary>
        /// Returns a bool for a company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/IsAuthorizedForBinaryStream", ReplyAction="*")]
        bool IsAuthorizedForBinaryStream(string key, int companyID);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetBinaryStreamMergeFileIfNeeded", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededResponse GetBinaryStreamMergeFileIfNeeded(TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededRequest request);

        /// <summary>
        /// Same arguments as IsAuthorizedForBinaryStream; also returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/IsAuthorizedForBinaryStream1099Only", ReplyAction="*")]
        bool IsAuthorizedForBinaryStream1099Only(string key, int companyID);

        /// <summary>
        /// Takes nothing and returns one EFileInfo with the members EFileInfo.cs declares.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEmptyEFileInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EFileInfo GetEmptyEFileInfo();

        /// <summary>
        /// Sends an EFileInfo, its byte arrays as base64, with a company name string; nothing comes
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StoreEFileSubmissionEncrypted2", ReplyAction="*")]
        void StoreEFileSubmissionEncrypted2(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName);

        /// <summary>
        /// Sends the EFileInfo without the company name string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StoreEFileSubmissionEncrypted", ReplyAction="*")]
        void StoreEFileSubmissionEncrypted(string key, TalveNix.PeldaRelSpace.EFileInfo einfo);

        /// <summary>
        /// Sends an EFileInfo and returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StoreEFileSubmission", ReplyAction="*")]
        void StoreEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo);

        /// <summary>
        /// EFileInfo plus a company name string; returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StoreEFileSubmission2", ReplyAction="*")]
        void StoreEFileSubmission2(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName);

        /// <summary>
        /// Third form, again an EFileInfo and a company name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StoreEFileSubmission3", ReplyAction="*")]
        void StoreEFileSubmission3(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName);

        /// <summary>
        /// EFileInfo and a company name go out; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SendEFileConfirmation3", ReplyAction="*")]
        void SendEFileConfirmation3(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName);

        /// <summary>
        /// Sends a whole EFileInfo, byte arrays included, and returns a DateTime.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetLastEFileSubmission", ReplyAction="*")]
        System.DateTime GetLastEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo);

        /// <summary>
        /// Sends an app name and a full path and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/StartServerAppRunning", ReplyAction="*")]
        bool StartServerAppRunning(string key, string appName, string appFullPath);

        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGenericStatusNew", ReplyAction="*")]
        bool GetGenericStatusNew();

        /// <summary>
        /// Two out string arrays, names and vals, come back with the bool for a submission id; they
        /// are separate arrays that pair only by index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGenericEFileStatus", ReplyAction="*")]
        bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid);

        /// <summary>
        /// Sends an EFileInfo with two name strings and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Upload94xSubmission", ReplyAction="*")]
        int Upload94xSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string themedCompanyName, string themedSupportName);

        /// <summary>
        /// Sends the key and a GSid string and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Cancel94xSubsmission", ReplyAction="*")]
        bool Cancel94xSubsmission(string key, string GSid);

        /// <summary>
        /// Returns a status string and an out error string for a GSid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get94xSubStatus", ReplyAction="*")]
        string Get94xSubStatus(out string errorString, string key, string GSid);

        /// <summary>
        /// Sends the enum action and three objects: GenericUsageInfo, TrackerCollection and
        /// FilingPaymentCollection; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/LogIntelligentTrackerUsage", ReplyAction="*")]
        void LogIntelligentTrackerUsage(string webKey, TalveNix.PeldaRelSpace.IntelligentCalendarAction action, TalveNix.PeldaRelSpace.GenericUsageInfo GenericInfo, TalveNix.PeldaRelSpace.TrackerCollection TrackerInfo, TalveNix.PeldaRelSpace.FilingPaymentCollection FilingInfo);

        /// <summary>
        /// Returns FieldMap401kInfo items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFieldMap401kInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.FieldMap401kInfo[] GetFieldMap401kInfo(string key);

        /// <summary>
        /// Returns Bank401kInfo items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSupported401kBanks", ReplyAction="*")]
        TalveNix.PeldaRelSpace.Bank401kInfo[] GetSupported401kBanks(string key);

        /// <summary>
        /// Returns StateJurisdictionInfo items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSupportedNewHireStates", ReplyAction="*")]
        TalveNix.PeldaRelSpace.StateJurisdictionInfo[] GetSupportedNewHireStates(string key);

        /// <summary>
        /// Returns one AgencyInfo for an int agency id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAgencyInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.AgencyInfo GetAgencyInfo(string key, int AgencyID);

        /// <summary>
        /// Returns a bool for a state string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/NHrequiresSUTAid", ReplyAction="*")]
        bool NHrequiresSUTAid(string key, string state);

        /// <summary>
        /// Takes a jurisdiction abbreviation string, where GetNewHireInstructions below takes an
        /// int jurisdiction id; both return NHInstructions items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetNewHireInstructionsFromAbbrev", ReplyAction="*")]
        TalveNix.PeldaRelSpace.NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr);

        /// <summary>
        /// Int jurisdiction id form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetNewHireInstructions", ReplyAction="*")]
        TalveNix.PeldaRelSpace.NHInstructions[] GetNewHireInstructions(string key, int JurisdictionID);

        /// <summary>
        /// Returns AutoSubURL items for an int spec id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEFileURLinfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.AutoSubURL[] GetEFileURLinfo(string key, int SpecID);

        /// <summary>
        /// Sends a company id and a password string after the webkey; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SetTypicaPassword", ReplyAction="*")]
        void SetTypicaPassword(string webkey, int companyid, string password);

        /// <summary>
        /// Sends eleven values by position with no webkey: a registration key, three names, an
        /// action, a version, two record counts, an OS string, RAM and processor ints.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SubmitTypicaVoyeur", ReplyAction="*")]
        void SubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor);

        /// <summary>
        /// Returns a TypicaRegistration for a registration key with no out error, unlike
        /// GetDPIRegistrationStatus.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetTypicaRegistration", ReplyAction="*")]
        TalveNix.PeldaRelSpace.TypicaRegistration GetTypicaRegistration(string webkey, string regkey);

        /// <summary>
        /// Sends employee id strings and returns an int with an out error string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/AddTypicaEmployees", ReplyAction="*")]
        int AddTypicaEmployees(out string error, string webkey, string regkey, string[] empids);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/EmailEEOFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EmailEEOFileResponse EmailEEOFile(TalveNix.PeldaRelSpace.EmailEEOFileRequest request);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSSAPassword", ReplyAction="*")]
        string GetSSAPassword(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSSAlogin", ReplyAction="*")]
        string GetSSAlogin(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFsetPassword", ReplyAction="*")]
        string GetFsetPassword(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFsetLogin", ReplyAction="*")]
        string GetFsetLogin(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEServicesPassword", ReplyAction="*")]
        string GetEServicesPassword(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEServicesLogin", ReplyAction="*")]
        string GetEServicesLogin(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEServicesPin", ReplyAction="*")]
        string GetEServicesPin(string key);

        /// <summary>
        /// Returns a bool for a key and a company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RequestSSNVerificationPermission", ReplyAction="*")]
        bool RequestSSNVerificationPermission(string key, int companyid);

        /// <summary>
        /// Takes nothing and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/TestSSNV", ReplyAction="*")]
        string TestSSNV();

        /// <summary>
        /// Takes only a company id, with no key, and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CanIProcessSSNV", ReplyAction="*")]
        bool CanIProcessSSNV(int companyID);

        /// <summary>
        /// No arguments and no result, yet still a request-reply call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/FinishedProcessingSSNV", ReplyAction="*")]
        void FinishedProcessingSSNV();

        /// <summary>
        /// Returns WSBriefTypicaEmployee items for a batch id, the type SSNDetResults lists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSSNVFailuresFromBatch", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid);

        /// <summary>
        /// Returns an int plus an out count of employees ahead, both from one reply for a batch id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SSNVGetPlaceInLine", ReplyAction="*")]
        int SSNVGetPlaceInLine(out int employeesahead, int batchid);

        /// <summary>
        /// Returns an int for a batch id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SSNVBatchCompletedCount", ReplyAction="*")]
        int SSNVBatchCompletedCount(int batchid);

        /// <summary>
        /// Sends the key and a batch id; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SSNVCancelBatch", ReplyAction="*")]
        void SSNVCancelBatch(string key, int batchid);

        /// <summary>
        /// The company id comes before the key here, then EIN and the WSBriefTypicaEmployee array;
        /// an int comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SubmitSSNVBatch", ReplyAction="*")]
        int SubmitSSNVBatch(int companyID, string key, string EIN, TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] briefemployees);

        /// <summary>
        /// Same inputs as SubmitSSNVBatch plus an out string; WSBriefTypicaEmployee items come back
        /// in the same reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/ProcessBriefTypicaEmployeeBatch1", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] ProcessBriefTypicaEmployeeBatch1(out string retstring, int companyID, string key, string EIN, TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] briefemployees);

        /// <summary>
        /// Sends a parent company id, a company name, a signature string and a quantity; nothing
        /// comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CreateSSNVInvoice", ReplyAction="*")]
        void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity);

        /// <summary>
        /// Sends VoyeurInformation's five values as separate parameters, with extra strings in
        /// otherVals.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/LogProVoyeur2", ReplyAction="*")]
        void LogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals);

        /// <summary>
        /// Sends an action, a company id, a registration key and an employee count; nothing comes
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/LogCalculate", ReplyAction="*")]
        void LogCalculate(string webkey, string action, int companyid, string regkey, int emps);

        /// <summary>
        /// Returns one ServiceProRegistrationInfo for a registration key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetProRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceProRegistrationInfo GetProRegistrationInfo(string webkey, string regkey);

        /// <summary>
        /// Returns object items for a package id; only types the serializer knows can be rebuilt.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSpecialInfo", ReplyAction="*")]
        object[] GetSpecialInfo(string key, int packageid);

        /// <summary>
        /// Returns WSGarnishmentRegistrationInfo for a registration key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGarnishmentRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGarnishmentRegistrationInfo GetWSGarnishmentRegistrationInfo(string webkey, string regkey);

        /// <summary>
        /// Adds an employee count and returns WSGarnishmentRegistrationInfo2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSGarnishmentRegistrationInfo2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGarnishmentRegistrationInfo2 GetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees);

        /// <summary>
        /// Sends state, garnishment type and pay frequency; the two fee rule calls below take the
        /// same four arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGarnishmentRules", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GarnishmentRules GetGarnishmentRules(string webkey, string state, int garType, int payFrequency);

        /// <summary>
        /// Returns GarnishmentFeeRules.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGarnishmentFeeRules", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GarnishmentFeeRules GetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency);

        /// <summary>
        /// Returns GarnishmentFeeRules2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGarnishmentFeeRules2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GarnishmentFeeRules2 GetGarnishmentFeeRules2(string webkey, string state, int garType, int payFrequency);

        /// <summary>
        /// Takes nothing and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetDailyFreq", ReplyAction="*")]
        int GetDailyFreq();

        /// <summary>
        /// Sends the current WSGarnishmentsGarnData and the whole array, and returns a string,
        /// where GarnishmentSetup below returns an array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GarnishmentSetup2", ReplyAction="*")]
        string GarnishmentSetup2(string webkey, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData CurGarn, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] AllGarns);

        /// <summary>
        /// The returned WSGarnishmentsGarnData are new objects built from the reply, not the ones
        /// passed in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GarnishmentSetup", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] GarnishmentSetup(string webkey, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData CurGarn, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] AllGarns);

        /// <summary>
        /// Sends one garnishment and the array with no key, and returns an array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SetGarnishments", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] SetGarnishments(TalveNix.PeldaRelSpace.WSGarnishmentsGarnData garndata, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] allGarns);

        /// <summary>
        /// Same shape as SetGarnishments, with the fee array as its second argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SetGarnishmentFees", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] SetGarnishmentFees(TalveNix.PeldaRelSpace.WSGarnishmentsGarnData garndata, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] allGarnfees);

        /// <summary>
        /// Returns NewHireAtlasEParameters for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetStatesNewHireOptions", ReplyAction="*")]
        TalveNix.PeldaRelSpace.NewHireAtlasEParameters GetStatesNewHireOptions(string key);

        /// <summary>
        /// Returns one SDUInfo for a state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSDUInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SDUInfo GetSDUInfo(string key, string state);

        /// <summary>
        /// Returns all SDUInfo items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllSDUInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SDUInfo[] GetAllSDUInfo(string key);

        /// <summary>
        /// Returns GarTableDesc items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGarTableDescriptions", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GarTableDesc[] GetGarTableDescriptions(string key);

        /// <summary>
        /// Returns WSSolHistRegistrationInfo for a registration key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWSSolHistRegistrationInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WSSolHistRegistrationInfo GetWSSolHistRegistrationInfo(string webkey, string regkey);

        /// <summary>
        /// Returns PSDJurisdiction items for the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAllPSDJurisdictions", ReplyAction="*")]
        TalveNix.PeldaRelSpace.PSDJurisdiction[] GetAllPSDJurisdictions(string webkey);

        /// <summary>
        /// Returns a bool for a company id and their id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/OfferLTInfo", ReplyAction="*")]
        bool OfferLTInfo(string webkey, int companyid, string theirid);

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Test5", ReplyAction="*")]
        void Test5();

        /// <summary>
        /// Takes nothing and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/TestProofOfConcept", ReplyAction="*")]
        string TestProofOfConcept();

        /// <summary>
        /// Takes nothing and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Test6", ReplyAction="*")]
        string Test6();

        /// <summary>
        /// Takes nothing and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Hello20", ReplyAction="*")]
        string Hello20();

        /// <summary>
        /// Returns a string; nothing in the contract parses it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/WebServiceVersion", ReplyAction="*")]
        string WebServiceVersion();

        /// <summary>
        /// Returns a bool for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetPaystubTrialStatus", ReplyAction="*")]
        bool GetPaystubTrialStatus(string key);

        /// <summary>
        /// Sends a version string for a parent company; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/LogSqlServerVersion", ReplyAction="*")]
        void LogSqlServerVersion(string key, int parentCompanyID, string version);

        /// <summary>
        /// Returns MinGPVersionInfo for a version string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetMinimumRequiredGPVersion", ReplyAction="*")]
        TalveNix.PeldaRelSpace.MinGPVersionInfo GetMinimumRequiredGPVersion(string key, string GPVersion);

        /// <summary>
        /// Takes nothing and returns a string; a fault in the reply is thrown on the client as a
        /// FaultException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/ThrowException", ReplyAction="*")]
        string ThrowException();

        /// <summary>
        /// Returns a string for a webkey and a hash key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetPeldaRelHashValue", ReplyAction="*")]
        string GetPeldaRelHashValue(string webkey, string hashKey);

        /// <summary>
        /// Returns a string array for two error message strings and a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetGarCalculationErrorResolutionSteps", ReplyAction="*")]
        string[] GetGarCalculationErrorResolutionSteps(string webkey, string friendlyErrorMessage, string privateErrorMessage, int parentCompanyID);

        /// <summary>
        /// Returns a bool for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/IsInHouse", ReplyAction="*")]
        bool IsInHouse(string webkey, int parentcompanyid);

        /// <summary>
        /// Takes the company id as an int, where GetAuthorizedSpecInfos takes it as a string;
        /// SpecInfoWS2 items come back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAuthorizedSpecInfos2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecInfoWS2[] GetAuthorizedSpecInfos2(string key, int companyID);

        /// <summary>
        /// Sends three strings after the webkey and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CreateBranenexAuthorization", ReplyAction="*")]
        string CreateBranenexAuthorization(string webkey, string payrollType, string companyName, string userNumber);

        /// <summary>
        /// Adds serial and version strings and an expiration DateTime to the payroll type and
        /// company name; a string comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CreateAxaptaAuthorization", ReplyAction="*")]
        string CreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate);

        /// <summary>
        /// Returns CanadaForm items for a form name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaForms", ReplyAction="*")]
        TalveNix.PeldaRelSpace.CanadaForm[] GetCanadaForms(string key, string formname);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaMetaFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetCanadaMetaFileResponse GetCanadaMetaFile(TalveNix.PeldaRelSpace.GetCanadaMetaFileRequest request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaFormSpec", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetCanadaFormSpecResponse GetCanadaFormSpec(TalveNix.PeldaRelSpace.GetCanadaFormSpecRequest request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaEFiler", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetCanadaEFilerResponse GetCanadaEFiler(TalveNix.PeldaRelSpace.GetCanadaEFilerRequest request);

        /// <summary>
        /// Returns one byte array per item, each carried as base64, for items modified after the
        /// given DateTime.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaSchemas", ReplyAction="*")]
        byte[][] GetCanadaSchemas(string key, System.DateTime modifiedAfter);

        /// <summary>
        /// Same shape as GetCanadaSchemas.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetQuebecSchemas", ReplyAction="*")]
        byte[][] GetQuebecSchemas(string key, System.DateTime modifiedAfter);

        /// <summary>
        /// Returns one CanadaAuthorization for a registration key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCanadaAuthorization", ReplyAction="*")]
        TalveNix.PeldaRelSpace.CanadaAuthorization GetCanadaAuthorization(string webkey, string regkey);

        /// <summary>
        /// Takes nothing and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/DebugGetWeather4", ReplyAction="*")]
        string DebugGetWeather4();

        /// <summary>
        /// Takes a zip string and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/DebugGetWeather2", ReplyAction="*")]
        string DebugGetWeather2(string zip);

        /// <summary>
        /// Returns a WeatherStruct for a zip string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWeather", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WeatherStruct GetWeather(string zip);

        /// <summary>
        /// Same input and output types as GetWeather.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWeatherFromRSS", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WeatherStruct GetWeatherFromRSS(string zip);

        /// <summary>
        /// Returns a bool for an accounting package id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSoftwareFeeVisible", ReplyAction="*")]
        bool GetSoftwareFeeVisible(string key, int accountingPackageID);

        /// <summary>
        /// Returns a decimal, exact in base ten, for an accounting package id and a tax year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetDMFTaxFormUploadOrConsentFeeCost", ReplyAction="*")]
        decimal GetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear);

        /// <summary>
        /// Takes only a company id, with no key, and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/HaveAd", ReplyAction="*")]
        bool HaveAd(int companyid);

        /// <summary>
        /// Returns AdInfo items for a company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAds", ReplyAction="*")]
        TalveNix.PeldaRelSpace.AdInfo[] GetAds(int companyid);

        /// <summary>
        /// Returns one FICAInfo for a year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFICAInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.FICAInfo GetFICAInfo(string key, int year);

        /// <summary>
        /// Returns a decimal for a state string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetMinimumWage", ReplyAction="*")]
        decimal GetMinimumWage(string key, string state);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadSubmission2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadSubmission2Response UploadSubmission2(TalveNix.PeldaRelSpace.UploadSubmission2Request request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UploadSubmission", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UploadSubmissionResponse UploadSubmission(TalveNix.PeldaRelSpace.UploadSubmissionRequest request);

        /// <summary>
        /// Same arguments as Cancel94xSubsmission.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/CancelSubsmission", ReplyAction="*")]
        bool CancelSubsmission(string key, string GSid);

        /// <summary>
        /// Same shape as Get94xSubStatus: a status string comes back with an out error string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSubStatus", ReplyAction="*")]
        string GetSubStatus(out string errorString, string key, string GSid);

        /// <summary>
        /// Same shape again, returning another string for the GSid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAgencyEFileID", ReplyAction="*")]
        string GetAgencyEFileID(out string errorString, string key, string GSid);

        /// <summary>
        /// Sends contact name, email and phone strings and a company id, and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCRMContactID", ReplyAction="*")]
        int GetCRMContactID(string key, string contactName, string contactEmail, string contactPhone, int companyID);

        /// <summary>
        /// Returns a DateTime for a reporting date, a jurisdiction, a tax type and a subtype.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEfileDeadline", ReplyAction="*")]
        System.DateTime GetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSutaAutoSpec", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetSutaAutoSpecResponse GetSutaAutoSpec(TalveNix.PeldaRelSpace.GetSutaAutoSpecRequest request);

        /// <summary>
        /// Returns a bool for a company key string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/IsTKOExtendedCompanyKey", ReplyAction="*")]
        bool IsTKOExtendedCompanyKey(string key, string CompanyKey);

        /// <summary>
        /// Returns LocalCode items for the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetLocalCodes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.LocalCode[] GetLocalCodes(string webkey);

        /// <summary>
        /// Returns MunicipalityCode items for the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetMunicipalityCodes", ReplyAction="*")]
        TalveNix.PeldaRelSpace.MunicipalityCode[] GetMunicipalityCodes(string webkey);

        /// <summary>
        /// Returns a string array for the webkey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetLocalityCodes", ReplyAction="*")]
        string[] GetLocalityCodes(string webkey);

        /// <summary>
        /// Returns EFileOptionWS items for a spec id; GetInternetOptions below has the same
        /// argument and result types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEfileOptionsFromSpecID", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EFileOptionWS[] GetEfileOptionsFromSpecID(string key, int SpecID);

        /// <summary>
        /// Sends a SpecInfoWS array and returns SpecGroupWS items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSpecGroups", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecGroupWS[] GetSpecGroups(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs);

        /// <summary>
        /// Returns a bool for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/IsThirdPartyPaystubClient", ReplyAction="*")]
        bool IsThirdPartyPaystubClient(string key, int parentCompanyId);

        /// <summary>
        /// Returns a bool for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/UsesGenericConnectorIntegration", ReplyAction="*")]
        bool UsesGenericConnectorIntegration(string key, int parentCompanyId);

        /// <summary>
        /// Sends a VoyeurInformation and extra strings; FederalConfiguration below sends only the
        /// VoyeurInformation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/FederalConfiguration3", ReplyAction="*")]
        void FederalConfiguration3(string key, TalveNix.PeldaRelSpace.VoyeurInformation voyeur, string[] otherdata);

        /// <summary>
        /// Sends the VoyeurInformation alone; nothing comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/FederalConfiguration", ReplyAction="*")]
        void FederalConfiguration(string key, TalveNix.PeldaRelSpace.VoyeurInformation voyeur);

        /// <summary>
        /// Sends a SpecInfoWS array and returns EFileNameValue items; GetEFileOptionsInternetBulk
        /// has the same shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEFileOptionsMediaBulk", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EFileNameValue[] GetEFileOptionsMediaBulk(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs);

        /// <summary>
        /// Returns EFileOptionWS items for an int spec id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetInternetOptions", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EFileOptionWS[] GetInternetOptions(string key, int specID);

        /// <summary>
        /// Same shape as GetEFileOptionsMediaBulk.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetEFileOptionsInternetBulk", ReplyAction="*")]
        TalveNix.PeldaRelSpace.EFileNameValue[] GetEFileOptionsInternetBulk(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetTCCInfo", ReplyAction="*")]
        string GetTCCInfo(string key);

        /// <summary>
        /// Returns a string for a filing type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFireTCC", ReplyAction="*")]
        string GetFireTCC(string key, string filingType);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get8027TCCInfo", ReplyAction="*")]
        string Get8027TCCInfo(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/Get1042TCCInfo", ReplyAction="*")]
        string Get1042TCCInfo(string key);

        /// <summary>
        /// Takes the company id as a string and returns SpecInfoWS items with SpecID, TaxType,
        /// JurisdictionAbbr and SubType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAuthorizedSpecInfos", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID);

        /// <summary>
        /// Returns one SpecGroupWS for a tax type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormSpecGroup", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecGroupWS GetFormSpecGroup(string key, string taxtype);

        /// <summary>
        /// Returns one SpecInfoWS for a tax type and a subtype.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormSpecInfoWS", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecInfoWS GetFormSpecInfoWS(string key, string taxtype, string subtype);

        /// <summary>
        /// Returns one SpecInfoWS for an int spec id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetSpecInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SpecInfoWS GetSpecInfo(string key, int specID);

        /// <summary>
        /// Returns SubmitterInfoWS items for a spec id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAvailableSubmitterInfos", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SubmitterInfoWS[] GetAvailableSubmitterInfos(string key, int specid);

        /// <summary>
        /// Returns one AgencyInfo for a spec id and a format string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAgencyInfoFromSpecAndFormat", ReplyAction="*")]
        TalveNix.PeldaRelSpace.AgencyInfo GetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format);

        /// <summary>
        /// Returns a string array for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUpdateFoldersWithInternalTwin", ReplyAction="*")]
        string[] GetUpdateFoldersWithInternalTwin(string key);

        /// <summary>
        /// Takes a company id and a .NET version string with no key, and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUpdateBlockingLevel", ReplyAction="*")]
        int GetUpdateBlockingLevel(int companyid, string dotnetversion);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SendSnapshotToSyvetix", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SendSnapshotToSyvetixResponse SendSnapshotToSyvetix(TalveNix.PeldaRelSpace.SendSnapshotToSyvetixRequest request);

        /// <summary>
        /// Same inputs as GetUpdateBlockingLevel; the int comes back with two out strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUpdateBlockingLevel2", ReplyAction="*")]
        int GetUpdateBlockingLevel2(out string textForUpdateScreen, out string directLink, int companyid, string dotnetversion);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUpdatedFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetUpdatedFileResponse GetUpdatedFile(TalveNix.PeldaRelSpace.GetUpdatedFileRequest request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUpdatedFile2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetUpdatedFile2Response GetUpdatedFile2(TalveNix.PeldaRelSpace.GetUpdatedFile2Request request);

        /// <summary>
        /// Sends WSFileInfoRequest items and returns SerFileInfo items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFileInfos2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos2(string key, TalveNix.PeldaRelSpace.WSFileInfoRequest[] infoRequests);

        /// <summary>
        /// GetFileInfos2 with a parent company id and an update mode string added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFileInfos3", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos3(string key, TalveNix.PeldaRelSpace.WSFileInfoRequest[] infoRequests, int parentCompanyID, string updateMode);

        /// <summary>
        /// Takes a product name string instead of request items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFileInfos", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos(string key, string productname);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/RefreshUpdateVersions", ReplyAction="*")]
        string RefreshUpdateVersions(string key);

        /// <summary>
        /// Returns GOUpdaterCompanyApplicationInfo items for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyApplicationInfos", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos(string key, int parentCompanyID);

        /// <summary>
        /// Same arguments and result type as GetCompanyApplicationInfos.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyApplicationInfos2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos2(string key, int parentCompanyID);

        /// <summary>
        /// Returns GOUpdaterCompanyArgumentsInfos items for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyArgumentUpdates", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GOUpdaterCompanyArgumentsInfos[] GetCompanyArgumentUpdates(string key, int ParentCompanyID);

        /// <summary>
        /// Returns an int for a registration code; GetCompanyName and
        /// GetCompanyAuthorizedReturnTypes below each take an int parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetParentCompanyID", ReplyAction="*")]
        int GetParentCompanyID(string key, string regCode);

        /// <summary>
        /// Returns a string for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyName", ReplyAction="*")]
        string GetCompanyName(string key, int ParentCompanyID);

        /// <summary>
        /// Returns a string array for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetCompanyAuthorizedReturnTypes", ReplyAction="*")]
        string[] GetCompanyAuthorizedReturnTypes(string key, int ParentCompanyID);

        /// <summary>
        /// Returns ServiceFormSpecInfo2 items for a company id, where GetAvailableForms takes only
        /// the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAvailableForms2", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceFormSpecInfo2[] GetAvailableForms2(string key, int companyid);

        /// <summary>
        /// Key in, ServiceFormSpecInfo items out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetAvailableForms", ReplyAction="*")]
        TalveNix.PeldaRelSpace.ServiceFormSpecInfo[] GetAvailableForms(string key);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormSpecFromInfo", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetFormSpecFromInfoResponse GetFormSpecFromInfo(TalveNix.PeldaRelSpace.GetFormSpecFromInfoRequest request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFormSpec", ReplyAction="*")]
        TalveNix.PeldaRelSpace.GetFormSpecResponse GetFormSpec(TalveNix.PeldaRelSpace.GetFormSpecRequest request);

        /// <summary>
        /// Wrapped call with its own request and response types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/SubmitAutoMailFile", ReplyAction="*")]
        TalveNix.PeldaRelSpace.SubmitAutoMailFileResponse SubmitAutoMailFile(TalveNix.PeldaRelSpace.SubmitAutoMailFileRequest request);

        /// <summary>
        /// Returns a string for a parent company id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetBDSCode", ReplyAction="*")]
        string GetBDSCode(string key, int parentcompanyid);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetIRSPassword", ReplyAction="*")]
        string GetIRSPassword(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFIREContactName", ReplyAction="*")]
        string GetFIREContactName(string key);

        /// <summary>
        /// Key in, one string out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetFIREContactEmail", ReplyAction="*")]
        string GetFIREContactEmail(string key);

        /// <summary>
        /// Returns RecentChange items for the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetRecentChanges", ReplyAction="*")]
        TalveNix.PeldaRelSpace.RecentChange[] GetRecentChanges(string key);

        /// <summary>
        /// Returns UnemploymentWageBase items for a year, each with a state abbreviation, two
        /// decimals and a flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetUnemploymentWageBases", ReplyAction="*")]
        TalveNix.PeldaRelSpace.UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year);

        /// <summary>
        /// Returns WageBase items for a year.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/peldarel/GetWageBases", ReplyAction="*")]
        TalveNix.PeldaRelSpace.WageBase[] GetWageBases(string key, int year);
    }
}
