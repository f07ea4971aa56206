/*
 * Exposes wage-base lookups, Form 940 state credit reduction rates, event logging, a marriage
 * information lookup and the storing of submission files, parameters and totals as calls on a WCF
 * client channel. Every operation has a Begin/End pair and an event-based Async form, and all but
 * the single wage-base lookup also have a blocking method; the blocking and Begin/End forms
 * forward straight to base.Channel. Each Async method packs its arguments into an object array and
 * hands ClientBase.InvokeAsync three cached delegates. The OnBegin method unpacks the array and
 * calls Begin, the OnEnd method calls End and wraps any outputs in an array, and the completion
 * method passes the outcome to the matching handler. Array positions must agree between each Async
 * method and its OnBegin method, and between each OnEnd method and the completed event arguments
 * built from e.Results.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        /// <summary>
        /// Begin half of the asynchronous pattern for the single wage-base lookup; it returns the
        /// channel's IAsyncResult unchanged, and the caller must pass that same object to
        /// EndGetWageBaseForJurisdicationAndStartDate to get the decimal. The Advanced browsable
        /// state keeps this pair out of default editor listings, so callers normally see the
        /// event-based Async form instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWageBaseForJurisdicationAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWageBaseForJurisdicationAndStartDate(jurisidcation, reportingPeriodStart, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal EndGetWageBaseForJurisdicationAndStartDate(System.IAsyncResult result) {
            return base.Channel.EndGetWageBaseForJurisdicationAndStartDate(result);
        }
        
        /// <summary>
        /// ClientBase.InvokeAsync calls this with the array built in
        /// GetWageBaseForJurisdicationAndStartDateAsync. Index 0 must hold the string and index 1 a
        /// boxed DateTime; a null or other type at index 1 makes the unboxing cast throw before any
        /// call is made.
        /// </summary>
        private System.IAsyncResult OnBeginGetWageBaseForJurisdicationAndStartDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jurisidcation = ((string)(inValues[0]));
            System.DateTime reportingPeriodStart = ((System.DateTime)(inValues[1]));
            // The callback and asyncState come from InvokeAsync, so completion of the channel call
            // flows back into InvokeAsync, which then runs the OnEnd delegate on the same
            // IAsyncResult.
            return this.BeginGetWageBaseForJurisdicationAndStartDate(jurisidcation, reportingPeriodStart, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this once the Begin call has finished. The decimal is boxed into a
        /// one-element array that becomes e.Results, so the completed event args receive the wage
        /// base at index 0.
        /// </summary>
        private object[] OnEndGetWageBaseForJurisdicationAndStartDate(System.IAsyncResult result) {
            decimal retVal = this.EndGetWageBaseForJurisdicationAndStartDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation ends, so for a
        /// call started on a thread with a SynchronizationContext, such as a UI thread, it runs
        /// back on that context.
        /// </summary>
        private void OnGetWageBaseForJurisdicationAndStartDateCompleted(object state) {
            // This lookup tests and invokes GetWageBaseForJurisdicationAndStartDateCompletedField;
            // when it is null, the result, any error and the cancelled flag are dropped without
            // being reported anywhere.
            if ((this.GetWageBaseForJurisdicationAndStartDateCompletedField != null)) {
                // The state object is the InvokeAsyncCompletedEventArgs that ClientBase builds,
                // carrying the OnEnd array as Results together with Error, Cancelled and the
                // caller's userState.
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // All four values are passed to the typed event args, with this client as sender,
                // whether or not the call failed.
                this.GetWageBaseForJurisdicationAndStartDateCompletedField(this, new GetWageBaseForJurisdicationAndStartDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so handlers of overlapping calls made through this overload
        /// cannot tell them apart by UserState.
        /// </summary>
        public void GetWageBaseForJurisdicationAndStartDateAsync(string jurisidcation, System.DateTime reportingPeriodStart) {
            this.GetWageBaseForJurisdicationAndStartDateAsync(jurisidcation, reportingPeriodStart, null);
        }

        /// <summary>
        /// The three delegates are created on the first call and kept in instance fields, so later
        /// calls reuse the same instances instead of allocating new ones.
        /// </summary>
        public void GetWageBaseForJurisdicationAndStartDateAsync(string jurisidcation, System.DateTime reportingPeriodStart, object userState) {
            if ((this.onBeginGetWageBaseForJurisdicationAndStartDateDelegate == null)) {
                this.onBeginGetWageBaseForJurisdicationAndStartDateDelegate = new BeginOperationDelegate(this.OnBeginGetWageBaseForJurisdicationAndStartDate);
            }
            if ((this.onEndGetWageBaseForJurisdicationAndStartDateDelegate == null)) {
                this.onEndGetWageBaseForJurisdicationAndStartDateDelegate = new EndOperationDelegate(this.OnEndGetWageBaseForJurisdicationAndStartDate);
            }
            if ((this.onGetWageBaseForJurisdicationAndStartDateCompletedDelegate == null)) {
                this.onGetWageBaseForJurisdicationAndStartDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWageBaseForJurisdicationAndStartDateCompleted);
            }
            // InvokeAsync returns at once; the jurisdiction goes in first and the date second,
            // matching the indexes read in OnBeginGetWageBaseForJurisdicationAndStartDate.
            base.InvokeAsync(this.onBeginGetWageBaseForJurisdicationAndStartDateDelegate, new object[] {
                        jurisidcation,
                        reportingPeriodStart}, this.onEndGetWageBaseForJurisdicationAndStartDateDelegate, this.onGetWageBaseForJurisdicationAndStartDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; the returned array holds nullable decimals, so each element may lack a
        /// value and callers must check every entry before using it.
        /// </summary>
        public System.Nullable<decimal>[] GetWageBasesForJurisdictionAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart) {
            return base.Channel.GetWageBasesForJurisdictionAndStartDate(jurisidcation, reportingPeriodStart);
        }

        /// <summary>
        /// Begin/End pair for the plural wage-base lookup, hidden from default editor listings; the
        /// nullable-decimal array comes from EndGetWageBasesForJurisdictionAndStartDate called with
        /// the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWageBasesForJurisdictionAndStartDate(string jurisidcation, System.DateTime reportingPeriodStart, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWageBasesForJurisdictionAndStartDate(jurisidcation, reportingPeriodStart, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<decimal>[] EndGetWageBasesForJurisdictionAndStartDate(System.IAsyncResult result) {
            return base.Channel.EndGetWageBasesForJurisdictionAndStartDate(result);
        }
        
        /// <summary>
        /// Uses the same two-slot layout as the single lookup, string at index 0 and boxed DateTime
        /// at index 1, as placed by GetWageBasesForJurisdictionAndStartDateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWageBasesForJurisdictionAndStartDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jurisidcation = ((string)(inValues[0]));
            System.DateTime reportingPeriodStart = ((System.DateTime)(inValues[1]));
            return this.BeginGetWageBasesForJurisdictionAndStartDate(jurisidcation, reportingPeriodStart, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array is stored as one element, so e.Results has length 1 and its index 0
        /// holds the nullable-decimal array itself, not the individual wage bases.
        /// </summary>
        private object[] OnEndGetWageBasesForJurisdictionAndStartDate(System.IAsyncResult result) {
            System.Nullable<decimal>[] retVal = this.EndGetWageBasesForJurisdictionAndStartDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Here the GetWageBasesForJurisdictionAndStartDateCompleted event is tested and raised
        /// directly; with no subscribers the outcome is discarded.
        /// </summary>
        private void OnGetWageBasesForJurisdictionAndStartDateCompleted(object state) {
            if ((this.GetWageBasesForJurisdictionAndStartDateCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWageBasesForJurisdictionAndStartDateCompleted(this, new GetWageBasesForJurisdictionAndStartDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void GetWageBasesForJurisdictionAndStartDateAsync(string jurisidcation, System.DateTime reportingPeriodStart) {
            this.GetWageBasesForJurisdictionAndStartDateAsync(jurisidcation, reportingPeriodStart, null);
        }

        /// <summary>
        /// Lazily creates and caches the begin, end and completion delegates for this operation, as
        /// the single wage-base lookup does, then starts the call.
        /// </summary>
        public void GetWageBasesForJurisdictionAndStartDateAsync(string jurisidcation, System.DateTime reportingPeriodStart, object userState) {
            if ((this.onBeginGetWageBasesForJurisdictionAndStartDateDelegate == null)) {
                this.onBeginGetWageBasesForJurisdictionAndStartDateDelegate = new BeginOperationDelegate(this.OnBeginGetWageBasesForJurisdictionAndStartDate);
            }
            if ((this.onEndGetWageBasesForJurisdictionAndStartDateDelegate == null)) {
                this.onEndGetWageBasesForJurisdictionAndStartDateDelegate = new EndOperationDelegate(this.OnEndGetWageBasesForJurisdictionAndStartDate);
            }
            if ((this.onGetWageBasesForJurisdictionAndStartDateCompletedDelegate == null)) {
                this.onGetWageBasesForJurisdictionAndStartDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWageBasesForJurisdictionAndStartDateCompleted);
            }
            // Order is jurisdiction, then date, to match
            // OnBeginGetWageBasesForJurisdictionAndStartDate.
            base.InvokeAsync(this.onBeginGetWageBasesForJurisdictionAndStartDateDelegate, new object[] {
                        jurisidcation,
                        reportingPeriodStart}, this.onEndGetWageBasesForJurisdictionAndStartDateDelegate, this.onGetWageBasesForJurisdictionAndStartDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call taking only a year and returning the Form940StateReductionRate array as
        /// received from the channel.
        /// </summary>
        public Form940StateReductionRate[] Get940StateCreditReductionRates(int year) {
            return base.Channel.Get940StateCreditReductionRates(year);
        }
        
        /// <summary>
        /// Begin/End pair for the credit reduction rates, hidden from default editor listings; the
        /// array is returned by EndGet940StateCreditReductionRates.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGet940StateCreditReductionRates(int year, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet940StateCreditReductionRates(year, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Form940StateReductionRate[] EndGet940StateCreditReductionRates(System.IAsyncResult result) {
            return base.Channel.EndGet940StateCreditReductionRates(result);
        }
        
        /// <summary>
        /// A single slot: index 0 must be a boxed int, as placed by
        /// Get940StateCreditReductionRatesAsync; a null or other type there makes the unboxing cast
        /// throw.
        /// </summary>
        private System.IAsyncResult OnBeginGet940StateCreditReductionRates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int year = ((int)(inValues[0]));
            return this.BeginGet940StateCreditReductionRates(year, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the rate array as the only element of the results, so the completed event args
        /// find it at index 0.
        /// </summary>
        private object[] OnEndGet940StateCreditReductionRates(System.IAsyncResult result) {
            Form940StateReductionRate[] retVal = this.EndGet940StateCreditReductionRates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises Get940StateCreditReductionRatesCompleted with the results, error, cancelled flag
        /// and userState; with no subscribers nothing is reported.
        /// </summary>
        private void OnGet940StateCreditReductionRatesCompleted(object state) {
            if ((this.Get940StateCreditReductionRatesCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.Get940StateCreditReductionRatesCompleted(this, new Get940StateCreditReductionRatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void Get940StateCreditReductionRatesAsync(int year) {
            this.Get940StateCreditReductionRatesAsync(year, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and starts the call with a one-element array
        /// holding the year.
        /// </summary>
        public void Get940StateCreditReductionRatesAsync(int year, object userState) {
            if ((this.onBeginGet940StateCreditReductionRatesDelegate == null)) {
                this.onBeginGet940StateCreditReductionRatesDelegate = new BeginOperationDelegate(this.OnBeginGet940StateCreditReductionRates);
            }
            if ((this.onEndGet940StateCreditReductionRatesDelegate == null)) {
                this.onEndGet940StateCreditReductionRatesDelegate = new EndOperationDelegate(this.OnEndGet940StateCreditReductionRates);
            }
            if ((this.onGet940StateCreditReductionRatesCompletedDelegate == null)) {
                this.onGet940StateCreditReductionRatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet940StateCreditReductionRatesCompleted);
            }
            base.InvokeAsync(this.onBeginGet940StateCreditReductionRatesDelegate, new object[] {
                        year}, this.onEndGet940StateCreditReductionRatesDelegate, this.onGet940StateCreditReductionRatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that forwards the event name, email flag, exception and ten free-form
        /// strings in the same order; it returns nothing, so only an exception from the channel
        /// shows that the call failed.
        /// </summary>
        public void LogEvent(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10) {
            base.Channel.LogEvent(eventName, sendEmail, ex, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7, parameter8, parameter9, parameter10);
        }
        
        /// <summary>
        /// Begin form takes the same thirteen arguments followed by callback and asyncState, and is
        /// hidden from default editor listings along with EndLogEvent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogEvent(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogEvent(eventName, sendEmail, ex, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7, parameter8, parameter9, parameter10, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogEvent(System.IAsyncResult result) {
            base.Channel.EndLogEvent(result);
        }
        
        /// <summary>
        /// Reads thirteen slots: 0 eventName, 1 sendEmail, 2 the exception, and 3 through 12
        /// parameter1 through parameter10. Moving any argument in LogEventAsync without changing
        /// these indexes would send values to the wrong parameters or fail a cast.
        /// </summary>
        private System.IAsyncResult OnBeginLogEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string eventName = ((string)(inValues[0]));
            // Unboxing index 1 needs a boxed bool; a null there would throw
            // NullReferenceException.
            bool sendEmail = ((bool)(inValues[1]));
            // Casting to a reference type lets null through, so a call with no exception reaches
            // BeginLogEvent with ex set to null.
            System.Exception ex = ((System.Exception)(inValues[2]));
            string parameter1 = ((string)(inValues[3]));
            string parameter2 = ((string)(inValues[4]));
            string parameter3 = ((string)(inValues[5]));
            string parameter4 = ((string)(inValues[6]));
            string parameter5 = ((string)(inValues[7]));
            string parameter6 = ((string)(inValues[8]));
            string parameter7 = ((string)(inValues[9]));
            string parameter8 = ((string)(inValues[10]));
            string parameter9 = ((string)(inValues[11]));
            string parameter10 = ((string)(inValues[12]));
            return this.BeginLogEvent(eventName, sendEmail, ex, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7, parameter8, parameter9, parameter10, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no outputs, so null is returned as the results; OnLogEventCompleted
        /// never reads e.Results.
        /// </summary>
        private object[] OnEndLogEvent(System.IAsyncResult result) {
            this.EndLogEvent(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, since only Error, Cancelled and UserState exist
        /// for a call with no result.
        /// </summary>
        private void OnLogEventCompleted(object state) {
            if ((this.LogEventCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.LogEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void LogEventAsync(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10) {
            this.LogEventAsync(eventName, sendEmail, ex, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7, parameter8, parameter9, parameter10, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first use before starting the call.
        /// </summary>
        public void LogEventAsync(string eventName, bool sendEmail, System.Exception ex, string parameter1, string parameter2, string parameter3, string parameter4, string parameter5, string parameter6, string parameter7, string parameter8, string parameter9, string parameter10, object userState) {
            if ((this.onBeginLogEventDelegate == null)) {
                this.onBeginLogEventDelegate = new BeginOperationDelegate(this.OnBeginLogEvent);
            }
            if ((this.onEndLogEventDelegate == null)) {
                this.onEndLogEventDelegate = new EndOperationDelegate(this.OnEndLogEvent);
            }
            if ((this.onLogEventCompletedDelegate == null)) {
                this.onLogEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogEventCompleted);
            }
            // Thirteen elements in parameter order; the positions must stay in step with the
            // indexes read in OnBeginLogEvent.
            base.InvokeAsync(this.onBeginLogEventDelegate, new object[] {
                        eventName,
                        sendEmail,
                        ex,
                        parameter1,
                        parameter2,
                        parameter3,
                        parameter4,
                        parameter5,
                        parameter6,
                        parameter7,
                        parameter8,
                        parameter9,
                        parameter10}, this.onEndLogEventDelegate, this.onLogEventCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup that fills isMarried and marriedAtlasID through out parameters along
        /// with the returned SubmissionInfo; the four nullable dates may be passed as null.
        /// </summary>
        public SubmissionInfo GetMarriageInformation(out bool isMarried, out int marriedAtlasID, string submissionType, int atlasID, System.Nullable<System.DateTime> reportingDate, System.Nullable<System.DateTime> reportingPeriodStartDate, System.Nullable<System.DateTime> reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, System.Nullable<System.DateTime> submissionScheduledDate, string paymentFrequency) {
            return base.Channel.GetMarriageInformation(out isMarried, out marriedAtlasID, submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, submissionScheduledDate, paymentFrequency);
        }
        
        /// <summary>
        /// The Begin form drops the two out parameters, which only come back from
        /// EndGetMarriageInformation; the ten inputs keep their order from the blocking method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMarriageInformation(string submissionType, int atlasID, System.Nullable<System.DateTime> reportingDate, System.Nullable<System.DateTime> reportingPeriodStartDate, System.Nullable<System.DateTime> reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, System.Nullable<System.DateTime> submissionScheduledDate, string paymentFrequency, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMarriageInformation(submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, submissionScheduledDate, paymentFrequency, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginGetMarriageInformation to receive isMarried,
        /// marriedAtlasID and the SubmissionInfo together.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubmissionInfo EndGetMarriageInformation(out bool isMarried, out int marriedAtlasID, System.IAsyncResult result) {
            return base.Channel.EndGetMarriageInformation(out isMarried, out marriedAtlasID, result);
        }
        
        /// <summary>
        /// Ten slots in Begin order: indexes 1 and 5 hold boxed ints, 2, 3, 4 and 8 hold nullable
        /// dates, and 0, 6, 7 and 9 hold strings.
        /// </summary>
        private System.IAsyncResult OnBeginGetMarriageInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string submissionType = ((string)(inValues[0]));
            int atlasID = ((int)(inValues[1]));
            // Casting object to a nullable DateTime accepts both null and a boxed DateTime,
            // because boxing a nullable that has a value boxes the DateTime itself; for example, a
            // null slot yields a reportingDate with HasValue false.
            System.Nullable<System.DateTime> reportingDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            System.Nullable<System.DateTime> reportingPeriodStartDate = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> reportingPeriodEndDate = ((System.Nullable<System.DateTime>)(inValues[4]));
            // Unlike the date slots, index 5 must be a boxed int; null here throws because int
            // cannot be null.
            int parentCompanyID = ((int)(inValues[5]));
            string theirCompanyID = ((string)(inValues[6]));
            string sourceWorkspaceType = ((string)(inValues[7]));
            System.Nullable<System.DateTime> submissionScheduledDate = ((System.Nullable<System.DateTime>)(inValues[8]));
            string paymentFrequency = ((string)(inValues[9]));
            return this.BeginGetMarriageInformation(submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, submissionScheduledDate, paymentFrequency, callback, asyncState);
        }
        
        /// <summary>
        /// Turns the End call's two out values and return value into the results array that the
        /// completed event args receive.
        /// </summary>
        private object[] OnEndGetMarriageInformation(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), so the locals start as false
            // and 0 before EndGetMarriageInformation sets them through out.
            bool isMarried = base.GetDefaultValueForInitialization<bool>();
            int marriedAtlasID = base.GetDefaultValueForInitialization<int>();
            SubmissionInfo retVal = this.EndGetMarriageInformation(out isMarried, out marriedAtlasID, result);
            // Order is isMarried, marriedAtlasID, then the SubmissionInfo;
            // GetMarriageInformationCompletedEventArgs receives this array as e.Results, so it
            // must read the same positions.
            return new object[] {
                    isMarried,
                    marriedAtlasID,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMarriageInformationCompleted with the three-element results, the error, the
        /// cancelled flag and userState; with no subscribers nothing is reported.
        /// </summary>
        private void OnGetMarriageInformationCompleted(object state) {
            if ((this.GetMarriageInformationCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMarriageInformationCompleted(this, new GetMarriageInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void GetMarriageInformationAsync(string submissionType, int atlasID, System.Nullable<System.DateTime> reportingDate, System.Nullable<System.DateTime> reportingPeriodStartDate, System.Nullable<System.DateTime> reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, System.Nullable<System.DateTime> submissionScheduledDate, string paymentFrequency) {
            this.GetMarriageInformationAsync(submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, submissionScheduledDate, paymentFrequency, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then starts the call with only the ten input
        /// values.
        /// </summary>
        public void GetMarriageInformationAsync(string submissionType, int atlasID, System.Nullable<System.DateTime> reportingDate, System.Nullable<System.DateTime> reportingPeriodStartDate, System.Nullable<System.DateTime> reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, System.Nullable<System.DateTime> submissionScheduledDate, string paymentFrequency, object userState) {
            if ((this.onBeginGetMarriageInformationDelegate == null)) {
                this.onBeginGetMarriageInformationDelegate = new BeginOperationDelegate(this.OnBeginGetMarriageInformation);
            }
            if ((this.onEndGetMarriageInformationDelegate == null)) {
                this.onEndGetMarriageInformationDelegate = new EndOperationDelegate(this.OnEndGetMarriageInformation);
            }
            if ((this.onGetMarriageInformationCompletedDelegate == null)) {
                this.onGetMarriageInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMarriageInformationCompleted);
            }
            // Ten elements in Begin order; the out parameters have no slot because their values
            // only exist after the call ends.
            base.InvokeAsync(this.onBeginGetMarriageInformationDelegate, new object[] {
                        submissionType,
                        atlasID,
                        reportingDate,
                        reportingPeriodStartDate,
                        reportingPeriodEndDate,
                        parentCompanyID,
                        theirCompanyID,
                        sourceWorkspaceType,
                        submissionScheduledDate,
                        paymentFrequency}, this.onEndGetMarriageInformationDelegate, this.onGetMarriageInformationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the submission id and the SubmissionFile array in one request
        /// and returns nothing.
        /// </summary>
        public void StoreEFilesForGALVADORSubmission(int submissionID, SubmissionFile[] files) {
            base.Channel.StoreEFilesForGALVADORSubmission(submissionID, files);
        }
        
        /// <summary>
        /// Begin/End pair for storing the files, hidden from default editor listings;
        /// EndStoreEFilesForGALVADORSubmission returns nothing and only completes the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStoreEFilesForGALVADORSubmission(int submissionID, SubmissionFile[] files, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStoreEFilesForGALVADORSubmission(submissionID, files, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStoreEFilesForGALVADORSubmission(System.IAsyncResult result) {
            base.Channel.EndStoreEFilesForGALVADORSubmission(result);
        }
        
        /// <summary>
        /// Index 0 must be a boxed int; index 1 may be null, since the reference cast passes null
        /// through to BeginStoreEFilesForGALVADORSubmission.
        /// </summary>
        private System.IAsyncResult OnBeginStoreEFilesForGALVADORSubmission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            SubmissionFile[] files = ((SubmissionFile[])(inValues[1]));
            return this.BeginStoreEFilesForGALVADORSubmission(submissionID, files, callback, asyncState);
        }
        
        /// <summary>
        /// No outputs, so the results are null and the completion handler does not read them.
        /// </summary>
        private object[] OnEndStoreEFilesForGALVADORSubmission(System.IAsyncResult result) {
            this.EndStoreEFilesForGALVADORSubmission(result);
            return null;
        }
        
        /// <summary>
        /// Raises StoreEFilesForGALVADORSubmissionCompleted with only the error, cancelled flag and
        /// userState; with no subscribers a failure goes unreported.
        /// </summary>
        private void OnStoreEFilesForGALVADORSubmissionCompleted(object state) {
            if ((this.StoreEFilesForGALVADORSubmissionCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.StoreEFilesForGALVADORSubmissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void StoreEFilesForGALVADORSubmissionAsync(int submissionID, SubmissionFile[] files) {
            this.StoreEFilesForGALVADORSubmissionAsync(submissionID, files, null);
        }
        
        /// <summary>
        /// Creates and caches the three delegates on first use before starting the call.
        /// </summary>
        public void StoreEFilesForGALVADORSubmissionAsync(int submissionID, SubmissionFile[] files, object userState) {
            if ((this.onBeginStoreEFilesForGALVADORSubmissionDelegate == null)) {
                this.onBeginStoreEFilesForGALVADORSubmissionDelegate = new BeginOperationDelegate(this.OnBeginStoreEFilesForGALVADORSubmission);
            }
            if ((this.onEndStoreEFilesForGALVADORSubmissionDelegate == null)) {
                this.onEndStoreEFilesForGALVADORSubmissionDelegate = new EndOperationDelegate(this.OnEndStoreEFilesForGALVADORSubmission);
            }
            if ((this.onStoreEFilesForGALVADORSubmissionCompletedDelegate == null)) {
                this.onStoreEFilesForGALVADORSubmissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStoreEFilesForGALVADORSubmissionCompleted);
            }
            // The submission id is packed before the file array, which is the order
            // OnBeginStoreEFilesForGALVADORSubmission reads them in.
            base.InvokeAsync(this.onBeginStoreEFilesForGALVADORSubmissionDelegate, new object[] {
                        submissionID,
                        files}, this.onEndStoreEFilesForGALVADORSubmissionDelegate, this.onStoreEFilesForGALVADORSubmissionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that stores the SubmissionParameter array against the given submission id;
        /// it returns nothing.
        /// </summary>
        public void StoreSubmissionParametersForGALVADORSubmission(int submissionID, SubmissionParameter[] submissionParameters) {
            base.Channel.StoreSubmissionParametersForGALVADORSubmission(submissionID, submissionParameters);
        }
        
        /// <summary>
        /// Begin/End pair for storing parameters, hidden from default editor listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStoreSubmissionParametersForGALVADORSubmission(int submissionID, SubmissionParameter[] submissionParameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStoreSubmissionParametersForGALVADORSubmission(submissionID, submissionParameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStoreSubmissionParametersForGALVADORSubmission(System.IAsyncResult result) {
            base.Channel.EndStoreSubmissionParametersForGALVADORSubmission(result);
        }
        
        /// <summary>
        /// The layout matches the array in StoreSubmissionParametersForGALVADORSubmissionAsync, with the
        /// id at index 0 and the parameters at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginStoreSubmissionParametersForGALVADORSubmission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            // The reference cast lets a null parameter array through unchanged.
            SubmissionParameter[] submissionParameters = ((SubmissionParameter[])(inValues[1]));
            return this.BeginStoreSubmissionParametersForGALVADORSubmission(submissionID, submissionParameters, callback, asyncState);
        }
        
        /// <summary>
        /// No outputs, so null results are returned and never read.
        /// </summary>
        private object[] OnEndStoreSubmissionParametersForGALVADORSubmission(System.IAsyncResult result) {
            this.EndStoreSubmissionParametersForGALVADORSubmission(result);
            return null;
        }
        
        /// <summary>
        /// Raises StoreSubmissionParametersForGALVADORSubmissionCompleted without results; with no
        /// subscribers the outcome is dropped.
        /// </summary>
        private void OnStoreSubmissionParametersForGALVADORSubmissionCompleted(object state) {
            if ((this.StoreSubmissionParametersForGALVADORSubmissionCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.StoreSubmissionParametersForGALVADORSubmissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void StoreSubmissionParametersForGALVADORSubmissionAsync(int submissionID, SubmissionParameter[] submissionParameters) {
            this.StoreSubmissionParametersForGALVADORSubmissionAsync(submissionID, submissionParameters, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use before starting the call.
        /// </summary>
        public void StoreSubmissionParametersForGALVADORSubmissionAsync(int submissionID, SubmissionParameter[] submissionParameters, object userState) {
            if ((this.onBeginStoreSubmissionParametersForGALVADORSubmissionDelegate == null)) {
                this.onBeginStoreSubmissionParametersForGALVADORSubmissionDelegate = new BeginOperationDelegate(this.OnBeginStoreSubmissionParametersForGALVADORSubmission);
            }
            if ((this.onEndStoreSubmissionParametersForGALVADORSubmissionDelegate == null)) {
                this.onEndStoreSubmissionParametersForGALVADORSubmissionDelegate = new EndOperationDelegate(this.OnEndStoreSubmissionParametersForGALVADORSubmission);
            }
            if ((this.onStoreSubmissionParametersForGALVADORSubmissionCompletedDelegate == null)) {
                this.onStoreSubmissionParametersForGALVADORSubmissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStoreSubmissionParametersForGALVADORSubmissionCompleted);
            }
            // The id must come first and the parameter array second for the unpacking in
            // OnBeginStoreSubmissionParametersForGALVADORSubmission to hold.
            base.InvokeAsync(this.onBeginStoreSubmissionParametersForGALVADORSubmissionDelegate, new object[] {
                        submissionID,
                        submissionParameters}, this.onEndStoreSubmissionParametersForGALVADORSubmissionDelegate, this.onStoreSubmissionParametersForGALVADORSubmissionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that stores the SubmissionTotal array against the given submission id; it
        /// returns nothing.
        /// </summary>
        public void StoreTotalsForGALVADORSubmission(int submissionID, SubmissionTotal[] totals) {
            base.Channel.StoreTotalsForGALVADORSubmission(submissionID, totals);
        }
        
        /// <summary>
        /// Begin/End pair for storing totals, hidden from default editor listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStoreTotalsForGALVADORSubmission(int submissionID, SubmissionTotal[] totals, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStoreTotalsForGALVADORSubmission(submissionID, totals, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStoreTotalsForGALVADORSubmission(System.IAsyncResult result) {
            base.Channel.EndStoreTotalsForGALVADORSubmission(result);
        }
        
        /// <summary>
        /// The id at index 0 and the totals at index 1 follow the array built in
        /// StoreTotalsForGALVADORSubmissionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginStoreTotalsForGALVADORSubmission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            // A null totals array passes the reference cast and reaches
            // BeginStoreTotalsForGALVADORSubmission as null.
            SubmissionTotal[] totals = ((SubmissionTotal[])(inValues[1]));
            return this.BeginStoreTotalsForGALVADORSubmission(submissionID, totals, callback, asyncState);
        }
        
        /// <summary>
        /// No outputs, so the results are null.
        /// </summary>
        private object[] OnEndStoreTotalsForGALVADORSubmission(System.IAsyncResult result) {
            this.EndStoreTotalsForGALVADORSubmission(result);
            return null;
        }
        
        /// <summary>
        /// Raises StoreTotalsForGALVADORSubmissionCompleted with error, cancelled flag and
        /// userState only; with no subscribers any failure goes unreported.
        /// </summary>
        private void OnStoreTotalsForGALVADORSubmissionCompleted(object state) {
            if ((this.StoreTotalsForGALVADORSubmissionCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.StoreTotalsForGALVADORSubmissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void StoreTotalsForGALVADORSubmissionAsync(int submissionID, SubmissionTotal[] totals) {
            this.StoreTotalsForGALVADORSubmissionAsync(submissionID, totals, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then starts the call.
        /// </summary>
        public void StoreTotalsForGALVADORSubmissionAsync(int submissionID, SubmissionTotal[] totals, object userState) {
            if ((this.onBeginStoreTotalsForGALVADORSubmissionDelegate == null)) {
                this.onBeginStoreTotalsForGALVADORSubmissionDelegate = new BeginOperationDelegate(this.OnBeginStoreTotalsForGALVADORSubmission);
            }
            if ((this.onEndStoreTotalsForGALVADORSubmissionDelegate == null)) {
                this.onEndStoreTotalsForGALVADORSubmissionDelegate = new EndOperationDelegate(this.OnEndStoreTotalsForGALVADORSubmission);
            }
            if ((this.onStoreTotalsForGALVADORSubmissionCompletedDelegate == null)) {
                this.onStoreTotalsForGALVADORSubmissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStoreTotalsForGALVADORSubmissionCompleted);
            }
            // The order is the submission id, then the totals array, and it must stay in step with
            // OnBeginStoreTotalsForGALVADORSubmission.
            base.InvokeAsync(this.onBeginStoreTotalsForGALVADORSubmissionDelegate, new object[] {
                        submissionID,
                        totals}, this.onEndStoreTotalsForGALVADORSubmissionDelegate, this.onStoreTotalsForGALVADORSubmissionCompletedDelegate, userState);
        }
    }
}
