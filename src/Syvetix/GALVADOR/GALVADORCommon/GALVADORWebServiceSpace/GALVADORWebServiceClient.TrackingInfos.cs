/*
 * Calls the GALVADORWebService operations through ClientBase, offering operations three ways: a
 * blocking method, a Begin/End pair on the channel, and an event-based XxxAsync method. On the
 * event path, XxxAsync packs its arguments into an object array for InvokeAsync, which calls
 * OnBeginXxx to unpack them by position and start BeginXxx. On completion, OnEndXxx wraps any
 * result in an object array, and OnXxxCompleted is posted back through the synchronization context
 * to raise XxxCompleted. Each operation keeps three delegate fields that are created on first use
 * and reused afterwards. Attach an XxxCompleted handler before calling XxxAsync.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System.ServiceModel;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        /// <summary>
        /// Starts the filing-tracking lookup without blocking, with the result arriving through the
        /// completion delegate; userState comes back unchanged in the completed event args so the
        /// caller can tell concurrent requests apart.
        /// </summary>
        public void GetFilingTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, object userState) {
            // Each delegate is built only when its field is still null, so the first call pays for
            // creation and every later call reuses the same instance.
            if ((this.onBeginGetFilingTrackingInfosForCompanyDelegate == null)) {
                this.onBeginGetFilingTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetFilingTrackingInfosForCompany);
            }
            if ((this.onEndGetFilingTrackingInfosForCompanyDelegate == null)) {
                this.onEndGetFilingTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetFilingTrackingInfosForCompany);
            }
            if ((this.onGetFilingTrackingInfosForCompanyCompletedDelegate == null)) {
                // A SendOrPostCallback is used because ClientBase posts the completion back
                // through the synchronization context captured at InvokeAsync time, so handlers on
                // a UI thread run on that thread.
                this.onGetFilingTrackingInfosForCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilingTrackingInfosForCompanyCompleted);
            }
            // The order of this array must match the positional casts in
            // OnBeginGetFilingTrackingInfosForCompany; reordering the four values would cast the
            // wrong element and throw.
            base.InvokeAsync(this.onBeginGetFilingTrackingInfosForCompanyDelegate, new object[] {
                        parentCompanyID,
                        theirCompanyID,
                        jurisdiction,
                        basetype}, this.onEndGetFilingTrackingInfosForCompanyDelegate, this.onGetFilingTrackingInfosForCompanyCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the calling thread until the service replies; a fault or communication failure
        /// surfaces here as an exception rather than through an event.
        /// </summary>
        public PaymentTrackingInfo[] GetPaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype) {
            return base.Channel.GetPaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this Begin method from basic IntelliSense listings; it
        /// passes straight to the channel and is what OnBeginGetPaymentTrackingInfosForCompany
        /// calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult returned by the matching Begin call; any service error is
        /// thrown here when the result is collected.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentTrackingInfo[] EndGetPaymentTrackingInfosForCompany(System.IAsyncResult result) {
            return base.Channel.EndGetPaymentTrackingInfosForCompany(result);
        }

        /// <summary>
        /// InvokeAsync hands the arguments over as an untyped array, so they are recovered by
        /// index: 0 is the int company ID, then the three strings. Unboxing element 0 requires a
        /// boxed int; the string casts accept null.
        /// </summary>
        private System.IAsyncResult OnBeginGetPaymentTrackingInfosForCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int parentCompanyID = ((int)(inValues[0]));
            string theirCompanyID = ((string)(inValues[1]));
            string jurisdiction = ((string)(inValues[2]));
            string basetype = ((string)(inValues[3]));
            return this.BeginGetPaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, jurisdiction, basetype, callback, asyncState);
        }

        /// <summary>
        /// The payment array is placed in a one-element object array because InvokeAsync expects
        /// results in that form; it reaches the completed event as e.Results.
        /// </summary>
        private object[] OnEndGetPaymentTrackingInfosForCompany(System.IAsyncResult result) {
            PaymentTrackingInfo[] retVal = this.EndGetPaymentTrackingInfosForCompany(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the posted context. If no handler is attached to GetPaymentTrackingInfosForCompanyCompleted, the result, including any
        /// error, is silently dropped.
        /// </summary>
        private void OnGetPaymentTrackingInfosForCompanyCompleted(object state) {
            if ((this.GetPaymentTrackingInfosForCompanyCompleted != null)) {
                // The posted state is the InvokeAsyncCompletedEventArgs built by ClientBase,
                // carrying results, error, cancellation flag and userState together.
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // event args, so an exception from the call reaches the handler through Error
                // instead of being thrown.
                this.GetPaymentTrackingInfosForCompanyCompleted(this, new GetPaymentTrackingInfosForCompanyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand for the overload below with a null userState, which suits callers that run one
        /// request at a time and need no token to match results.
        /// </summary>
        public void GetPaymentTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype) {
            this.GetPaymentTrackingInfosForCompanyAsync(parentCompanyID, theirCompanyID, jurisdiction, basetype, null);
        }

        /// <summary>
        /// Same event-based flow as the filing lookup above, but wired to the payment-tracking
        /// Begin, End and Completed methods.
        /// </summary>
        public void GetPaymentTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, string jurisdiction, string basetype, object userState) {
            if ((this.onBeginGetPaymentTrackingInfosForCompanyDelegate == null)) {
                this.onBeginGetPaymentTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetPaymentTrackingInfosForCompany);
            }
            if ((this.onEndGetPaymentTrackingInfosForCompanyDelegate == null)) {
                this.onEndGetPaymentTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetPaymentTrackingInfosForCompany);
            }
            if ((this.onGetPaymentTrackingInfosForCompanyCompletedDelegate == null)) {
                this.onGetPaymentTrackingInfosForCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPaymentTrackingInfosForCompanyCompleted);
            }
            // Element order here must stay parentCompanyID, theirCompanyID, jurisdiction, basetype
            // to line up with the index casts in OnBeginGetPaymentTrackingInfosForCompany.
            base.InvokeAsync(this.onBeginGetPaymentTrackingInfosForCompanyDelegate, new object[] {
                        parentCompanyID,
                        theirCompanyID,
                        jurisdiction,
                        basetype}, this.onEndGetPaymentTrackingInfosForCompanyDelegate, this.onGetPaymentTrackingInfosForCompanyCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the filing tracking array and the createIfNotExists flag as given and returns
        /// nothing; the call blocks until the service acknowledges or throws.
        /// </summary>
        public void SaveFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists) {
            base.Channel.SaveFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, filingTrackingsToSave, createIfNotExists);
        }

        /// <summary>
        /// Starts the save on the channel; the callback fires when the call finishes, and
        /// EndSaveFilingTrackingInfosForCompany must then be called to observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveFilingTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, filingTrackingsToSave, createIfNotExists, callback, asyncState);
        }

        /// <summary>
        /// Returns nothing, but still has to be called, because a failed save is only reported as
        /// an exception when the call is ended here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveFilingTrackingInfosForCompany(System.IAsyncResult result) {
            base.Channel.EndSaveFilingTrackingInfosForCompany(result);
        }

        /// <summary>
        /// Index 2 is cast back to FilingTrackingInfo[] and index 3 is unboxed to bool; the array
        /// reference is passed through as stored, not rebuilt.
        /// </summary>
        private System.IAsyncResult OnBeginSaveFilingTrackingInfosForCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int parentCompanyID = ((int)(inValues[0]));
            string theirCompanyID = ((string)(inValues[1]));
            FilingTrackingInfo[] filingTrackingsToSave = ((FilingTrackingInfo[])(inValues[2]));
            bool createIfNotExists = ((bool)(inValues[3]));
            return this.BeginSaveFilingTrackingInfosForCompany(parentCompanyID, theirCompanyID, filingTrackingsToSave, createIfNotExists, callback, asyncState);
        }

        /// <summary>
        /// Calling End here is what turns a failed save into the Error seen by the completed
        /// handler.
        /// </summary>
        private object[] OnEndSaveFilingTrackingInfosForCompany(System.IAsyncResult result) {
            this.EndSaveFilingTrackingInfosForCompany(result);
            // Null is returned because the save has no result to carry; the completed event
            // therefore uses plain AsyncCompletedEventArgs.
            return null;
        }

        private void OnSaveFilingTrackingInfosForCompanyCompleted(object state) {
            if ((this.SaveFilingTrackingInfosForCompanyCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Only the error, cancellation flag and userState are forwarded, since e.Results
                // is null for this void operation.
                this.SaveFilingTrackingInfosForCompanyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the full overload below.
        /// </summary>
        public void SaveFilingTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists) {
            this.SaveFilingTrackingInfosForCompanyAsync(parentCompanyID, theirCompanyID, filingTrackingsToSave, createIfNotExists, null);
        }

        /// <summary>
        /// Wires the filing save into InvokeAsync; the three delegate fields are filled once and
        /// shared by every later save started on this client instance.
        /// </summary>
        public void SaveFilingTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, FilingTrackingInfo[] filingTrackingsToSave, bool createIfNotExists, object userState) {
            if ((this.onBeginSaveFilingTrackingInfosForCompanyDelegate == null)) {
                this.onBeginSaveFilingTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginSaveFilingTrackingInfosForCompany);
            }
            if ((this.onEndSaveFilingTrackingInfosForCompanyDelegate == null)) {
                this.onEndSaveFilingTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndSaveFilingTrackingInfosForCompany);
            }
            if ((this.onSaveFilingTrackingInfosForCompanyCompletedDelegate == null)) {
                this.onSaveFilingTrackingInfosForCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFilingTrackingInfosForCompanyCompleted);
            }
            // The array order filingTrackingsToSave at index 2 and createIfNotExists at index 3
            // must match the casts in OnBeginSaveFilingTrackingInfosForCompany.
            base.InvokeAsync(this.onBeginSaveFilingTrackingInfosForCompanyDelegate, new object[] {
                        parentCompanyID,
                        theirCompanyID,
                        filingTrackingsToSave,
                        createIfNotExists}, this.onEndSaveFilingTrackingInfosForCompanyDelegate, this.onSaveFilingTrackingInfosForCompanyCompletedDelegate, userState);
        }

        /// <summary>
        /// Payment counterpart of the filing save: it forwards the payment array and the
        /// createIfNotExists flag unchanged and blocks until the call completes.
        /// </summary>
        public void SavePaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists) {
            base.Channel.SavePaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, paymentTrackingsToSave, createIfNotExists);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePaymentTrackingInfosForCompany(int parentCompanyID, string theirCompanyID, PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, paymentTrackingsToSave, createIfNotExists, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSavePaymentTrackingInfosForCompany(System.IAsyncResult result) {
            base.Channel.EndSavePaymentTrackingInfosForCompany(result);
        }

        /// <summary>
        /// Unpacks by position like the filing save, but index 2 is cast to PaymentTrackingInfo[],
        /// so a filing array placed here would fail the cast.
        /// </summary>
        private System.IAsyncResult OnBeginSavePaymentTrackingInfosForCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int parentCompanyID = ((int)(inValues[0]));
            string theirCompanyID = ((string)(inValues[1]));
            PaymentTrackingInfo[] paymentTrackingsToSave = ((PaymentTrackingInfo[])(inValues[2]));
            bool createIfNotExists = ((bool)(inValues[3]));
            return this.BeginSavePaymentTrackingInfosForCompany(parentCompanyID, theirCompanyID, paymentTrackingsToSave, createIfNotExists, callback, asyncState);
        }

        /// <summary>
        /// Collects the outcome of the void save so any fault is reported to the completed handler;
        /// no results array is built.
        /// </summary>
        private object[] OnEndSavePaymentTrackingInfosForCompany(System.IAsyncResult result) {
            this.EndSavePaymentTrackingInfosForCompany(result);
            return null;
        }

        /// <summary>
        /// Runs when the posted completion arrives and raises
        /// SavePaymentTrackingInfosForCompanyCompleted only if a handler is attached, passing
        /// error, cancellation and userState.
        /// </summary>
        private void OnSavePaymentTrackingInfosForCompanyCompleted(object state) {
            if ((this.SavePaymentTrackingInfosForCompanyCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.SavePaymentTrackingInfosForCompanyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SavePaymentTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists) {
            this.SavePaymentTrackingInfosForCompanyAsync(parentCompanyID, theirCompanyID, paymentTrackingsToSave, createIfNotExists, null);
        }

        /// <summary>
        /// Sets up the payment save on the same lazy-delegate and InvokeAsync path as the other
        /// event-based calls, packing its four arguments in parameter order.
        /// </summary>
        public void SavePaymentTrackingInfosForCompanyAsync(int parentCompanyID, string theirCompanyID, PaymentTrackingInfo[] paymentTrackingsToSave, bool createIfNotExists, object userState) {
            if ((this.onBeginSavePaymentTrackingInfosForCompanyDelegate == null)) {
                this.onBeginSavePaymentTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginSavePaymentTrackingInfosForCompany);
            }
            if ((this.onEndSavePaymentTrackingInfosForCompanyDelegate == null)) {
                this.onEndSavePaymentTrackingInfosForCompanyDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndSavePaymentTrackingInfosForCompany);
            }
            if ((this.onSavePaymentTrackingInfosForCompanyCompletedDelegate == null)) {
                this.onSavePaymentTrackingInfosForCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePaymentTrackingInfosForCompanyCompleted);
            }
            base.InvokeAsync(this.onBeginSavePaymentTrackingInfosForCompanyDelegate, new object[] {
                        parentCompanyID,
                        theirCompanyID,
                        paymentTrackingsToSave,
                        createIfNotExists}, this.onEndSavePaymentTrackingInfosForCompanyDelegate, this.onSavePaymentTrackingInfosForCompanyCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking single-argument lookup that returns the TypeJur array for the given source
        /// string.
        /// </summary>
        public TypeJur[] GetSupportedTypeJursForPayrollViewerSource(string source) {
            return base.Channel.GetSupportedTypeJursForPayrollViewerSource(source);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedTypeJursForPayrollViewerSource(string source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSupportedTypeJursForPayrollViewerSource(source, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TypeJur[] EndGetSupportedTypeJursForPayrollViewerSource(System.IAsyncResult result) {
            return base.Channel.EndGetSupportedTypeJursForPayrollViewerSource(result);
        }

        /// <summary>
        /// Single-argument operations still arrive as an array; element 0 is the source string.
        /// </summary>
        private System.IAsyncResult OnBeginGetSupportedTypeJursForPayrollViewerSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string source = ((string)(inValues[0]));
            return this.BeginGetSupportedTypeJursForPayrollViewerSource(source, callback, asyncState);
        }

        /// <summary>
        /// The TypeJur array becomes the only element of the results array and is handed to the
        /// completed event args as e.Results.
        /// </summary>
        private object[] OnEndGetSupportedTypeJursForPayrollViewerSource(System.IAsyncResult result) {
            TypeJur[] retVal = this.EndGetSupportedTypeJursForPayrollViewerSource(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises the completed event with the TypeJur results or the error when a handler is
        /// attached.
        /// </summary>
        private void OnGetSupportedTypeJursForPayrollViewerSourceCompleted(object state) {
            if ((this.GetSupportedTypeJursForPayrollViewerSourceCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSupportedTypeJursForPayrollViewerSourceCompleted(this, new GetSupportedTypeJursForPayrollViewerSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSupportedTypeJursForPayrollViewerSourceAsync(string source) {
            this.GetSupportedTypeJursForPayrollViewerSourceAsync(source, null);
        }

        /// <summary>
        /// Event-based form of the lookup; its single source argument is wrapped in a one-element
        /// array for InvokeAsync.
        /// </summary>
        public void GetSupportedTypeJursForPayrollViewerSourceAsync(string source, object userState) {
            if ((this.onBeginGetSupportedTypeJursForPayrollViewerSourceDelegate == null)) {
                this.onBeginGetSupportedTypeJursForPayrollViewerSourceDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSupportedTypeJursForPayrollViewerSource);
            }
            if ((this.onEndGetSupportedTypeJursForPayrollViewerSourceDelegate == null)) {
                this.onEndGetSupportedTypeJursForPayrollViewerSourceDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetSupportedTypeJursForPayrollViewerSource);
            }
            if ((this.onGetSupportedTypeJursForPayrollViewerSourceCompletedDelegate == null)) {
                this.onGetSupportedTypeJursForPayrollViewerSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSupportedTypeJursForPayrollViewerSourceCompleted);
            }
            base.InvokeAsync(this.onBeginGetSupportedTypeJursForPayrollViewerSourceDelegate, new object[] {
                        source}, this.onEndGetSupportedTypeJursForPayrollViewerSourceDelegate, this.onGetSupportedTypeJursForPayrollViewerSourceCompletedDelegate, userState);
        }

        /// <summary>
        /// Variant of the lookup above taking the same source argument but returning TypeJurAndMore
        /// elements; each of its methods is a separate operation with its own delegate fields.
        /// </summary>
        public TypeJurAndMore[] GetSupportedTypeJursForPayrollViewerSourceNew(string source) {
            return base.Channel.GetSupportedTypeJursForPayrollViewerSourceNew(source);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedTypeJursForPayrollViewerSourceNew(string source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSupportedTypeJursForPayrollViewerSourceNew(source, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TypeJurAndMore[] EndGetSupportedTypeJursForPayrollViewerSourceNew(System.IAsyncResult result) {
            return base.Channel.EndGetSupportedTypeJursForPayrollViewerSourceNew(result);
        }

        /// <summary>
        /// Same positional unpacking as the older lookup, routed to the New Begin method.
        /// </summary>
        private System.IAsyncResult OnBeginGetSupportedTypeJursForPayrollViewerSourceNew(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string source = ((string)(inValues[0]));
            return this.BeginGetSupportedTypeJursForPayrollViewerSourceNew(source, callback, asyncState);
        }

        /// <summary>
        /// Wraps the TypeJurAndMore array so
        /// GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs receives it as
        /// e.Results.
        /// </summary>
        private object[] OnEndGetSupportedTypeJursForPayrollViewerSourceNew(System.IAsyncResult result) {
            TypeJurAndMore[] retVal = this.EndGetSupportedTypeJursForPayrollViewerSourceNew(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards results, error, cancellation and userState to
        /// GetSupportedTypeJursForPayrollViewerSourceNewCompleted when a handler is attached.
        /// </summary>
        private void OnGetSupportedTypeJursForPayrollViewerSourceNewCompleted(object state) {
            if ((this.GetSupportedTypeJursForPayrollViewerSourceNewCompleted != null)) {
                System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSupportedTypeJursForPayrollViewerSourceNewCompleted(this, new GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSupportedTypeJursForPayrollViewerSourceNewAsync(string source) {
            this.GetSupportedTypeJursForPayrollViewerSourceNewAsync(source, null);
        }

        /// <summary>
        /// Uses its own three delegate fields, separate from the older lookup's, so completions of
        /// the two lookups raise their own events.
        /// </summary>
        public void GetSupportedTypeJursForPayrollViewerSourceNewAsync(string source, object userState) {
            if ((this.onBeginGetSupportedTypeJursForPayrollViewerSourceNewDelegate == null)) {
                this.onBeginGetSupportedTypeJursForPayrollViewerSourceNewDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.BeginOperationDelegate(this.OnBeginGetSupportedTypeJursForPayrollViewerSourceNew);
            }
            if ((this.onEndGetSupportedTypeJursForPayrollViewerSourceNewDelegate == null)) {
                this.onEndGetSupportedTypeJursForPayrollViewerSourceNewDelegate = new System.ServiceModel.ClientBase<GALVADORWebService>.EndOperationDelegate(this.OnEndGetSupportedTypeJursForPayrollViewerSourceNew);
            }
            if ((this.onGetSupportedTypeJursForPayrollViewerSourceNewCompletedDelegate == null)) {
                this.onGetSupportedTypeJursForPayrollViewerSourceNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSupportedTypeJursForPayrollViewerSourceNewCompleted);
            }
            // Passes the one-element argument array with the New operation's end and completion
            // delegates so the result comes back through
            // OnGetSupportedTypeJursForPayrollViewerSourceNewCompleted.
            base.InvokeAsync(this.onBeginGetSupportedTypeJursForPayrollViewerSourceNewDelegate, new object[] {
                        source}, this.onEndGetSupportedTypeJursForPayrollViewerSourceNewDelegate, this.onGetSupportedTypeJursForPayrollViewerSourceNewCompletedDelegate, userState);
        }
    }
}
