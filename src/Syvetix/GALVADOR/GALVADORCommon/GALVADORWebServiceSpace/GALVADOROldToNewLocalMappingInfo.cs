namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GALVADOROldToNewLocalMappingInfo", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GALVADOROldToNewLocalMappingInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GSLocalTaxCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalTaxTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MunicipalityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PSDCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingJurisdictionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSLocalTaxCode {
            get {
                return this.GSLocalTaxCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GSLocalTaxCodeField, value) != true)) {
                    this.GSLocalTaxCodeField = value;
                    this.RaisePropertyChanged("GSLocalTaxCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCode {
            get {
                return this.LocalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeField, value) != true)) {
                    this.LocalCodeField = value;
                    this.RaisePropertyChanged("LocalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalTaxType {
            get {
                return this.LocalTaxTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalTaxTypeField, value) != true)) {
                    this.LocalTaxTypeField = value;
                    this.RaisePropertyChanged("LocalTaxType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalityName {
            get {
                return this.LocalityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalityNameField, value) != true)) {
                    this.LocalityNameField = value;
                    this.RaisePropertyChanged("LocalityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MunicipalityCode {
            get {
                return this.MunicipalityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MunicipalityCodeField, value) != true)) {
                    this.MunicipalityCodeField = value;
                    this.RaisePropertyChanged("MunicipalityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PSDCode {
            get {
                return this.PSDCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PSDCodeField, value) != true)) {
                    this.PSDCodeField = value;
                    this.RaisePropertyChanged("PSDCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingJurisdiction {
            get {
                return this.ReportingJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingJurisdictionField, value) != true)) {
                    this.ReportingJurisdictionField = value;
                    this.RaisePropertyChanged("ReportingJurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingJurisdictionName {
            get {
                return this.ReportingJurisdictionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingJurisdictionNameField, value) != true)) {
                    this.ReportingJurisdictionNameField = value;
                    this.RaisePropertyChanged("ReportingJurisdictionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxType {
            get {
                return this.TaxTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxTypeField, value) != true)) {
                    this.TaxTypeField = value;
                    this.RaisePropertyChanged("TaxType");
                }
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
