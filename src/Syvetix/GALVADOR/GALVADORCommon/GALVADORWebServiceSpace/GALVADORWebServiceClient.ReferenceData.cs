/*
 * Exposes the GALVADORWebService lookup and reference-data operations on the WCF client in up to
 * three styles each: a blocking call, a Begin/End pair, and an event-based Async method. Blocking
 * and Begin/End members forward straight to base.Channel. Each Async method builds three delegates
 * on first use, caches them in instance fields, and hands them to ClientBase.InvokeAsync.
 * InvokeAsync calls the OnBegin adapter to unpack arguments and start the Begin call, then the
 * OnEnd adapter to wrap the result in an object array, then the OnCompleted adapter, which raises
 * the matching Completed event if anyone subscribed.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
    
        /// <summary>
        /// Finishes an asynchronous fetch of the payment-frequency list. The IAsyncResult passed in
        /// must be the one returned by the matching Begin call on this client, and any fault or
        /// communication error from the call is thrown here rather than at Begin. The attribute
        /// hides the member from IntelliSense by default, which steers callers toward the
        /// event-based GetAllEPaymentFrequenciesAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentFrequencyInfo[] EndGetAllEPaymentFrequencies(System.IAsyncResult result) {
            return base.Channel.EndGetAllEPaymentFrequencies(result);
        }
        /// <summary>
        /// Adapter with the BeginOperationDelegate signature. The operation takes no arguments, so
        /// GetAllEPaymentFrequenciesAsync passes null for inValues and this method never reads it;
        /// only the callback and state that InvokeAsync supplies are forwarded.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEPaymentFrequencies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllEPaymentFrequencies(callback, asyncState);
        }
        /// <summary>
        /// Adapter with the EndOperationDelegate signature, called by InvokeAsync once the Begin
        /// call completes. The single return value is placed at index 0 of a new array, and that
        /// array becomes e.Results. An exception from the End call is caught by InvokeAsync and
        /// reported as e.Error instead of reaching the caller.
        /// </summary>
        private object[] OnEndGetAllEPaymentFrequencies(System.IAsyncResult result) {
            PaymentFrequencyInfo[] retVal = this.EndGetAllEPaymentFrequencies(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when the
        /// call started, so in a UI application the handlers run on the thread that called
        /// GetAllEPaymentFrequenciesAsync. The state argument is the InvokeAsyncCompletedEventArgs
        /// that ClientBase built for this call.
        /// </summary>
        private void OnGetAllEPaymentFrequenciesCompleted(object state) {
            // With no subscriber the finished call goes nowhere: its result and any error are
            // discarded without being observed.
            if ((this.GetAllEPaymentFrequenciesCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are handed to the operation-specific
                // args type unchanged, so the array built in OnEndGetAllEPaymentFrequencies
                // reaches the handler as it was returned.
                this.GetAllEPaymentFrequenciesCompleted(this, new GetAllEPaymentFrequenciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state, so handlers see null in UserState and cannot use
        /// it to tell overlapping calls apart.
        /// </summary>
        public void GetAllEPaymentFrequenciesAsync() {
            this.GetAllEPaymentFrequenciesAsync(null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives only through GetAllEPaymentFrequenciesCompleted.
        /// userState comes back unchanged in the event args, so a caller with several requests in
        /// flight can pass a distinct object per request and match each completion to its request.
        /// </summary>
        public void GetAllEPaymentFrequenciesAsync(object userState) {
            // Each of the three delegates is created only while its field is still null, so the
            // first call pays for construction and later calls reuse the same objects.
            if ((this.onBeginGetAllEPaymentFrequenciesDelegate == null)) {
                this.onBeginGetAllEPaymentFrequenciesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllEPaymentFrequencies);
            }
            if ((this.onEndGetAllEPaymentFrequenciesDelegate == null)) {
                this.onEndGetAllEPaymentFrequenciesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllEPaymentFrequencies);
            }
            if ((this.onGetAllEPaymentFrequenciesCompletedDelegate == null)) {
                this.onGetAllEPaymentFrequenciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEPaymentFrequenciesCompleted);
            }
            // The null argument array fits the parameterless operation. The delegate order is
            // fixed by InvokeAsync: begin, then end, then the completion callback, followed by the
            // caller's state.
            base.InvokeAsync(this.onBeginGetAllEPaymentFrequenciesDelegate, null, this.onEndGetAllEPaymentFrequenciesDelegate, this.onGetAllEPaymentFrequenciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits for the reply, and faults or communication
        /// errors are thrown directly to the caller. The submission identifier is sent as given,
        /// and the string the service returns is passed back without processing.
        /// </summary>
        public string GetHTMLForSYSADEXHistory(string friendlySubmissionID) {
            return base.Channel.GetHTMLForSYSADEXHistory(friendlySubmissionID);
        }
        
        /// <summary>
        /// Starts the HTML-history request and returns at once. The callback fires when the reply
        /// is ready, and asyncState comes back as IAsyncResult.AsyncState; the caller must then
        /// pass the returned IAsyncResult to EndGetHTMLForSYSADEXHistory to get the string or the
        /// error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHTMLForSYSADEXHistory(string friendlySubmissionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHTMLForSYSADEXHistory(friendlySubmissionID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request started by BeginGetHTMLForSYSADEXHistory. Calling it before
        /// completion blocks until the reply arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetHTMLForSYSADEXHistory(System.IAsyncResult result) {
            return base.Channel.EndGetHTMLForSYSADEXHistory(result);
        }
        
        private System.IAsyncResult OnBeginGetHTMLForSYSADEXHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The index must match the position used when the argument array is built in
            // GetHTMLForSYSADEXHistoryAsync. Element 0 is the only argument.
            string friendlySubmissionID = ((string)(inValues[0]));
            return this.BeginGetHTMLForSYSADEXHistory(friendlySubmissionID, callback, asyncState);
        }
        
        /// <summary>
        /// Runs on completion of the Begin call and turns the string reply into the one-element
        /// result array; a failed call throws from EndGetHTMLForSYSADEXHistory and the array is
        /// never built.
        /// </summary>
        private object[] OnEndGetHTMLForSYSADEXHistory(System.IAsyncResult result) {
            string retVal = this.EndGetHTMLForSYSADEXHistory(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same shape as the other completion adapters; only the event and the args type differ.
        /// Handlers should check e.Error and e.Cancelled before reading the result.
        /// </summary>
        private void OnGetHTMLForSYSADEXHistoryCompleted(object state) {
            if ((this.GetHTMLForSYSADEXHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHTMLForSYSADEXHistoryCompleted(this, new GetHTMLForSYSADEXHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that supplies a null user state.
        /// </summary>
        public void GetHTMLForSYSADEXHistoryAsync(string friendlySubmissionID) {
            this.GetHTMLForSYSADEXHistoryAsync(friendlySubmissionID, null);
        }
        
        /// <summary>
        /// The three cached delegates belong to this operation alone, so calls to different
        /// operations never share begin, end or completion delegates.
        /// </summary>
        public void GetHTMLForSYSADEXHistoryAsync(string friendlySubmissionID, object userState) {
            if ((this.onBeginGetHTMLForSYSADEXHistoryDelegate == null)) {
                this.onBeginGetHTMLForSYSADEXHistoryDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetHTMLForSYSADEXHistory);
            }
            if ((this.onEndGetHTMLForSYSADEXHistoryDelegate == null)) {
                this.onEndGetHTMLForSYSADEXHistoryDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetHTMLForSYSADEXHistory);
            }
            if ((this.onGetHTMLForSYSADEXHistoryCompletedDelegate == null)) {
                this.onGetHTMLForSYSADEXHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHTMLForSYSADEXHistoryCompleted);
            }
            // The argument travels as element 0 of this array until OnBeginGetHTMLForSYSADEXHistory
            // unpacks it. Adding a parameter means changing the packing and the unpacking
            // together.
            base.InvokeAsync(this.onBeginGetHTMLForSYSADEXHistoryDelegate, new object[] {
                        friendlySubmissionID}, this.onEndGetHTMLForSYSADEXHistoryDelegate, this.onGetHTMLForSYSADEXHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the full agency list in one request with no filter or paging parameter; the
        /// array is returned exactly as the reply is deserialized.
        /// </summary>
        public AgencyInfo[] GetAllAgencies() {
            return base.Channel.GetAllAgencies();
        }
        
        /// <summary>
        /// Asynchronous start of the agency fetch; pair it with EndGetAllAgencies using the
        /// IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAgencies(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAgencies(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AgencyInfo[] EndGetAllAgencies(System.IAsyncResult result) {
            return base.Channel.EndGetAllAgencies(result);
        }
        
        /// <summary>
        /// inValues is ignored because GetAllAgenciesAsync passes null; callback and asyncState
        /// come from InvokeAsync and must be forwarded so that ClientBase learns when the call
        /// finishes.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllAgencies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllAgencies(callback, asyncState);
        }
        
        /// <summary>
        /// The agency array is the lone element of the result array, at index 0.
        /// </summary>
        private object[] OnEndGetAllAgencies(System.IAsyncResult result) {
            AgencyInfo[] retVal = this.EndGetAllAgencies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No subscriber means the agency list and any error are dropped silently.
        /// </summary>
        private void OnGetAllAgenciesCompleted(object state) {
            if ((this.GetAllAgenciesCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAgenciesCompleted(this, new GetAllAgenciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the agency fetch with a null user state.
        /// </summary>
        public void GetAllAgenciesAsync() {
            this.GetAllAgenciesAsync(null);
        }
        
        /// <summary>
        /// Nothing is returned; subscribe to GetAllAgenciesCompleted before calling, because a
        /// handler attached after completion is not called for an earlier request.
        /// </summary>
        public void GetAllAgenciesAsync(object userState) {
            if ((this.onBeginGetAllAgenciesDelegate == null)) {
                this.onBeginGetAllAgenciesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllAgencies);
            }
            if ((this.onEndGetAllAgenciesDelegate == null)) {
                this.onEndGetAllAgenciesDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllAgencies);
            }
            if ((this.onGetAllAgenciesCompletedDelegate == null)) {
                this.onGetAllAgenciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAgenciesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAgenciesDelegate, null, this.onEndGetAllAgenciesDelegate, this.onGetAllAgenciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of every jurisdiction record; like the other parameterless lookups, the
        /// client passes no arguments and returns the reply unchanged.
        /// </summary>
        public JurisdictionInfo[] GetAllJurisdictions() {
            return base.Channel.GetAllJurisdictions();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllJurisdictions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllJurisdictions(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public JurisdictionInfo[] EndGetAllJurisdictions(System.IAsyncResult result) {
            return base.Channel.EndGetAllJurisdictions(result);
        }
        
        /// <summary>
        /// The null inValues from GetAllJurisdictionsAsync is not touched; only callback and
        /// asyncState pass through to BeginGetAllJurisdictions.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllJurisdictions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllJurisdictions(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the jurisdiction array as element 0 of the result array passed on to the completed
        /// event.
        /// </summary>
        private object[] OnEndGetAllJurisdictions(System.IAsyncResult result) {
            JurisdictionInfo[] retVal = this.EndGetAllJurisdictions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllJurisdictionsCompleted on the captured synchronization context, if at least
        /// one handler is attached.
        /// </summary>
        private void OnGetAllJurisdictionsCompleted(object state) {
            if ((this.GetAllJurisdictionsCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllJurisdictionsCompleted(this, new GetAllJurisdictionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllJurisdictionsAsync() {
            this.GetAllJurisdictionsAsync(null);
        }
        
        /// <summary>
        /// Builds the jurisdiction delegates lazily, then starts the call with a null argument
        /// array since the operation has no parameters.
        /// </summary>
        public void GetAllJurisdictionsAsync(object userState) {
            if ((this.onBeginGetAllJurisdictionsDelegate == null)) {
                this.onBeginGetAllJurisdictionsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllJurisdictions);
            }
            if ((this.onEndGetAllJurisdictionsDelegate == null)) {
                this.onEndGetAllJurisdictionsDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllJurisdictions);
            }
            if ((this.onGetAllJurisdictionsCompletedDelegate == null)) {
                this.onGetAllJurisdictionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllJurisdictionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllJurisdictionsDelegate, null, this.onEndGetAllJurisdictionsDelegate, this.onGetAllJurisdictionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the holiday list, with the same no-argument contract as GetAllAgencies
        /// and GetAllJurisdictions.
        /// </summary>
        public HolidayInfo[] GetAllHolidays() {
            return base.Channel.GetAllHolidays();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllHolidays(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllHolidays(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HolidayInfo[] EndGetAllHolidays(System.IAsyncResult result) {
            return base.Channel.EndGetAllHolidays(result);
        }
        
        /// <summary>
        /// Ignores inValues for the same reason as the other parameterless adapters:
        /// GetAllHolidaysAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllHolidays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllHolidays(callback, asyncState);
        }
        
        private object[] OnEndGetAllHolidays(System.IAsyncResult result) {
            HolidayInfo[] retVal = this.EndGetAllHolidays(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Errors from the holiday fetch surface here only as e.Error on the event args; with no
        /// subscriber they are lost.
        /// </summary>
        private void OnGetAllHolidaysCompleted(object state) {
            if ((this.GetAllHolidaysCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllHolidaysCompleted(this, new GetAllHolidaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllHolidaysAsync() {
            this.GetAllHolidaysAsync(null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations, then InvokeAsync with a null argument
        /// array.
        /// </summary>
        public void GetAllHolidaysAsync(object userState) {
            if ((this.onBeginGetAllHolidaysDelegate == null)) {
                this.onBeginGetAllHolidaysDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAllHolidays);
            }
            if ((this.onEndGetAllHolidaysDelegate == null)) {
                this.onEndGetAllHolidaysDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAllHolidays);
            }
            if ((this.onGetAllHolidaysCompletedDelegate == null)) {
                this.onGetAllHolidaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllHolidaysCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllHolidaysDelegate, null, this.onEndGetAllHolidaysDelegate, this.onGetAllHolidaysCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of one filing record by its integer ID, returned as the FilingInfo the
        /// service sends back.
        /// </summary>
        public FilingInfo GetAtlasEFiling(int atlasID) {
            return base.Channel.GetAtlasEFiling(atlasID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAtlasEFiling(int atlasID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAtlasEFiling(atlasID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FilingInfo EndGetAtlasEFiling(System.IAsyncResult result) {
            return base.Channel.EndGetAtlasEFiling(result);
        }
        
        /// <summary>
        /// Unboxing requires element 0 to be a boxed int. GetAtlasEFilingAsync guarantees this by
        /// packing its int parameter; a boxed long, for example, would throw InvalidCastException
        /// at this cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetAtlasEFiling(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int atlasID = ((int)(inValues[0]));
            return this.BeginGetAtlasEFiling(atlasID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single FilingInfo result as element 0 of the array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetAtlasEFiling(System.IAsyncResult result) {
            FilingInfo retVal = this.EndGetAtlasEFiling(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAtlasEFilingCompleted(object state) {
            if ((this.GetAtlasEFilingCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAtlasEFilingCompleted(this, new GetAtlasEFilingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAtlasEFilingAsync(int atlasID) {
            this.GetAtlasEFilingAsync(atlasID, null);
        }
        
        /// <summary>
        /// atlasID is boxed into a one-element array here and unboxed as int in
        /// OnBeginGetAtlasEFiling.
        /// </summary>
        public void GetAtlasEFilingAsync(int atlasID, object userState) {
            if ((this.onBeginGetAtlasEFilingDelegate == null)) {
                this.onBeginGetAtlasEFilingDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAtlasEFiling);
            }
            if ((this.onEndGetAtlasEFilingDelegate == null)) {
                this.onEndGetAtlasEFilingDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAtlasEFiling);
            }
            if ((this.onGetAtlasEFilingCompletedDelegate == null)) {
                this.onGetAtlasEFilingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAtlasEFilingCompleted);
            }
            base.InvokeAsync(this.onBeginGetAtlasEFilingDelegate, new object[] {
                        atlasID}, this.onEndGetAtlasEFilingDelegate, this.onGetAtlasEFilingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of one payment record by its integer ID; the ID parameter is handled the
        /// same way as in GetAtlasEFiling.
        /// </summary>
        public PaymentInfo GetAtlasEPayment(int atlasID) {
            return base.Channel.GetAtlasEPayment(atlasID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAtlasEPayment(int atlasID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAtlasEPayment(atlasID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentInfo EndGetAtlasEPayment(System.IAsyncResult result) {
            return base.Channel.EndGetAtlasEPayment(result);
        }
        
        /// <summary>
        /// Same unboxing rule as OnBeginGetAtlasEFiling: element 0 must be the boxed int packed by
        /// GetAtlasEPaymentAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAtlasEPayment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int atlasID = ((int)(inValues[0]));
            return this.BeginGetAtlasEPayment(atlasID, callback, asyncState);
        }
        
        private object[] OnEndGetAtlasEPayment(System.IAsyncResult result) {
            PaymentInfo retVal = this.EndGetAtlasEPayment(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAtlasEPaymentCompleted(object state) {
            if ((this.GetAtlasEPaymentCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAtlasEPaymentCompleted(this, new GetAtlasEPaymentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAtlasEPaymentAsync(int atlasID) {
            this.GetAtlasEPaymentAsync(atlasID, null);
        }
        
        /// <summary>
        /// The filing and payment lookups keep separate delegate fields and separate Completed
        /// events, so an EFiling handler never receives a payment result.
        /// </summary>
        public void GetAtlasEPaymentAsync(int atlasID, object userState) {
            if ((this.onBeginGetAtlasEPaymentDelegate == null)) {
                this.onBeginGetAtlasEPaymentDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetAtlasEPayment);
            }
            if ((this.onEndGetAtlasEPaymentDelegate == null)) {
                this.onEndGetAtlasEPaymentDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetAtlasEPayment);
            }
            if ((this.onGetAtlasEPaymentCompletedDelegate == null)) {
                this.onGetAtlasEPaymentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAtlasEPaymentCompleted);
            }
            base.InvokeAsync(this.onBeginGetAtlasEPaymentDelegate, new object[] {
                        atlasID}, this.onEndGetAtlasEPaymentDelegate, this.onGetAtlasEPaymentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an array of old local records in one request and returns the array of mapping
        /// records the service produces; the client does no pairing or ordering of its own.
        /// </summary>
        public GALVADOROldToNewLocalMappingInfo[] GetOldToNewLocalCodeConversionMapping(GALVADOROldLocalMuni[] oldLocalMuni) {
            return base.Channel.GetOldToNewLocalCodeConversionMapping(oldLocalMuni);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOldToNewLocalCodeConversionMapping(GALVADOROldLocalMuni[] oldLocalMuni, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOldToNewLocalCodeConversionMapping(oldLocalMuni, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GALVADOROldToNewLocalMappingInfo[] EndGetOldToNewLocalCodeConversionMapping(System.IAsyncResult result) {
            return base.Channel.EndGetOldToNewLocalCodeConversionMapping(result);
        }
        
        private System.IAsyncResult OnBeginGetOldToNewLocalCodeConversionMapping(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null reference casts to the array type without error, so a null oldLocalMuni
            // passes through to BeginGetOldToNewLocalCodeConversionMapping as null.
            GALVADOROldLocalMuni[] oldLocalMuni = ((GALVADOROldLocalMuni[])(inValues[0]));
            return this.BeginGetOldToNewLocalCodeConversionMapping(oldLocalMuni, callback, asyncState);
        }
        
        private object[] OnEndGetOldToNewLocalCodeConversionMapping(System.IAsyncResult result) {
            GALVADOROldToNewLocalMappingInfo[] retVal = this.EndGetOldToNewLocalCodeConversionMapping(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOldToNewLocalCodeConversionMappingCompleted(object state) {
            if ((this.GetOldToNewLocalCodeConversionMappingCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOldToNewLocalCodeConversionMappingCompleted(this, new GetOldToNewLocalCodeConversionMappingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOldToNewLocalCodeConversionMappingAsync(GALVADOROldLocalMuni[] oldLocalMuni) {
            this.GetOldToNewLocalCodeConversionMappingAsync(oldLocalMuni, null);
        }
        
        /// <summary>
        /// The whole array travels as one element of the argument array; it is not spread across
        /// several elements.
        /// </summary>
        public void GetOldToNewLocalCodeConversionMappingAsync(GALVADOROldLocalMuni[] oldLocalMuni, object userState) {
            if ((this.onBeginGetOldToNewLocalCodeConversionMappingDelegate == null)) {
                this.onBeginGetOldToNewLocalCodeConversionMappingDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetOldToNewLocalCodeConversionMapping);
            }
            if ((this.onEndGetOldToNewLocalCodeConversionMappingDelegate == null)) {
                this.onEndGetOldToNewLocalCodeConversionMappingDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetOldToNewLocalCodeConversionMapping);
            }
            if ((this.onGetOldToNewLocalCodeConversionMappingCompletedDelegate == null)) {
                this.onGetOldToNewLocalCodeConversionMappingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOldToNewLocalCodeConversionMappingCompleted);
            }
            base.InvokeAsync(this.onBeginGetOldToNewLocalCodeConversionMappingDelegate, new object[] {
                        oldLocalMuni}, this.onEndGetOldToNewLocalCodeConversionMappingDelegate, this.onGetOldToNewLocalCodeConversionMappingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a batch of PSD code strings and returns the reporting records the service sends
        /// back.
        /// </summary>
        public PSDReportingInfo[] GetPSDReportingInfos(string[] PSDCodes) {
            return base.Channel.GetPSDReportingInfos(PSDCodes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPSDReportingInfos(string[] PSDCodes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPSDReportingInfos(PSDCodes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PSDReportingInfo[] EndGetPSDReportingInfos(System.IAsyncResult result) {
            return base.Channel.EndGetPSDReportingInfos(result);
        }
        
        private System.IAsyncResult OnBeginGetPSDReportingInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Element 0 holds the entire string array that GetPSDReportingInfosAsync packed; the
            // cast also accepts null.
            string[] PSDCodes = ((string[])(inValues[0]));
            return this.BeginGetPSDReportingInfos(PSDCodes, callback, asyncState);
        }
        
        private object[] OnEndGetPSDReportingInfos(System.IAsyncResult result) {
            PSDReportingInfo[] retVal = this.EndGetPSDReportingInfos(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPSDReportingInfosCompleted(object state) {
            if ((this.GetPSDReportingInfosCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPSDReportingInfosCompleted(this, new GetPSDReportingInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPSDReportingInfosAsync(string[] PSDCodes) {
            this.GetPSDReportingInfosAsync(PSDCodes, null);
        }
        
        /// <summary>
        /// Same pattern as the other single-argument operations: the string array is packed as
        /// element 0 and unpacked in OnBeginGetPSDReportingInfos.
        /// </summary>
        public void GetPSDReportingInfosAsync(string[] PSDCodes, object userState) {
            if ((this.onBeginGetPSDReportingInfosDelegate == null)) {
                this.onBeginGetPSDReportingInfosDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetPSDReportingInfos);
            }
            if ((this.onEndGetPSDReportingInfosDelegate == null)) {
                this.onEndGetPSDReportingInfosDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetPSDReportingInfos);
            }
            if ((this.onGetPSDReportingInfosCompletedDelegate == null)) {
                this.onGetPSDReportingInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPSDReportingInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetPSDReportingInfosDelegate, new object[] {
                        PSDCodes}, this.onEndGetPSDReportingInfosDelegate, this.onGetPSDReportingInfosCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one jurisdiction string and returns the name string from the reply; no trimming or
        /// case change is applied on the client.
        /// </summary>
        public string GetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction) {
            return base.Channel.GetLocalJurisdictionNameFromLocalJurisdiction(jurisdiction);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLocalJurisdictionNameFromLocalJurisdiction(jurisdiction, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetLocalJurisdictionNameFromLocalJurisdiction(System.IAsyncResult result) {
            return base.Channel.EndGetLocalJurisdictionNameFromLocalJurisdiction(result);
        }
        
        /// <summary>
        /// Element 0 is the jurisdiction string packed by
        /// GetLocalJurisdictionNameFromLocalJurisdictionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetLocalJurisdictionNameFromLocalJurisdiction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jurisdiction = ((string)(inValues[0]));
            return this.BeginGetLocalJurisdictionNameFromLocalJurisdiction(jurisdiction, callback, asyncState);
        }
        
        private object[] OnEndGetLocalJurisdictionNameFromLocalJurisdiction(System.IAsyncResult result) {
            string retVal = this.EndGetLocalJurisdictionNameFromLocalJurisdiction(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLocalJurisdictionNameFromLocalJurisdictionCompleted(object state) {
            if ((this.GetLocalJurisdictionNameFromLocalJurisdictionCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLocalJurisdictionNameFromLocalJurisdictionCompleted(this, new GetLocalJurisdictionNameFromLocalJurisdictionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLocalJurisdictionNameFromLocalJurisdictionAsync(string jurisdiction) {
            this.GetLocalJurisdictionNameFromLocalJurisdictionAsync(jurisdiction, null);
        }
        
        /// <summary>
        /// Builds this operation's three delegates on first use, then starts the call with the
        /// jurisdiction string as element 0 of the argument array.
        /// </summary>
        public void GetLocalJurisdictionNameFromLocalJurisdictionAsync(string jurisdiction, object userState) {
            if ((this.onBeginGetLocalJurisdictionNameFromLocalJurisdictionDelegate == null)) {
                this.onBeginGetLocalJurisdictionNameFromLocalJurisdictionDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetLocalJurisdictionNameFromLocalJurisdiction);
            }
            if ((this.onEndGetLocalJurisdictionNameFromLocalJurisdictionDelegate == null)) {
                this.onEndGetLocalJurisdictionNameFromLocalJurisdictionDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetLocalJurisdictionNameFromLocalJurisdiction);
            }
            if ((this.onGetLocalJurisdictionNameFromLocalJurisdictionCompletedDelegate == null)) {
                this.onGetLocalJurisdictionNameFromLocalJurisdictionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLocalJurisdictionNameFromLocalJurisdictionCompleted);
            }
            base.InvokeAsync(this.onBeginGetLocalJurisdictionNameFromLocalJurisdictionDelegate, new object[] {
                        jurisdiction}, this.onEndGetLocalJurisdictionNameFromLocalJurisdictionDelegate, this.onGetLocalJurisdictionNameFromLocalJurisdictionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the filing type string and returns the control code string from the reply,
        /// blocking the calling thread until it arrives.
        /// </summary>
        public string GetTransmitterControlCode(string filingType) {
            return base.Channel.GetTransmitterControlCode(filingType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTransmitterControlCode(string filingType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTransmitterControlCode(filingType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetTransmitterControlCode(System.IAsyncResult result) {
            return base.Channel.EndGetTransmitterControlCode(result);
        }
        
        /// <summary>
        /// Element 0 is the filing type string that the Async overload packed.
        /// </summary>
        private System.IAsyncResult OnBeginGetTransmitterControlCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filingType = ((string)(inValues[0]));
            return this.BeginGetTransmitterControlCode(filingType, callback, asyncState);
        }
        
        private object[] OnEndGetTransmitterControlCode(System.IAsyncResult result) {
            string retVal = this.EndGetTransmitterControlCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTransmitterControlCodeCompleted with the code, error, cancel flag and user
        /// state from InvokeAsync.
        /// </summary>
        private void OnGetTransmitterControlCodeCompleted(object state) {
            if ((this.GetTransmitterControlCodeCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTransmitterControlCodeCompleted(this, new GetTransmitterControlCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the two-argument overload with a null user state.
        /// </summary>
        public void GetTransmitterControlCodeAsync(string filingType) {
            this.GetTransmitterControlCodeAsync(filingType, null);
        }
    }
}
