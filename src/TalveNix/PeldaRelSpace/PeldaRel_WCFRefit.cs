namespace TalveNix.PeldaRelSpace
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class GSLocalTaxCodeMapping : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string gSLocalTaxCodeField;
        
        private string stateField;
        
        private string localCodeField;
        
        private string municipalityCodeField;
        
        private string taxTypeField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GSLocalTaxCode {
            get {
                return this.gSLocalTaxCodeField;
            }
            set {
                this.gSLocalTaxCodeField = value;
                this.RaisePropertyChanged("GSLocalTaxCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LocalCode {
            get {
                return this.localCodeField;
            }
            set {
                this.localCodeField = value;
                this.RaisePropertyChanged("LocalCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MunicipalityCode {
            get {
                return this.municipalityCodeField;
            }
            set {
                this.municipalityCodeField = value;
                this.RaisePropertyChanged("MunicipalityCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class CollectionAgencyInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string agencyIDField;
        
        private string reportingJurisdictionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AgencyID {
            get {
                return this.agencyIDField;
            }
            set {
                this.agencyIDField = value;
                this.RaisePropertyChanged("AgencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReportingJurisdiction {
            get {
                return this.reportingJurisdictionField;
            }
            set {
                this.reportingJurisdictionField = value;
                this.RaisePropertyChanged("ReportingJurisdiction");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class DMF_TableMappingsForGSC : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string formTypeIDField;
        
        private string dMFFieldField;
        
        private int yearField;
        
        private string mDSFieldField;
        
        private string dataTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FormTypeID {
            get {
                return this.formTypeIDField;
            }
            set {
                this.formTypeIDField = value;
                this.RaisePropertyChanged("FormTypeID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DMFField {
            get {
                return this.dMFFieldField;
            }
            set {
                this.dMFFieldField = value;
                this.RaisePropertyChanged("DMFField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
                this.RaisePropertyChanged("Year");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MDSField {
            get {
                return this.mDSFieldField;
            }
            set {
                this.mDSFieldField = value;
                this.RaisePropertyChanged("MDSField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
                this.RaisePropertyChanged("DataType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class SpecField : object, System.ComponentModel.INotifyPropertyChanged {

        private string jurisdictionField;

        private string magMediaTypeField;

        private int lengthField;

        private string fieldNameField;

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Jurisdiction {
            get {
                return this.jurisdictionField;
            }
            set {
                this.jurisdictionField = value;
                this.RaisePropertyChanged("Jurisdiction");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string MagMediaType {
            get {
                return this.magMediaTypeField;
            }
            set {
                this.magMediaTypeField = value;
                this.RaisePropertyChanged("MagMediaType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
                this.RaisePropertyChanged("Length");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("FieldName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace TalveNix.PeldaRelSpace
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportLTInfo", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class ReportLTInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string webkey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int companyid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public string theirid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public object[][] mstrrows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public object[][] tablerows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public object[][] oziprows;
        
        public ReportLTInfoRequest() {
        }
        
        public ReportLTInfoRequest(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows) {
            this.webkey = webkey;
            this.companyid = companyid;
            this.theirid = theirid;
            this.mstrrows = mstrrows;
            this.tablerows = tablerows;
            this.oziprows = oziprows;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportLTInfoResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class ReportLTInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string ReportLTInfoResult;
        
        public ReportLTInfoResponse() {
        }
        
        public ReportLTInfoResponse(string ReportLTInfoResult) {
            this.ReportLTInfoResult = ReportLTInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Get1099TemplateFile", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class Get1099TemplateFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string webkey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=1)]
        public int year;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=2)]
        public string type;
        
        public Get1099TemplateFileRequest() {
        }
        
        public Get1099TemplateFileRequest(string webkey, int year, string type) {
            this.webkey = webkey;
            this.year = year;
            this.type = type;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Get1099TemplateFileResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class Get1099TemplateFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Get1099TemplateFileResult;
        
        public Get1099TemplateFileResponse() {
        }
        
        public Get1099TemplateFileResponse(byte[] Get1099TemplateFileResult) {
            this.Get1099TemplateFileResult = Get1099TemplateFileResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFile", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileRequest {
        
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
        
        public UploadOneFileRequest() {
        }
        
        public UploadOneFileRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped) {
            this.key = key;
            this.name = name;
            this.comp = comp;
            this.companydir = companydir;
            this.qtrdir = qtrdir;
            this.comments = comments;
            this.fname = fname;
            this.file = file;
            this.zipped = zipped;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadOneFileResult;
        
        public UploadOneFileResponse() {
        }
        
        public UploadOneFileResponse(string UploadOneFileResult) {
            this.UploadOneFileResult = UploadOneFileResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileWithPost", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileWithPostRequest {
        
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
        
        public UploadOneFileWithPostRequest() {
        }
        
        public UploadOneFileWithPostRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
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
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileWithPostResponse", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileWithPostResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadOneFileWithPostResult;
        
        public UploadOneFileWithPostResponse() {
        }
        
        public UploadOneFileWithPostResponse(string UploadOneFileWithPostResult) {
            this.UploadOneFileWithPostResult = UploadOneFileWithPostResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileWithPost2", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileWithPost2Request {
        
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
        
        public UploadOneFileWithPost2Request() {
        }
        
        public UploadOneFileWithPost2Request(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, int parentCompanyID) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileWithPost2Response", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileWithPost2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.syvetix.com/webservices/peldarel/", Order=0)]
        public string UploadOneFileWithPost2Result;
        
        public UploadOneFileWithPost2Response() {
        }
        
        public UploadOneFileWithPost2Response(string UploadOneFileWithPost2Result) {
            this.UploadOneFileWithPost2Result = UploadOneFileWithPost2Result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFileForBatch", WrapperNamespace="http://www.syvetix.com/webservices/peldarel/", IsWrapped=true)]
    public class UploadOneFileForBatchRequest {
        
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
        
        public UploadOneFileForBatchRequest() {
        }
        
        public UploadOneFileForBatchRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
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
        }
    }
    
}
