namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GALVADORTotal {
        
        private string companyIDField;
        
        private string totalNameField;
        
        private object valueField;
        
        private TotalType typeOfTotalField;
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string TotalName {
            get {
                return this.totalNameField;
            }
            set {
                this.totalNameField = value;
            }
        }
        
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public TotalType TypeOfTotal {
            get {
                return this.typeOfTotalField;
            }
            set {
                this.typeOfTotalField = value;
            }
        }
    }
}
