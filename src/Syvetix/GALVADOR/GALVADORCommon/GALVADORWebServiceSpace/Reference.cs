namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.Runtime.Serialization.DataContractAttribute(Name="MediaFilingSubmissionInfo", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public class MediaFilingSubmissionInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabel2Line1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabel2Line2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabel2Line3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabel2Line4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabel2Line5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabelLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabelLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabelLine3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabelLine4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLabelLine5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AtlasEFilingIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelLine9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm1InstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm1LinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm1NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm2InstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm2LinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredAdditionalForm2NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredFileMediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequiredFileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiresTransmittalPrintoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmittalLine9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;
        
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
        public string AddressLabel2Line1 {
            get {
                return this.AddressLabel2Line1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabel2Line1Field, value) != true)) {
                    this.AddressLabel2Line1Field = value;
                    this.RaisePropertyChanged("AddressLabel2Line1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabel2Line2 {
            get {
                return this.AddressLabel2Line2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabel2Line2Field, value) != true)) {
                    this.AddressLabel2Line2Field = value;
                    this.RaisePropertyChanged("AddressLabel2Line2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabel2Line3 {
            get {
                return this.AddressLabel2Line3Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabel2Line3Field, value) != true)) {
                    this.AddressLabel2Line3Field = value;
                    this.RaisePropertyChanged("AddressLabel2Line3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabel2Line4 {
            get {
                return this.AddressLabel2Line4Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabel2Line4Field, value) != true)) {
                    this.AddressLabel2Line4Field = value;
                    this.RaisePropertyChanged("AddressLabel2Line4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabel2Line5 {
            get {
                return this.AddressLabel2Line5Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabel2Line5Field, value) != true)) {
                    this.AddressLabel2Line5Field = value;
                    this.RaisePropertyChanged("AddressLabel2Line5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabelLine1 {
            get {
                return this.AddressLabelLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabelLine1Field, value) != true)) {
                    this.AddressLabelLine1Field = value;
                    this.RaisePropertyChanged("AddressLabelLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabelLine2 {
            get {
                return this.AddressLabelLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabelLine2Field, value) != true)) {
                    this.AddressLabelLine2Field = value;
                    this.RaisePropertyChanged("AddressLabelLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabelLine3 {
            get {
                return this.AddressLabelLine3Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabelLine3Field, value) != true)) {
                    this.AddressLabelLine3Field = value;
                    this.RaisePropertyChanged("AddressLabelLine3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabelLine4 {
            get {
                return this.AddressLabelLine4Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabelLine4Field, value) != true)) {
                    this.AddressLabelLine4Field = value;
                    this.RaisePropertyChanged("AddressLabelLine4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLabelLine5 {
            get {
                return this.AddressLabelLine5Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLabelLine5Field, value) != true)) {
                    this.AddressLabelLine5Field = value;
                    this.RaisePropertyChanged("AddressLabelLine5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AtlasEFilingID {
            get {
                return this.AtlasEFilingIDField;
            }
            set {
                if ((this.AtlasEFilingIDField.Equals(value) != true)) {
                    this.AtlasEFilingIDField = value;
                    this.RaisePropertyChanged("AtlasEFilingID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jurisdiction {
            get {
                return this.JurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionField, value) != true)) {
                    this.JurisdictionField = value;
                    this.RaisePropertyChanged("Jurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine1 {
            get {
                return this.LabelLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine1Field, value) != true)) {
                    this.LabelLine1Field = value;
                    this.RaisePropertyChanged("LabelLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine10 {
            get {
                return this.LabelLine10Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine10Field, value) != true)) {
                    this.LabelLine10Field = value;
                    this.RaisePropertyChanged("LabelLine10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine2 {
            get {
                return this.LabelLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine2Field, value) != true)) {
                    this.LabelLine2Field = value;
                    this.RaisePropertyChanged("LabelLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine3 {
            get {
                return this.LabelLine3Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine3Field, value) != true)) {
                    this.LabelLine3Field = value;
                    this.RaisePropertyChanged("LabelLine3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine4 {
            get {
                return this.LabelLine4Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine4Field, value) != true)) {
                    this.LabelLine4Field = value;
                    this.RaisePropertyChanged("LabelLine4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine5 {
            get {
                return this.LabelLine5Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine5Field, value) != true)) {
                    this.LabelLine5Field = value;
                    this.RaisePropertyChanged("LabelLine5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine6 {
            get {
                return this.LabelLine6Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine6Field, value) != true)) {
                    this.LabelLine6Field = value;
                    this.RaisePropertyChanged("LabelLine6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine7 {
            get {
                return this.LabelLine7Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine7Field, value) != true)) {
                    this.LabelLine7Field = value;
                    this.RaisePropertyChanged("LabelLine7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine8 {
            get {
                return this.LabelLine8Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine8Field, value) != true)) {
                    this.LabelLine8Field = value;
                    this.RaisePropertyChanged("LabelLine8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabelLine9 {
            get {
                return this.LabelLine9Field;
            }
            set {
                if ((object.ReferenceEquals(this.LabelLine9Field, value) != true)) {
                    this.LabelLine9Field = value;
                    this.RaisePropertyChanged("LabelLine9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm1Instructions {
            get {
                return this.RequiredAdditionalForm1InstructionsField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm1InstructionsField, value) != true)) {
                    this.RequiredAdditionalForm1InstructionsField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm1Instructions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm1Link {
            get {
                return this.RequiredAdditionalForm1LinkField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm1LinkField, value) != true)) {
                    this.RequiredAdditionalForm1LinkField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm1Link");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm1Name {
            get {
                return this.RequiredAdditionalForm1NameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm1NameField, value) != true)) {
                    this.RequiredAdditionalForm1NameField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm1Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm2Instructions {
            get {
                return this.RequiredAdditionalForm2InstructionsField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm2InstructionsField, value) != true)) {
                    this.RequiredAdditionalForm2InstructionsField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm2Instructions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm2Link {
            get {
                return this.RequiredAdditionalForm2LinkField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm2LinkField, value) != true)) {
                    this.RequiredAdditionalForm2LinkField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm2Link");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredAdditionalForm2Name {
            get {
                return this.RequiredAdditionalForm2NameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredAdditionalForm2NameField, value) != true)) {
                    this.RequiredAdditionalForm2NameField = value;
                    this.RaisePropertyChanged("RequiredAdditionalForm2Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredFileMedia {
            get {
                return this.RequiredFileMediaField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredFileMediaField, value) != true)) {
                    this.RequiredFileMediaField = value;
                    this.RaisePropertyChanged("RequiredFileMedia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequiredFileName {
            get {
                return this.RequiredFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredFileNameField, value) != true)) {
                    this.RequiredFileNameField = value;
                    this.RaisePropertyChanged("RequiredFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresTransmittalPrintout {
            get {
                return this.RequiresTransmittalPrintoutField;
            }
            set {
                if ((this.RequiresTransmittalPrintoutField.Equals(value) != true)) {
                    this.RequiresTransmittalPrintoutField = value;
                    this.RaisePropertyChanged("RequiresTransmittalPrintout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine1 {
            get {
                return this.TransmittalLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine1Field, value) != true)) {
                    this.TransmittalLine1Field = value;
                    this.RaisePropertyChanged("TransmittalLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine10 {
            get {
                return this.TransmittalLine10Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine10Field, value) != true)) {
                    this.TransmittalLine10Field = value;
                    this.RaisePropertyChanged("TransmittalLine10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine2 {
            get {
                return this.TransmittalLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine2Field, value) != true)) {
                    this.TransmittalLine2Field = value;
                    this.RaisePropertyChanged("TransmittalLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine3 {
            get {
                return this.TransmittalLine3Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine3Field, value) != true)) {
                    this.TransmittalLine3Field = value;
                    this.RaisePropertyChanged("TransmittalLine3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine4 {
            get {
                return this.TransmittalLine4Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine4Field, value) != true)) {
                    this.TransmittalLine4Field = value;
                    this.RaisePropertyChanged("TransmittalLine4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine5 {
            get {
                return this.TransmittalLine5Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine5Field, value) != true)) {
                    this.TransmittalLine5Field = value;
                    this.RaisePropertyChanged("TransmittalLine5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine6 {
            get {
                return this.TransmittalLine6Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine6Field, value) != true)) {
                    this.TransmittalLine6Field = value;
                    this.RaisePropertyChanged("TransmittalLine6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine7 {
            get {
                return this.TransmittalLine7Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine7Field, value) != true)) {
                    this.TransmittalLine7Field = value;
                    this.RaisePropertyChanged("TransmittalLine7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine8 {
            get {
                return this.TransmittalLine8Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine8Field, value) != true)) {
                    this.TransmittalLine8Field = value;
                    this.RaisePropertyChanged("TransmittalLine8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmittalLine9 {
            get {
                return this.TransmittalLine9Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransmittalLine9Field, value) != true)) {
                    this.TransmittalLine9Field = value;
                    this.RaisePropertyChanged("TransmittalLine9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.Runtime.Serialization.DataContractAttribute(Name="Form940StateReductionRate", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public class Form940StateReductionRate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ReductionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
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
        public decimal ReductionRate {
            get {
                return this.ReductionRateField;
            }
            set {
                if ((this.ReductionRateField.Equals(value) != true)) {
                    this.ReductionRateField = value;
                    this.RaisePropertyChanged("ReductionRate");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.Runtime.Serialization.DataContractAttribute(Name="SubmissionFile", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public class SubmissionFile : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileBytesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SpecIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubTypeField;
        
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
        public byte[] FileBytes {
            get {
                return this.FileBytesField;
            }
            set {
                if ((object.ReferenceEquals(this.FileBytesField, value) != true)) {
                    this.FileBytesField = value;
                    this.RaisePropertyChanged("FileBytes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileType {
            get {
                return this.FileTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FileTypeField, value) != true)) {
                    this.FileTypeField = value;
                    this.RaisePropertyChanged("FileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SpecID {
            get {
                return this.SpecIDField;
            }
            set {
                if ((this.SpecIDField.Equals(value) != true)) {
                    this.SpecIDField = value;
                    this.RaisePropertyChanged("SpecID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubType {
            get {
                return this.SubTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SubTypeField, value) != true)) {
                    this.SubTypeField = value;
                    this.RaisePropertyChanged("SubType");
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
