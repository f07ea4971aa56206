namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form941Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form940Info))]
    public class Form94xEmployerInfo {
        
        private string eINField;
        
        private string companyNameField;
        
        private string tradeNameField;
        
        private string companyAddressField;
        
        private string companyCityField;
        
        private string companyStateField;
        
        private string companyZipField;
        
        private string foreignStateField;
        
        private string foreignPostalField;
        
        private string countryCodeField;
        
        private string contactNameField;
        
        private string contactTitleField;
        
        private string contactPhoneField;
        
        private bool thirdPartyDesigneeIndicatorField;
        
        private string thirdPartyDesigneeNameField;
        
        private string thirdPartyDesigneePinField;
        
        private string thirdPartyDesigneePhoneField;
        
        private bool paidPreparerIndicatorField;
        
        private string paidPreparerNameField;
        
        private string paidPreparerPTINField;
        
        private string paidPreparerPhoneField;
        
        private CountriesResult[] countryCodeOptionsField;
        
        public string EIN {
            get {
                return this.eINField;
            }
            set {
                this.eINField = value;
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
        
        public string TradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
        
        public string CompanyAddress {
            get {
                return this.companyAddressField;
            }
            set {
                this.companyAddressField = value;
            }
        }
        
        public string CompanyCity {
            get {
                return this.companyCityField;
            }
            set {
                this.companyCityField = value;
            }
        }
        
        public string CompanyState {
            get {
                return this.companyStateField;
            }
            set {
                this.companyStateField = value;
            }
        }
        
        public string CompanyZip {
            get {
                return this.companyZipField;
            }
            set {
                this.companyZipField = value;
            }
        }
        
        public string ForeignState {
            get {
                return this.foreignStateField;
            }
            set {
                this.foreignStateField = value;
            }
        }
        
        public string ForeignPostal {
            get {
                return this.foreignPostalField;
            }
            set {
                this.foreignPostalField = value;
            }
        }
        
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public string ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        public string ContactTitle {
            get {
                return this.contactTitleField;
            }
            set {
                this.contactTitleField = value;
            }
        }
        
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public bool ThirdPartyDesigneeIndicator {
            get {
                return this.thirdPartyDesigneeIndicatorField;
            }
            set {
                this.thirdPartyDesigneeIndicatorField = value;
            }
        }
        
        public string ThirdPartyDesigneeName {
            get {
                return this.thirdPartyDesigneeNameField;
            }
            set {
                this.thirdPartyDesigneeNameField = value;
            }
        }
        
        public string ThirdPartyDesigneePin {
            get {
                return this.thirdPartyDesigneePinField;
            }
            set {
                this.thirdPartyDesigneePinField = value;
            }
        }
        
        public string ThirdPartyDesigneePhone {
            get {
                return this.thirdPartyDesigneePhoneField;
            }
            set {
                this.thirdPartyDesigneePhoneField = value;
            }
        }
        
        public bool PaidPreparerIndicator {
            get {
                return this.paidPreparerIndicatorField;
            }
            set {
                this.paidPreparerIndicatorField = value;
            }
        }
        
        public string PaidPreparerName {
            get {
                return this.paidPreparerNameField;
            }
            set {
                this.paidPreparerNameField = value;
            }
        }
        
        public string PaidPreparerPTIN {
            get {
                return this.paidPreparerPTINField;
            }
            set {
                this.paidPreparerPTINField = value;
            }
        }
        
        public string PaidPreparerPhone {
            get {
                return this.paidPreparerPhoneField;
            }
            set {
                this.paidPreparerPhoneField = value;
            }
        }
        
        public CountriesResult[] CountryCodeOptions {
            get {
                return this.countryCodeOptionsField;
            }
            set {
                this.countryCodeOptionsField = value;
            }
        }
    }
}
