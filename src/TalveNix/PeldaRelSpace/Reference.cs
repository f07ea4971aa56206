namespace TalveNix.PeldaRelSpace {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFileWithPost", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class UploadPartialFileWithPostRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public string comp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=3)]
        public string companydir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=4)]
        public string qtrdir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=5)]
        public string comments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=6)]
        public string fname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] filepart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=8)]
        public bool zipped;
         
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=9)]
        public bool final;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=10)]
        public string postdatefolder;
        
        public UploadPartialFileWithPostRequest() {
        }
        
        public UploadPartialFileWithPostRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder) {
            this.key = key;
            this.name = name;
            this.comp = comp;
            this.companydir = companydir;
            this.qtrdir = qtrdir;
            this.comments = comments;
            this.fname = fname;
            this.filepart = filepart;
            this.zipped = zipped;
            this.final = final;
            this.postdatefolder = postdatefolder;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFileWithPostResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class UploadPartialFileWithPostResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadPartialFileWithPostResult;
        
        public UploadPartialFileWithPostResponse() {
        }
        
        public UploadPartialFileWithPostResponse(string UploadPartialFileWithPostResult) {
            this.UploadPartialFileWithPostResult = UploadPartialFileWithPostResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFileWithPost2", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class UploadPartialFileWithPost2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public string comp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=3)]
        public string companydir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=4)]
        public string qtrdir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=5)]
        public string comments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=6)]
        public string fname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] filepart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=8)]
        public bool zipped;
         
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=9)]
        public bool final;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=10)]
        public string postdatefolder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=11)]
        public int parentCompanyID;
        
        public UploadPartialFileWithPost2Request() {
        }
        
        public UploadPartialFileWithPost2Request(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder, int parentCompanyID) {
            this.key = key;
            this.name = name;
            this.comp = comp;
            this.companydir = companydir;
            this.qtrdir = qtrdir;
            this.comments = comments;
            this.fname = fname;
            this.filepart = filepart;
            this.zipped = zipped;
            this.final = final;
            this.postdatefolder = postdatefolder;
            this.parentCompanyID = parentCompanyID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFileWithPost2Response", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class UploadPartialFileWithPost2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadPartialFileWithPost2Result;
        
        public UploadPartialFileWithPost2Response() {
        }
        
        public UploadPartialFileWithPost2Response(string UploadPartialFileWithPost2Result) {
            this.UploadPartialFileWithPost2Result = UploadPartialFileWithPost2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryStreamMergeFileIfNeeded", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBinaryStreamMergeFileIfNeededRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int versionMajor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public int versionMinor;
        
        public GetBinaryStreamMergeFileIfNeededRequest() {
        }
        
        public GetBinaryStreamMergeFileIfNeededRequest(string key, int versionMajor, int versionMinor) {
            this.key = key;
            this.versionMajor = versionMajor;
            this.versionMinor = versionMinor;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryStreamMergeFileIfNeededResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBinaryStreamMergeFileIfNeededResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetBinaryStreamMergeFileIfNeededResult;
        
        public GetBinaryStreamMergeFileIfNeededResponse() {
        }
        
        public GetBinaryStreamMergeFileIfNeededResponse(byte[] GetBinaryStreamMergeFileIfNeededResult) {
            this.GetBinaryStreamMergeFileIfNeededResult = GetBinaryStreamMergeFileIfNeededResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailEEOFile", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class EmailEEOFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string webkey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int companyid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public string companyname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=3)]
        public string contactname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=4)]
        public string contactemail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] EEOFile;
        
        public EmailEEOFileRequest() {
        }
        
        public EmailEEOFileRequest(string webkey, int companyid, string companyname, string contactname, string contactemail, byte[] EEOFile) {
            this.webkey = webkey;
            this.companyid = companyid;
            this.companyname = companyname;
            this.contactname = contactname;
            this.contactemail = contactemail;
            this.EEOFile = EEOFile;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailEEOFileResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class EmailEEOFileResponse {
        
        public EmailEEOFileResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaMetaFile", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaMetaFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int canadaformid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public System.DateTime lastmodified;
        
        public GetCanadaMetaFileRequest() {
        }
        
        public GetCanadaMetaFileRequest(string key, int canadaformid, System.DateTime lastmodified) {
            this.key = key;
            this.canadaformid = canadaformid;
            this.lastmodified = lastmodified;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaMetaFileResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaMetaFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaMetaFileResult;
        
        public GetCanadaMetaFileResponse() {
        }
        
        public GetCanadaMetaFileResponse(byte[] GetCanadaMetaFileResult) {
            this.GetCanadaMetaFileResult = GetCanadaMetaFileResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaFormSpec", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaFormSpecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int canadaformid;
        
        public GetCanadaFormSpecRequest() {
        }
        
        public GetCanadaFormSpecRequest(string key, int canadaformid) {
            this.key = key;
            this.canadaformid = canadaformid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaFormSpecResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaFormSpecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaFormSpecResult;
        
        public GetCanadaFormSpecResponse() {
        }
        
        public GetCanadaFormSpecResponse(byte[] GetCanadaFormSpecResult) {
            this.GetCanadaFormSpecResult = GetCanadaFormSpecResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaEFiler", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaEFilerRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public string taxtype;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public int major;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=3)]
        public int minor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=4)]
        public int build;
        
        public GetCanadaEFilerRequest() {
        }
        
        public GetCanadaEFilerRequest(string key, string taxtype, int major, int minor, int build) {
            this.key = key;
            this.taxtype = taxtype;
            this.major = major;
            this.minor = minor;
            this.build = build;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCanadaEFilerResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCanadaEFilerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaEFilerResult;
        
        public GetCanadaEFilerResponse() {
        }
        
        public GetCanadaEFilerResponse(byte[] GetCanadaEFilerResult) {
            this.GetCanadaEFilerResult = GetCanadaEFilerResult;
        }
    }
}
