/*
 * Lets callers reach the remote service's operations on login validity, submission support,
 * convenience fees, tax rates, filing tracking and related checks, in three calling styles per
 * operation: blocking calls, Begin/End pairs and event-based Async methods. The blocking calls and
 * the Begin/End pairs forward straight to the base class channel. Each event-based Async method
 * creates three delegates on first use, stores them in fields and passes them to
 * ClientBase.InvokeAsync with the arguments boxed in an object array. The base class calls the
 * OnBegin helper, which unboxes the array by index and calls Begin; it then calls the OnEnd helper
 * to wrap the reply, and posts the OnCompleted helper, which raises the typed Completed event. The
 * delegate fields are the state shared across calls, and each argument array must be built in the
 * order its OnBegin helper reads it.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        /// <summary>
        /// Event-based form of the ticket-closing call; the six arguments are packed into an array
        /// in this order, and the begin delegate receives exactly that array as its inValues, so
        /// the order here and the indices read there must stay in step.
        /// </summary>
        public void CloseTicketAsync(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost, object userState) {
            // Each delegate is built only when its field is still null, so the first call creates
            // it and every later call on this client reuses the same instance.
            if ((this.onBeginCloseTicketDelegate == null)) {
                this.onBeginCloseTicketDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginCloseTicket);
            }
            if ((this.onEndCloseTicketDelegate == null)) {
                this.onEndCloseTicketDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndCloseTicket);
            }
            if ((this.onCloseTicketCompletedDelegate == null)) {
                this.onCloseTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseTicketCompleted);
            }
            // InvokeAsync returns at once; the reply, or any exception thrown while ending the
            // call, arrives later through the completed callback as an
            // InvokeAsyncCompletedEventArgs rather than being thrown here.
            base.InvokeAsync(this.onBeginCloseTicketDelegate, new object[] {
                        submissionID,
                        existingTicketID,
                        parentCompanyID,
                        newStatus,
                        proceessNameWithInstance,
                        processHost}, this.onEndCloseTicketDelegate, this.onCloseTicketCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits on the channel for the service's reply, and a
        /// fault or communication failure surfaces here as an exception.
        /// </summary>
        public bool IsManualLoginValid(int workspaceID, string jurisdiction, string type, string submissionType) {
            return base.Channel.IsManualLoginValid(workspaceID, jurisdiction, type, submissionType);
        }
        
        /// <summary>
        /// The Advanced browsable state keeps this Begin/End pair out of default IntelliSense
        /// lists, steering callers toward the blocking or event-based forms while leaving the pair
        /// public.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsManualLoginValid(int workspaceID, string jurisdiction, string type, string submissionType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsManualLoginValid(workspaceID, jurisdiction, type, submissionType, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by the matching BeginIsManualLoginValid; the
        /// boolean reply, or the failure, is only obtained here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsManualLoginValid(System.IAsyncResult result) {
            return base.Channel.EndIsManualLoginValid(result);
        }
        
        /// <summary>
        /// Called by the base class with the array built in IsManualLoginValidAsync: index 0 is the
        /// workspace ID, 1 the jurisdiction, 2 the type and 3 the submission type.
        /// </summary>
        private System.IAsyncResult OnBeginIsManualLoginValid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int workspaceID = ((int)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string type = ((string)(inValues[2]));
            string submissionType = ((string)(inValues[3]));
            // The base class supplies its own callback and state here, so the reply flows back to
            // OnEndIsManualLoginValid rather than to the caller's userState directly.
            return this.BeginIsManualLoginValid(workspaceID, jurisdiction, type, submissionType, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single boolean reply in a one-element array, which the base class places in
        /// InvokeAsyncCompletedEventArgs.Results for the typed event arguments to read back.
        /// </summary>
        private object[] OnEndIsManualLoginValid(System.IAsyncResult result) {
            bool retVal = this.EndIsManualLoginValid(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when the Async method was called, so in a
        /// UI application the handler runs on the UI thread.
        /// </summary>
        private void OnIsManualLoginValidCompleted(object state) {
            if ((this.IsManualLoginValidCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by the base
                // class, so this cast only changes the static type.
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through unchanged; if no handler is
                // attached, the reply is discarded, though the call itself has already completed.
                this.IsManualLoginValidCompleted(this, new IsManualLoginValidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state, so handlers cannot tell concurrent calls of this
        /// overload apart through UserState.
        /// </summary>
        public void IsManualLoginValidAsync(int workspaceID, string jurisdiction, string type, string submissionType) {
            this.IsManualLoginValidAsync(workspaceID, jurisdiction, type, submissionType, null);
        }
        
        /// <summary>
        /// Pass a distinct userState per call when several checks may be outstanding at once; it is
        /// handed back unchanged in the completed event's UserState.
        /// </summary>
        public void IsManualLoginValidAsync(int workspaceID, string jurisdiction, string type, string submissionType, object userState) {
            // The three delegates point at the private OnBegin, OnEnd and OnCompleted helpers
            // below, which together carry one call from start to the Completed event.
            if ((this.onBeginIsManualLoginValidDelegate == null)) {
                this.onBeginIsManualLoginValidDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginIsManualLoginValid);
            }
            if ((this.onEndIsManualLoginValidDelegate == null)) {
                this.onEndIsManualLoginValidDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndIsManualLoginValid);
            }
            if ((this.onIsManualLoginValidCompletedDelegate == null)) {
                this.onIsManualLoginValidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsManualLoginValidCompleted);
            }
            // The array order (workspaceID, jurisdiction, type, submissionType) matches indices 0
            // to 3 read back in OnBeginIsManualLoginValid.
            base.InvokeAsync(this.onBeginIsManualLoginValidDelegate, new object[] {
                        workspaceID,
                        jurisdiction,
                        type,
                        submissionType}, this.onEndIsManualLoginValidDelegate, this.onIsManualLoginValidCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form with no return value: success is only signalled by returning without an
        /// exception.
        /// </summary>
        public void SetManualLoginValidity(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid) {
            base.Channel.SetManualLoginValidity(workspaceID, jurisdiction, type, submissionType, isValid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetManualLoginValidity(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetManualLoginValidity(workspaceID, jurisdiction, type, submissionType, isValid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetManualLoginValidity(System.IAsyncResult result) {
            base.Channel.EndSetManualLoginValidity(result);
        }
        
        /// <summary>
        /// Unpacks the five arguments boxed by SetManualLoginValidityAsync; isValid sits at index
        /// 4, after the four values that identify the login.
        /// </summary>
        private System.IAsyncResult OnBeginSetManualLoginValidity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int workspaceID = ((int)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string type = ((string)(inValues[2]));
            string submissionType = ((string)(inValues[3]));
            // The unboxing cast to bool requires index 4 to hold a boxed bool; any other type
            // there throws InvalidCastException when the call is started.
            bool isValid = ((bool)(inValues[4]));
            return this.BeginSetManualLoginValidity(workspaceID, jurisdiction, type, submissionType, isValid, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so after ending the call this yields null and the
        /// completed event carries no results.
        /// </summary>
        private object[] OnEndSetManualLoginValidity(System.IAsyncResult result) {
            this.EndSetManualLoginValidity(result);
            return null;
        }
        
        /// <summary>
        /// Raises a plain AsyncCompletedEventArgs because there is no result to expose; handlers
        /// learn only whether the call failed or was cancelled.
        /// </summary>
        private void OnSetManualLoginValidityCompleted(object state) {
            if ((this.SetManualLoginValidityCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // A fault from the service appears here in e.Error rather than as a thrown
                // exception, so handlers must check Error to detect failure.
                this.SetManualLoginValidityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void SetManualLoginValidityAsync(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid) {
            this.SetManualLoginValidityAsync(workspaceID, jurisdiction, type, submissionType, isValid, null);
        }
        
        /// <summary>
        /// Event-based form of the validity update; the boolean travels boxed in the argument array
        /// and is unboxed again in OnBeginSetManualLoginValidity.
        /// </summary>
        public void SetManualLoginValidityAsync(int workspaceID, string jurisdiction, string type, string submissionType, bool isValid, object userState) {
            if ((this.onBeginSetManualLoginValidityDelegate == null)) {
                this.onBeginSetManualLoginValidityDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSetManualLoginValidity);
            }
            if ((this.onEndSetManualLoginValidityDelegate == null)) {
                this.onEndSetManualLoginValidityDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSetManualLoginValidity);
            }
            if ((this.onSetManualLoginValidityCompletedDelegate == null)) {
                this.onSetManualLoginValidityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetManualLoginValidityCompleted);
            }
            // Five values are packed in the order workspaceID, jurisdiction, type, submissionType,
            // isValid, matching indices 0 to 4 in the OnBegin helper.
            base.InvokeAsync(this.onBeginSetManualLoginValidityDelegate, new object[] {
                        workspaceID,
                        jurisdiction,
                        type,
                        submissionType,
                        isValid}, this.onEndSetManualLoginValidityDelegate, this.onSetManualLoginValidityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the service's array of supported type, jurisdiction and
        /// submission-type entries for the given submission method; an empty or null array is
        /// passed through as received.
        /// </summary>
        public TypeJurSubmissionType[] GetSubmissionSupportedInfo(string submissionMethod) {
            return base.Channel.GetSubmissionSupportedInfo(submissionMethod);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubmissionSupportedInfo(string submissionMethod, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubmissionSupportedInfo(submissionMethod, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TypeJurSubmissionType[] EndGetSubmissionSupportedInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSubmissionSupportedInfo(result);
        }
        
        /// <summary>
        /// Only one argument is packed, so the submission method is read from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubmissionSupportedInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string submissionMethod = ((string)(inValues[0]));
            return this.BeginGetSubmissionSupportedInfo(submissionMethod, callback, asyncState);
        }
        
        /// <summary>
        /// The array reply is stored as the single element of the results array; the array itself
        /// becomes Results[0], not the results array.
        /// </summary>
        private object[] OnEndGetSubmissionSupportedInfo(System.IAsyncResult result) {
            GALVADORCommon.GALVADORWebServiceSpace.TypeJurSubmissionType[] retVal = this.EndGetSubmissionSupportedInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps Results in GetSubmissionSupportedInfoCompletedEventArgs so handlers get the typed
        /// array instead of an object array.
        /// </summary>
        private void OnGetSubmissionSupportedInfoCompleted(object state) {
            if ((this.GetSubmissionSupportedInfoCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubmissionSupportedInfoCompleted(this, new GetSubmissionSupportedInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void GetSubmissionSupportedInfoAsync(string submissionMethod) {
            this.GetSubmissionSupportedInfoAsync(submissionMethod, null);
        }
        
        /// <summary>
        /// Event-based form: returns at once, and the supported-info array arrives later through
        /// GetSubmissionSupportedInfoCompleted.
        /// </summary>
        public void GetSubmissionSupportedInfoAsync(string submissionMethod, object userState) {
            if ((this.onBeginGetSubmissionSupportedInfoDelegate == null)) {
                this.onBeginGetSubmissionSupportedInfoDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSubmissionSupportedInfo);
            }
            if ((this.onEndGetSubmissionSupportedInfoDelegate == null)) {
                this.onEndGetSubmissionSupportedInfoDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGetSubmissionSupportedInfo);
            }
            if ((this.onGetSubmissionSupportedInfoCompletedDelegate == null)) {
                this.onGetSubmissionSupportedInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubmissionSupportedInfoCompleted);
            }
            // A one-element argument array holding the submission method, read back at index 0 by
            // OnBeginGetSubmissionSupportedInfo.
            base.InvokeAsync(this.onBeginGetSubmissionSupportedInfoDelegate, new object[] {
                        submissionMethod}, this.onEndGetSubmissionSupportedInfoDelegate, this.onGetSubmissionSupportedInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that passes the account type, the amount due and the e-payment ID to the
        /// service and returns its fee as a decimal; the fee is computed by the service, not here.
        /// </summary>
        public decimal GetConvenienceFee(AccountType accountType, decimal totalDue, int epaymentID) {
            return base.Channel.GetConvenienceFee(accountType, totalDue, epaymentID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConvenienceFee(AccountType accountType, decimal totalDue, int epaymentID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConvenienceFee(accountType, totalDue, epaymentID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal EndGetConvenienceFee(System.IAsyncResult result) {
            return base.Channel.EndGetConvenienceFee(result);
        }
        
        /// <summary>
        /// Unpacks the three boxed arguments in the order account type, total due, e-payment ID.
        /// </summary>
        private System.IAsyncResult OnBeginGetConvenienceFee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // An enum value boxed in the array is unboxed back to AccountType; this works only
            // because the Async method stored an AccountType at index 0.
            GALVADORCommon.GALVADORWebServiceSpace.AccountType accountType = ((GALVADORCommon.GALVADORWebServiceSpace.AccountType)(inValues[0]));
            // Unboxing needs the exact type: index 1 must hold a boxed decimal, so an int or
            // double placed there would throw InvalidCastException instead of converting.
            decimal totalDue = ((decimal)(inValues[1]));
            int epaymentID = ((int)(inValues[2]));
            return this.BeginGetConvenienceFee(accountType, totalDue, epaymentID, callback, asyncState);
        }
        
        private object[] OnEndGetConvenienceFee(System.IAsyncResult result) {
            // The decimal fee is boxed into a one-element results array, which
            // GetConvenienceFeeCompletedEventArgs reads back.
            decimal retVal = this.EndGetConvenienceFee(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetConvenienceFeeCompleted on the caller's synchronization context; with no
        /// subscriber the fee is dropped.
        /// </summary>
        private void OnGetConvenienceFeeCompleted(object state) {
            if ((this.GetConvenienceFeeCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConvenienceFeeCompleted(this, new GetConvenienceFeeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void GetConvenienceFeeAsync(AccountType accountType, decimal totalDue, int epaymentID) {
            this.GetConvenienceFeeAsync(accountType, totalDue, epaymentID, null);
        }
        
        /// <summary>
        /// Event-based fee lookup; the delegates are created once per client and reused for later
        /// fee requests.
        /// </summary>
        public void GetConvenienceFeeAsync(AccountType accountType, decimal totalDue, int epaymentID, object userState) {
            if ((this.onBeginGetConvenienceFeeDelegate == null)) {
                this.onBeginGetConvenienceFeeDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetConvenienceFee);
            }
            if ((this.onEndGetConvenienceFeeDelegate == null)) {
                this.onEndGetConvenienceFeeDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGetConvenienceFee);
            }
            if ((this.onGetConvenienceFeeCompletedDelegate == null)) {
                this.onGetConvenienceFeeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConvenienceFeeCompleted);
            }
            // Packs accountType, totalDue and epaymentID at indices 0, 1 and 2, matching the
            // unboxing in OnBeginGetConvenienceFee.
            base.InvokeAsync(this.onBeginGetConvenienceFeeDelegate, new object[] {
                        accountType,
                        totalDue,
                        epaymentID}, this.onEndGetConvenienceFeeDelegate, this.onGetConvenienceFeeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the pattern string the service supplies for the given
        /// jurisdiction and type; the string is returned as received, and nothing here compiles or
        /// checks it.
        /// </summary>
        public string GetRegExForEIN(string jurisdiction, string type) {
            return base.Channel.GetRegExForEIN(jurisdiction, type);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegExForEIN(string jurisdiction, string type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegExForEIN(jurisdiction, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetRegExForEIN(System.IAsyncResult result) {
            return base.Channel.EndGetRegExForEIN(result);
        }
        
        /// <summary>
        /// Reads the jurisdiction from index 0 and the type from index 1 of the two-element array
        /// built in GetRegExForEINAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegExForEIN(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jurisdiction = ((string)(inValues[0]));
            string type = ((string)(inValues[1]));
            return this.BeginGetRegExForEIN(jurisdiction, type, callback, asyncState);
        }
        
        /// <summary>
        /// The pattern string, or null if the service returns none, becomes the single element of
        /// the results array.
        /// </summary>
        private object[] OnEndGetRegExForEIN(System.IAsyncResult result) {
            string retVal = this.EndGetRegExForEIN(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRegExForEINCompleted with typed arguments built from the results, error,
        /// cancelled flag and user state.
        /// </summary>
        private void OnGetRegExForEINCompleted(object state) {
            if ((this.GetRegExForEINCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRegExForEINCompleted(this, new GetRegExForEINCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void GetRegExForEINAsync(string jurisdiction, string type) {
            this.GetRegExForEINAsync(jurisdiction, type, null);
        }
        
        /// <summary>
        /// Event-based pattern lookup; the string arrives later through GetRegExForEINCompleted.
        /// </summary>
        public void GetRegExForEINAsync(string jurisdiction, string type, object userState) {
            if ((this.onBeginGetRegExForEINDelegate == null)) {
                this.onBeginGetRegExForEINDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetRegExForEIN);
            }
            if ((this.onEndGetRegExForEINDelegate == null)) {
                this.onEndGetRegExForEINDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGetRegExForEIN);
            }
            if ((this.onGetRegExForEINCompletedDelegate == null)) {
                this.onGetRegExForEINCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegExForEINCompleted);
            }
            base.InvokeAsync(this.onBeginGetRegExForEINDelegate, new object[] {
                        jurisdiction,
                        type}, this.onEndGetRegExForEINDelegate, this.onGetRegExForEINCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the workspace type, workspace ID and proposed password to the
        /// service and returns its boolean answer; the decision is made by the service.
        /// </summary>
        public bool DoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword) {
            return base.Channel.DoesAZPasswordNeedToBeChanged(sourceWorkspaceType, sourceWorkspaceID, newPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoesAZPasswordNeedToBeChanged(sourceWorkspaceType, sourceWorkspaceID, newPassword, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDoesAZPasswordNeedToBeChanged(System.IAsyncResult result) {
            return base.Channel.EndDoesAZPasswordNeedToBeChanged(result);
        }
        
        /// <summary>
        /// Unpacks workspace type (index 0), workspace ID (index 1) and new password (index 2); the
        /// ID is unboxed as int, so the array must hold a boxed int there.
        /// </summary>
        private System.IAsyncResult OnBeginDoesAZPasswordNeedToBeChanged(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sourceWorkspaceType = ((string)(inValues[0]));
            int sourceWorkspaceID = ((int)(inValues[1]));
            string newPassword = ((string)(inValues[2]));
            return this.BeginDoesAZPasswordNeedToBeChanged(sourceWorkspaceType, sourceWorkspaceID, newPassword, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the boolean answer as the sole result for
        /// DoesAZPasswordNeedToBeChangedCompletedEventArgs.
        /// </summary>
        private object[] OnEndDoesAZPasswordNeedToBeChanged(System.IAsyncResult result) {
            bool retVal = this.EndDoesAZPasswordNeedToBeChanged(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DoesAZPasswordNeedToBeChangedCompleted only when a handler is attached.
        /// </summary>
        private void OnDoesAZPasswordNeedToBeChangedCompleted(object state) {
            if ((this.DoesAZPasswordNeedToBeChangedCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.DoesAZPasswordNeedToBeChangedCompleted(this, new DoesAZPasswordNeedToBeChangedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void DoesAZPasswordNeedToBeChangedAsync(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword) {
            this.DoesAZPasswordNeedToBeChangedAsync(sourceWorkspaceType, sourceWorkspaceID, newPassword, null);
        }
        
        /// <summary>
        /// Event-based password check; the argument array must keep the order type, ID, password to
        /// match OnBeginDoesAZPasswordNeedToBeChanged.
        /// </summary>
        public void DoesAZPasswordNeedToBeChangedAsync(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword, object userState) {
            if ((this.onBeginDoesAZPasswordNeedToBeChangedDelegate == null)) {
                this.onBeginDoesAZPasswordNeedToBeChangedDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginDoesAZPasswordNeedToBeChanged);
            }
            if ((this.onEndDoesAZPasswordNeedToBeChangedDelegate == null)) {
                this.onEndDoesAZPasswordNeedToBeChangedDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndDoesAZPasswordNeedToBeChanged);
            }
            if ((this.onDoesAZPasswordNeedToBeChangedCompletedDelegate == null)) {
                this.onDoesAZPasswordNeedToBeChangedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoesAZPasswordNeedToBeChangedCompleted);
            }
            base.InvokeAsync(this.onBeginDoesAZPasswordNeedToBeChangedDelegate, new object[] {
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        newPassword}, this.onEndDoesAZPasswordNeedToBeChangedDelegate, this.onDoesAZPasswordNeedToBeChangedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no arguments that returns the service's boolean setting.
        /// </summary>
        public bool ShouldUseCanadaAutoSubmitterForGSC() {
            return base.Channel.ShouldUseCanadaAutoSubmitterForGSC();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginShouldUseCanadaAutoSubmitterForGSC(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShouldUseCanadaAutoSubmitterForGSC(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndShouldUseCanadaAutoSubmitterForGSC(System.IAsyncResult result) {
            return base.Channel.EndShouldUseCanadaAutoSubmitterForGSC(result);
        }
        
        /// <summary>
        /// The operation takes no arguments, so inValues is ignored; the Async method passes null
        /// for it.
        /// </summary>
        private System.IAsyncResult OnBeginShouldUseCanadaAutoSubmitterForGSC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginShouldUseCanadaAutoSubmitterForGSC(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the boolean setting as the single result element.
        /// </summary>
        private object[] OnEndShouldUseCanadaAutoSubmitterForGSC(System.IAsyncResult result) {
            bool retVal = this.EndShouldUseCanadaAutoSubmitterForGSC(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ShouldUseCanadaAutoSubmitterForGSCCompleted with the typed boolean result.
        /// </summary>
        private void OnShouldUseCanadaAutoSubmitterForGSCCompleted(object state) {
            if ((this.ShouldUseCanadaAutoSubmitterForGSCCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.ShouldUseCanadaAutoSubmitterForGSCCompleted(this, new ShouldUseCanadaAutoSubmitterForGSCCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void ShouldUseCanadaAutoSubmitterForGSCAsync() {
            this.ShouldUseCanadaAutoSubmitterForGSCAsync(null);
        }
        
        /// <summary>
        /// Event-based form of the parameterless query; only the user state is passed through.
        /// </summary>
        public void ShouldUseCanadaAutoSubmitterForGSCAsync(object userState) {
            if ((this.onBeginShouldUseCanadaAutoSubmitterForGSCDelegate == null)) {
                this.onBeginShouldUseCanadaAutoSubmitterForGSCDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginShouldUseCanadaAutoSubmitterForGSC);
            }
            if ((this.onEndShouldUseCanadaAutoSubmitterForGSCDelegate == null)) {
                this.onEndShouldUseCanadaAutoSubmitterForGSCDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndShouldUseCanadaAutoSubmitterForGSC);
            }
            if ((this.onShouldUseCanadaAutoSubmitterForGSCCompletedDelegate == null)) {
                this.onShouldUseCanadaAutoSubmitterForGSCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnShouldUseCanadaAutoSubmitterForGSCCompleted);
            }
            // Null is passed as the argument array because there is nothing to send, which is why
            // OnBeginShouldUseCanadaAutoSubmitterForGSC never reads inValues.
            base.InvokeAsync(this.onBeginShouldUseCanadaAutoSubmitterForGSCDelegate, null, this.onEndShouldUseCanadaAutoSubmitterForGSCDelegate, this.onShouldUseCanadaAutoSubmitterForGSCCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the service's tax rates for jurisdiction, type and subtype;
        /// effectiveDate may be null, and the null is sent on to the service as is.
        /// </summary>
        public TaxRate[] GetTaxRates(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate) {
            return base.Channel.GetTaxRates(jurisdiction, type, subType, effectiveDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTaxRates(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTaxRates(jurisdiction, type, subType, effectiveDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GALVADORCommon.GALVADORWebServiceSpace.TaxRate[] EndGetTaxRates(System.IAsyncResult result) {
            return base.Channel.EndGetTaxRates(result);
        }
        
        /// <summary>
        /// Unpacks four arguments; the first three are strings and the fourth is a nullable date.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaxRates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jurisdiction = ((string)(inValues[0]));
            string type = ((string)(inValues[1]));
            string subType = ((string)(inValues[2]));
            // A null effectiveDate boxes to a null reference, and unboxing null to
            // Nullable<DateTime> gives a value with HasValue false, so the missing date survives
            // the round trip without an exception.
            System.Nullable<System.DateTime> effectiveDate = ((System.Nullable<System.DateTime>)(inValues[3]));
            return this.BeginGetTaxRates(jurisdiction, type, subType, effectiveDate, callback, asyncState);
        }
        
        /// <summary>
        /// The TaxRate array reply is stored as Results[0].
        /// </summary>
        private object[] OnEndGetTaxRates(System.IAsyncResult result) {
            GALVADORCommon.GALVADORWebServiceSpace.TaxRate[] retVal = this.EndGetTaxRates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTaxRatesCompleted; the typed arguments expose the rate array taken from
        /// Results.
        /// </summary>
        private void OnGetTaxRatesCompleted(object state) {
            if ((this.GetTaxRatesCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTaxRatesCompleted(this, new GetTaxRatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void GetTaxRatesAsync(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate) {
            this.GetTaxRatesAsync(jurisdiction, type, subType, effectiveDate, null);
        }
        
        /// <summary>
        /// Event-based rate lookup; returns at once and delivers the rates through
        /// GetTaxRatesCompleted.
        /// </summary>
        public void GetTaxRatesAsync(string jurisdiction, string type, string subType, System.Nullable<System.DateTime> effectiveDate, object userState) {
            if ((this.onBeginGetTaxRatesDelegate == null)) {
                this.onBeginGetTaxRatesDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetTaxRates);
            }
            if ((this.onEndGetTaxRatesDelegate == null)) {
                this.onEndGetTaxRatesDelegate = new System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGetTaxRates);
            }
            if ((this.onGetTaxRatesCompletedDelegate == null)) {
                this.onGetTaxRatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaxRatesCompleted);
            }
            // Packs jurisdiction, type, subType and effectiveDate at indices 0 to 3; a date with
            // no value is stored as null and restored in OnBeginGetTaxRates.
            base.InvokeAsync(this.onBeginGetTaxRatesDelegate, new object[] {
                        jurisdiction,
                        type,
                        subType,
                        effectiveDate}, this.onEndGetTaxRatesDelegate, this.onGetTaxRatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns filing tracking records matched by the parent company ID, the
        /// caller-side company ID, the jurisdiction and the base type, as chosen by the service.
        /// </summary>
        public FilingTrackingInfo[] GetFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype) {
            return base.Channel.GetFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] EndGetFilingTrackingInfosForCompany(System.IAsyncResult result) {
            return base.Channel.EndGetFilingTrackingInfosForCompany(result);
        }
        
        /// <summary>
        /// Unpacks the parent company ID as int at index 0, then the other company ID, jurisdiction
        /// and base type as strings at indices 1 to 3.
        /// </summary>
        private System.IAsyncResult OnBeginGetFilingTrackingInfosForCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int parentCompanyID = ((int)(inValues[0]));
            string theirCompanyID = ((string)(inValues[1]));
            string jurisdiction = ((string)(inValues[2]));
            string basetype = ((string)(inValues[3]));
            return this.BeginGetFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the FilingTrackingInfo array reply as the sole result element.
        /// </summary>
        private object[] OnEndGetFilingTrackingInfosForCompany(System.IAsyncResult result) {
            GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] retVal = this.EndGetFilingTrackingInfosForCompany(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetFilingTrackingInfosForCompanyCompleted with typed arguments built from the
        /// base class results.
        /// </summary>
        private void OnGetFilingTrackingInfosForCompanyCompleted(object state) {
            if ((this.GetFilingTrackingInfosForCompanyCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFilingTrackingInfosForCompanyCompleted(this, new GetFilingTrackingInfosForCompanyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that also takes a user state, passing null for it.
        /// </summary>
        public void GetFilingTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype) {
            this.GetFilingTrackingInfosForCompanyAsync(parentCompanyID, theirCompanyID, jurisdiction, basetype, null);
        }
    }
}
