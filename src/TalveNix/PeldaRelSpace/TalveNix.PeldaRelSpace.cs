namespace TalveNix.PeldaRelSpace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileForBatchResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileForBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadOneFileForBatchResult;
        
        public UploadOneFileForBatchResponse() {
        }
        
        public UploadOneFileForBatchResponse(string UploadOneFileForBatchResult) {
            this.UploadOneFileForBatchResult = UploadOneFileForBatchResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileForBatch2", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileForBatch2Request {
        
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
        public byte[] file;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=8)]
        public bool zipped;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=9)]
        public string postdatefolder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=10)]
        public int parentCompanyID;
        
        public UploadOneFileForBatch2Request() {
        }
        
        public UploadOneFileForBatch2Request(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, int parentCompanyID) {
            this.key = key;
            this.name = name;
            this.comp = comp;
            this.companydir = companydir;
            this.qtrdir = qtrdir;
            this.comments = comments;
            this.fname = fname;
            this.file = file;
            this.zipped = zipped;
            this.postdatefolder = postdatefolder;
            this.parentCompanyID = parentCompanyID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileForBatch2Response", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileForBatch2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadOneFileForBatch2Result;
        
        public UploadOneFileForBatch2Response() {
        }
        
        public UploadOneFileForBatch2Response(string UploadOneFileForBatch2Result) {
            this.UploadOneFileForBatch2Result = UploadOneFileForBatch2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFile", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadPartialFileRequest {
        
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

        public UploadPartialFileRequest() {
        }
        
        public UploadPartialFileRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final) {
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
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFileResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadPartialFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadPartialFileResult;
        
        public UploadPartialFileResponse() {
        }
        
        public UploadPartialFileResponse(string UploadPartialFileResult) {
            this.UploadPartialFileResult = UploadPartialFileResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFile2", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadPartialFile2Request {
        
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
        public int parentCompanyID;
        
        public UploadPartialFile2Request() {
        }
        
        public UploadPartialFile2Request(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, int parentCompanyID) {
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
            this.parentCompanyID = parentCompanyID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPartialFile2Response", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadPartialFile2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadPartialFile2Result;
        
        public UploadPartialFile2Response() {
        }
        
        public UploadPartialFile2Response(string UploadPartialFile2Result) {
            this.UploadPartialFile2Result = UploadPartialFile2Result;
        }
    }
    
}
