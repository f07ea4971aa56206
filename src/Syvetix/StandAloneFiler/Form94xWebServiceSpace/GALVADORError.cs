namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GALVADORError {
        
        private string companyIDField;
        
        private string employeeIDField;
        
        private string dataColumnField;
        
        private GALVADORErrorSeverity severityField;
        
        private GALVADORErrorType errorTypeField;
        
        private string messageField;
        
        private string errorCodeField;
        
        private int errorIDField;
        
        private string agencyErrorIDField;
        
        private string friendlyWhoField;
        
        private object errorObjectField;
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string EmployeeID {
            get {
                return this.employeeIDField;
            }
            set {
                this.employeeIDField = value;
            }
        }
        
        public string DataColumn {
            get {
                return this.dataColumnField;
            }
            set {
                this.dataColumnField = value;
            }
        }
        
        public GALVADORErrorSeverity Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        public GALVADORErrorType ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public int ErrorID {
            get {
                return this.errorIDField;
            }
            set {
                this.errorIDField = value;
            }
        }
        
        public string AgencyErrorID {
            get {
                return this.agencyErrorIDField;
            }
            set {
                this.agencyErrorIDField = value;
            }
        }
        
        public string FriendlyWho {
            get {
                return this.friendlyWhoField;
            }
            set {
                this.friendlyWhoField = value;
            }
        }
        
        public object ErrorObject {
            get {
                return this.errorObjectField;
            }
            set {
                this.errorObjectField = value;
            }
        }
    }
}
