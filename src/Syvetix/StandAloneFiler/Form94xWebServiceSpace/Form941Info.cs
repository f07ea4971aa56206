namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Form941Info : Form94xEmployerInfo {
        
        private System.Nullable<int> filingQuarterField;
        
        private System.Nullable<int> filingYearField;
        
        private System.Nullable<int> line1Field;
        
        private System.Nullable<decimal> line2Field;
        
        private System.Nullable<decimal> line3Field;
        
        private System.Nullable<bool> line4Field;
        
        private System.Nullable<decimal> line5AColumn1Field;
        
        private System.Nullable<decimal> line5BColumn1Field;
        
        private System.Nullable<decimal> line5CColumn1Field;
        
        private System.Nullable<decimal> line5DColumn1_2013Field;
        
        private System.Nullable<decimal> line5EField;
        
        private System.Nullable<decimal> line5F_2013Field;
        
        private System.Nullable<decimal> line7Field;
        
        private System.Nullable<decimal> line8Field;
        
        private System.Nullable<decimal> line9Field;
        
        private System.Nullable<decimal> line11Field;
        
        private System.Nullable<decimal> line12AField;
        
        private System.Nullable<int> line12BField;
        
        private System.Nullable<bool> line15ApplyToNextReturnField;
        
        private System.Nullable<bool> line15SendRefundField;
        
        private string line16Field;
        
        private System.Nullable<bool> line17WasLine10Under2500Field;
        
        private System.Nullable<bool> line17MonthlyDepositorField;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth1Field;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth2Field;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth3Field;
        
        private System.Nullable<bool> line17SemiWeeklyDepositorField;
        
        private System.Nullable<bool> line18StoppedPayingWagesField;
        
        private System.Nullable<System.DateTime> line18DateStoppedPayingWagesField;
        
        private System.Nullable<bool> line19Field;
        
        private string contactSignatureField;
        
        private System.Nullable<System.DateTime> contactDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingQuarter {
            get {
                return this.filingQuarterField;
            }
            set {
                this.filingQuarterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingYear {
            get {
                return this.filingYearField;
            }
            set {
                this.filingYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4 {
            get {
                return this.line4Field;
            }
            set {
                this.line4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5AColumn1 {
            get {
                return this.line5AColumn1Field;
            }
            set {
                this.line5AColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5BColumn1 {
            get {
                return this.line5BColumn1Field;
            }
            set {
                this.line5BColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5CColumn1 {
            get {
                return this.line5CColumn1Field;
            }
            set {
                this.line5CColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5DColumn1_2013 {
            get {
                return this.line5DColumn1_2013Field;
            }
            set {
                this.line5DColumn1_2013Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5E {
            get {
                return this.line5EField;
            }
            set {
                this.line5EField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5F_2013 {
            get {
                return this.line5F_2013Field;
            }
            set {
                this.line5F_2013Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7 {
            get {
                return this.line7Field;
            }
            set {
                this.line7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line8 {
            get {
                return this.line8Field;
            }
            set {
                this.line8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line9 {
            get {
                return this.line9Field;
            }
            set {
                this.line9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line11 {
            get {
                return this.line11Field;
            }
            set {
                this.line11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line12A {
            get {
                return this.line12AField;
            }
            set {
                this.line12AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Line12B {
            get {
                return this.line12BField;
            }
            set {
                this.line12BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line15ApplyToNextReturn {
            get {
                return this.line15ApplyToNextReturnField;
            }
            set {
                this.line15ApplyToNextReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line15SendRefund {
            get {
                return this.line15SendRefundField;
            }
            set {
                this.line15SendRefundField = value;
            }
        }
        
        public string Line16 {
            get {
                return this.line16Field;
            }
            set {
                this.line16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17WasLine10Under2500 {
            get {
                return this.line17WasLine10Under2500Field;
            }
            set {
                this.line17WasLine10Under2500Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17MonthlyDepositor {
            get {
                return this.line17MonthlyDepositorField;
            }
            set {
                this.line17MonthlyDepositorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth1 {
            get {
                return this.line17MonthlyDepositorMonth1Field;
            }
            set {
                this.line17MonthlyDepositorMonth1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth2 {
            get {
                return this.line17MonthlyDepositorMonth2Field;
            }
            set {
                this.line17MonthlyDepositorMonth2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth3 {
            get {
                return this.line17MonthlyDepositorMonth3Field;
            }
            set {
                this.line17MonthlyDepositorMonth3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17SemiWeeklyDepositor {
            get {
                return this.line17SemiWeeklyDepositorField;
            }
            set {
                this.line17SemiWeeklyDepositorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line18StoppedPayingWages {
            get {
                return this.line18StoppedPayingWagesField;
            }
            set {
                this.line18StoppedPayingWagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Line18DateStoppedPayingWages {
            get {
                return this.line18DateStoppedPayingWagesField;
            }
            set {
                this.line18DateStoppedPayingWagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line19 {
            get {
                return this.line19Field;
            }
            set {
                this.line19Field = value;
            }
        }
        
        public string ContactSignature {
            get {
                return this.contactSignatureField;
            }
            set {
                this.contactSignatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ContactDate {
            get {
                return this.contactDateField;
            }
            set {
                this.contactDateField = value;
            }
        }
    }
}
