namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Form941Container {
        
        private Form941Info data941Field;
        
        private Form941ScheduleBInfo dataScheduleBField;
        
        private string companyIDField;
        
        private string companyNameField;
        
        public Form941Info Data941 {
            get {
                return this.data941Field;
            }
            set {
                this.data941Field = value;
            }
        }
        
        public Form941ScheduleBInfo DataScheduleB {
            get {
                return this.dataScheduleBField;
            }
            set {
                this.dataScheduleBField = value;
            }
        }
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
    }
}
