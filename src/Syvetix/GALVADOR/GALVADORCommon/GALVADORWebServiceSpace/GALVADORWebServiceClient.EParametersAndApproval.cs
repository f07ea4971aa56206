/*
 * Forwards service operations (data provider field display info, optional-parameter checks,
 * EParameter lookups, submission approval and submission totals) from a WCF client to its channel,
 * in three calling styles. Each synchronous method and each Begin/End pair passes its arguments
 * straight to base.Channel and returns whatever the channel returns. The event-based Async methods
 * go through ClientBase.InvokeAsync. It calls a private OnBegin adapter that unpacks a positional
 * object array, then an OnEnd adapter that packs the results into a new array, then a completed
 * callback that raises the operation's event. The delegates for these adapters are kept in
 * instance fields, built on first use and reused afterwards. The order of each Async argument
 * array and the indexes its OnBegin adapter reads must stay in step.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace
{
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService
    {
        /// <summary>
        /// The Advanced setting hides this from default editor member lists. The IAsyncResult
        /// returned here is the only handle for collecting the reply, and it must be handed to
        /// EndGetDataProviderFieldDisplayInfo.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataProviderFieldDisplayInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataProviderFieldDisplayInfo(callback, asyncState);
        }
        
        /// <summary>
        /// Under the Begin/End pattern, calling this before the operation has finished blocks until
        /// it does. A fault raised by the call is thrown here rather than from the Begin method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public DataProviderFieldDisplayInfo[] EndGetDataProviderFieldDisplayInfo(System.IAsyncResult result) {
            return base.Channel.EndGetDataProviderFieldDisplayInfo(result);
        }
        
        /// <summary>
        /// This operation takes no arguments, so inValues is not read.
        /// GetDataProviderFieldDisplayInfoAsync passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataProviderFieldDisplayInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDataProviderFieldDisplayInfo(callback, asyncState);
        }
        
        /// <summary>
        /// The returned array, null or empty included, becomes element 0 of a one-element object
        /// array. That is the shape InvokeAsync stores as Results for the completed event args.
        /// </summary>
        private object[] OnEndGetDataProviderFieldDisplayInfo(System.IAsyncResult result) {
            DataProviderFieldDisplayInfo[] retVal = this.EndGetDataProviderFieldDisplayInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this with state set to the InvokeAsyncCompletedEventArgs it built.
        /// When no handler is attached to the event field, the result and any Error are discarded
        /// without notice.
        /// </summary>
        private void OnGetDataProviderFieldDisplayInfoCompleted(object state) {
            if ((this.GetDataProviderFieldDisplayInfoCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed args
                // that handlers receive.
                this.GetDataProviderFieldDisplayInfoCompletedField(this, new GetDataProviderFieldDisplayInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as user state, so handlers see UserState as null and cannot tell overlapping
        /// calls apart by it.
        /// </summary>
        public void GetDataProviderFieldDisplayInfoAsync() {
            this.GetDataProviderFieldDisplayInfoAsync(null);
        }
        
        public void GetDataProviderFieldDisplayInfoAsync(object userState) {
            // The begin, end and completed delegates are created on the first call on this client
            // instance and kept in fields. Later calls reuse the same instances instead of
            // allocating new ones.
            if ((this.onBeginGetDataProviderFieldDisplayInfoDelegate == null)) {
                this.onBeginGetDataProviderFieldDisplayInfoDelegate = new BeginOperationDelegate(this.OnBeginGetDataProviderFieldDisplayInfo);
            }
            if ((this.onEndGetDataProviderFieldDisplayInfoDelegate == null)) {
                this.onEndGetDataProviderFieldDisplayInfoDelegate = new EndOperationDelegate(this.OnEndGetDataProviderFieldDisplayInfo);
            }
            if ((this.onGetDataProviderFieldDisplayInfoCompletedDelegate == null)) {
                this.onGetDataProviderFieldDisplayInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataProviderFieldDisplayInfoCompleted);
            }
            // The argument array is null because the operation has no parameters. The completed
            // delegate is a SendOrPostCallback, so InvokeAsync can post completion back through
            // the caller's synchronization context.
            base.InvokeAsync(this.onBeginGetDataProviderFieldDisplayInfoDelegate, null, this.onEndGetDataProviderFieldDisplayInfoDelegate, this.onGetDataProviderFieldDisplayInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service replies and returns its bool as is. Communication or service
        /// faults surface as exceptions from the channel call.
        /// </summary>
        public bool IsOptionalParameter(string type, string jurisdiction, string parameterName) {
            return base.Channel.IsOptionalParameter(type, jurisdiction, parameterName);
        }
        
        /// <summary>
        /// Starts the check without blocking. The three strings go to the channel unchanged, and
        /// the result is collected with EndIsOptionalParameter using the returned IAsyncResult.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsOptionalParameter(string type, string jurisdiction, string parameterName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsOptionalParameter(type, jurisdiction, parameterName, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool EndIsOptionalParameter(System.IAsyncResult result) {
            return base.Channel.EndIsOptionalParameter(result);
        }
        
        /// <summary>
        /// Reads type at index 0, jurisdiction at 1 and parameterName at 2, matching the array
        /// built in IsOptionalParameterAsync. A null placed in the array stays null after the
        /// string cast.
        /// </summary>
        private System.IAsyncResult OnBeginIsOptionalParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string parameterName = ((string)(inValues[2]));
            return this.BeginIsOptionalParameter(type, jurisdiction, parameterName, callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is boxed into element 0. A true reply becomes new object[] { true },
        /// which the completed args then expose.
        /// </summary>
        private object[] OnEndIsOptionalParameter(System.IAsyncResult result) {
            bool retVal = this.EndIsOptionalParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Called through the cached SendOrPostCallback once the end adapter has run or the call
        /// has failed. Nothing is raised when IsOptionalParameterCompletedField has no handler.
        /// </summary>
        private void OnIsOptionalParameterCompleted(object state) {
            if ((this.IsOptionalParameterCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.IsOptionalParameterCompletedField(this, new IsOptionalParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same call with a null user state.
        /// </summary>
        public void IsOptionalParameterAsync(string type, string jurisdiction, string parameterName) {
            this.IsOptionalParameterAsync(type, jurisdiction, parameterName, null);
        }
        
        public void IsOptionalParameterAsync(string type, string jurisdiction, string parameterName, object userState) {
            // Each of the three delegates is built only while its field is still null, so the
            // adapters are bound once and shared by every later IsOptionalParameterAsync call.
            if ((this.onBeginIsOptionalParameterDelegate == null)) {
                this.onBeginIsOptionalParameterDelegate = new BeginOperationDelegate(this.OnBeginIsOptionalParameter);
            }
            if ((this.onEndIsOptionalParameterDelegate == null)) {
                this.onEndIsOptionalParameterDelegate = new EndOperationDelegate(this.OnEndIsOptionalParameter);
            }
            if ((this.onIsOptionalParameterCompletedDelegate == null)) {
                this.onIsOptionalParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsOptionalParameterCompleted);
            }
            // The order type, jurisdiction, parameterName fixes the indexes 0 to 2 read back in
            // OnBeginIsOptionalParameter.
            base.InvokeAsync(this.onBeginIsOptionalParameterDelegate, new object[] {
                        type,
                        jurisdiction,
                        parameterName}, this.onEndIsOptionalParameterDelegate, this.onIsOptionalParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the array the channel returns for this type and jurisdiction pair. It takes the
        /// same two strings as GetGlobalEParameters but calls a separate operation.
        /// </summary>
        public EParameter[] GetAllEParameters(string type, string jurisdiction) {
            return base.Channel.GetAllEParameters(type, jurisdiction);
        }
        
        /// <summary>
        /// Non-blocking start of the same request. Both strings are passed on unchanged, and the
        /// returned handle must go to EndGetAllEParameters.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllEParameters(string type, string jurisdiction, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEParameters(type, jurisdiction, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public EParameter[] EndGetAllEParameters(System.IAsyncResult result) {
            return base.Channel.EndGetAllEParameters(result);
        }
        
        /// <summary>
        /// Two strings are read by position: type at 0 and jurisdiction at 1, as placed by
        /// GetAllEParametersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            return this.BeginGetAllEParameters(type, jurisdiction, callback, asyncState);
        }
        
        /// <summary>
        /// The EParameter array is wrapped as the single element of Results. A null reply gives new
        /// object[] { null } rather than a null Results array.
        /// </summary>
        private object[] OnEndGetAllEParameters(System.IAsyncResult result) {
            EParameter[] retVal = this.EndGetAllEParameters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllEParametersCompleted with the typed args only when a handler is attached;
        /// otherwise the reply is dropped.
        /// </summary>
        private void OnGetAllEParametersCompleted(object state) {
            if ((this.GetAllEParametersCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllEParametersCompletedField(this, new GetAllEParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with userState null.
        /// </summary>
        public void GetAllEParametersAsync(string type, string jurisdiction) {
            this.GetAllEParametersAsync(type, jurisdiction, null);
        }
        
        public void GetAllEParametersAsync(string type, string jurisdiction, object userState) {
            // The delegates are created lazily and cached in fields, so repeated
            // GetAllEParametersAsync calls do not allocate new ones.
            if ((this.onBeginGetAllEParametersDelegate == null)) {
                this.onBeginGetAllEParametersDelegate = new BeginOperationDelegate(this.OnBeginGetAllEParameters);
            }
            if ((this.onEndGetAllEParametersDelegate == null)) {
                this.onEndGetAllEParametersDelegate = new EndOperationDelegate(this.OnEndGetAllEParameters);
            }
            if ((this.onGetAllEParametersCompletedDelegate == null)) {
                this.onGetAllEParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEParametersCompleted);
            }
            // Index 0 holds type and index 1 holds jurisdiction, the layout
            // OnBeginGetAllEParameters unpacks.
            base.InvokeAsync(this.onBeginGetAllEParametersDelegate, new object[] {
                        type,
                        jurisdiction}, this.onEndGetAllEParametersDelegate, this.onGetAllEParametersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the channel's reply for the global set of EParameters for this type and
        /// jurisdiction. It blocks until the service answers.
        /// </summary>
        public EParameter[] GetGlobalEParameters(string type, string jurisdiction) {
            return base.Channel.GetGlobalEParameters(type, jurisdiction);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGlobalEParameters(string type, string jurisdiction, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGlobalEParameters(type, jurisdiction, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public EParameter[] EndGetGlobalEParameters(System.IAsyncResult result) {
            return base.Channel.EndGetGlobalEParameters(result);
        }
        
        /// <summary>
        /// Reads type from index 0 and jurisdiction from index 1. These positions are set by the
        /// array in GetGlobalEParametersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGlobalEParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            return this.BeginGetGlobalEParameters(type, jurisdiction, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned array as element 0 so that the completed args can read it from
        /// Results.
        /// </summary>
        private object[] OnEndGetGlobalEParameters(System.IAsyncResult result) {
            EParameter[] retVal = this.EndGetGlobalEParameters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing when GetGlobalEParametersCompletedField is null. Otherwise it converts the
        /// untyped completion state into GetGlobalEParametersCompletedEventArgs.
        /// </summary>
        private void OnGetGlobalEParametersCompleted(object state) {
            if ((this.GetGlobalEParametersCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetGlobalEParametersCompletedField(this, new GetGlobalEParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGlobalEParametersAsync(string type, string jurisdiction) {
            this.GetGlobalEParametersAsync(type, jurisdiction, null);
        }
        
        /// <summary>
        /// Follows the same lazy delegate caching as the other Async methods, then queues the call
        /// with the two strings in positional order.
        /// </summary>
        public void GetGlobalEParametersAsync(string type, string jurisdiction, object userState) {
            if ((this.onBeginGetGlobalEParametersDelegate == null)) {
                this.onBeginGetGlobalEParametersDelegate = new BeginOperationDelegate(this.OnBeginGetGlobalEParameters);
            }
            if ((this.onEndGetGlobalEParametersDelegate == null)) {
                this.onEndGetGlobalEParametersDelegate = new EndOperationDelegate(this.OnEndGetGlobalEParameters);
            }
            if ((this.onGetGlobalEParametersCompletedDelegate == null)) {
                this.onGetGlobalEParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGlobalEParametersCompleted);
            }
            base.InvokeAsync(this.onBeginGetGlobalEParametersDelegate, new object[] {
                        type,
                        jurisdiction}, this.onEndGetGlobalEParametersDelegate, this.onGetGlobalEParametersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks for one EParameter identified by type, jurisdiction and parameterName, and returns
        /// the single object the channel returns, not an array.
        /// </summary>
        public EParameter GetEParameter(string type, string jurisdiction, string parameterName) {
            return base.Channel.GetEParameter(type, jurisdiction, parameterName);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEParameter(string type, string jurisdiction, string parameterName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEParameter(type, jurisdiction, parameterName, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public EParameter EndGetEParameter(System.IAsyncResult result) {
            return base.Channel.EndGetEParameter(result);
        }
        
        /// <summary>
        /// Three strings are taken from indexes 0, 1 and 2 in the order GetEParameterAsync places
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginGetEParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string jurisdiction = ((string)(inValues[1]));
            string parameterName = ((string)(inValues[2]));
            return this.BeginGetEParameter(type, jurisdiction, parameterName, callback, asyncState);
        }
        
        /// <summary>
        /// A single EParameter, or null if the service returns none, is boxed as element 0 of
        /// Results.
        /// </summary>
        private object[] OnEndGetEParameter(System.IAsyncResult result) {
            EParameter retVal = this.EndGetEParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs after the end adapter or on failure. e.Error carries any exception from
        /// EndGetEParameter to the handler instead of throwing it here.
        /// </summary>
        private void OnGetEParameterCompleted(object state) {
            if ((this.GetEParameterCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetEParameterCompletedField(this, new GetEParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEParameterAsync(string type, string jurisdiction, string parameterName) {
            this.GetEParameterAsync(type, jurisdiction, parameterName, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then queues the call with type, jurisdiction
        /// and parameterName as array elements 0 to 2.
        /// </summary>
        public void GetEParameterAsync(string type, string jurisdiction, string parameterName, object userState) {
            if ((this.onBeginGetEParameterDelegate == null)) {
                this.onBeginGetEParameterDelegate = new BeginOperationDelegate(this.OnBeginGetEParameter);
            }
            if ((this.onEndGetEParameterDelegate == null)) {
                this.onEndGetEParameterDelegate = new EndOperationDelegate(this.OnEndGetEParameter);
            }
            if ((this.onGetEParameterCompletedDelegate == null)) {
                this.onGetEParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEParameterCompleted);
            }
            base.InvokeAsync(this.onBeginGetEParameterDelegate, new object[] {
                        type,
                        jurisdiction,
                        parameterName}, this.onEndGetEParameterDelegate, this.onGetEParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking approval call. The service reply sets waitingForUserToApproveSpouse and
        /// spouseAtlasID through the out parameters, and the string it returns is passed back as
        /// is.
        /// </summary>
        public string ApproveForGALVADORBuildAndSubmission(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency) {
            return base.Channel.ApproveForGALVADORBuildAndSubmission(out waitingForUserToApproveSpouse, out spouseAtlasID, submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency);
        }
        
        /// <summary>
        /// The Begin form takes only the twelve input values. The spouse wait flag and spouse ID
        /// come back only through the out parameters of EndApproveForGALVADORBuildAndSubmission.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginApproveForGALVADORBuildAndSubmission(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApproveForGALVADORBuildAndSubmission(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by the Begin method: it returns the string reply and assigns
        /// both out parameters from it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndApproveForGALVADORBuildAndSubmission(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, System.IAsyncResult result) {
            return base.Channel.EndApproveForGALVADORBuildAndSubmission(out waitingForUserToApproveSpouse, out spouseAtlasID, result);
        }
        
        /// <summary>
        /// Each value is read back from inValues by position, so indexes 0 to 11 must keep matching
        /// the order of the array built in ApproveForGALVADORBuildAndSubmissionAsync. Adding or
        /// reordering a parameter means changing both places together, or a cast here throws
        /// InvalidCastException at run time.
        /// </summary>
        private System.IAsyncResult OnBeginApproveForGALVADORBuildAndSubmission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SubmissionType submissionType = ((SubmissionType)(inValues[0]));
            // Unboxing needs the boxed value to be exactly int. A long or short stored in this
            // slot would throw InvalidCastException rather than convert.
            int atlasID = ((int)(inValues[1]));
            SourceWorkspaceType sourceWorkspaceType = ((SourceWorkspaceType)(inValues[2]));
            int sourceWorkspaceID = ((int)(inValues[3]));
            int sourceWorkspaceHistoryID = ((int)(inValues[4]));
            System.DateTime reportingDate = ((System.DateTime)(inValues[5]));
            System.DateTime reportingPeriodStartDate = ((System.DateTime)(inValues[6]));
            System.DateTime reportingPeriodEndDate = ((System.DateTime)(inValues[7]));
            // A null slot unboxes to a Nullable<DateTime> with no value. So an absent scheduled
            // submission date passed to the Async method reaches the service as null.
            System.Nullable<System.DateTime> scheduledSubmissionDate = ((System.Nullable<System.DateTime>)(inValues[8]));
            string approvedProcess = ((string)(inValues[9]));
            string approvedHost = ((string)(inValues[10]));
            string paymentFrequency = ((string)(inValues[11]));
            return this.BeginApproveForGALVADORBuildAndSubmission(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, callback, asyncState);
        }
        
        private object[] OnEndApproveForGALVADORBuildAndSubmission(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), here false and 0. These values
            // only give the locals definite assignment before the out call overwrites them.
            bool waitingForUserToApproveSpouse = this.GetDefaultValueForInitialization<bool>();
            int spouseAtlasID = this.GetDefaultValueForInitialization<int>();
            string retVal = this.EndApproveForGALVADORBuildAndSubmission(out waitingForUserToApproveSpouse, out spouseAtlasID, result);
            // Results order is the spouse flag at 0, the spouse ID at 1 and the returned string at
            // 2. A reply with waiting true, spouse ID 42 and string s becomes { true, 42, s }.
            return new object[] {
                    waitingForUserToApproveSpouse,
                    spouseAtlasID,
                    retVal};
        }
        
        /// <summary>
        /// The typed completed args wrap the three-element Results array built in
        /// OnEndApproveForGALVADORBuildAndSubmission.
        /// </summary>
        private void OnApproveForGALVADORBuildAndSubmissionCompleted(object state) {
            // When no handler is attached, the approval reply and its spouse values are dropped
            // and nothing else records them.
            if ((this.ApproveForGALVADORBuildAndSubmissionCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ApproveForGALVADORBuildAndSubmissionCompletedField(this, new ApproveForGALVADORBuildAndSubmissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes all twelve values on with a null user state.
        /// </summary>
        public void ApproveForGALVADORBuildAndSubmissionAsync(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency) {
            this.ApproveForGALVADORBuildAndSubmissionAsync(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, null);
        }
        
        /// <summary>
        /// This call returns at once. The approval outcome, the spouse wait flag and the spouse ID
        /// are delivered only through ApproveForGALVADORBuildAndSubmissionCompleted.
        /// </summary>
        public void ApproveForGALVADORBuildAndSubmissionAsync(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, object userState) {
            // Each delegate field is filled once per client instance and then reused for every
            // later approval queued through this method.
            if ((this.onBeginApproveForGALVADORBuildAndSubmissionDelegate == null)) {
                this.onBeginApproveForGALVADORBuildAndSubmissionDelegate = new BeginOperationDelegate(this.OnBeginApproveForGALVADORBuildAndSubmission);
            }
            if ((this.onEndApproveForGALVADORBuildAndSubmissionDelegate == null)) {
                this.onEndApproveForGALVADORBuildAndSubmissionDelegate = new EndOperationDelegate(this.OnEndApproveForGALVADORBuildAndSubmission);
            }
            if ((this.onApproveForGALVADORBuildAndSubmissionCompletedDelegate == null)) {
                this.onApproveForGALVADORBuildAndSubmissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnApproveForGALVADORBuildAndSubmissionCompleted);
            }
            // The array order here defines the indexes that OnBeginApproveForGALVADORBuildAndSubmission
            // reads. DateTime and enum values are boxed into this array when the call is queued.
            base.InvokeAsync(this.onBeginApproveForGALVADORBuildAndSubmissionDelegate, new object[] {
                        submissionType,
                        atlasID,
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        sourceWorkspaceHistoryID,
                        reportingDate,
                        reportingPeriodStartDate,
                        reportingPeriodEndDate,
                        scheduledSubmissionDate,
                        approvedProcess,
                        approvedHost,
                        paymentFrequency}, this.onEndApproveForGALVADORBuildAndSubmissionDelegate, this.onApproveForGALVADORBuildAndSubmissionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This differs from ApproveForGALVADORBuildAndSubmission only by the trailing isTest flag sent
        /// to the service.
        /// </summary>
        public string ApproveForGALVADORBuildAndSubmission2(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, bool isTest) {
            // Blocks until the service answers. isTest is sent as the last input argument, and
            // both out parameters are filled from the reply before returning.
            return base.Channel.ApproveForGALVADORBuildAndSubmission2(out waitingForUserToApproveSpouse, out spouseAtlasID, submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, isTest);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginApproveForGALVADORBuildAndSubmission2(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, bool isTest, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. isTest is passed to the channel between
            // paymentFrequency and the callback.
            return base.Channel.BeginApproveForGALVADORBuildAndSubmission2(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, isTest, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndApproveForGALVADORBuildAndSubmission2(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, System.IAsyncResult result) {
            // Ends a call started by BeginApproveForGALVADORBuildAndSubmission2. It has the same
            // out parameters and string result as the first approval End method.
            return base.Channel.EndApproveForGALVADORBuildAndSubmission2(out waitingForUserToApproveSpouse, out spouseAtlasID, result);
        }
        
        /// <summary>
        /// Same layout as the first approve call, plus isTest at index 12. The array built in
        /// ApproveForGALVADORBuildAndSubmission2Async must keep that position.
        /// </summary>
        private System.IAsyncResult OnBeginApproveForGALVADORBuildAndSubmission2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SubmissionType submissionType = ((SubmissionType)(inValues[0]));
            int atlasID = ((int)(inValues[1]));
            SourceWorkspaceType sourceWorkspaceType = ((SourceWorkspaceType)(inValues[2]));
            int sourceWorkspaceID = ((int)(inValues[3]));
            int sourceWorkspaceHistoryID = ((int)(inValues[4]));
            System.DateTime reportingDate = ((System.DateTime)(inValues[5]));
            System.DateTime reportingPeriodStartDate = ((System.DateTime)(inValues[6]));
            System.DateTime reportingPeriodEndDate = ((System.DateTime)(inValues[7]));
            System.Nullable<System.DateTime> scheduledSubmissionDate = ((System.Nullable<System.DateTime>)(inValues[8]));
            string approvedProcess = ((string)(inValues[9]));
            string approvedHost = ((string)(inValues[10]));
            string paymentFrequency = ((string)(inValues[11]));
            // The cast needs a boxed bool in slot 12. An array one element short would throw
            // IndexOutOfRangeException here.
            bool isTest = ((bool)(inValues[12]));
            return this.BeginApproveForGALVADORBuildAndSubmission2(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, isTest, callback, asyncState);
        }
        
        /// <summary>
        /// As with the first approval call, false and 0 act only as initial values. The End call
        /// overwrites both through its out parameters.
        /// </summary>
        private object[] OnEndApproveForGALVADORBuildAndSubmission2(System.IAsyncResult result) {
            bool waitingForUserToApproveSpouse = this.GetDefaultValueForInitialization<bool>();
            int spouseAtlasID = this.GetDefaultValueForInitialization<int>();
            string retVal = this.EndApproveForGALVADORBuildAndSubmission2(out waitingForUserToApproveSpouse, out spouseAtlasID, result);
            // Packs { waiting flag, spouse ID, string reply } in that order. The typed args for
            // the second approval operation receive this array as Results.
            return new object[] {
                    waitingForUserToApproveSpouse,
                    spouseAtlasID,
                    retVal};
        }
        
        /// <summary>
        /// The typed completed args wrap the three-element Results array built in
        /// OnEndApproveForGALVADORBuildAndSubmission2.
        /// </summary>
        private void OnApproveForGALVADORBuildAndSubmission2Completed(object state) {
            // Raises the event of the second approval operation only; a handler attached to the
            // first approval's event does not see these replies.
            if ((this.ApproveForGALVADORBuildAndSubmission2CompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ApproveForGALVADORBuildAndSubmission2CompletedField(this, new ApproveForGALVADORBuildAndSubmission2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the full overload with isTest kept and userState null.
        /// </summary>
        public void ApproveForGALVADORBuildAndSubmission2Async(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, bool isTest) {
            this.ApproveForGALVADORBuildAndSubmission2Async(submissionType, atlasID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, scheduledSubmissionDate, approvedProcess, approvedHost, paymentFrequency, isTest, null);
        }
        
        /// <summary>
        /// This behaves like ApproveForGALVADORBuildAndSubmissionAsync, but raises
        /// ApproveForGALVADORBuildAndSubmission2Completed and forwards isTest.
        /// </summary>
        public void ApproveForGALVADORBuildAndSubmission2Async(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, System.DateTime reportingDate, System.DateTime reportingPeriodStartDate, System.DateTime reportingPeriodEndDate, System.Nullable<System.DateTime> scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency, bool isTest, object userState) {
            // Uses its own set of delegate fields, separate from those of the first approval call.
            // Both operations can be queued on one client without sharing adapters.
            if ((this.onBeginApproveForGALVADORBuildAndSubmission2Delegate == null)) {
                this.onBeginApproveForGALVADORBuildAndSubmission2Delegate = new BeginOperationDelegate(this.OnBeginApproveForGALVADORBuildAndSubmission2);
            }
            if ((this.onEndApproveForGALVADORBuildAndSubmission2Delegate == null)) {
                this.onEndApproveForGALVADORBuildAndSubmission2Delegate = new EndOperationDelegate(this.OnEndApproveForGALVADORBuildAndSubmission2);
            }
            if ((this.onApproveForGALVADORBuildAndSubmission2CompletedDelegate == null)) {
                this.onApproveForGALVADORBuildAndSubmission2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnApproveForGALVADORBuildAndSubmission2Completed);
            }
            // The array order here defines the indexes that
            // OnBeginApproveForGALVADORBuildAndSubmission2 reads, with isTest last at index 12.
            base.InvokeAsync(this.onBeginApproveForGALVADORBuildAndSubmission2Delegate, new object[] {
                        submissionType,
                        atlasID,
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        sourceWorkspaceHistoryID,
                        reportingDate,
                        reportingPeriodStartDate,
                        reportingPeriodEndDate,
                        scheduledSubmissionDate,
                        approvedProcess,
                        approvedHost,
                        paymentFrequency,
                        isTest}, this.onEndApproveForGALVADORBuildAndSubmission2Delegate, this.onApproveForGALVADORBuildAndSubmission2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the SubmissionTotal array the channel gives for one
        /// submission ID.
        /// </summary>
        public SubmissionTotal[] GetSubmissionTotalsBySubmissionID(int submissionID) {
            return base.Channel.GetSubmissionTotalsBySubmissionID(submissionID);
        }
        
        /// <summary>
        /// Non-blocking start for the totals lookup. The int ID is passed on unchanged, and the
        /// handle must go to EndGetSubmissionTotalsBySubmissionID.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubmissionTotalsBySubmissionID(int submissionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubmissionTotalsBySubmissionID(submissionID, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SubmissionTotal[] EndGetSubmissionTotalsBySubmissionID(System.IAsyncResult result) {
            return base.Channel.EndGetSubmissionTotalsBySubmissionID(result);
        }
        
        /// <summary>
        /// The ID is read from index 0 and must be a boxed int. A boxed value of another numeric
        /// type fails the unboxing cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubmissionTotalsBySubmissionID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            return this.BeginGetSubmissionTotalsBySubmissionID(submissionID, callback, asyncState);
        }
        
        /// <summary>
        /// The totals array becomes the only element of Results, for example new object[] { totals
        /// }.
        /// </summary>
        private object[] OnEndGetSubmissionTotalsBySubmissionID(System.IAsyncResult result) {
            SubmissionTotal[] retVal = this.EndGetSubmissionTotalsBySubmissionID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the completion state into GetSubmissionTotalsBySubmissionIDCompletedEventArgs
        /// and raises the event only when a handler is attached.
        /// </summary>
        private void OnGetSubmissionTotalsBySubmissionIDCompleted(object state) {
            if ((this.GetSubmissionTotalsBySubmissionIDCompletedField != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSubmissionTotalsBySubmissionIDCompletedField(this, new GetSubmissionTotalsBySubmissionIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload taking a user state and passes null, so the completed handler
        /// sees UserState as null.
        /// </summary>
        public void GetSubmissionTotalsBySubmissionIDAsync(int submissionID) {
            this.GetSubmissionTotalsBySubmissionIDAsync(submissionID, null);
        }
    }
}
