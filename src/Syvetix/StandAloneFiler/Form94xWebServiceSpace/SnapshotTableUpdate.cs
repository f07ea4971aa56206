namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SnapshotTableUpdates {
        
        private SnapshotTable tableToUpdateField;
        
        private SnapshotUpdateType updateTypeField;
        
        private SnapshotFieldMapping[][] fieldMappingsField;
        
        public SnapshotTable TableToUpdate {
            get {
                return this.tableToUpdateField;
            }
            set {
                this.tableToUpdateField = value;
            }
        }
        
        public SnapshotUpdateType UpdateType {
            get {
                return this.updateTypeField;
            }
            set {
                this.updateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfSnapshotFieldMapping")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public SnapshotFieldMapping[][] FieldMappings {
            get {
                return this.fieldMappingsField;
            }
            set {
                this.fieldMappingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SnapshotFieldMapping {
        
        private string fieldNameField;
        
        private object fieldValueField;
        
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        public object FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }
}
