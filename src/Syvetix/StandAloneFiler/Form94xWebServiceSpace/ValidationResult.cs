namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ValidationResult {
        
        private GALVADORError[] errorsField;
        
        private GALVADORTotal[] totalsField;
        
        public GALVADORError[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public GALVADORTotal[] Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }
}
