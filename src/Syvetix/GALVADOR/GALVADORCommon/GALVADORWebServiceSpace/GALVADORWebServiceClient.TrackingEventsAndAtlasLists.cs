/*
 * Wraps a WCF service contract as a client proxy, offering each operation in three ways: a
 * blocking call through the channel, a Begin/End pair that forwards to the channel's asynchronous
 * pattern, and an event-based Async method. The Async method lazily builds three cached delegates
 * and passes them to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin adapter and later the
 * OnEnd adapter, which packs the return value into an object array. It then posts the OnCompleted
 * adapter, which raises the matching Completed event with that array as Results, plus Error,
 * Cancelled and UserState.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        /// <summary>
        /// Completed events whose argument type is plain AsyncCompletedEventArgs belong to
        /// operations with no return value, so their handlers get only Error, Cancelled and
        /// UserState.
        /// </summary>
        public event System.EventHandler<GenerateGenericTicketCompletedEventArgs> GenerateGenericTicketCompleted;

        public event System.EventHandler<GenerateTicketActionWithCorrectKBCompletedEventArgs> GenerateTicketActionWithCorrectKBCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseTicketCompleted;

        public event System.EventHandler<IsManualLoginValidCompletedEventArgs> IsManualLoginValidCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetManualLoginValidityCompleted;

        public event System.EventHandler<GetSubmissionSupportedInfoCompletedEventArgs> GetSubmissionSupportedInfoCompleted;

        public event System.EventHandler<GetConvenienceFeeCompletedEventArgs> GetConvenienceFeeCompleted;

        public event System.EventHandler<GetRegExForEINCompletedEventArgs> GetRegExForEINCompleted;

        public event System.EventHandler<DoesAZPasswordNeedToBeChangedCompletedEventArgs> DoesAZPasswordNeedToBeChangedCompleted;

        public event System.EventHandler<ShouldUseCanadaAutoSubmitterForGSCCompletedEventArgs> ShouldUseCanadaAutoSubmitterForGSCCompleted;

        public event System.EventHandler<GetTaxRatesCompletedEventArgs> GetTaxRatesCompleted;

        public event System.EventHandler<GetFilingTrackingInfosForCompanyCompletedEventArgs> GetFilingTrackingInfosForCompanyCompleted;

        public event System.EventHandler<GetPaymentTrackingInfosForCompanyCompletedEventArgs> GetPaymentTrackingInfosForCompanyCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFilingTrackingInfosForCompanyCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePaymentTrackingInfosForCompanyCompleted;

        public event System.EventHandler<GetSupportedTypeJursForPayrollViewerSourceCompletedEventArgs> GetSupportedTypeJursForPayrollViewerSourceCompleted;

        public event System.EventHandler<GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs> GetSupportedTypeJursForPayrollViewerSourceNewCompleted;
        
        /// <summary>
        /// Blocks the calling thread until the service replies, and a service fault or
        /// communication failure surfaces here as an exception.
        /// </summary>
        public FilingInfo[] GetAllEFilings() {
            return base.Channel.GetAllEFilings();
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides the Begin/End methods from default IntelliSense listings,
        /// steering callers toward the Async and event form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllEFilings(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEFilings(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FilingInfo[] EndGetAllEFilings(System.IAsyncResult result) {
            return base.Channel.EndGetAllEFilings(result);
        }
        
        /// <summary>
        /// Ignores inValues because the operation has no parameters, which is why
        /// GetAllEFilingsAsync passes null for them.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEFilings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllEFilings(callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes e.Results in OnGetAllEFilingsCompleted, so the event args
        /// expect the FilingInfo array at index 0.
        /// </summary>
        private object[] OnEndGetAllEFilings(System.IAsyncResult result) {
            FilingInfo[] retVal = this.EndGetAllEFilings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback, so ClientBase can post it to the synchronization
        /// context captured at the start of the call, such as a UI thread. With no handler
        /// subscribed, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetAllEFilingsCompleted(object state) {
            if ((this.GetAllEFilingsCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllEFilingsCompleted(this, new GetAllEFilingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell this call apart from other concurrent
        /// calls.
        /// </summary>
        public void GetAllEFilingsAsync() {
            this.GetAllEFilingsAsync(null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and reused on later calls. The userState
        /// comes back unchanged as UserState, so a caller running several requests at once can
        /// match each completion to its request.
        /// </summary>
        public void GetAllEFilingsAsync(object userState) {
            if ((this.onBeginGetAllEFilingsDelegate == null)) {
                this.onBeginGetAllEFilingsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllEFilings);
            }
            if ((this.onEndGetAllEFilingsDelegate == null)) {
                this.onEndGetAllEFilingsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllEFilings);
            }
            if ((this.onGetAllEFilingsCompletedDelegate == null)) {
                this.onGetAllEFilingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEFilingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllEFilingsDelegate, null, this.onEndGetAllEFilingsDelegate, this.onGetAllEFilingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same blocking pattern as GetAllEFilings, returning the payment list instead.
        /// </summary>
        public PaymentInfo[] GetAllEPayments() {
            return base.Channel.GetAllEPayments();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllEPayments(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEPayments(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentInfo[] EndGetAllEPayments(System.IAsyncResult result) {
            return base.Channel.EndGetAllEPayments(result);
        }
        
        /// <summary>
        /// Ignores inValues for the same reason as OnBeginGetAllEFilings: the payment operation
        /// takes no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEPayments(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllEPayments(callback, asyncState);
        }
        
        private object[] OnEndGetAllEPayments(System.IAsyncResult result) {
            PaymentInfo[] retVal = this.EndGetAllEPayments(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Mirrors OnGetAllEFilingsCompleted. e.Results holds the one-element array built by
        /// OnEndGetAllEPayments, and errors reach the caller only through this event.
        /// </summary>
        private void OnGetAllEPaymentsCompleted(object state) {
            if ((this.GetAllEPaymentsCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllEPaymentsCompleted(this, new GetAllEPaymentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllEPaymentsAsync() {
            this.GetAllEPaymentsAsync(null);
        }
        
        /// <summary>
        /// Follows the same lazy delegate setup and InvokeAsync flow as GetAllEFilingsAsync, with a
        /// separate set of cached delegates so the two operations do not share completion handlers.
        /// </summary>
        public void GetAllEPaymentsAsync(object userState) {
            if ((this.onBeginGetAllEPaymentsDelegate == null)) {
                this.onBeginGetAllEPaymentsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllEPayments);
            }
            if ((this.onEndGetAllEPaymentsDelegate == null)) {
                this.onEndGetAllEPaymentsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllEPayments);
            }
            if ((this.onGetAllEPaymentsCompletedDelegate == null)) {
                this.onGetAllEPaymentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEPaymentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllEPaymentsDelegate, null, this.onEndGetAllEPaymentsDelegate, this.onGetAllEPaymentsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call for the payment frequency list, with the same exception behaviour as the
        /// other synchronous wrappers.
        /// </summary>
        public PaymentFrequencyInfo[] GetAllEPaymentFrequencies() {
            return base.Channel.GetAllEPaymentFrequencies();
        }
        
        /// <summary>
        /// Starts the call without blocking. The callback runs when the reply arrives, and
        /// asyncState is returned as the AsyncState of the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllEPaymentFrequencies(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEPaymentFrequencies(callback, asyncState);
        }
    }
}
