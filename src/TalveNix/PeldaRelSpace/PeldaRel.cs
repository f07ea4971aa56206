using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace TalveNix.PeldaRelSpace
{
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UploadSubmission2", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UploadSubmission2Request
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public bool isTest;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public int CompanyID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public string CompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 4)]
        public System.DateTime repDate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 5)]
        public string taxType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 6)]
        public string subType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 7)]
        public string contactName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 8)]
        public string contactEmail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 9)]
        public string contactPhone;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 10)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] fileToSubmit;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 11)]
        public string themedCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 12)]
        public string themedSupportName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 13)]
        public string workspaceType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 14)]
        public int workspaceID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 15)]
        public int filingHistoryID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 16)]
        public string theirCompanyID;
        public UploadSubmission2Request()
        {
        }

        public UploadSubmission2Request(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, string workspaceType, int workspaceID, int filingHistoryID, string theirCompanyID)
        {
            this.key = key;
            this.isTest = isTest;
            this.CompanyID = CompanyID;
            this.CompanyName = CompanyName;
            this.repDate = repDate;
            this.taxType = taxType;
            this.subType = subType;
            this.contactName = contactName;
            this.contactEmail = contactEmail;
            this.contactPhone = contactPhone;
            this.fileToSubmit = fileToSubmit;
            this.themedCompanyName = themedCompanyName;
            this.themedSupportName = themedSupportName;
            this.workspaceType = workspaceType;
            this.workspaceID = workspaceID;
            this.filingHistoryID = filingHistoryID;
            this.theirCompanyID = theirCompanyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "UploadSubmission2Response", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UploadSubmission2Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string UploadSubmission2Result;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string error;
        public UploadSubmission2Response()
        {
        }

        public UploadSubmission2Response(string UploadSubmission2Result, string error)
        {
            this.UploadSubmission2Result = UploadSubmission2Result;
            this.error = error;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "UploadSubmission", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UploadSubmissionRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public bool isTest;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public int CompanyID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public string CompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 4)]
        public System.DateTime repDate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 5)]
        public string taxType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 6)]
        public string subType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 7)]
        public string contactName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 8)]
        public string contactEmail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 9)]
        public string contactPhone;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 10)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] fileToSubmit;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 11)]
        public string themedCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 12)]
        public string themedSupportName;
        public UploadSubmissionRequest()
        {
        }

        public UploadSubmissionRequest(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName)
        {
            this.key = key;
            this.isTest = isTest;
            this.CompanyID = CompanyID;
            this.CompanyName = CompanyName;
            this.repDate = repDate;
            this.taxType = taxType;
            this.subType = subType;
            this.contactName = contactName;
            this.contactEmail = contactEmail;
            this.contactPhone = contactPhone;
            this.fileToSubmit = fileToSubmit;
            this.themedCompanyName = themedCompanyName;
            this.themedSupportName = themedSupportName;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "UploadSubmissionResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UploadSubmissionResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string UploadSubmissionResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string error;
        public UploadSubmissionResponse()
        {
        }

        public UploadSubmissionResponse(string UploadSubmissionResult, string error)
        {
            this.UploadSubmissionResult = UploadSubmissionResult;
            this.error = error;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSutaAutoSpec", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetSutaAutoSpecRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public int specid;
        public GetSutaAutoSpecRequest()
        {
        }

        public GetSutaAutoSpecRequest(string key, int specid)
        {
            this.key = key;
            this.specid = specid;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSutaAutoSpecResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetSutaAutoSpecResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetSutaAutoSpecResult;
        public GetSutaAutoSpecResponse()
        {
        }

        public GetSutaAutoSpecResponse(byte[] GetSutaAutoSpecResult)
        {
            this.GetSutaAutoSpecResult = GetSutaAutoSpecResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SendSnapshotToSyvetix", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendSnapshotToSyvetixRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string webkey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string userName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] snapShotBytes;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public System.DateTime snapShotTime;
        public SendSnapshotToSyvetixRequest()
        {
        }

        public SendSnapshotToSyvetixRequest(string webkey, string userName, byte[] snapShotBytes, System.DateTime snapShotTime)
        {
            this.webkey = webkey;
            this.userName = userName;
            this.snapShotBytes = snapShotBytes;
            this.snapShotTime = snapShotTime;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SendSnapshotToSyvetixResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendSnapshotToSyvetixResponse
    {
        public SendSnapshotToSyvetixResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUpdatedFile", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetUpdatedFileRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string productname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public string filename;
        public GetUpdatedFileRequest()
        {
        }

        public GetUpdatedFileRequest(string key, string productname, string filename)
        {
            this.key = key;
            this.productname = productname;
            this.filename = filename;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUpdatedFileResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetUpdatedFileResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetUpdatedFileResult;
        public GetUpdatedFileResponse()
        {
        }

        public GetUpdatedFileResponse(byte[] GetUpdatedFileResult)
        {
            this.GetUpdatedFileResult = GetUpdatedFileResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUpdatedFile2", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetUpdatedFile2Request
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string productname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public string filename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public int parentCompanyID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 4)]
        public string updateMode;
        public GetUpdatedFile2Request()
        {
        }

        public GetUpdatedFile2Request(string key, string productname, string filename, int parentCompanyID, string updateMode)
        {
            this.key = key;
            this.productname = productname;
            this.filename = filename;
            this.parentCompanyID = parentCompanyID;
            this.updateMode = updateMode;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUpdatedFile2Response", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetUpdatedFile2Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetUpdatedFile2Result;
        public GetUpdatedFile2Response()
        {
        }

        public GetUpdatedFile2Response(byte[] GetUpdatedFile2Result)
        {
            this.GetUpdatedFile2Result = GetUpdatedFile2Result;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetFormSpecFromInfo", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetFormSpecFromInfoRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public string formtaxtype;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public int year;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public string formtype;
        public GetFormSpecFromInfoRequest()
        {
        }

        public GetFormSpecFromInfoRequest(string key, string formtaxtype, int year, string formtype)
        {
            this.key = key;
            this.formtaxtype = formtaxtype;
            this.year = year;
            this.formtype = formtype;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetFormSpecFromInfoResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetFormSpecFromInfoResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetFormSpecFromInfoResult;
        public GetFormSpecFromInfoResponse()
        {
        }

        public GetFormSpecFromInfoResponse(byte[] GetFormSpecFromInfoResult)
        {
            this.GetFormSpecFromInfoResult = GetFormSpecFromInfoResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetFormSpec", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetFormSpecRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public int formspecid;
        public GetFormSpecRequest()
        {
        }

        public GetFormSpecRequest(string key, int formspecid)
        {
            this.key = key;
            this.formspecid = formspecid;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetFormSpecResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetFormSpecResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetFormSpecResult;
        public GetFormSpecResponse()
        {
        }

        public GetFormSpecResponse(byte[] GetFormSpecResult)
        {
            this.GetFormSpecResult = GetFormSpecResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SubmitAutoMailFile", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SubmitAutoMailFileRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string key;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 1)]
        public int parentcompanyid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 2)]
        public string formtaxtype;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 3)]
        public string TheirID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] file;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 5)]
        public string contactname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 6)]
        public string contactemail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 7)]
        public string contactphone;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 8)]
        public string totalstring;
        public SubmitAutoMailFileRequest()
        {
        }

        public SubmitAutoMailFileRequest(string key, int parentcompanyid, string formtaxtype, string TheirID,
            byte[] file, string contactname, string contactemail, string contactphone, string totalstring)
        {
            this.key = key;
            this.parentcompanyid = parentcompanyid;
            this.formtaxtype = formtaxtype;
            this.TheirID = TheirID;
            this.file = file;
            this.contactname = contactname;
            this.contactemail = contactemail;
            this.contactphone = contactphone;
            this.totalstring = totalstring;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SubmitAutoMailFileResponse", WrapperNamespace = "http://www.taxfiling.example/webservices/peldarel/", IsWrapped = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SubmitAutoMailFileResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.taxfiling.example/webservices/peldarel/", Order = 0)]
        public string SubmitAutoMailFileResult;
        public SubmitAutoMailFileResponse()
        {
        }

        public SubmitAutoMailFileResponse(string SubmitAutoMailFileResult)
        {
            this.SubmitAutoMailFileResult = SubmitAutoMailFileResult;
        }
    }
}
