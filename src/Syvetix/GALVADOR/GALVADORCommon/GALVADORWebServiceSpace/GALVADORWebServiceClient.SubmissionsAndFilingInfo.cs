namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        /// <summary>
        /// The delegates are built on first use and kept in fields, so later calls reuse them.
        /// InvokeAsync runs the begin delegate with the argument array, then the end delegate. It
        /// then posts the completed callback through the synchronization context captured when the
        /// call started, so event handlers run there, for example on a UI thread.
        /// </summary>
        public void GetSubmissionTotalsBySubmissionIDAsync(int submissionID, object userState) {
            if ((this.onBeginGetSubmissionTotalsBySubmissionIDDelegate == null)) {
                this.onBeginGetSubmissionTotalsBySubmissionIDDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSubmissionTotalsBySubmissionID);
            }
            if ((this.onEndGetSubmissionTotalsBySubmissionIDDelegate == null)) {
                this.onEndGetSubmissionTotalsBySubmissionIDDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetSubmissionTotalsBySubmissionID);
            }
            if ((this.onGetSubmissionTotalsBySubmissionIDCompletedDelegate == null)) {
                this.onGetSubmissionTotalsBySubmissionIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubmissionTotalsBySubmissionIDCompleted);
            }
            // The array holds the arguments in the order that the matching OnBegin method reads
            // them by index.
            base.InvokeAsync(this.onBeginGetSubmissionTotalsBySubmissionIDDelegate, new object[] {
                        submissionID}, this.onEndGetSubmissionTotalsBySubmissionIDDelegate, this.onGetSubmissionTotalsBySubmissionIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocks until the service replies, and faults and communication errors from the
        /// channel propagate to the caller. Once a communication failure faults the channel, every
        /// later call on this client fails.
        /// </summary>
        public SubmissionInfo GetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID) {
            return base.Channel.GetSubmissionInfoFromFriendlySubmissionID(friendlySubmissionID);
        }
        
        /// <summary>
        /// Each Begin must be paired with exactly one End on the IAsyncResult it returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID, System.AsyncCallback callback, object asyncState) {
            // This calls the channel directly and bypasses the InvokeAsync plumbing, so no
            // synchronization context is captured. The callback runs on whatever thread completes
            // the call.
            return base.Channel.BeginGetSubmissionInfoFromFriendlySubmissionID(friendlySubmissionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubmissionInfo EndGetSubmissionInfoFromFriendlySubmissionID(System.IAsyncResult result) {
            // Errors raised while the call was in flight surface here, not in Begin.
            return base.Channel.EndGetSubmissionInfoFromFriendlySubmissionID(result);
        }
        
        /// <summary>
        /// Index 0 must hold a string or null. Any other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubmissionInfoFromFriendlySubmissionID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string friendlySubmissionID = ((string)(inValues[0]));
            return this.BeginGetSubmissionInfoFromFriendlySubmissionID(friendlySubmissionID, callback, asyncState);
        }
        
        /// <summary>
        /// The single result is wrapped in a one-element array, and the completed event args read
        /// the result from that array.
        /// </summary>
        private object[] OnEndGetSubmissionInfoFromFriendlySubmissionID(System.IAsyncResult result) {
            SubmissionInfo retVal = this.EndGetSubmissionInfoFromFriendlySubmissionID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When no handler is attached the call still runs, but its result and any error are
        /// discarded.
        /// </summary>
        private void OnGetSubmissionInfoFromFriendlySubmissionIDCompleted(object state) {
            if ((this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Error and Cancelled pass through unchanged, so a handler must check Error before
                // using the result.
                this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField(this, new GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSubmissionInfoFromFriendlySubmissionIDAsync(string friendlySubmissionID) {
            this.GetSubmissionInfoFromFriendlySubmissionIDAsync(friendlySubmissionID, null);
        }
        
        public void GetSubmissionInfoFromFriendlySubmissionIDAsync(string friendlySubmissionID, object userState) {
            // The three delegates are created once per client instance, not once per call.
            if ((this.onBeginGetSubmissionInfoFromFriendlySubmissionIDDelegate == null)) {
                this.onBeginGetSubmissionInfoFromFriendlySubmissionIDDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSubmissionInfoFromFriendlySubmissionID);
            }
            if ((this.onEndGetSubmissionInfoFromFriendlySubmissionIDDelegate == null)) {
                this.onEndGetSubmissionInfoFromFriendlySubmissionIDDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetSubmissionInfoFromFriendlySubmissionID);
            }
            if ((this.onGetSubmissionInfoFromFriendlySubmissionIDCompletedDelegate == null)) {
                this.onGetSubmissionInfoFromFriendlySubmissionIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubmissionInfoFromFriendlySubmissionIDCompleted);
            }
            // userState comes back unchanged in the completed event args, so concurrent calls can
            // be told apart by it.
            base.InvokeAsync(this.onBeginGetSubmissionInfoFromFriendlySubmissionIDDelegate, new object[] {
                        friendlySubmissionID}, this.onEndGetSubmissionInfoFromFriendlySubmissionIDDelegate, this.onGetSubmissionInfoFromFriendlySubmissionIDCompletedDelegate, userState);
        }
        
        public SubmissionInfo GetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate) {
            return base.Channel.GetSubmissionInfoFromOtherInfo(parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType, atlasID, reportingDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubmissionInfoFromOtherInfo(parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType, atlasID, reportingDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubmissionInfo EndGetSubmissionInfoFromOtherInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSubmissionInfoFromOtherInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetSubmissionInfoFromOtherInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing needs the exact boxed type. A boxed long at this index throws
            // InvalidCastException even when the value fits in an int.
            int parentCompanyID = ((int)(inValues[0]));
            string theirCompanyID = ((string)(inValues[1]));
            string sourceWorkspaceType = ((string)(inValues[2]));
            int sourceWorkspaceID = ((int)(inValues[3]));
            // sourceWorkspaceID and sourceWorkspaceHistoryID are neighbouring ints. If they are
            // swapped in the array, the casts still pass and the service receives the wrong values
            // without any error.
            int sourceWorkspaceHistoryID = ((int)(inValues[4]));
            string submissionType = ((string)(inValues[5]));
            int atlasID = ((int)(inValues[6]));
            System.DateTime reportingDate = ((System.DateTime)(inValues[7]));
            return this.BeginGetSubmissionInfoFromOtherInfo(parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType, atlasID, reportingDate, callback, asyncState);
        }
        
        private object[] OnEndGetSubmissionInfoFromOtherInfo(System.IAsyncResult result) {
            SubmissionInfo retVal = this.EndGetSubmissionInfoFromOtherInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSubmissionInfoFromOtherInfoCompleted(object state) {
            if ((this.GetSubmissionInfoFromOtherInfoCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubmissionInfoFromOtherInfoCompletedField(this, new GetSubmissionInfoFromOtherInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSubmissionInfoFromOtherInfoAsync(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate) {
            this.GetSubmissionInfoFromOtherInfoAsync(parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType, atlasID, reportingDate, null);
        }
        
        public void GetSubmissionInfoFromOtherInfoAsync(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, System.DateTime reportingDate, object userState) {
            if ((this.onBeginGetSubmissionInfoFromOtherInfoDelegate == null)) {
                this.onBeginGetSubmissionInfoFromOtherInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSubmissionInfoFromOtherInfo);
            }
            if ((this.onEndGetSubmissionInfoFromOtherInfoDelegate == null)) {
                this.onEndGetSubmissionInfoFromOtherInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetSubmissionInfoFromOtherInfo);
            }
            if ((this.onGetSubmissionInfoFromOtherInfoCompletedDelegate == null)) {
                this.onGetSubmissionInfoFromOtherInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubmissionInfoFromOtherInfoCompleted);
            }
            // Order must be parentCompanyID, theirCompanyID, sourceWorkspaceType,
            // sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType, atlasID, reportingDate.
            // This matches indices 0 to 7 as read in OnBeginGetSubmissionInfoFromOtherInfo.
            base.InvokeAsync(this.onBeginGetSubmissionInfoFromOtherInfoDelegate, new object[] {
                        parentCompanyID,
                        theirCompanyID,
                        sourceWorkspaceType,
                        sourceWorkspaceID,
                        sourceWorkspaceHistoryID,
                        submissionType,
                        atlasID,
                        reportingDate}, this.onEndGetSubmissionInfoFromOtherInfoDelegate, this.onGetSubmissionInfoFromOtherInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The service's bool is returned unchanged, and this client gives false no meaning of its
        /// own.
        /// </summary>
        public bool CancelSubmission(string friendlySubmissionID, string description) {
            return base.Channel.CancelSubmission(friendlySubmissionID, description);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelSubmission(string friendlySubmissionID, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelSubmission(friendlySubmissionID, description, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCancelSubmission(System.IAsyncResult result) {
            return base.Channel.EndCancelSubmission(result);
        }
        
        private System.IAsyncResult OnBeginCancelSubmission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string friendlySubmissionID = ((string)(inValues[0]));
            string description = ((string)(inValues[1]));
            return this.BeginCancelSubmission(friendlySubmissionID, description, callback, asyncState);
        }
        
        private object[] OnEndCancelSubmission(System.IAsyncResult result) {
            bool retVal = this.EndCancelSubmission(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelSubmissionCompleted(object state) {
            if ((this.CancelSubmissionCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelSubmissionCompletedField(this, new CancelSubmissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelSubmissionAsync(string friendlySubmissionID, string description) {
            this.CancelSubmissionAsync(friendlySubmissionID, description, null);
        }
        
        public void CancelSubmissionAsync(string friendlySubmissionID, string description, object userState) {
            if ((this.onBeginCancelSubmissionDelegate == null)) {
                this.onBeginCancelSubmissionDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginCancelSubmission);
            }
            if ((this.onEndCancelSubmissionDelegate == null)) {
                this.onEndCancelSubmissionDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndCancelSubmission);
            }
            if ((this.onCancelSubmissionCompletedDelegate == null)) {
                this.onCancelSubmissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelSubmissionCompleted);
            }
            base.InvokeAsync(this.onBeginCancelSubmissionDelegate, new object[] {
                        friendlySubmissionID,
                        description}, this.onEndCancelSubmissionDelegate, this.onCancelSubmissionCompletedDelegate, userState);
        }
        
        public LiabilitySubType[] GetLiabilitySubTypes(string fedOrState, string type) {
            return base.Channel.GetLiabilitySubTypes(fedOrState, type);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLiabilitySubTypes(string fedOrState, string type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLiabilitySubTypes(fedOrState, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LiabilitySubType[] EndGetLiabilitySubTypes(System.IAsyncResult result) {
            return base.Channel.EndGetLiabilitySubTypes(result);
        }
        
        private System.IAsyncResult OnBeginGetLiabilitySubTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string fedOrState = ((string)(inValues[0]));
            string type = ((string)(inValues[1]));
            return this.BeginGetLiabilitySubTypes(fedOrState, type, callback, asyncState);
        }
        
        private object[] OnEndGetLiabilitySubTypes(System.IAsyncResult result) {
            LiabilitySubType[] retVal = this.EndGetLiabilitySubTypes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLiabilitySubTypesCompleted(object state) {
            if ((this.GetLiabilitySubTypesCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLiabilitySubTypesCompletedField(this, new GetLiabilitySubTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLiabilitySubTypesAsync(string fedOrState, string type) {
            this.GetLiabilitySubTypesAsync(fedOrState, type, null);
        }
        
        public void GetLiabilitySubTypesAsync(string fedOrState, string type, object userState) {
            if ((this.onBeginGetLiabilitySubTypesDelegate == null)) {
                this.onBeginGetLiabilitySubTypesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetLiabilitySubTypes);
            }
            if ((this.onEndGetLiabilitySubTypesDelegate == null)) {
                this.onEndGetLiabilitySubTypesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetLiabilitySubTypes);
            }
            if ((this.onGetLiabilitySubTypesCompletedDelegate == null)) {
                this.onGetLiabilitySubTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLiabilitySubTypesCompleted);
            }
            base.InvokeAsync(this.onBeginGetLiabilitySubTypesDelegate, new object[] {
                        fedOrState,
                        type}, this.onEndGetLiabilitySubTypesDelegate, this.onGetLiabilitySubTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// All three arguments go to the service as given, and none is checked on this side.
        /// </summary>
        public Script[] GetScripts(int atlasID, string filingPaymentType, bool isMarried) {
            return base.Channel.GetScripts(atlasID, filingPaymentType, isMarried);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScripts(int atlasID, string filingPaymentType, bool isMarried, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScripts(atlasID, filingPaymentType, isMarried, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Script[] EndGetScripts(System.IAsyncResult result) {
            return base.Channel.EndGetScripts(result);
        }
        
        private System.IAsyncResult OnBeginGetScripts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int atlasID = ((int)(inValues[0]));
            string filingPaymentType = ((string)(inValues[1]));
            // This is unboxed as bool, so the array built in GetScriptsAsync must keep isMarried
            // at index 2.
            bool isMarried = ((bool)(inValues[2]));
            return this.BeginGetScripts(atlasID, filingPaymentType, isMarried, callback, asyncState);
        }
        
        private object[] OnEndGetScripts(System.IAsyncResult result) {
            Script[] retVal = this.EndGetScripts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScriptsCompleted(object state) {
            if ((this.GetScriptsCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScriptsCompletedField(this, new GetScriptsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScriptsAsync(int atlasID, string filingPaymentType, bool isMarried) {
            this.GetScriptsAsync(atlasID, filingPaymentType, isMarried, null);
        }
        
        public void GetScriptsAsync(int atlasID, string filingPaymentType, bool isMarried, object userState) {
            if ((this.onBeginGetScriptsDelegate == null)) {
                this.onBeginGetScriptsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetScripts);
            }
            if ((this.onEndGetScriptsDelegate == null)) {
                this.onEndGetScriptsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetScripts);
            }
            if ((this.onGetScriptsCompletedDelegate == null)) {
                this.onGetScriptsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScriptsCompleted);
            }
            base.InvokeAsync(this.onBeginGetScriptsDelegate, new object[] {
                        atlasID,
                        filingPaymentType,
                        isMarried}, this.onEndGetScriptsDelegate, this.onGetScriptsCompletedDelegate, userState);
        }
        
        public FilingInfo GetFilingInfo(int efilingID) {
            return base.Channel.GetFilingInfo(efilingID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFilingInfo(int efilingID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilingInfo(efilingID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FilingInfo EndGetFilingInfo(System.IAsyncResult result) {
            return base.Channel.EndGetFilingInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetFilingInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int efilingID = ((int)(inValues[0]));
            return this.BeginGetFilingInfo(efilingID, callback, asyncState);
        }
        
        private object[] OnEndGetFilingInfo(System.IAsyncResult result) {
            FilingInfo retVal = this.EndGetFilingInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFilingInfoCompleted(object state) {
            if ((this.GetFilingInfoCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFilingInfoCompletedField(this, new GetFilingInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFilingInfoAsync(int efilingID) {
            this.GetFilingInfoAsync(efilingID, null);
        }
        
        public void GetFilingInfoAsync(int efilingID, object userState) {
            if ((this.onBeginGetFilingInfoDelegate == null)) {
                this.onBeginGetFilingInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetFilingInfo);
            }
            if ((this.onEndGetFilingInfoDelegate == null)) {
                this.onEndGetFilingInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetFilingInfo);
            }
            if ((this.onGetFilingInfoCompletedDelegate == null)) {
                this.onGetFilingInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilingInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetFilingInfoDelegate, new object[] {
                        efilingID}, this.onEndGetFilingInfoDelegate, this.onGetFilingInfoCompletedDelegate, userState);
        }
        
        public MediaFilingSubmissionInfo[] GetMediaFilingSubmissionInfo() {
            return base.Channel.GetMediaFilingSubmissionInfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMediaFilingSubmissionInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMediaFilingSubmissionInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MediaFilingSubmissionInfo[] EndGetMediaFilingSubmissionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetMediaFilingSubmissionInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetMediaFilingSubmissionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetMediaFilingSubmissionInfo(callback, asyncState);
        }
        
        private object[] OnEndGetMediaFilingSubmissionInfo(System.IAsyncResult result) {
            MediaFilingSubmissionInfo[] retVal = this.EndGetMediaFilingSubmissionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMediaFilingSubmissionInfoCompleted(object state) {
            if ((this.GetMediaFilingSubmissionInfoCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMediaFilingSubmissionInfoCompletedField(this, new GetMediaFilingSubmissionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMediaFilingSubmissionInfoAsync() {
            this.GetMediaFilingSubmissionInfoAsync(null);
        }
        
        public void GetMediaFilingSubmissionInfoAsync(object userState) {
            if ((this.onBeginGetMediaFilingSubmissionInfoDelegate == null)) {
                this.onBeginGetMediaFilingSubmissionInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetMediaFilingSubmissionInfo);
            }
            if ((this.onEndGetMediaFilingSubmissionInfoDelegate == null)) {
                this.onEndGetMediaFilingSubmissionInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetMediaFilingSubmissionInfo);
            }
            if ((this.onGetMediaFilingSubmissionInfoCompletedDelegate == null)) {
                this.onGetMediaFilingSubmissionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMediaFilingSubmissionInfoCompleted);
            }
            // Passing null in place of an argument array works only because
            // OnBeginGetMediaFilingSubmissionInfo never reads inValues.
            base.InvokeAsync(this.onBeginGetMediaFilingSubmissionInfoDelegate, null, this.onEndGetMediaFilingSubmissionInfoDelegate, this.onGetMediaFilingSubmissionInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Nothing comes back from this operation, but a fault from the service still throws here.
        /// </summary>
        public void UpdateBuiltMarriedSubmissions(int husbandSubmissionID, int wifeSubmissionID) {
            base.Channel.UpdateBuiltMarriedSubmissions(husbandSubmissionID, wifeSubmissionID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateBuiltMarriedSubmissions(int husbandSubmissionID, int wifeSubmissionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateBuiltMarriedSubmissions(husbandSubmissionID, wifeSubmissionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateBuiltMarriedSubmissions(System.IAsyncResult result) {
            base.Channel.EndUpdateBuiltMarriedSubmissions(result);
        }
        
        private System.IAsyncResult OnBeginUpdateBuiltMarriedSubmissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // husbandSubmissionID is index 0 and wifeSubmissionID is index 1. Both are ints, so
            // the casts do not catch a swapped array.
            int husbandSubmissionID = ((int)(inValues[0]));
            int wifeSubmissionID = ((int)(inValues[1]));
            return this.BeginUpdateBuiltMarriedSubmissions(husbandSubmissionID, wifeSubmissionID, callback, asyncState);
        }
        
        /// <summary>
        /// With no return value, null is handed back in place of a result array.
        /// </summary>
        private object[] OnEndUpdateBuiltMarriedSubmissions(System.IAsyncResult result) {
            this.EndUpdateBuiltMarriedSubmissions(result);
            return null;
        }
        
        private void OnUpdateBuiltMarriedSubmissionsCompleted(object state) {
            if ((this.UpdateBuiltMarriedSubmissionsCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // The plain AsyncCompletedEventArgs is used because there is no result to carry.
                // Handlers see only Error, Cancelled and UserState.
                this.UpdateBuiltMarriedSubmissionsCompletedField(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateBuiltMarriedSubmissionsAsync(int husbandSubmissionID, int wifeSubmissionID) {
            this.UpdateBuiltMarriedSubmissionsAsync(husbandSubmissionID, wifeSubmissionID, null);
        }
        
        public void UpdateBuiltMarriedSubmissionsAsync(int husbandSubmissionID, int wifeSubmissionID, object userState) {
            if ((this.onBeginUpdateBuiltMarriedSubmissionsDelegate == null)) {
                this.onBeginUpdateBuiltMarriedSubmissionsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginUpdateBuiltMarriedSubmissions);
            }
            if ((this.onEndUpdateBuiltMarriedSubmissionsDelegate == null)) {
                this.onEndUpdateBuiltMarriedSubmissionsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndUpdateBuiltMarriedSubmissions);
            }
            if ((this.onUpdateBuiltMarriedSubmissionsCompletedDelegate == null)) {
                this.onUpdateBuiltMarriedSubmissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateBuiltMarriedSubmissionsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateBuiltMarriedSubmissionsDelegate, new object[] {
                        husbandSubmissionID,
                        wifeSubmissionID}, this.onEndUpdateBuiltMarriedSubmissionsDelegate, this.onUpdateBuiltMarriedSubmissionsCompletedDelegate, userState);
        }
        
        public PaymentInfo GetPaymentInfo(int ePaymentID) {
            return base.Channel.GetPaymentInfo(ePaymentID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPaymentInfo(int ePaymentID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPaymentInfo(ePaymentID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentInfo EndGetPaymentInfo(System.IAsyncResult result) {
            return base.Channel.EndGetPaymentInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetPaymentInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ePaymentID = ((int)(inValues[0]));
            return this.BeginGetPaymentInfo(ePaymentID, callback, asyncState);
        }
        
        private object[] OnEndGetPaymentInfo(System.IAsyncResult result) {
            PaymentInfo retVal = this.EndGetPaymentInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPaymentInfoCompleted(object state) {
            if ((this.GetPaymentInfoCompletedField != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPaymentInfoCompletedField(this, new GetPaymentInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPaymentInfoAsync(int ePaymentID) {
            this.GetPaymentInfoAsync(ePaymentID, null);
        }
        
        public void GetPaymentInfoAsync(int ePaymentID, object userState) {
            if ((this.onBeginGetPaymentInfoDelegate == null)) {
                this.onBeginGetPaymentInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetPaymentInfo);
            }
            if ((this.onEndGetPaymentInfoDelegate == null)) {
                this.onEndGetPaymentInfoDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetPaymentInfo);
            }
            if ((this.onGetPaymentInfoCompletedDelegate == null)) {
                this.onGetPaymentInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPaymentInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetPaymentInfoDelegate, new object[] {
                        ePaymentID}, this.onEndGetPaymentInfoDelegate, this.onGetPaymentInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The return type is a non-nullable decimal, so this method has no null to signal a
        /// missing wage base. Any failure arrives as an exception from the channel.
        /// </summary>
        public decimal GetWageBaseForJurisdicationAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart) {
            return base.Channel.GetWageBaseForJurisdicationAndStartDate(jurisidcation, reportingPeriodStart);
        }
    }
}
