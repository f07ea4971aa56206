#pragma warning disable 1591

namespace TalveNix.PeldaRelSpace {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PeldaRelSoapClient : System.ServiceModel.ClientBase<TalveNix.PeldaRelSpace.PeldaRelSoap>, TalveNix.PeldaRelSpace.PeldaRelSoap {
        
        public PeldaRelSoapClient() {
        }
        
        public PeldaRelSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PeldaRelSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PeldaRelSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PeldaRelSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.ReportLTInfoResponse TalveNix.PeldaRelSpace.PeldaRelSoap.ReportLTInfo(TalveNix.PeldaRelSpace.ReportLTInfoRequest request) {
            return base.Channel.ReportLTInfo(request);
        }
        
        public string ReportLTInfo(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows) {
            TalveNix.PeldaRelSpace.ReportLTInfoRequest inValue = new TalveNix.PeldaRelSpace.ReportLTInfoRequest();
            inValue.webkey = webkey;
            inValue.companyid = companyid;
            inValue.theirid = theirid;
            inValue.mstrrows = mstrrows;
            inValue.tablerows = tablerows;
            inValue.oziprows = oziprows;
            TalveNix.PeldaRelSpace.ReportLTInfoResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).ReportLTInfo(inValue);
            return retVal.ReportLTInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.Get1099TemplateFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.Get1099TemplateFile(TalveNix.PeldaRelSpace.Get1099TemplateFileRequest request) {
            return base.Channel.Get1099TemplateFile(request);
        }
        
        public byte[] Get1099TemplateFile(string webkey, int year, string type) {
            TalveNix.PeldaRelSpace.Get1099TemplateFileRequest inValue = new TalveNix.PeldaRelSpace.Get1099TemplateFileRequest();
            inValue.webkey = webkey;
            inValue.year = year;
            inValue.type = type;
            TalveNix.PeldaRelSpace.Get1099TemplateFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).Get1099TemplateFile(inValue);
            return retVal.Get1099TemplateFileResult;
        }
        
        public TalveNix.PeldaRelSpace.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMap(string webkey, string type) {
            return base.Channel.Get1099DMFToMDSColumnMap(webkey, type);
        }
        
        public TalveNix.PeldaRelSpace.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMapForAllTypeYears(string webkey) {
            return base.Channel.Get1099DMFToMDSColumnMapForAllTypeYears(webkey);
        }
        
        public TalveNix.PeldaRelSpace.CollectionAgencyInfo[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(string webkey) {
            return base.Channel.GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(webkey);
        }
        
        public TalveNix.PeldaRelSpace.GSLocalTaxCodeMapping[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(string webkey) {
            return base.Channel.GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(webkey);
        }
        
        public TalveNix.PeldaRelSpace.GSLocalTaxCodeMapping[] GetAllPaAct32GSLocalTaxCodeMappings(string webkey) {
            return base.Channel.GetAllPaAct32GSLocalTaxCodeMappings(webkey);
        }
        
        public TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state) {
            return base.Channel.GetGSLocalTaxConversionMapping(webkey, state);
        }
        
        public TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction) {
            return base.Channel.GetLocalTaxMappingsForReporting(webkey, state, reportingJurisdiction, localTaxType, taxType, parentJurisdiction);
        }
        
        public TalveNix.PeldaRelSpace.BriefLocalCode3[] GetAllBriefLocalCodes3(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes3(out error, webkey);
        }
        
        public TalveNix.PeldaRelSpace.BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes5(out error, webkey);
        }
        
        public TalveNix.PeldaRelSpace.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes4(out error, webkey);
        }
        
        public TalveNix.PeldaRelSpace.BriefLocalCode2[] GetAllBriefLocalCodes2(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes2(out error, webkey);
        }
        
        public TalveNix.PeldaRelSpace.GetCorrectPAEITFromPSDsResult GetCorrectPAEITFromPSDS(string webKey, string HomeJurisdictionOrPSD, string WorkJurisdictionOrPSD) {
            return base.Channel.GetCorrectPAEITFromPSDS(webKey, HomeJurisdictionOrPSD, WorkJurisdictionOrPSD);
        }
        
        public TalveNix.PeldaRelSpace.BriefLocalCode[] GetAllBriefLocalCodes(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes(out error, webkey);
        }
        
        public bool AllowGSLBetaRegistration() {
            return base.Channel.AllowGSLBetaRegistration();
        }
        
        public string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC) {
            return base.Channel.GetGSLocalTaxCodesChangedSince(webkey, sinceTimeUTC);
        }
        
        public TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxCodeRow(out error, webkey, gslocaltax);
        }
        
        public TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRowChangedSince(out string error, string webkey, string gsLocalTaxCode, System.DateTime sinceUTC) {
            return base.Channel.GetGSLocalTaxCodeRowChangedSince(out error, webkey, gsLocalTaxCode, sinceUTC);
        }
        
        public TalveNix.PeldaRelSpace.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes) {
            return base.Channel.GetGSLocalTaxCodeRowFilteredChangedSince(out error, webkey, gslocaltax, sinceUTC, filterOutCodesNotInGSLocalTaxCodes);
        }
        
        public TalveNix.PeldaRelSpace.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxTableRows(out error, webkey, gslocaltax);
        }
        
        public bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes) {
            return base.Channel.RequestPermissionLocalUpdateCheck(out publicReason, out privateReason, webkey, companyid, theirid, gscodes, gpcodes);
        }
        
        public TalveNix.PeldaRelSpace.WSGltRegistrationInfo3 GetWSGltRegistrationInfo3(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSGltRegistrationInfo3(webkey, regkey, theirCompanyID, EIN);
        }
        
        public TalveNix.PeldaRelSpace.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSDPIRegistrationInfo(webkey, regkey, theirCompanyID, EIN);
        }
        
        public TalveNix.PeldaRelSpace.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4Stub() {
            return base.Channel.GetWSGltRegistrationInfo4Stub();
        }
        
        public TalveNix.PeldaRelSpace.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSGltRegistrationInfo4(webkey, regkey, theirCompanyID, EIN);
        }
        
        public TalveNix.PeldaRelSpace.WSGltRegistrationInfo2 GetWSGltRegistrationInfo2(string webkey, string regkey) {
            return base.Channel.GetWSGltRegistrationInfo2(webkey, regkey);
        }
        
        public TalveNix.PeldaRelSpace.WSGltRegistrationInfo GetWSGltRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSGltRegistrationInfo(webkey, regkey);
        }
        
        public string TKOLocalAbbr(out string Municipality, string webkey, int CompanyID, string fullName) {
            return base.Channel.TKOLocalAbbr(out Municipality, webkey, CompanyID, fullName);
        }
        
        public bool TestConnection() {
            return base.Channel.TestConnection();
        }
        
        public void SubmitMegaVoyeur(TalveNix.PeldaRelSpace.MegaVoyeurInformation mvi) {
            base.Channel.SubmitMegaVoyeur(mvi);
        }
        
        public System.Data.DataTable RetrievePaymentRules(string key) {
            return base.Channel.RetrievePaymentRules(key);
        }
        
        public TalveNix.PeldaRelSpace.WSDataRow RetrievePaymentRule(string key, string jurisdiction, string type) {
            return base.Channel.RetrievePaymentRule(key, jurisdiction, type);
        }
        
        public int UpdateApplicationArguments(string key, string arguments, int ParentCompanyID, string user, string reason) {
            return base.Channel.UpdateApplicationArguments(key, arguments, ParentCompanyID, user, reason);
        }
        
        public int UpdateSQLToRun(string key, string sql, int ParentCompanyID) {
            return base.Channel.UpdateSQLToRun(key, sql, ParentCompanyID);
        }
        
        public bool CancelSync(string key, int syncID, int workspaceID, string connectionString) {
            return base.Channel.CancelSync(key, syncID, workspaceID, connectionString);
        }
        
        public string[] GetValidSupportMembersToCancelSyncs(string key) {
            return base.Channel.GetValidSupportMembersToCancelSyncs(key);
        }
        
        public bool AddValidSupportMembersToCancelsyncs(string key, string username) {
            return base.Channel.AddValidSupportMembersToCancelsyncs(key, username);
        }
        
        public void RemoveFromValidPersonnel(string key, string userName) {
            base.Channel.RemoveFromValidPersonnel(key, userName);
        }
        
        public TalveNix.PeldaRelSpace.TransFormInfo[] GetTransForms(int specid) {
            return base.Channel.GetTransForms(specid);
        }
        
        public void ReportYE2013PatchProblem(string webkey, int parentCompanyID, string parentCompanyName, string theirCompanyID, string theirCompanyName, string userName, int countOldRows) {
            base.Channel.ReportYE2013PatchProblem(webkey, parentCompanyID, parentCompanyName, theirCompanyID, theirCompanyName, userName, countOldRows);
        }
        
        public void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body) {
            base.Channel.Send(webkey, html, from, to, cc, bcc, subject, body);
        }
        
        public string UploadFile(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped) {
            return base.Channel.UploadFile(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped);
        }
        
        public string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType) {
            return base.Channel.GetAtlasFilingOrPaymentInstructions(key, atlasID, submissionType);
        }
        
        public int StartUploadBatch(string key, string companydir, string postdatefolder) {
            return base.Channel.StartUploadBatch(key, companydir, postdatefolder);
        }
        
        public int StartUploadBatch2(string key, string companydir, string postdatefolder, int parentCompanyID) {
            return base.Channel.StartUploadBatch2(key, companydir, postdatefolder, parentCompanyID);
        }
        
        public void MarkUploadAsCompleted(string key, int UploadBatchID, int uploadDurationInSeconds, int numberOfFiles, string content) {
            base.Channel.MarkUploadAsCompleted(key, UploadBatchID, uploadDurationInSeconds, numberOfFiles, content);
        }
        
        public string UploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder) {
            return base.Channel.UploadFileWithPost(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped, postdatefolder);
        }
        
        public string UploadFileWithPost2(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder, int parentCompanyID) {
            return base.Channel.UploadFileWithPost2(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped, postdatefolder, parentCompanyID);
        }
        
        public void FinalizeUpload(int uploadID, int uploadDurationInSeconds, int numberOfFiles, string content) {
            base.Channel.FinalizeUpload(uploadID, uploadDurationInSeconds, numberOfFiles, content);
        }
        
        public void testAccess() {
            base.Channel.testAccess();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadOneFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadOneFile(TalveNix.PeldaRelSpace.UploadOneFileRequest request) {
            return base.Channel.UploadOneFile(request);
        }
        
        public string UploadOneFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped) {
            TalveNix.PeldaRelSpace.UploadOneFileRequest inValue = new TalveNix.PeldaRelSpace.UploadOneFileRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            TalveNix.PeldaRelSpace.UploadOneFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadOneFile(inValue);
            return retVal.UploadOneFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadOneFileWithPostResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadOneFileWithPost(TalveNix.PeldaRelSpace.UploadOneFileWithPostRequest request) {
            return base.Channel.UploadOneFileWithPost(request);
        }
        
        public string UploadOneFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
            TalveNix.PeldaRelSpace.UploadOneFileWithPostRequest inValue = new TalveNix.PeldaRelSpace.UploadOneFileWithPostRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            TalveNix.PeldaRelSpace.UploadOneFileWithPostResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadOneFileWithPost(inValue);
            return retVal.UploadOneFileWithPostResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadOneFileWithPost2Response TalveNix.PeldaRelSpace.PeldaRelSoap.UploadOneFileWithPost2(TalveNix.PeldaRelSpace.UploadOneFileWithPost2Request request) {
            return base.Channel.UploadOneFileWithPost2(request);
        }
        
        public string UploadOneFileWithPost2(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, int parentCompanyID) {
            TalveNix.PeldaRelSpace.UploadOneFileWithPost2Request inValue = new TalveNix.PeldaRelSpace.UploadOneFileWithPost2Request();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            inValue.parentCompanyID = parentCompanyID;
            TalveNix.PeldaRelSpace.UploadOneFileWithPost2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadOneFileWithPost2(inValue);
            return retVal.UploadOneFileWithPost2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadOneFileForBatchResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadOneFileForBatch(TalveNix.PeldaRelSpace.UploadOneFileForBatchRequest request) {
            return base.Channel.UploadOneFileForBatch(request);
        }
        
        public string UploadOneFileForBatch(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
            TalveNix.PeldaRelSpace.UploadOneFileForBatchRequest inValue = new TalveNix.PeldaRelSpace.UploadOneFileForBatchRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            TalveNix.PeldaRelSpace.UploadOneFileForBatchResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadOneFileForBatch(inValue);
            return retVal.UploadOneFileForBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadOneFileForBatch2Response TalveNix.PeldaRelSpace.PeldaRelSoap.UploadOneFileForBatch2(TalveNix.PeldaRelSpace.UploadOneFileForBatch2Request request) {
            return base.Channel.UploadOneFileForBatch2(request);
        }
        
        public string UploadOneFileForBatch2(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, int parentCompanyID) {
            TalveNix.PeldaRelSpace.UploadOneFileForBatch2Request inValue = new TalveNix.PeldaRelSpace.UploadOneFileForBatch2Request();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            inValue.parentCompanyID = parentCompanyID;
            TalveNix.PeldaRelSpace.UploadOneFileForBatch2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadOneFileForBatch2(inValue);
            return retVal.UploadOneFileForBatch2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadPartialFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadPartialFile(TalveNix.PeldaRelSpace.UploadPartialFileRequest request) {
            return base.Channel.UploadPartialFile(request);
        }
        
        public string UploadPartialFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final) {
            TalveNix.PeldaRelSpace.UploadPartialFileRequest inValue = new TalveNix.PeldaRelSpace.UploadPartialFileRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            TalveNix.PeldaRelSpace.UploadPartialFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadPartialFile(inValue);
            return retVal.UploadPartialFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadPartialFile2Response TalveNix.PeldaRelSpace.PeldaRelSoap.UploadPartialFile2(TalveNix.PeldaRelSpace.UploadPartialFile2Request request) {
            return base.Channel.UploadPartialFile2(request);
        }
        
        public string UploadPartialFile2(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, int parentCompanyID) {
            TalveNix.PeldaRelSpace.UploadPartialFile2Request inValue = new TalveNix.PeldaRelSpace.UploadPartialFile2Request();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            inValue.parentCompanyID = parentCompanyID;
            TalveNix.PeldaRelSpace.UploadPartialFile2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadPartialFile2(inValue);
            return retVal.UploadPartialFile2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadPartialFileWithPostResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadPartialFileWithPost(TalveNix.PeldaRelSpace.UploadPartialFileWithPostRequest request) {
            return base.Channel.UploadPartialFileWithPost(request);
        }
        
        public string UploadPartialFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder) {
            TalveNix.PeldaRelSpace.UploadPartialFileWithPostRequest inValue = new TalveNix.PeldaRelSpace.UploadPartialFileWithPostRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            inValue.postdatefolder = postdatefolder;
            TalveNix.PeldaRelSpace.UploadPartialFileWithPostResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadPartialFileWithPost(inValue);
            return retVal.UploadPartialFileWithPostResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Response TalveNix.PeldaRelSpace.PeldaRelSoap.UploadPartialFileWithPost2(TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Request request) {
            return base.Channel.UploadPartialFileWithPost2(request);
        }
        
        public string UploadPartialFileWithPost2(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder, int parentCompanyID) {
            TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Request inValue = new TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Request();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            inValue.postdatefolder = postdatefolder;
            inValue.parentCompanyID = parentCompanyID;
            TalveNix.PeldaRelSpace.UploadPartialFileWithPost2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadPartialFileWithPost2(inValue);
            return retVal.UploadPartialFileWithPost2Result;
        }
        
        public TalveNix.PeldaRelSpace.SqlUpdate[] GetSqlUpdates(string webKey, string product, int lastUpdateID) {
            return base.Channel.GetSqlUpdates(webKey, product, lastUpdateID);
        }
        
        public object[] GetSupportedFilingDeadlines(string key) {
            return base.Channel.GetSupportedFilingDeadlines(key);
        }
        
        public string[] MarriedFilings(string key) {
            return base.Channel.MarriedFilings(key);
        }
        
        public object[] GetSupportedFilingDeadlinesNew(string key) {
            return base.Channel.GetSupportedFilingDeadlinesNew(key);
        }
        
        public bool GetIs1099Basic(string key, int companyid) {
            return base.Channel.GetIs1099Basic(key, companyid);
        }
        
        public TalveNix.PeldaRelSpace.Ten99Box[] GetTen99Boxes(string key, int year) {
            return base.Channel.GetTen99Boxes(key, year);
        }
        
        public TalveNix.PeldaRelSpace.Ten99Box GetTen99WithholdingBox(string key, string type, int year) {
            return base.Channel.GetTen99WithholdingBox(key, type, year);
        }
        
        public bool Include1099(string key, string type, string box, string val, int year) {
            return base.Channel.Include1099(key, type, box, val, year);
        }
        
        public TalveNix.PeldaRelSpace.VendorBoxMin[] Get1099BoxMins(string key, int year) {
            return base.Channel.Get1099BoxMins(key, year);
        }
        
        public TalveNix.PeldaRelSpace.VendorBox[] GetVendorBoxes(string key) {
            return base.Channel.GetVendorBoxes(key);
        }
        
        public TalveNix.PeldaRelSpace.Ten99NonSumableBox[] Get1099NonSummableBoxes(string key) {
            return base.Channel.Get1099NonSummableBoxes(key);
        }
        
        public string GetCompanyAdvancedPassword(string webkey, int parentcompanyid) {
            return base.Channel.GetCompanyAdvancedPassword(webkey, parentcompanyid);
        }
        
        public TalveNix.PeldaRelSpace.TypicaRegistration GetDPIRegistrationStatus(out string error, string key, string regKey) {
            return base.Channel.GetDPIRegistrationStatus(out error, key, regKey);
        }
        
        public TalveNix.PeldaRelSpace.ServiceRegistrationInfo GetRegistrationInfo(out string error, string key, string companyname, string regkey, string theirID) {
            return base.Channel.GetRegistrationInfo(out error, key, companyname, regkey, theirID);
        }
        
        public bool ShowGSCExpiration(string key, int parentCompanyId) {
            return base.Channel.ShowGSCExpiration(key, parentCompanyId);
        }
        
        public void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName) {
            base.Channel.UpdateCompanyAccountingPackage(key, parentCompanyId, version, groupingName);
        }
        
        public int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName) {
            return base.Channel.GetAllAccountingPackagesByGroupingName(key, groupingName);
        }
        
        public TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo oldinfo) {
            return base.Channel.RefreshFormRegistrationInfo(key, oldinfo);
        }
        
        public TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid) {
            return base.Channel.GetFormRegistrationInfo(key, parentcompanyid, theirid);
        }
        
        public TalveNix.PeldaRelSpace.ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid) {
            return base.Channel.GetFormRegistrationInfo2(key, parentcompanyid, theirid);
        }
        
        public string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            return base.Channel.FormsUsageRequest(key, companyid, theirid, companyname, taxtype, entities, reportingdate, regcode, acctpackid, regcompanyname);
        }
        
        public bool IsAuthorizedForBinaryStream(string key, int companyID) {
            return base.Channel.IsAuthorizedForBinaryStream(key, companyID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetBinaryStreamMergeFileIfNeeded(TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededRequest request) {
            return base.Channel.GetBinaryStreamMergeFileIfNeeded(request);
        }
        
        public byte[] GetBinaryStreamMergeFileIfNeeded(string key, int versionMajor, int versionMinor) {
            TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededRequest inValue = new TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededRequest();
            inValue.key = key;
            inValue.versionMajor = versionMajor;
            inValue.versionMinor = versionMinor;
            TalveNix.PeldaRelSpace.GetBinaryStreamMergeFileIfNeededResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetBinaryStreamMergeFileIfNeeded(inValue);
            return retVal.GetBinaryStreamMergeFileIfNeededResult;
        }
        
        public bool IsAuthorizedForBinaryStream1099Only(string key, int companyID) {
            return base.Channel.IsAuthorizedForBinaryStream1099Only(key, companyID);
        }
        
        public TalveNix.PeldaRelSpace.EFileInfo GetEmptyEFileInfo() {
            return base.Channel.GetEmptyEFileInfo();
        }
        
        public void StoreEFileSubmissionEncrypted2(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmissionEncrypted2(key, einfo, CompName);
        }
        
        public void StoreEFileSubmissionEncrypted(string key, TalveNix.PeldaRelSpace.EFileInfo einfo) {
            base.Channel.StoreEFileSubmissionEncrypted(key, einfo);
        }
        
        public void StoreEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo) {
            base.Channel.StoreEFileSubmission(key, einfo);
        }
        
        public void StoreEFileSubmission2(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmission2(key, einfo, CompName);
        }
        
        public void StoreEFileSubmission3(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmission3(key, einfo, CompName);
        }
        
        public void SendEFileConfirmation3(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string CompName) {
            base.Channel.SendEFileConfirmation3(key, einfo, CompName);
        }
        
        public System.DateTime GetLastEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo) {
            return base.Channel.GetLastEFileSubmission(key, einfo);
        }
        
        public bool StartServerAppRunning(string key, string appName, string appFullPath) {
            return base.Channel.StartServerAppRunning(key, appName, appFullPath);
        }
        
        public bool GetGenericStatusNew() {
            return base.Channel.GetGenericStatusNew();
        }
        
        public bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid) {
            return base.Channel.GetGenericEFileStatus(out names, out vals, submissionid);
        }
        
        public int Upload94xSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            return base.Channel.Upload94xSubmission(key, einfo, themedCompanyName, themedSupportName);
        }
        
        public bool Cancel94xSubsmission(string key, string GSid) {
            return base.Channel.Cancel94xSubsmission(key, GSid);
        }
        
        public string Get94xSubStatus(out string errorString, string key, string GSid) {
            return base.Channel.Get94xSubStatus(out errorString, key, GSid);
        }
        
        public void LogIntelligentTrackerUsage(string webKey, TalveNix.PeldaRelSpace.IntelligentCalendarAction action, TalveNix.PeldaRelSpace.GenericUsageInfo GenericInfo, TalveNix.PeldaRelSpace.TrackerCollection TrackerInfo, TalveNix.PeldaRelSpace.FilingPaymentCollection FilingInfo) {
            base.Channel.LogIntelligentTrackerUsage(webKey, action, GenericInfo, TrackerInfo, FilingInfo);
        }
        
        public TalveNix.PeldaRelSpace.FieldMap401kInfo[] GetFieldMap401kInfo(string key) {
            return base.Channel.GetFieldMap401kInfo(key);
        }
        
        public TalveNix.PeldaRelSpace.Bank401kInfo[] GetSupported401kBanks(string key) {
            return base.Channel.GetSupported401kBanks(key);
        }
        
        public TalveNix.PeldaRelSpace.StateJurisdictionInfo[] GetSupportedNewHireStates(string key) {
            return base.Channel.GetSupportedNewHireStates(key);
        }
        
        public TalveNix.PeldaRelSpace.AgencyInfo GetAgencyInfo(string key, int AgencyID) {
            return base.Channel.GetAgencyInfo(key, AgencyID);
        }
        
        public bool NHrequiresSUTAid(string key, string state) {
            return base.Channel.NHrequiresSUTAid(key, state);
        }
        
        public TalveNix.PeldaRelSpace.NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr) {
            return base.Channel.GetNewHireInstructionsFromAbbrev(key, jurAbbr);
        }
        
        public TalveNix.PeldaRelSpace.NHInstructions[] GetNewHireInstructions(string key, int JurisdictionID) {
            return base.Channel.GetNewHireInstructions(key, JurisdictionID);
        }
        
        public TalveNix.PeldaRelSpace.AutoSubURL[] GetEFileURLinfo(string key, int SpecID) {
            return base.Channel.GetEFileURLinfo(key, SpecID);
        }
        
        public void SetTypicaPassword(string webkey, int companyid, string password) {
            base.Channel.SetTypicaPassword(webkey, companyid, password);
        }
        
        public void SubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor) {
            base.Channel.SubmitTypicaVoyeur(RegistrationKey, CompanyNameUsed, IntegrationName, PluginName, Action, Version, IncludedRecords, ExtractedRecords, OperatingSystem, TotalRAM, Processor);
        }
        
        public TalveNix.PeldaRelSpace.TypicaRegistration GetTypicaRegistration(string webkey, string regkey) {
            return base.Channel.GetTypicaRegistration(webkey, regkey);
        }
        
        public int AddTypicaEmployees(out string error, string webkey, string regkey, string[] empids) {
            return base.Channel.AddTypicaEmployees(out error, webkey, regkey, empids);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.EmailEEOFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.EmailEEOFile(TalveNix.PeldaRelSpace.EmailEEOFileRequest request) {
            return base.Channel.EmailEEOFile(request);
        }
        
        public void EmailEEOFile(string webkey, int companyid, string companyname, string contactname, string contactemail, byte[] EEOFile) {
            TalveNix.PeldaRelSpace.EmailEEOFileRequest inValue = new TalveNix.PeldaRelSpace.EmailEEOFileRequest();
            inValue.webkey = webkey;
            inValue.companyid = companyid;
            inValue.companyname = companyname;
            inValue.contactname = contactname;
            inValue.contactemail = contactemail;
            inValue.EEOFile = EEOFile;
            ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).EmailEEOFile(inValue);
        }
        
        public string GetSSAPassword(string key) {
            return base.Channel.GetSSAPassword(key);
        }
        
        public string GetSSAlogin(string key) {
            return base.Channel.GetSSAlogin(key);
        }
        
        public string GetFsetPassword(string key) {
            return base.Channel.GetFsetPassword(key);
        }
        
        public string GetFsetLogin(string key) {
            return base.Channel.GetFsetLogin(key);
        }
        
        public string GetEServicesPassword(string key) {
            return base.Channel.GetEServicesPassword(key);
        }
        
        public string GetEServicesLogin(string key) {
            return base.Channel.GetEServicesLogin(key);
        }
        
        public string GetEServicesPin(string key) {
            return base.Channel.GetEServicesPin(key);
        }
        
        public bool RequestSSNVerificationPermission(string key, int companyid) {
            return base.Channel.RequestSSNVerificationPermission(key, companyid);
        }
        
        public string TestSSNV() {
            return base.Channel.TestSSNV();
        }
        
        public bool CanIProcessSSNV(int companyID) {
            return base.Channel.CanIProcessSSNV(companyID);
        }
        
        public void FinishedProcessingSSNV() {
            base.Channel.FinishedProcessingSSNV();
        }
        
        public TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid) {
            return base.Channel.GetSSNVFailuresFromBatch(key, batchid);
        }
        
        public int SSNVGetPlaceInLine(out int employeesahead, int batchid) {
            return base.Channel.SSNVGetPlaceInLine(out employeesahead, batchid);
        }
        
        public int SSNVBatchCompletedCount(int batchid) {
            return base.Channel.SSNVBatchCompletedCount(batchid);
        }
        
        public void SSNVCancelBatch(string key, int batchid) {
            base.Channel.SSNVCancelBatch(key, batchid);
        }
        
        public int SubmitSSNVBatch(int companyID, string key, string EIN, TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] briefemployees) {
            return base.Channel.SubmitSSNVBatch(companyID, key, EIN, briefemployees);
        }
        
        public TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] ProcessBriefTypicaEmployeeBatch1(out string retstring, int companyID, string key, string EIN, TalveNix.PeldaRelSpace.WSBriefTypicaEmployee[] briefemployees) {
            return base.Channel.ProcessBriefTypicaEmployeeBatch1(out retstring, companyID, key, EIN, briefemployees);
        }
        
        public void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity) {
            base.Channel.CreateSSNVInvoice(key, parentcompanyid, theircompanyname, digitalsignature, quantity);
        }
        
        public void LogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals) {
            base.Channel.LogProVoyeur2(webkey, companyid, action, emps, regkey, totalRAM, OS, DotNetVersion, ProductVersion, CPUMhz, otherVals);
        }
        
        public void LogCalculate(string webkey, string action, int companyid, string regkey, int emps) {
            base.Channel.LogCalculate(webkey, action, companyid, regkey, emps);
        }
        
        public TalveNix.PeldaRelSpace.ServiceProRegistrationInfo GetProRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetProRegistrationInfo(webkey, regkey);
        }
        
        public object[] GetSpecialInfo(string key, int packageid) {
            return base.Channel.GetSpecialInfo(key, packageid);
        }
        
        public TalveNix.PeldaRelSpace.WSGarnishmentRegistrationInfo GetWSGarnishmentRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSGarnishmentRegistrationInfo(webkey, regkey);
        }
        
        public TalveNix.PeldaRelSpace.WSGarnishmentRegistrationInfo2 GetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees) {
            return base.Channel.GetWSGarnishmentRegistrationInfo2(webkey, regkey, employees);
        }
        
        public TalveNix.PeldaRelSpace.GarnishmentRules GetGarnishmentRules(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentRules(webkey, state, garType, payFrequency);
        }
        
        public TalveNix.PeldaRelSpace.GarnishmentFeeRules GetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentFeeRules(webkey, state, garType, payFrequency);
        }
        
        public TalveNix.PeldaRelSpace.GarnishmentFeeRules2 GetGarnishmentFeeRules2(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentFeeRules2(webkey, state, garType, payFrequency);
        }
        
        public int GetDailyFreq() {
            return base.Channel.GetDailyFreq();
        }
        
        public string GarnishmentSetup2(string webkey, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData CurGarn, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] AllGarns) {
            return base.Channel.GarnishmentSetup2(webkey, CurGarn, AllGarns);
        }
        
        public TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] GarnishmentSetup(string webkey, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData CurGarn, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] AllGarns) {
            return base.Channel.GarnishmentSetup(webkey, CurGarn, AllGarns);
        }
        
        public TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] SetGarnishments(TalveNix.PeldaRelSpace.WSGarnishmentsGarnData garndata, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] allGarns) {
            return base.Channel.SetGarnishments(garndata, allGarns);
        }
        
        public TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] SetGarnishmentFees(TalveNix.PeldaRelSpace.WSGarnishmentsGarnData garndata, TalveNix.PeldaRelSpace.WSGarnishmentsGarnData[] allGarnfees) {
            return base.Channel.SetGarnishmentFees(garndata, allGarnfees);
        }
        
        public TalveNix.PeldaRelSpace.NewHireAtlasEParameters GetStatesNewHireOptions(string key) {
            return base.Channel.GetStatesNewHireOptions(key);
        }
        
        public TalveNix.PeldaRelSpace.SDUInfo GetSDUInfo(string key, string state) {
            return base.Channel.GetSDUInfo(key, state);
        }
        
        public TalveNix.PeldaRelSpace.SDUInfo[] GetAllSDUInfo(string key) {
            return base.Channel.GetAllSDUInfo(key);
        }
        
        public TalveNix.PeldaRelSpace.GarTableDesc[] GetGarTableDescriptions(string key) {
            return base.Channel.GetGarTableDescriptions(key);
        }
        
        public TalveNix.PeldaRelSpace.WSSolHistRegistrationInfo GetWSSolHistRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSSolHistRegistrationInfo(webkey, regkey);
        }
        
        public TalveNix.PeldaRelSpace.PSDJurisdiction[] GetAllPSDJurisdictions(string webkey) {
            return base.Channel.GetAllPSDJurisdictions(webkey);
        }
        
        public bool OfferLTInfo(string webkey, int companyid, string theirid) {
            return base.Channel.OfferLTInfo(webkey, companyid, theirid);
        }
        
        public void Test5() {
            base.Channel.Test5();
        }
        
        public string TestProofOfConcept() {
            return base.Channel.TestProofOfConcept();
        }
        
        public string Test6() {
            return base.Channel.Test6();
        }
        
        public string Hello20() {
            return base.Channel.Hello20();
        }
        
        public string WebServiceVersion() {
            return base.Channel.WebServiceVersion();
        }
        
        public bool GetPaystubTrialStatus(string key) {
            return base.Channel.GetPaystubTrialStatus(key);
        }
        
        public void LogSqlServerVersion(string key, int parentCompanyID, string version) {
            base.Channel.LogSqlServerVersion(key, parentCompanyID, version);
        }
        
        public TalveNix.PeldaRelSpace.MinGPVersionInfo GetMinimumRequiredGPVersion(string key, string GPVersion) {
            return base.Channel.GetMinimumRequiredGPVersion(key, GPVersion);
        }
        
        public string ThrowException() {
            return base.Channel.ThrowException();
        }
        
        public string GetPeldaRelHashValue(string webkey, string hashKey) {
            return base.Channel.GetPeldaRelHashValue(webkey, hashKey);
        }
        
        public string[] GetGarCalculationErrorResolutionSteps(string webkey, string friendlyErrorMessage, string privateErrorMessage, int parentCompanyID) {
            return base.Channel.GetGarCalculationErrorResolutionSteps(webkey, friendlyErrorMessage, privateErrorMessage, parentCompanyID);
        }
        
        public bool IsInHouse(string webkey, int parentcompanyid) {
            return base.Channel.IsInHouse(webkey, parentcompanyid);
        }
        
        public TalveNix.PeldaRelSpace.SpecInfoWS2[] GetAuthorizedSpecInfos2(string key, int companyID) {
            return base.Channel.GetAuthorizedSpecInfos2(key, companyID);
        }
        
        public string CreateBranenexAuthorization(string webkey, string payrollType, string companyName, string userNumber) {
            return base.Channel.CreateBranenexAuthorization(webkey, payrollType, companyName, userNumber);
        }
        
        public string CreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate) {
            return base.Channel.CreateAxaptaAuthorization(webkey, payrollType, companyName, axaptaSerialNumber, axaptaVersionNumber, expirationDate);
        }
        
        public TalveNix.PeldaRelSpace.CanadaForm[] GetCanadaForms(string key, string formname) {
            return base.Channel.GetCanadaForms(key, formname);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetCanadaMetaFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetCanadaMetaFile(TalveNix.PeldaRelSpace.GetCanadaMetaFileRequest request) {
            return base.Channel.GetCanadaMetaFile(request);
        }
        
        public byte[] GetCanadaMetaFile(string key, int canadaformid, System.DateTime lastmodified) {
            TalveNix.PeldaRelSpace.GetCanadaMetaFileRequest inValue = new TalveNix.PeldaRelSpace.GetCanadaMetaFileRequest();
            inValue.key = key;
            inValue.canadaformid = canadaformid;
            inValue.lastmodified = lastmodified;
            TalveNix.PeldaRelSpace.GetCanadaMetaFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetCanadaMetaFile(inValue);
            return retVal.GetCanadaMetaFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetCanadaFormSpecResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetCanadaFormSpec(TalveNix.PeldaRelSpace.GetCanadaFormSpecRequest request) {
            return base.Channel.GetCanadaFormSpec(request);
        }
        
        public byte[] GetCanadaFormSpec(string key, int canadaformid) {
            TalveNix.PeldaRelSpace.GetCanadaFormSpecRequest inValue = new TalveNix.PeldaRelSpace.GetCanadaFormSpecRequest();
            inValue.key = key;
            inValue.canadaformid = canadaformid;
            TalveNix.PeldaRelSpace.GetCanadaFormSpecResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetCanadaFormSpec(inValue);
            return retVal.GetCanadaFormSpecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetCanadaEFilerResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetCanadaEFiler(TalveNix.PeldaRelSpace.GetCanadaEFilerRequest request) {
            return base.Channel.GetCanadaEFiler(request);
        }
        
        public byte[] GetCanadaEFiler(string key, string taxtype, int major, int minor, int build) {
            TalveNix.PeldaRelSpace.GetCanadaEFilerRequest inValue = new TalveNix.PeldaRelSpace.GetCanadaEFilerRequest();
            inValue.key = key;
            inValue.taxtype = taxtype;
            inValue.major = major;
            inValue.minor = minor;
            inValue.build = build;
            TalveNix.PeldaRelSpace.GetCanadaEFilerResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetCanadaEFiler(inValue);
            return retVal.GetCanadaEFilerResult;
        }
        
        public byte[][] GetCanadaSchemas(string key, System.DateTime modifiedAfter) {
            return base.Channel.GetCanadaSchemas(key, modifiedAfter);
        }
        
        public byte[][] GetQuebecSchemas(string key, System.DateTime modifiedAfter) {
            return base.Channel.GetQuebecSchemas(key, modifiedAfter);
        }
        
        public TalveNix.PeldaRelSpace.CanadaAuthorization GetCanadaAuthorization(string webkey, string regkey) {
            return base.Channel.GetCanadaAuthorization(webkey, regkey);
        }
        
        public string DebugGetWeather4() {
            return base.Channel.DebugGetWeather4();
        }
        
        public string DebugGetWeather2(string zip) {
            return base.Channel.DebugGetWeather2(zip);
        }
        
        public TalveNix.PeldaRelSpace.WeatherStruct GetWeather(string zip) {
            return base.Channel.GetWeather(zip);
        }
        
        public TalveNix.PeldaRelSpace.WeatherStruct GetWeatherFromRSS(string zip) {
            return base.Channel.GetWeatherFromRSS(zip);
        }
        
        public bool GetSoftwareFeeVisible(string key, int accountingPackageID) {
            return base.Channel.GetSoftwareFeeVisible(key, accountingPackageID);
        }
        
        public decimal GetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear) {
            return base.Channel.GetDMFTaxFormUploadOrConsentFeeCost(key, accountingPackageID, taxYear);
        }
        
        public bool HaveAd(int companyid) {
            return base.Channel.HaveAd(companyid);
        }
        
        public TalveNix.PeldaRelSpace.AdInfo[] GetAds(int companyid) {
            return base.Channel.GetAds(companyid);
        }
        
        public TalveNix.PeldaRelSpace.FICAInfo GetFICAInfo(string key, int year) {
            return base.Channel.GetFICAInfo(key, year);
        }
        
        public decimal GetMinimumWage(string key, string state) {
            return base.Channel.GetMinimumWage(key, state);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadSubmission2Response TalveNix.PeldaRelSpace.PeldaRelSoap.UploadSubmission2(TalveNix.PeldaRelSpace.UploadSubmission2Request request) {
            return base.Channel.UploadSubmission2(request);
        }
        
        public string UploadSubmission2(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, string workspaceType, int workspaceID, int filingHistoryID, string theirCompanyID, out string error) {
            TalveNix.PeldaRelSpace.UploadSubmission2Request inValue = new TalveNix.PeldaRelSpace.UploadSubmission2Request();
            inValue.key = key;
            inValue.isTest = isTest;
            inValue.CompanyID = CompanyID;
            inValue.CompanyName = CompanyName;
            inValue.repDate = repDate;
            inValue.taxType = taxType;
            inValue.subType = subType;
            inValue.contactName = contactName;
            inValue.contactEmail = contactEmail;
            inValue.contactPhone = contactPhone;
            inValue.fileToSubmit = fileToSubmit;
            inValue.themedCompanyName = themedCompanyName;
            inValue.themedSupportName = themedSupportName;
            inValue.workspaceType = workspaceType;
            inValue.workspaceID = workspaceID;
            inValue.filingHistoryID = filingHistoryID;
            inValue.theirCompanyID = theirCompanyID;
            TalveNix.PeldaRelSpace.UploadSubmission2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadSubmission2(inValue);
            error = retVal.error;
            return retVal.UploadSubmission2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.UploadSubmissionResponse TalveNix.PeldaRelSpace.PeldaRelSoap.UploadSubmission(TalveNix.PeldaRelSpace.UploadSubmissionRequest request) {
            return base.Channel.UploadSubmission(request);
        }
        
        public string UploadSubmission(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, out string error) {
            TalveNix.PeldaRelSpace.UploadSubmissionRequest inValue = new TalveNix.PeldaRelSpace.UploadSubmissionRequest();
            inValue.key = key;
            inValue.isTest = isTest;
            inValue.CompanyID = CompanyID;
            inValue.CompanyName = CompanyName;
            inValue.repDate = repDate;
            inValue.taxType = taxType;
            inValue.subType = subType;
            inValue.contactName = contactName;
            inValue.contactEmail = contactEmail;
            inValue.contactPhone = contactPhone;
            inValue.fileToSubmit = fileToSubmit;
            inValue.themedCompanyName = themedCompanyName;
            inValue.themedSupportName = themedSupportName;
            TalveNix.PeldaRelSpace.UploadSubmissionResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).UploadSubmission(inValue);
            error = retVal.error;
            return retVal.UploadSubmissionResult;
        }
        
        public bool CancelSubsmission(string key, string GSid) {
            return base.Channel.CancelSubsmission(key, GSid);
        }
        
        public string GetSubStatus(out string errorString, string key, string GSid) {
            return base.Channel.GetSubStatus(out errorString, key, GSid);
        }
        
        public string GetAgencyEFileID(out string errorString, string key, string GSid) {
            return base.Channel.GetAgencyEFileID(out errorString, key, GSid);
        }
        
        public int GetCRMContactID(string key, string contactName, string contactEmail, string contactPhone, int companyID) {
            return base.Channel.GetCRMContactID(key, contactName, contactEmail, contactPhone, companyID);
        }
        
        public System.DateTime GetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype) {
            return base.Channel.GetEfileDeadline(key, RepDate, Jurisdiciton, taxtype, subtype);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetSutaAutoSpecResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetSutaAutoSpec(TalveNix.PeldaRelSpace.GetSutaAutoSpecRequest request) {
            return base.Channel.GetSutaAutoSpec(request);
        }
        
        public byte[] GetSutaAutoSpec(string key, int specid) {
            TalveNix.PeldaRelSpace.GetSutaAutoSpecRequest inValue = new TalveNix.PeldaRelSpace.GetSutaAutoSpecRequest();
            inValue.key = key;
            inValue.specid = specid;
            TalveNix.PeldaRelSpace.GetSutaAutoSpecResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetSutaAutoSpec(inValue);
            return retVal.GetSutaAutoSpecResult;
        }
        
        public bool IsTKOExtendedCompanyKey(string key, string CompanyKey) {
            return base.Channel.IsTKOExtendedCompanyKey(key, CompanyKey);
        }
        
        public TalveNix.PeldaRelSpace.LocalCode[] GetLocalCodes(string webkey) {
            return base.Channel.GetLocalCodes(webkey);
        }
        
        public TalveNix.PeldaRelSpace.MunicipalityCode[] GetMunicipalityCodes(string webkey) {
            return base.Channel.GetMunicipalityCodes(webkey);
        }
        
        public string[] GetLocalityCodes(string webkey) {
            return base.Channel.GetLocalityCodes(webkey);
        }
        
        public TalveNix.PeldaRelSpace.EFileOptionWS[] GetEfileOptionsFromSpecID(string key, int SpecID) {
            return base.Channel.GetEfileOptionsFromSpecID(key, SpecID);
        }
        
        public TalveNix.PeldaRelSpace.SpecGroupWS[] GetSpecGroups(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs) {
            return base.Channel.GetSpecGroups(key, specs);
        }
        
        public bool IsThirdPartyPaystubClient(string key, int parentCompanyId) {
            return base.Channel.IsThirdPartyPaystubClient(key, parentCompanyId);
        }
        
        public bool UsesGenericConnectorIntegration(string key, int parentCompanyId) {
            return base.Channel.UsesGenericConnectorIntegration(key, parentCompanyId);
        }
        
        public void FederalConfiguration3(string key, TalveNix.PeldaRelSpace.VoyeurInformation voyeur, string[] otherdata) {
            base.Channel.FederalConfiguration3(key, voyeur, otherdata);
        }
        
        public void FederalConfiguration(string key, TalveNix.PeldaRelSpace.VoyeurInformation voyeur) {
            base.Channel.FederalConfiguration(key, voyeur);
        }
        
        public TalveNix.PeldaRelSpace.EFileNameValue[] GetEFileOptionsMediaBulk(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs) {
            return base.Channel.GetEFileOptionsMediaBulk(key, specs);
        }
        
        public TalveNix.PeldaRelSpace.EFileOptionWS[] GetInternetOptions(string key, int specID) {
            return base.Channel.GetInternetOptions(key, specID);
        }
        
        public TalveNix.PeldaRelSpace.EFileNameValue[] GetEFileOptionsInternetBulk(string key, TalveNix.PeldaRelSpace.SpecInfoWS[] specs) {
            return base.Channel.GetEFileOptionsInternetBulk(key, specs);
        }
        
        public string GetTCCInfo(string key) {
            return base.Channel.GetTCCInfo(key);
        }
        
        public string GetFireTCC(string key, string filingType) {
            return base.Channel.GetFireTCC(key, filingType);
        }
        
        public string Get8027TCCInfo(string key) {
            return base.Channel.Get8027TCCInfo(key);
        }
        
        public string Get1042TCCInfo(string key) {
            return base.Channel.Get1042TCCInfo(key);
        }
        
        public TalveNix.PeldaRelSpace.SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID) {
            return base.Channel.GetAuthorizedSpecInfos(key, companyID);
        }
        
        public TalveNix.PeldaRelSpace.SpecGroupWS GetFormSpecGroup(string key, string taxtype) {
            return base.Channel.GetFormSpecGroup(key, taxtype);
        }
        
        public TalveNix.PeldaRelSpace.SpecInfoWS GetFormSpecInfoWS(string key, string taxtype, string subtype) {
            return base.Channel.GetFormSpecInfoWS(key, taxtype, subtype);
        }
        
        public TalveNix.PeldaRelSpace.SpecInfoWS GetSpecInfo(string key, int specID) {
            return base.Channel.GetSpecInfo(key, specID);
        }
        
        public TalveNix.PeldaRelSpace.SubmitterInfoWS[] GetAvailableSubmitterInfos(string key, int specid) {
            return base.Channel.GetAvailableSubmitterInfos(key, specid);
        }
        
        public TalveNix.PeldaRelSpace.AgencyInfo GetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format) {
            return base.Channel.GetAgencyInfoFromSpecAndFormat(key, SpecID, Format);
        }
        
        public string[] GetUpdateFoldersWithInternalTwin(string key) {
            return base.Channel.GetUpdateFoldersWithInternalTwin(key);
        }
        
        public int GetUpdateBlockingLevel(int companyid, string dotnetversion) {
            return base.Channel.GetUpdateBlockingLevel(companyid, dotnetversion);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.SendSnapshotToSyvetixResponse TalveNix.PeldaRelSpace.PeldaRelSoap.SendSnapshotToSyvetix(TalveNix.PeldaRelSpace.SendSnapshotToSyvetixRequest request) {
            return base.Channel.SendSnapshotToSyvetix(request);
        }
        
        public void SendSnapshotToSyvetix(string webkey, string userName, byte[] snapShotBytes, System.DateTime snapShotTime) {
            TalveNix.PeldaRelSpace.SendSnapshotToSyvetixRequest inValue = new TalveNix.PeldaRelSpace.SendSnapshotToSyvetixRequest();
            inValue.webkey = webkey;
            inValue.userName = userName;
            inValue.snapShotBytes = snapShotBytes;
            inValue.snapShotTime = snapShotTime;
            ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).SendSnapshotToSyvetix(inValue);
        }
        
        public int GetUpdateBlockingLevel2(out string textForUpdateScreen, out string directLink, int companyid, string dotnetversion) {
            return base.Channel.GetUpdateBlockingLevel2(out textForUpdateScreen, out directLink, companyid, dotnetversion);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetUpdatedFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetUpdatedFile(TalveNix.PeldaRelSpace.GetUpdatedFileRequest request) {
            return base.Channel.GetUpdatedFile(request);
        }
        
        public byte[] GetUpdatedFile(string key, string productname, string filename) {
            TalveNix.PeldaRelSpace.GetUpdatedFileRequest inValue = new TalveNix.PeldaRelSpace.GetUpdatedFileRequest();
            inValue.key = key;
            inValue.productname = productname;
            inValue.filename = filename;
            TalveNix.PeldaRelSpace.GetUpdatedFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetUpdatedFile(inValue);
            return retVal.GetUpdatedFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetUpdatedFile2Response TalveNix.PeldaRelSpace.PeldaRelSoap.GetUpdatedFile2(TalveNix.PeldaRelSpace.GetUpdatedFile2Request request) {
            return base.Channel.GetUpdatedFile2(request);
        }
        
        public byte[] GetUpdatedFile2(string key, string productname, string filename, int parentCompanyID, string updateMode) {
            TalveNix.PeldaRelSpace.GetUpdatedFile2Request inValue = new TalveNix.PeldaRelSpace.GetUpdatedFile2Request();
            inValue.key = key;
            inValue.productname = productname;
            inValue.filename = filename;
            inValue.parentCompanyID = parentCompanyID;
            inValue.updateMode = updateMode;
            TalveNix.PeldaRelSpace.GetUpdatedFile2Response retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetUpdatedFile2(inValue);
            return retVal.GetUpdatedFile2Result;
        }
        
        public TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos2(string key, TalveNix.PeldaRelSpace.WSFileInfoRequest[] infoRequests) {
            return base.Channel.GetFileInfos2(key, infoRequests);
        }
        
        public TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos3(string key, TalveNix.PeldaRelSpace.WSFileInfoRequest[] infoRequests, int parentCompanyID, string updateMode) {
            return base.Channel.GetFileInfos3(key, infoRequests, parentCompanyID, updateMode);
        }
        
        public TalveNix.PeldaRelSpace.SerFileInfo[] GetFileInfos(string key, string productname) {
            return base.Channel.GetFileInfos(key, productname);
        }
        
        public string RefreshUpdateVersions(string key) {
            return base.Channel.RefreshUpdateVersions(key);
        }
        
        public TalveNix.PeldaRelSpace.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos(string key, int parentCompanyID) {
            return base.Channel.GetCompanyApplicationInfos(key, parentCompanyID);
        }
        
        public TalveNix.PeldaRelSpace.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos2(string key, int parentCompanyID) {
            return base.Channel.GetCompanyApplicationInfos2(key, parentCompanyID);
        }
        
        public TalveNix.PeldaRelSpace.GOUpdaterCompanyArgumentsInfos[] GetCompanyArgumentUpdates(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyArgumentUpdates(key, ParentCompanyID);
        }
        
        public int GetParentCompanyID(string key, string regCode) {
            return base.Channel.GetParentCompanyID(key, regCode);
        }
        
        public string GetCompanyName(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyName(key, ParentCompanyID);
        }
        
        public string[] GetCompanyAuthorizedReturnTypes(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyAuthorizedReturnTypes(key, ParentCompanyID);
        }
        
        public TalveNix.PeldaRelSpace.ServiceFormSpecInfo2[] GetAvailableForms2(string key, int companyid) {
            return base.Channel.GetAvailableForms2(key, companyid);
        }
        
        public TalveNix.PeldaRelSpace.ServiceFormSpecInfo[] GetAvailableForms(string key) {
            return base.Channel.GetAvailableForms(key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetFormSpecFromInfoResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetFormSpecFromInfo(TalveNix.PeldaRelSpace.GetFormSpecFromInfoRequest request) {
            return base.Channel.GetFormSpecFromInfo(request);
        }
        
        public byte[] GetFormSpecFromInfo(string key, string formtaxtype, int year, string formtype) {
            TalveNix.PeldaRelSpace.GetFormSpecFromInfoRequest inValue = new TalveNix.PeldaRelSpace.GetFormSpecFromInfoRequest();
            inValue.key = key;
            inValue.formtaxtype = formtaxtype;
            inValue.year = year;
            inValue.formtype = formtype;
            TalveNix.PeldaRelSpace.GetFormSpecFromInfoResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetFormSpecFromInfo(inValue);
            return retVal.GetFormSpecFromInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.GetFormSpecResponse TalveNix.PeldaRelSpace.PeldaRelSoap.GetFormSpec(TalveNix.PeldaRelSpace.GetFormSpecRequest request) {
            return base.Channel.GetFormSpec(request);
        }
        
        public byte[] GetFormSpec(string key, int formspecid) {
            TalveNix.PeldaRelSpace.GetFormSpecRequest inValue = new TalveNix.PeldaRelSpace.GetFormSpecRequest();
            inValue.key = key;
            inValue.formspecid = formspecid;
            TalveNix.PeldaRelSpace.GetFormSpecResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).GetFormSpec(inValue);
            return retVal.GetFormSpecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalveNix.PeldaRelSpace.SubmitAutoMailFileResponse TalveNix.PeldaRelSpace.PeldaRelSoap.SubmitAutoMailFile(TalveNix.PeldaRelSpace.SubmitAutoMailFileRequest request) {
            return base.Channel.SubmitAutoMailFile(request);
        }
        
        public string SubmitAutoMailFile(string key, int parentcompanyid, string formtaxtype, string TheirID, byte[] file, string contactname, string contactemail, string contactphone, string totalstring) {
            TalveNix.PeldaRelSpace.SubmitAutoMailFileRequest inValue = new TalveNix.PeldaRelSpace.SubmitAutoMailFileRequest();
            inValue.key = key;
            inValue.parentcompanyid = parentcompanyid;
            inValue.formtaxtype = formtaxtype;
            inValue.TheirID = TheirID;
            inValue.file = file;
            inValue.contactname = contactname;
            inValue.contactemail = contactemail;
            inValue.contactphone = contactphone;
            inValue.totalstring = totalstring;
            TalveNix.PeldaRelSpace.SubmitAutoMailFileResponse retVal = ((TalveNix.PeldaRelSpace.PeldaRelSoap)(this)).SubmitAutoMailFile(inValue);
            return retVal.SubmitAutoMailFileResult;
        }
        
        public string GetBDSCode(string key, int parentcompanyid) {
            return base.Channel.GetBDSCode(key, parentcompanyid);
        }
        
        public string GetIRSPassword(string key) {
            return base.Channel.GetIRSPassword(key);
        }
        
        public string GetFIREContactName(string key) {
            return base.Channel.GetFIREContactName(key);
        }
        
        public string GetFIREContactEmail(string key) {
            return base.Channel.GetFIREContactEmail(key);
        }
        
        public TalveNix.PeldaRelSpace.RecentChange[] GetRecentChanges(string key) {
            return base.Channel.GetRecentChanges(key);
        }
        
        public TalveNix.PeldaRelSpace.UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year) {
            return base.Channel.GetUnemploymentWageBases(key, year);
        }
        
        public TalveNix.PeldaRelSpace.WageBase[] GetWageBases(string key, int year) {
            return base.Channel.GetWageBases(key, year);
        }
    }
}
#pragma warning restore 1591
