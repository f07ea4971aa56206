#pragma warning disable 1591

namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TicketHelper.ProcessType", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public enum TicketHelperProcessType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Builder = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Submitter = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Acknowledger = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TicketHelper.GSEFPKBArticle", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public enum TicketHelperGSEFPKBArticle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORFileBuildFailed = 1539,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORFileSubmissionFailed = 1537,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORFileAcknowledgementFailed = 1541,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORFileRejected = 1543,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORFileInvalidLogin = 1653,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORPaymentSubmissionFailed = 1540,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORPaymentAcknowledgementFailed = 1542,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORPaymentRejected = 1544,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORPaymentInvalidLogin = 1652,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GALVADORSubmissionHung = 1545,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nine40XRejection = 1260,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        W2Rejection = 1145,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ten99Rejection = 1271,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ten42SRejection = 1272,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUTARejection = 1256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewHireRejection = 1526,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebManualSubmissionNeeded = 1655,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpecificationIncorrect = 1593,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceWorkspaceType", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.Data")]
    public enum SourceWorkspaceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DMF = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GSC = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GSCUpload = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GO = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubmissionType", Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.Data")]
    public enum SubmissionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Filing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FilingAndPayment = 2,
    }

    
}
#pragma warning restore 1591
