namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Form940Info : Form94xEmployerInfo {
        
        private System.Nullable<int> filingQuarterField;
        
        private System.Nullable<int> filingYearField;
        
        private System.Nullable<bool> isAmendedField;
        
        private System.Nullable<bool> isSuccessorEmployerField;
        
        private System.Nullable<bool> isNo2011PaymentsField;
        
        private System.Nullable<bool> isBusinessClosedField;
        
        private string line1AField;
        
        private System.Nullable<bool> line1BField;
        
        private System.Nullable<bool> line2Field;
        
        private System.Nullable<decimal> line3Field;
        
        private System.Nullable<decimal> line4Field;
        
        private System.Nullable<bool> line4AField;
        
        private System.Nullable<bool> line4BField;
        
        private System.Nullable<bool> line4CField;
        
        private System.Nullable<bool> line4DField;
        
        private System.Nullable<bool> line4EField;
        
        private System.Nullable<decimal> line5Field;
        
        private System.Nullable<decimal> line7aField;
        
        private System.Nullable<decimal> line7bField;
        
        private System.Nullable<decimal> line7dField;
        
        private System.Nullable<decimal> line9Field;
        
        private System.Nullable<decimal> line10Field;
        
        private System.Nullable<decimal> line11Field;
        
        private System.Nullable<decimal> line12Field;
        
        private System.Nullable<decimal> line13Field;
        
        private System.Nullable<decimal> line14Field;
        
        private System.Nullable<decimal> line15Field;
        
        private System.Nullable<bool> overPaymentSendRefundField;
        
        private System.Nullable<bool> overPaymentApplyToNextReturnField;
        
        private System.Nullable<decimal> line16AField;
        
        private System.Nullable<decimal> line16BField;
        
        private System.Nullable<decimal> line16CField;
        
        private System.Nullable<decimal> line16DField;
        
        private System.Nullable<decimal> line17Field;
        
        private System.Nullable<bool> part6DesigneeIndicatorField;
        
        private string part6DesigneeNameField;
        
        private string part6PhoneField;
        
        private string part6PINField;
        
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
        public System.Nullable<bool> IsAmended {
            get {
                return this.isAmendedField;
            }
            set {
                this.isAmendedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsSuccessorEmployer {
            get {
                return this.isSuccessorEmployerField;
            }
            set {
                this.isSuccessorEmployerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsNo2011Payments {
            get {
                return this.isNo2011PaymentsField;
            }
            set {
                this.isNo2011PaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsBusinessClosed {
            get {
                return this.isBusinessClosedField;
            }
            set {
                this.isBusinessClosedField = value;
            }
        }
        
        public string Line1A {
            get {
                return this.line1AField;
            }
            set {
                this.line1AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line1B {
            get {
                return this.line1BField;
            }
            set {
                this.line1BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line2 {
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
        public System.Nullable<decimal> Line4 {
            get {
                return this.line4Field;
            }
            set {
                this.line4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4A {
            get {
                return this.line4AField;
            }
            set {
                this.line4AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4B {
            get {
                return this.line4BField;
            }
            set {
                this.line4BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4C {
            get {
                return this.line4CField;
            }
            set {
                this.line4CField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4D {
            get {
                return this.line4DField;
            }
            set {
                this.line4DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4E {
            get {
                return this.line4EField;
            }
            set {
                this.line4EField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5 {
            get {
                return this.line5Field;
            }
            set {
                this.line5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7a {
            get {
                return this.line7aField;
            }
            set {
                this.line7aField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7b {
            get {
                return this.line7bField;
            }
            set {
                this.line7bField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7d {
            get {
                return this.line7dField;
            }
            set {
                this.line7dField = value;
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
        public System.Nullable<decimal> Line10 {
            get {
                return this.line10Field;
            }
            set {
                this.line10Field = value;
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
        public System.Nullable<decimal> Line12 {
            get {
                return this.line12Field;
            }
            set {
                this.line12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line13 {
            get {
                return this.line13Field;
            }
            set {
                this.line13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line14 {
            get {
                return this.line14Field;
            }
            set {
                this.line14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line15 {
            get {
                return this.line15Field;
            }
            set {
                this.line15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OverPaymentSendRefund {
            get {
                return this.overPaymentSendRefundField;
            }
            set {
                this.overPaymentSendRefundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OverPaymentApplyToNextReturn {
            get {
                return this.overPaymentApplyToNextReturnField;
            }
            set {
                this.overPaymentApplyToNextReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16A {
            get {
                return this.line16AField;
            }
            set {
                this.line16AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16B {
            get {
                return this.line16BField;
            }
            set {
                this.line16BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16C {
            get {
                return this.line16CField;
            }
            set {
                this.line16CField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16D {
            get {
                return this.line16DField;
            }
            set {
                this.line16DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17 {
            get {
                return this.line17Field;
            }
            set {
                this.line17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Part6DesigneeIndicator {
            get {
                return this.part6DesigneeIndicatorField;
            }
            set {
                this.part6DesigneeIndicatorField = value;
            }
        }
        
        public string Part6DesigneeName {
            get {
                return this.part6DesigneeNameField;
            }
            set {
                this.part6DesigneeNameField = value;
            }
        }
        
        public string Part6Phone {
            get {
                return this.part6PhoneField;
            }
            set {
                this.part6PhoneField = value;
            }
        }
        
        public string Part6PIN {
            get {
                return this.part6PINField;
            }
            set {
                this.part6PINField = value;
            }
        }
    }
}
