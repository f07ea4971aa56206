/*
 * Declares the completion events through which users of the web service client's asynchronous
 * calls receive outcomes: wage bases, 940 reduction rates, marriage information, Atlas IDs, 94x
 * acknowledgements, stored submission data, tickets and notification emails. Each event is tied to
 * one service operation, and its argument type shows what a subscriber gets. Events typed with
 * System.ComponentModel.AsyncCompletedEventArgs pass only Error, Cancelled and UserState, so
 * subscribers learn whether the call finished but get no result value.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        public event System.EventHandler<GetWageBasesForJurisdictionAndStartDateCompletedEventArgs> GetWageBasesForJurisdictionAndStartDateCompleted;
        
        public event System.EventHandler<Get940StateCreditReductionRatesCompletedEventArgs> Get940StateCreditReductionRatesCompleted;
        
        /// <summary>
        /// A handler should check Error before treating the event as logged, since the arguments
        /// carry nothing else about the outcome.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogEventCompleted;
        
        public event System.EventHandler<GetMarriageInformationCompletedEventArgs> GetMarriageInformationCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreEFilesForGALVADORSubmissionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreSubmissionParametersForGALVADORSubmissionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StoreTotalsForGALVADORSubmissionCompleted;
        
        public event System.EventHandler<CacheBuildResultsFromValidationCompletedEventArgs> CacheBuildResultsFromValidationCompleted;
        
        /// <summary>
        /// A typed argument class is used here, so subscribers receive data from the call and not
        /// just a success flag.
        /// </summary>
        public event System.EventHandler<InsertSubmissionRowAsBuiltCompletedEventArgs> InsertSubmissionRowAsBuiltCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateInvalidSpecTicketCompleted;
        
        public event System.EventHandler<GetAtlasIDCompletedEventArgs> GetAtlasIDCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> Store94xAcknowledgementCompleted;
        
        public event System.EventHandler<Get940ReductionRatesCompletedEventArgs> Get940ReductionRatesCompleted;
        
        public event System.EventHandler<Get94xAcknowledgementCompletedEventArgs> Get94xAcknowledgementCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveEParameterCompleted;
        
        public event System.EventHandler<CreateWebManualTicketCompletedEventArgs> CreateWebManualTicketCompleted;
        
        /// <summary>
        /// For the email events, a failed send shows up only through Error.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendSubmittedEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendAcknowledgedEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendRejectedEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendLiabilityIncorrectEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendXMLValidationErrorEmailCompleted;
    }
}
