/*
 * Wraps remote calls on the service contract in a client proxy. Each operation can be called in
 * three ways, and all three reach the same channel. The plain method forwards its arguments to
 * base.Channel and blocks until the reply arrives. The Begin/End pair uses the channel's
 * IAsyncResult pattern. The XxxAsync method packs the arguments into an object array and hands it
 * to ClientBase.InvokeAsync, which unpacks it through the private OnBeginXxx, collects the reply
 * through OnEndXxx, and posts OnXxxCompleted to raise the XxxCompleted event. The per-operation
 * delegate fields are the only shared state; each is built on the first Async call and reused
 * after that.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;

    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        /// <summary>
        /// Blocks the calling thread until the service replies, then returns the service's string
        /// unchanged. A service fault or a transport failure comes out of the channel here as an
        /// exception, never as a return value. The argument order puts atlasID before
        /// parentCompanyID and reportingDate before the period dates; InsertSubmissionRowAsBuilt
        /// uses a different order.
        /// </summary>
        public string CacheBuildResultsFromValidation(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC) {
            return base.Channel.CacheBuildResultsFromValidation(totals, submissionType, atlasID, parentCompanyID, contactID, theirCompanyID, companyName, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, syvetixDueDateUTC);
        }
        
        /// <summary>
        /// Starts the same call without blocking. The channel invokes callback once the reply or a
        /// failure is in. The returned IAsyncResult must then go to
        /// EndCacheBuildResultsFromValidation on this client to get the string. The Advanced
        /// browsable state only hides the method from default editor completion lists; it can still
        /// be called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCacheBuildResultsFromValidation(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCacheBuildResultsFromValidation(totals, submissionType, atlasID, parentCompanyID, contactID, theirCompanyID, companyName, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, syvetixDueDateUTC, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginCacheBuildResultsFromValidation. If the reply has not
        /// arrived yet, it blocks until it does, and an exception from the remote call is rethrown
        /// here. Each Begin therefore needs a matching End before its result or failure can be
        /// seen.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCacheBuildResultsFromValidation(System.IAsyncResult result) {
            return base.Channel.EndCacheBuildResultsFromValidation(result);
        }
        
        /// <summary>
        /// Unpacks the 14 values in exactly the order CacheBuildResultsFromValidationAsync packed
        /// them: totals at 0 through syvetixDueDateUTC at 13. The value-type slots (2–4, 8–9,
        /// 10–13) are unboxed, so a null or mistyped entry there throws. The reference slots accept
        /// null and pass it on to the service unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginCacheBuildResultsFromValidation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SubmissionTotal[] totals = ((SubmissionTotal[])(inValues[0]));
            string submissionType = ((string)(inValues[1]));
            int atlasID = ((int)(inValues[2]));
            int parentCompanyID = ((int)(inValues[3]));
            int contactID = ((int)(inValues[4]));
            string theirCompanyID = ((string)(inValues[5]));
            string companyName = ((string)(inValues[6]));
            string sourceWorkspaceType = ((string)(inValues[7]));
            int sourceWorkspaceID = ((int)(inValues[8]));
            int sourceWorkspaceHistoryID = ((int)(inValues[9]));
            System.DateTime reportingDate = ((System.DateTime)(inValues[10]));
            System.DateTime reportingPeriodStartDate = ((System.DateTime)(inValues[11]));
            System.DateTime reportingPeriodEndDate = ((System.DateTime)(inValues[12]));
            System.DateTime syvetixDueDateUTC = ((System.DateTime)(inValues[13]));
            return this.BeginCacheBuildResultsFromValidation(totals, submissionType, atlasID, parentCompanyID, contactID, theirCompanyID, companyName, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, syvetixDueDateUTC, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase calls this when the InvokeAsync call finishes. The string becomes the only
        /// element of an array that ClientBase stores as the completion's Results. If
        /// EndCacheBuildResultsFromValidation throws, ClientBase records the exception as the
        /// completion's Error instead of letting it escape.
        /// </summary>
        private object[] OnEndCacheBuildResultsFromValidation(System.IAsyncResult result) {
            string retVal = this.EndCacheBuildResultsFromValidation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this through the synchronization context it captured when InvokeAsync
        /// started. In a UI application it therefore runs on the thread that made the Async call.
        /// The state argument is the InvokeAsyncCompletedEventArgs that ClientBase built, which is
        /// why the cast holds. With no subscriber attached, both the result and any error are
        /// dropped without a trace.
        /// </summary>
        private void OnCacheBuildResultsFromValidationCompleted(object state) {
            if ((this.CacheBuildResultsFromValidationCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation's own args
                // type. Handlers receive the same userState object that was passed to
                // CacheBuildResultsFromValidationAsync.
                this.CacheBuildResultsFromValidationCompleted(this, new CacheBuildResultsFromValidationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. If several of these calls are in flight at once, handlers
        /// cannot tell the completions apart by UserState.
        /// </summary>
        public void CacheBuildResultsFromValidationAsync(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC) {
            this.CacheBuildResultsFromValidationAsync(totals, submissionType, atlasID, parentCompanyID, contactID, theirCompanyID, companyName, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, syvetixDueDateUTC, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives only through
        /// CacheBuildResultsFromValidationCompleted. A handler must be attached by the time the
        /// completion is raised, or the reply is lost.
        /// </summary>
        public void CacheBuildResultsFromValidationAsync(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime syvetixDueDateUTC, object userState) {
            // The three delegate fields are created on the first call and reused by every later
            // call on this client instance, so no new delegates are built per call. They are bound
            // to this instance's private On* methods.
            if ((this.onBeginCacheBuildResultsFromValidationDelegate == null)) {
                this.onBeginCacheBuildResultsFromValidationDelegate = new BeginOperationDelegate(this.OnBeginCacheBuildResultsFromValidation);
            }
            if ((this.onEndCacheBuildResultsFromValidationDelegate == null)) {
                this.onEndCacheBuildResultsFromValidationDelegate = new EndOperationDelegate(this.OnEndCacheBuildResultsFromValidation);
            }
            if ((this.onCacheBuildResultsFromValidationCompletedDelegate == null)) {
                this.onCacheBuildResultsFromValidationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCacheBuildResultsFromValidationCompleted);
            }
            // This element order is the contract with OnBeginCacheBuildResultsFromValidation;
            // moving or inserting an element shifts every later index. The int and DateTime
            // arguments are boxed here and unboxed there. For example, atlasID travels as element
            // 2 and is read back from inValues[2].
            base.InvokeAsync(this.onBeginCacheBuildResultsFromValidationDelegate, new object[] {
                        totals,
                        submissionType,
                        atlasID,
                        parentCompanyID,
                        contactID,
                        theirCompanyID,
                        companyName,
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        sourceWorkspaceHistoryID,
                        reportingDate,
                        reportingPeriodStartDate,
                        reportingPeriodEndDate,
                        syvetixDueDateUTC}, this.onEndCacheBuildResultsFromValidationDelegate, this.onCacheBuildResultsFromValidationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same data as CacheBuildResultsFromValidation, plus submissionParameters, files
        /// and isTest, but in a different order. Here parentCompanyID comes before contactID and
        /// atlasID, and reportingDate follows both period dates and precedes dueDate. Many
        /// neighbouring parameters share the int or DateTime type, so passing them in the other
        /// method's order still compiles and sends swapped values.
        /// </summary>
        public string InsertSubmissionRowAsBuilt(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest) {
            return base.Channel.InsertSubmissionRowAsBuilt(totals, submissionParameters, files, submissionType, parentCompanyID, theirCompanyID, companyName, contactID, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingPeriodStartDate, reportingPeriodEndDate, reportingDate, dueDate, isTest);
        }
        
        /// <summary>
        /// Starts the insert without blocking. The string result and any failure are only available
        /// by passing the returned IAsyncResult to EndInsertSubmissionRowAsBuilt.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertSubmissionRowAsBuilt(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertSubmissionRowAsBuilt(totals, submissionParameters, files, submissionType, parentCompanyID, theirCompanyID, companyName, contactID, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingPeriodStartDate, reportingPeriodEndDate, reportingDate, dueDate, isTest, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the insert started by BeginInsertSubmissionRowAsBuilt completes, then
        /// returns its string or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndInsertSubmissionRowAsBuilt(System.IAsyncResult result) {
            return base.Channel.EndInsertSubmissionRowAsBuilt(result);
        }
        
        /// <summary>
        /// Reads the seventeen slots in the order InsertSubmissionRowAsBuiltAsync packed them.
        /// Slots 4, 7, 8, 10 and 11 are unboxed to int, 12 to 15 to DateTime, and 16 to bool. A
        /// null in any of those throws NullReferenceException, and a boxed value of another type
        /// throws InvalidCastException. Slots 0 to 3, 5, 6 and 9 are reference casts, so null
        /// passes through to the service.
        /// </summary>
        private System.IAsyncResult OnBeginInsertSubmissionRowAsBuilt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SubmissionTotal[] totals = ((SubmissionTotal[])(inValues[0]));
            SubmissionParameter[] submissionParameters = ((SubmissionParameter[])(inValues[1]));
            SubmissionFile[] files = ((SubmissionFile[])(inValues[2]));
            string submissionType = ((string)(inValues[3]));
            int parentCompanyID = ((int)(inValues[4]));
            string theirCompanyID = ((string)(inValues[5]));
            string companyName = ((string)(inValues[6]));
            int contactID = ((int)(inValues[7]));
            int atlasID = ((int)(inValues[8]));
            string sourceWorkspaceType = ((string)(inValues[9]));
            int sourceWorkspaceID = ((int)(inValues[10]));
            int sourceWorkspaceHistoryID = ((int)(inValues[11]));
            System.DateTime reportingPeriodStartDate = ((System.DateTime)(inValues[12]));
            System.DateTime reportingPeriodEndDate = ((System.DateTime)(inValues[13]));
            System.DateTime reportingDate = ((System.DateTime)(inValues[14]));
            System.DateTime dueDate = ((System.DateTime)(inValues[15]));
            // isTest is the last slot, index 16. An array packed with one element fewer would make
            // this read throw IndexOutOfRangeException before the service is contacted.
            bool isTest = ((bool)(inValues[16]));
            return this.BeginInsertSubmissionRowAsBuilt(totals, submissionParameters, files, submissionType, parentCompanyID, theirCompanyID, companyName, contactID, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingPeriodStartDate, reportingPeriodEndDate, reportingDate, dueDate, isTest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned string as the only element of Results, which
        /// OnInsertSubmissionRowAsBuiltCompleted hands on unchanged.
        /// </summary>
        private object[] OnEndInsertSubmissionRowAsBuilt(System.IAsyncResult result) {
            string retVal = this.EndInsertSubmissionRowAsBuilt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. It does nothing when
        /// InsertSubmissionRowAsBuiltCompleted has no subscriber, so an error from the insert then
        /// goes unobserved.
        /// </summary>
        private void OnInsertSubmissionRowAsBuiltCompleted(object state) {
            if ((this.InsertSubmissionRowAsBuiltCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertSubmissionRowAsBuiltCompleted(this, new InsertSubmissionRowAsBuiltCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState.
        /// </summary>
        public void InsertSubmissionRowAsBuiltAsync(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest) {
            this.InsertSubmissionRowAsBuiltAsync(totals, submissionParameters, files, submissionType, parentCompanyID, theirCompanyID, companyName, contactID, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingPeriodStartDate, reportingPeriodEndDate, reportingDate, dueDate, isTest, null);
        }
        
        /// <summary>
        /// Event-based form of the insert. It returns before the reply is in and reports only
        /// through InsertSubmissionRowAsBuiltCompleted.
        /// </summary>
        public void InsertSubmissionRowAsBuiltAsync(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.DateTime reportingDate, System.DateTime dueDate, bool isTest, object userState) {
            if ((this.onBeginInsertSubmissionRowAsBuiltDelegate == null)) {
                this.onBeginInsertSubmissionRowAsBuiltDelegate = new BeginOperationDelegate(this.OnBeginInsertSubmissionRowAsBuilt);
            }
            if ((this.onEndInsertSubmissionRowAsBuiltDelegate == null)) {
                this.onEndInsertSubmissionRowAsBuiltDelegate = new EndOperationDelegate(this.OnEndInsertSubmissionRowAsBuilt);
            }
            if ((this.onInsertSubmissionRowAsBuiltCompletedDelegate == null)) {
                this.onInsertSubmissionRowAsBuiltCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertSubmissionRowAsBuiltCompleted);
            }
            // These seventeen elements follow this method's parameter order, not the order used by
            // CacheBuildResultsFromValidationAsync. For example, dueDate is element 15 here and is
            // read back from inValues[15].
            base.InvokeAsync(this.onBeginInsertSubmissionRowAsBuiltDelegate, new object[] {
                        totals,
                        submissionParameters,
                        files,
                        submissionType,
                        parentCompanyID,
                        theirCompanyID,
                        companyName,
                        contactID,
                        atlasID,
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        sourceWorkspaceHistoryID,
                        reportingPeriodStartDate,
                        reportingPeriodEndDate,
                        reportingDate,
                        dueDate,
                        isTest}, this.onEndInsertSubmissionRowAsBuiltDelegate, this.onInsertSubmissionRowAsBuiltCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns nothing. It blocks until the service call completes, and any failure is thrown
        /// here.
        /// </summary>
        public void CreateInvalidSpecTicket(int parentCompanyID, int contactID, string description) {
            base.Channel.CreateInvalidSpecTicket(parentCompanyID, contactID, description);
        }
        
        /// <summary>
        /// Starts the call without blocking. Even though there is no return value,
        /// EndCreateInvalidSpecTicket must still be called to learn whether the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateInvalidSpecTicket(int parentCompanyID, int contactID, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateInvalidSpecTicket(parentCompanyID, contactID, description, callback, asyncState);
        }
        
        /// <summary>
        /// Its only effect is to wait for completion and rethrow any failure from the remote call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateInvalidSpecTicket(System.IAsyncResult result) {
            base.Channel.EndCreateInvalidSpecTicket(result);
        }
        
        /// <summary>
        /// Slots 0 and 1 are unboxed ints, and slot 2 is a string that may be null. This matches
        /// the three-element array built in CreateInvalidSpecTicketAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCreateInvalidSpecTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int parentCompanyID = ((int)(inValues[0]));
            int contactID = ((int)(inValues[1]));
            string description = ((string)(inValues[2]));
            return this.BeginCreateInvalidSpecTicket(parentCompanyID, contactID, description, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is no reply value, so the completion's Results is null.
        /// OnCreateInvalidSpecTicketCompleted never reads it.
        /// </summary>
        private object[] OnEndCreateInvalidSpecTicket(System.IAsyncResult result) {
            this.EndCreateInvalidSpecTicket(result);
            return null;
        }
        
        private void OnCreateInvalidSpecTicketCompleted(object state) {
            if ((this.CreateInvalidSpecTicketCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs, so handlers get only Error, Cancelled
                // and UserState. Checking Error is the only way a handler can learn that the call
                // failed.
                this.CreateInvalidSpecTicketCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreateInvalidSpecTicketAsync(int parentCompanyID, int contactID, string description) {
            this.CreateInvalidSpecTicketAsync(parentCompanyID, contactID, description, null);
        }
        
        /// <summary>
        /// Returns at once; success or failure is reported only through
        /// CreateInvalidSpecTicketCompleted.
        /// </summary>
        public void CreateInvalidSpecTicketAsync(int parentCompanyID, int contactID, string description, object userState) {
            if ((this.onBeginCreateInvalidSpecTicketDelegate == null)) {
                this.onBeginCreateInvalidSpecTicketDelegate = new BeginOperationDelegate(this.OnBeginCreateInvalidSpecTicket);
            }
            if ((this.onEndCreateInvalidSpecTicketDelegate == null)) {
                this.onEndCreateInvalidSpecTicketDelegate = new EndOperationDelegate(this.OnEndCreateInvalidSpecTicket);
            }
            if ((this.onCreateInvalidSpecTicketCompletedDelegate == null)) {
                this.onCreateInvalidSpecTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateInvalidSpecTicketCompleted);
            }
            // The three elements follow the parameter order, which OnBeginCreateInvalidSpecTicket
            // reads back by index.
            base.InvokeAsync(this.onBeginCreateInvalidSpecTicketDelegate, new object[] {
                        parentCompanyID,
                        contactID,
                        description}, this.onEndCreateInvalidSpecTicketDelegate, this.onCreateInvalidSpecTicketCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns the int and passes it on as is; this side does no
        /// mapping or checking of the value.
        /// </summary>
        public int GetAtlasID(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency) {
            return base.Channel.GetAtlasID(submissionType, jurisdiction, type, paymentFrequency);
        }
        
        /// <summary>
        /// Non-blocking start of the lookup; the int is obtained only through EndGetAtlasID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAtlasID(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAtlasID(submissionType, jurisdiction, type, paymentFrequency, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAtlasID(System.IAsyncResult result) {
            return base.Channel.EndGetAtlasID(result);
        }
        
        /// <summary>
        /// Slot 0 is cast to SubmissionType and slots 1 to 3 to string, in the order
        /// GetAtlasIDAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetAtlasID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SubmissionType submissionType = ((SubmissionType)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string type = ((string)(inValues[2]));
            string paymentFrequency = ((string)(inValues[3]));
            return this.BeginGetAtlasID(submissionType, jurisdiction, type, paymentFrequency, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into a one-element array, which the completion args built in
        /// OnGetAtlasIDCompleted receive as Results.
        /// </summary>
        private object[] OnEndGetAtlasID(System.IAsyncResult result) {
            int retVal = this.EndGetAtlasID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the captured context. It is skipped when no handler is attached, so the
        /// looked-up value is then discarded.
        /// </summary>
        private void OnGetAtlasIDCompleted(object state) {
            if ((this.GetAtlasIDCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAtlasIDCompleted(this, new GetAtlasIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAtlasIDAsync(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency) {
            this.GetAtlasIDAsync(submissionType, jurisdiction, type, paymentFrequency, null);
        }
        
        /// <summary>
        /// The delegates are built once per client instance and then reused. The arguments are
        /// packed in the same order that OnBeginGetAtlasID reads them.
        /// </summary>
        public void GetAtlasIDAsync(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency, object userState) {
            if ((this.onBeginGetAtlasIDDelegate == null)) {
                this.onBeginGetAtlasIDDelegate = new BeginOperationDelegate(this.OnBeginGetAtlasID);
            }
            if ((this.onEndGetAtlasIDDelegate == null)) {
                this.onEndGetAtlasIDDelegate = new EndOperationDelegate(this.OnEndGetAtlasID);
            }
            if ((this.onGetAtlasIDCompletedDelegate == null)) {
                this.onGetAtlasIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAtlasIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetAtlasIDDelegate, new object[] {
                        submissionType,
                        jurisdiction,
                        type,
                        paymentFrequency}, this.onEndGetAtlasIDDelegate, this.onGetAtlasIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the identifier and the whole byte array in one call. There is no return value, so
        /// an exception is the only sign of failure.
        /// </summary>
        public void Store94xAcknowledgement(string confirmationID, byte[] fileBytes) {
            base.Channel.Store94xAcknowledgement(confirmationID, fileBytes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStore94xAcknowledgement(string confirmationID, byte[] fileBytes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStore94xAcknowledgement(confirmationID, fileBytes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStore94xAcknowledgement(System.IAsyncResult result) {
            base.Channel.EndStore94xAcknowledgement(result);
        }
        
        /// <summary>
        /// Slot 0 is the identifier string and slot 1 the byte array. Both are reference casts, so
        /// a null in either is passed to the service as is.
        /// </summary>
        private System.IAsyncResult OnBeginStore94xAcknowledgement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string confirmationID = ((string)(inValues[0]));
            byte[] fileBytes = ((byte[])(inValues[1]));
            return this.BeginStore94xAcknowledgement(confirmationID, fileBytes, callback, asyncState);
        }
        
        /// <summary>
        /// No reply value, so Results stays null.
        /// </summary>
        private object[] OnEndStore94xAcknowledgement(System.IAsyncResult result) {
            this.EndStore94xAcknowledgement(result);
            return null;
        }
        
        private void OnStore94xAcknowledgementCompleted(object state) {
            if ((this.Store94xAcknowledgementCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers see only Error, Cancelled and UserState; no stored data comes back.
                this.Store94xAcknowledgementCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Store94xAcknowledgementAsync(string confirmationID, byte[] fileBytes) {
            this.Store94xAcknowledgementAsync(confirmationID, fileBytes, null);
        }
        
        /// <summary>
        /// The two elements must stay in the order OnBeginStore94xAcknowledgement reads them:
        /// identifier first, bytes second.
        /// </summary>
        public void Store94xAcknowledgementAsync(string confirmationID, byte[] fileBytes, object userState) {
            if ((this.onBeginStore94xAcknowledgementDelegate == null)) {
                this.onBeginStore94xAcknowledgementDelegate = new BeginOperationDelegate(this.OnBeginStore94xAcknowledgement);
            }
            if ((this.onEndStore94xAcknowledgementDelegate == null)) {
                this.onEndStore94xAcknowledgementDelegate = new EndOperationDelegate(this.OnEndStore94xAcknowledgement);
            }
            if ((this.onStore94xAcknowledgementCompletedDelegate == null)) {
                this.onStore94xAcknowledgementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStore94xAcknowledgementCompleted);
            }
            base.InvokeAsync(this.onBeginStore94xAcknowledgementDelegate, new object[] {
                        confirmationID,
                        fileBytes}, this.onEndStore94xAcknowledgementDelegate, this.onStore94xAcknowledgementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns the array for the given year.
        /// </summary>
        public Get940ReductionRatesResult[] Get940ReductionRates(int year) {
            return base.Channel.Get940ReductionRates(year);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGet940ReductionRates(int year, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet940ReductionRates(year, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Get940ReductionRatesResult[] EndGet940ReductionRates(System.IAsyncResult result) {
            return base.Channel.EndGet940ReductionRates(result);
        }
        
        private System.IAsyncResult OnBeginGet940ReductionRates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // year is unboxed from slot 0, so a null or non-int element throws before the channel
            // is used.
            int year = ((int)(inValues[0]));
            return this.BeginGet940ReductionRates(year, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array becomes one element. If the service returns three rates, Results has
        /// length 1 and its only element has length 3.
        /// </summary>
        private object[] OnEndGet940ReductionRates(System.IAsyncResult result) {
            Get940ReductionRatesResult[] retVal = this.EndGet940ReductionRates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skipped when no handler is attached; otherwise it hands the wrapped array to
        /// Get940ReductionRatesCompletedEventArgs.
        /// </summary>
        private void OnGet940ReductionRatesCompleted(object state) {
            if ((this.Get940ReductionRatesCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.Get940ReductionRatesCompleted(this, new Get940ReductionRatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get940ReductionRatesAsync(int year) {
            this.Get940ReductionRatesAsync(year, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then starts the call with year as the
        /// only packed element.
        /// </summary>
        public void Get940ReductionRatesAsync(int year, object userState) {
            if ((this.onBeginGet940ReductionRatesDelegate == null)) {
                this.onBeginGet940ReductionRatesDelegate = new BeginOperationDelegate(this.OnBeginGet940ReductionRates);
            }
            if ((this.onEndGet940ReductionRatesDelegate == null)) {
                this.onEndGet940ReductionRatesDelegate = new EndOperationDelegate(this.OnEndGet940ReductionRates);
            }
            if ((this.onGet940ReductionRatesCompletedDelegate == null)) {
                this.onGet940ReductionRatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet940ReductionRatesCompleted);
            }
            base.InvokeAsync(this.onBeginGet940ReductionRatesDelegate, new object[] {
                        year}, this.onEndGet940ReductionRatesDelegate, this.onGet940ReductionRatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns the byte array stored under agencyConfirmationID.
        /// </summary>
        public byte[] Get94xAcknowledgement(string agencyConfirmationID) {
            return base.Channel.Get94xAcknowledgement(agencyConfirmationID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGet94xAcknowledgement(string agencyConfirmationID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet94xAcknowledgement(agencyConfirmationID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGet94xAcknowledgement(System.IAsyncResult result) {
            return base.Channel.EndGet94xAcknowledgement(result);
        }
        
        /// <summary>
        /// The single slot is a string cast, so null passes through to the service.
        /// </summary>
        private System.IAsyncResult OnBeginGet94xAcknowledgement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string agencyConfirmationID = ((string)(inValues[0]));
            return this.BeginGet94xAcknowledgement(agencyConfirmationID, callback, asyncState);
        }
        
        private object[] OnEndGet94xAcknowledgement(System.IAsyncResult result) {
            // The byte array is wrapped as one element, so Results[0] is the full content, not its
            // first byte.
            byte[] retVal = this.EndGet94xAcknowledgement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured context only when Get94xAcknowledgementCompleted has a
        /// subscriber.
        /// </summary>
        private void OnGet94xAcknowledgementCompleted(object state) {
            if ((this.Get94xAcknowledgementCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.Get94xAcknowledgementCompleted(this, new Get94xAcknowledgementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get94xAcknowledgementAsync(string agencyConfirmationID) {
            this.Get94xAcknowledgementAsync(agencyConfirmationID, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and then starts the call with agencyConfirmationID as
        /// the only packed element.
        /// </summary>
        public void Get94xAcknowledgementAsync(string agencyConfirmationID, object userState) {
            if ((this.onBeginGet94xAcknowledgementDelegate == null)) {
                this.onBeginGet94xAcknowledgementDelegate = new BeginOperationDelegate(this.OnBeginGet94xAcknowledgement);
            }
            if ((this.onEndGet94xAcknowledgementDelegate == null)) {
                this.onEndGet94xAcknowledgementDelegate = new EndOperationDelegate(this.OnEndGet94xAcknowledgement);
            }
            if ((this.onGet94xAcknowledgementCompletedDelegate == null)) {
                this.onGet94xAcknowledgementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet94xAcknowledgementCompleted);
            }
            base.InvokeAsync(this.onBeginGet94xAcknowledgementDelegate, new object[] {
                        agencyConfirmationID}, this.onEndGet94xAcknowledgementDelegate, this.onGet94xAcknowledgementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the four strings in the order type, jurisdiction, name, value. They share one
        /// type, so swapped arguments compile without complaint.
        /// </summary>
        public void SaveEParameter(string type, string jurisdiction, string name, string value) {
            base.Channel.SaveEParameter(type, jurisdiction, name, value);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveEParameter(string type, string jurisdiction, string name, string value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveEParameter(type, jurisdiction, name, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveEParameter(System.IAsyncResult result) {
            base.Channel.EndSaveEParameter(result);
        }
        
        /// <summary>
        /// All four slots are strings, so no slot is unboxed and any of them may be null. The read
        /// order must match the parameter order of SaveEParameter.
        /// </summary>
        private System.IAsyncResult OnBeginSaveEParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            string value = ((string)(inValues[3]));
            return this.BeginSaveEParameter(type, jurisdiction, name, value, callback, asyncState);
        }
        
        /// <summary>
        /// No reply value, so Results is null.
        /// </summary>
        private object[] OnEndSaveEParameter(System.IAsyncResult result) {
            this.EndSaveEParameter(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs; handlers learn of a failure only through Error.
        /// </summary>
        private void OnSaveEParameterCompleted(object state) {
            if ((this.SaveEParameterCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveEParameterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the SaveEParameterAsync overload that takes a
        /// userState.
        /// </summary>
        public void SaveEParameterAsync(string type, string jurisdiction, string name, string value) {
            this.SaveEParameterAsync(type, jurisdiction, name, value, null);
        }
    }
}
