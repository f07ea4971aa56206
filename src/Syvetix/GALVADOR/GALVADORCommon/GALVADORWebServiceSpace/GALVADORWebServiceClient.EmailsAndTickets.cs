/*
 * Exposes client-side calls for the remote service's email, ticket and parameter operations, each
 * in three forms: a blocking call on the channel, a Begin/End pair on the channel, and an
 * event-based Async method. The event-based form keeps three delegates per operation in fields,
 * packs the arguments into an object array and passes everything to ClientBase.InvokeAsync. That
 * base method calls the OnBegin helper, which unpacks the array by fixed index and calls Begin. On
 * completion it calls the OnEnd helper to collect results as an object array, then posts the
 * OnCompleted helper, which raises the matching public event. The packing order must match the
 * unpacking order.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    /// <remarks/>
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService {
        /// <remarks/>
        public void SaveEParameterAsync(string type, string jurisdiction, string name, string value, object userState) {
            // The three delegate fields for this operation are created the first time an Async
            // call for it runs and are then reused for every later call on the same client
            // instance, so repeated calls only allocate the argument array.
            if ((this.onBeginSaveEParameterDelegate == null)) {
                this.onBeginSaveEParameterDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSaveEParameter);
            }
            // InvokeAsync calls the end delegate once the channel operation finishes, and the
            // object array it returns becomes the Results of the InvokeAsyncCompletedEventArgs
            // handed to the completion callback.
            if ((this.onEndSaveEParameterDelegate == null)) {
                this.onEndSaveEParameterDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSaveEParameter);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the synchronization context captured when the call starts, so a caller on a UI
            // thread receives the completed event back on that thread.
            if ((this.onSaveEParameterCompletedDelegate == null)) {
                this.onSaveEParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveEParameterCompleted);
            }
            // The array order is the contract with the begin helper for this operation: type at
            // index 0, jurisdiction at 1, name at 2 and value at 3. userState is passed beside the
            // array, not in it, and returns as UserState on the completed event.
            base.InvokeAsync(this.onBeginSaveEParameterDelegate, new object[] {
                type,
                jurisdiction,
                name,
                value}, this.onEndSaveEParameterDelegate, this.onSaveEParameterCompletedDelegate, userState);
        }

        /// <remarks/>
        public int CreateWebManualTicket(int submissionID) {
            // Blocks the caller until the service replies and returns the int the service sends
            // back; a fault or communication failure surfaces here as an exception rather than
            // through an event.
            return base.Channel.CreateWebManualTicket(submissionID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateWebManualTicket(int submissionID, System.AsyncCallback callback, object asyncState) {
            // Passes straight to the channel; the caller keeps the returned IAsyncResult and must
            // hand it to EndCreateWebManualTicket to obtain the int or see any failure.
            // EditorBrowsable Advanced only hides this member from editor completion lists, it
            // does not restrict callers.
            return base.Channel.BeginCreateWebManualTicket(submissionID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCreateWebManualTicket(System.IAsyncResult result) {
            // Expects the IAsyncResult returned by BeginCreateWebManualTicket on this same client;
            // it waits if the call has not finished and rethrows any failure from the remote call.
            return base.Channel.EndCreateWebManualTicket(result);
        }

        /// <summary>
        /// Adapter matching BeginOperationDelegate: InvokeAsync supplies the arguments as an object
        /// array, so this helper restores their types by position before starting the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginCreateWebManualTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing cast of the value CreateWebManualTicketAsync stored at index 0; a
            // submissionID of 42 is boxed there and unboxed back to 42. A value of any other type
            // at this index would throw InvalidCastException.
            int submissionID = ((int)(inValues[0]));
            return this.BeginCreateWebManualTicket(submissionID, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned int in a one-element array so InvokeAsync can carry it as Results to
        /// the completion callback.
        /// </summary>
        private object[] OnEndCreateWebManualTicket(System.IAsyncResult result) {
            int retVal = this.EndCreateWebManualTicket(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the posted context after the operation ends; state is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync built from the end helper's array and any
        /// caught error.
        /// </summary>
        private void OnCreateWebManualTicketCompleted(object state) {
            // With no subscriber the result and any error are discarded silently, although the
            // call has still run on the service.
            if ((this.CreateWebManualTicketCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied across, and Results is the one-element
                // array built by OnEndCreateWebManualTicket, handed whole to the typed event args.
                this.CreateWebManualTicketCompleted(this, new CreateWebManualTicketCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void CreateWebManualTicketAsync(int submissionID) {
            // Forwards a null userState, so handlers cannot use UserState to tell apart several
            // calls started through this overload.
            this.CreateWebManualTicketAsync(submissionID, null);
        }

        /// <remarks/>
        public void CreateWebManualTicketAsync(int submissionID, object userState) {
            // Same lazy, create-once setup as the other Async methods, keyed to this operation's
            // own three fields.
            if ((this.onBeginCreateWebManualTicketDelegate == null)) {
                this.onBeginCreateWebManualTicketDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginCreateWebManualTicket);
            }
            if ((this.onEndCreateWebManualTicketDelegate == null)) {
                this.onEndCreateWebManualTicketDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndCreateWebManualTicket);
            }
            if ((this.onCreateWebManualTicketCompletedDelegate == null)) {
                this.onCreateWebManualTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateWebManualTicketCompleted);
            }
            // Single slot: submissionID at index 0, which is the index
            // OnBeginCreateWebManualTicket reads.
            base.InvokeAsync(this.onBeginCreateWebManualTicketDelegate, new object[] {
                        submissionID}, this.onEndCreateWebManualTicketDelegate, this.onCreateWebManualTicketCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SendSubmittedEmail(int submissionID) {
            // Blocks until the service finishes; there is no return value, so success is known
            // only by the absence of an exception.
            base.Channel.SendSubmittedEmail(submissionID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendSubmittedEmail(int submissionID, System.AsyncCallback callback, object asyncState) {
            // Returns the channel's IAsyncResult; EndSendSubmittedEmail must be called with it to
            // complete the operation and observe errors.
            return base.Channel.BeginSendSubmittedEmail(submissionID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendSubmittedEmail(System.IAsyncResult result) {
            // Returns nothing, but still has to be called so that a failure of the remote call is
            // rethrown to the caller.
            base.Channel.EndSendSubmittedEmail(result);
        }

        private System.IAsyncResult OnBeginSendSubmittedEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the boxed submissionID placed there by SendSubmittedEmailAsync.
            int submissionID = ((int)(inValues[0]));
            return this.BeginSendSubmittedEmail(submissionID, callback, asyncState);
        }

        private object[] OnEndSendSubmittedEmail(System.IAsyncResult result) {
            // The End call is still made so that a failure is raised here and InvokeAsync can
            // report it as Error on the completed event.
            this.EndSendSubmittedEmail(result);
            // Null because the operation returns nothing; the completed helper therefore builds a
            // plain AsyncCompletedEventArgs with no Results.
            return null;
        }

        private void OnSendSubmittedEmailCompleted(object state) {
            if ((this.SendSubmittedEmailCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers learn whether sending failed only from Error, since there is no
                // result to inspect.
                this.SendSubmittedEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SendSubmittedEmailAsync(int submissionID) {
            // Forwards a null userState to the full overload.
            this.SendSubmittedEmailAsync(submissionID, null);
        }

        /// <remarks/>
        public void SendSubmittedEmailAsync(int submissionID, object userState) {
            // Lazily builds this operation's delegates once per client instance and reuses them.
            if ((this.onBeginSendSubmittedEmailDelegate == null)) {
                this.onBeginSendSubmittedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSendSubmittedEmail);
            }
            if ((this.onEndSendSubmittedEmailDelegate == null)) {
                this.onEndSendSubmittedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSendSubmittedEmail);
            }
            if ((this.onSendSubmittedEmailCompletedDelegate == null)) {
                this.onSendSubmittedEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendSubmittedEmailCompleted);
            }
            // submissionID at index 0, matching OnBeginSendSubmittedEmail.
            base.InvokeAsync(this.onBeginSendSubmittedEmailDelegate, new object[] {
                        submissionID}, this.onEndSendSubmittedEmailDelegate, this.onSendSubmittedEmailCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SendAcknowledgedEmail(int submissionID) {
            // Blocking call with no return; failure arrives as an exception.
            base.Channel.SendAcknowledgedEmail(submissionID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendAcknowledgedEmail(int submissionID, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call; pair it with EndSendAcknowledgedEmail on the returned
            // IAsyncResult.
            return base.Channel.BeginSendAcknowledgedEmail(submissionID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendAcknowledgedEmail(System.IAsyncResult result) {
            // Completes the call begun by BeginSendAcknowledgedEmail and rethrows any failure.
            base.Channel.EndSendAcknowledgedEmail(result);
        }

        private System.IAsyncResult OnBeginSendAcknowledgedEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes the submissionID that SendAcknowledgedEmailAsync stored at index 0.
            int submissionID = ((int)(inValues[0]));
            return this.BeginSendAcknowledgedEmail(submissionID, callback, asyncState);
        }

        private object[] OnEndSendAcknowledgedEmail(System.IAsyncResult result) {
            // Called only to finish the operation and surface any error to InvokeAsync.
            this.EndSendAcknowledgedEmail(result);
            // No results for a void operation, so InvokeAsync receives null.
            return null;
        }

        private void OnSendAcknowledgedEmailCompleted(object state) {
            if ((this.SendAcknowledgedEmailCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Carries only Error, Cancelled and UserState, as the operation returns nothing.
                this.SendAcknowledgedEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SendAcknowledgedEmailAsync(int submissionID) {
            // Forwards a null userState to the full overload.
            this.SendAcknowledgedEmailAsync(submissionID, null);
        }

        /// <remarks/>
        public void SendAcknowledgedEmailAsync(int submissionID, object userState) {
            // Creates the begin, end and completion delegates for this operation on first use and
            // keeps them in fields.
            if ((this.onBeginSendAcknowledgedEmailDelegate == null)) {
                this.onBeginSendAcknowledgedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSendAcknowledgedEmail);
            }
            if ((this.onEndSendAcknowledgedEmailDelegate == null)) {
                this.onEndSendAcknowledgedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSendAcknowledgedEmail);
            }
            if ((this.onSendAcknowledgedEmailCompletedDelegate == null)) {
                this.onSendAcknowledgedEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendAcknowledgedEmailCompleted);
            }
            // One slot, submissionID at index 0, read back by OnBeginSendAcknowledgedEmail.
            base.InvokeAsync(this.onBeginSendAcknowledgedEmailDelegate, new object[] {
                        submissionID}, this.onEndSendAcknowledgedEmailDelegate, this.onSendAcknowledgedEmailCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SendRejectedEmail(int submissionID, string rejectionMessage) {
            // Blocking call passing the rejection text through unchanged; failure throws.
            base.Channel.SendRejectedEmail(submissionID, rejectionMessage);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendRejectedEmail(int submissionID, string rejectionMessage, System.AsyncCallback callback, object asyncState) {
            // Both arguments go to the channel in the same order as the blocking call; finish with
            // EndSendRejectedEmail.
            return base.Channel.BeginSendRejectedEmail(submissionID, rejectionMessage, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendRejectedEmail(System.IAsyncResult result) {
            // Finishes the call started by BeginSendRejectedEmail; any failure is rethrown here.
            base.Channel.EndSendRejectedEmail(result);
        }

        private System.IAsyncResult OnBeginSendRejectedEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Two slots: index 0 is the boxed submissionID, index 1 the message string.
            int submissionID = ((int)(inValues[0]));
            // A reference cast, so a null rejectionMessage stays null and is passed on as null
            // rather than throwing.
            string rejectionMessage = ((string)(inValues[1]));
            return this.BeginSendRejectedEmail(submissionID, rejectionMessage, callback, asyncState);
        }

        private object[] OnEndSendRejectedEmail(System.IAsyncResult result) {
            // Finishes the operation so an error can be captured and reported on the completed
            // event.
            this.EndSendRejectedEmail(result);
            // Void operation, so there are no results to pass back.
            return null;
        }

        private void OnSendRejectedEmailCompleted(object state) {
            if ((this.SendRejectedEmailCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive no result, only Error, Cancelled and the caller's UserState.
                this.SendRejectedEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SendRejectedEmailAsync(int submissionID, string rejectionMessage) {
            // Forwards a null userState to the three-argument overload.
            this.SendRejectedEmailAsync(submissionID, rejectionMessage, null);
        }

        /// <remarks/>
        public void SendRejectedEmailAsync(int submissionID, string rejectionMessage, object userState) {
            // This operation's three delegates are built once per client and reused on every later
            // Async call.
            if ((this.onBeginSendRejectedEmailDelegate == null)) {
                this.onBeginSendRejectedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSendRejectedEmail);
            }
            if ((this.onEndSendRejectedEmailDelegate == null)) {
                this.onEndSendRejectedEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSendRejectedEmail);
            }
            if ((this.onSendRejectedEmailCompletedDelegate == null)) {
                this.onSendRejectedEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendRejectedEmailCompleted);
            }
            // Order must match OnBeginSendRejectedEmail: a call with 42 and "Missing form" builds
            // the array {42, "Missing form"}, which the helper reads back as submissionID 42 and
            // rejectionMessage "Missing form".
            base.InvokeAsync(this.onBeginSendRejectedEmailDelegate, new object[] {
                        submissionID,
                        rejectionMessage}, this.onEndSendRejectedEmailDelegate, this.onSendRejectedEmailCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SendLiabilityIncorrectEmail(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected) {
            // Blocking call forwarding all nine arguments in the same order; the two liability
            // amounts stay decimal end to end.
            base.Channel.SendLiabilityIncorrectEmail(submissionID, parentCompanyID, sourceWorkspaceType, workspaceID, type, jur, clientLiability, stateLiability, rejected);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendLiabilityIncorrectEmail(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected, System.AsyncCallback callback, object asyncState) {
            // Same nine arguments followed by callback and state; finish with
            // EndSendLiabilityIncorrectEmail.
            return base.Channel.BeginSendLiabilityIncorrectEmail(submissionID, parentCompanyID, sourceWorkspaceType, workspaceID, type, jur, clientLiability, stateLiability, rejected, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendLiabilityIncorrectEmail(System.IAsyncResult result) {
            // Completes the call started by BeginSendLiabilityIncorrectEmail and rethrows any
            // failure.
            base.Channel.EndSendLiabilityIncorrectEmail(result);
        }

        /// <summary>
        /// Unpacks nine positional values, indices 0 to 8, in exactly the order
        /// SendLiabilityIncorrectEmailAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginSendLiabilityIncorrectEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            int parentCompanyID = ((int)(inValues[1]));
            string sourceWorkspaceType = ((string)(inValues[2]));
            int workspaceID = ((int)(inValues[3]));
            string type = ((string)(inValues[4]));
            string jur = ((string)(inValues[5]));
            // Unboxing requires the boxed value at this index to be exactly decimal; the typed
            // decimal parameters of the Async method ensure it, so a clientLiability of 1250.00m
            // boxes and unboxes intact.
            decimal clientLiability = ((decimal)(inValues[6]));
            decimal stateLiability = ((decimal)(inValues[7]));
            // Index 8 is the last slot and holds the boxed bool rejected flag.
            bool rejected = ((bool)(inValues[8]));
            return this.BeginSendLiabilityIncorrectEmail(submissionID, parentCompanyID, sourceWorkspaceType, workspaceID, type, jur, clientLiability, stateLiability, rejected, callback, asyncState);
        }

        private object[] OnEndSendLiabilityIncorrectEmail(System.IAsyncResult result) {
            // Called to finish the operation and expose any failure to InvokeAsync.
            this.EndSendLiabilityIncorrectEmail(result);
            // No results for this void operation.
            return null;
        }

        private void OnSendLiabilityIncorrectEmailCompleted(object state) {
            if ((this.SendLiabilityIncorrectEmailCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Raised with a plain AsyncCompletedEventArgs because nothing is returned.
                this.SendLiabilityIncorrectEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SendLiabilityIncorrectEmailAsync(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected) {
            // Forwards a null userState after the nine operation arguments.
            this.SendLiabilityIncorrectEmailAsync(submissionID, parentCompanyID, sourceWorkspaceType, workspaceID, type, jur, clientLiability, stateLiability, rejected, null);
        }

        /// <remarks/>
        public void SendLiabilityIncorrectEmailAsync(int submissionID, int parentCompanyID, string sourceWorkspaceType, int workspaceID, string type, string jur, decimal clientLiability, decimal stateLiability, bool rejected, object userState) {
            // Creates and caches the delegates for this operation on the first Async call.
            if ((this.onBeginSendLiabilityIncorrectEmailDelegate == null)) {
                this.onBeginSendLiabilityIncorrectEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSendLiabilityIncorrectEmail);
            }
            if ((this.onEndSendLiabilityIncorrectEmailDelegate == null)) {
                this.onEndSendLiabilityIncorrectEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSendLiabilityIncorrectEmail);
            }
            if ((this.onSendLiabilityIncorrectEmailCompletedDelegate == null)) {
                this.onSendLiabilityIncorrectEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendLiabilityIncorrectEmailCompleted);
            }
            // Nine slots in order: submissionID 0, parentCompanyID 1, sourceWorkspaceType 2,
            // workspaceID 3, type 4, jur 5, clientLiability 6, stateLiability 7, rejected 8.
            // Reordering here without changing OnBeginSendLiabilityIncorrectEmail would fail the
            // casts or swap values.
            base.InvokeAsync(this.onBeginSendLiabilityIncorrectEmailDelegate, new object[] {
                        submissionID,
                        parentCompanyID,
                        sourceWorkspaceType,
                        workspaceID,
                        type,
                        jur,
                        clientLiability,
                        stateLiability,
                        rejected}, this.onEndSendLiabilityIncorrectEmailDelegate, this.onSendLiabilityIncorrectEmailCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SendXMLValidationErrorEmail(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID) {
            // Blocking call passing the error array and specID to the service; failure throws.
            base.Channel.SendXMLValidationErrorEmail(errors, specID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendXMLValidationErrorEmail(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call with the error array; finish with
            // EndSendXMLValidationErrorEmail.
            return base.Channel.BeginSendXMLValidationErrorEmail(errors, specID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendXMLValidationErrorEmail(System.IAsyncResult result) {
            // Completes the call from BeginSendXMLValidationErrorEmail and rethrows any failure.
            base.Channel.EndSendXMLValidationErrorEmail(result);
        }

        private System.IAsyncResult OnBeginSendXMLValidationErrorEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reference cast of the array stored at index 0; a null array stays null instead of
            // throwing.
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors = ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[])(inValues[0]));
            // Index 1 holds the boxed specID.
            int specID = ((int)(inValues[1]));
            return this.BeginSendXMLValidationErrorEmail(errors, specID, callback, asyncState);
        }

        private object[] OnEndSendXMLValidationErrorEmail(System.IAsyncResult result) {
            // Finishes the operation so any failure reaches the completed event as Error.
            this.EndSendXMLValidationErrorEmail(result);
            // Void operation, so no results array.
            return null;
        }

        private void OnSendXMLValidationErrorEmailCompleted(object state) {
            if ((this.SendXMLValidationErrorEmailCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are available to subscribers.
                this.SendXMLValidationErrorEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SendXMLValidationErrorEmailAsync(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID) {
            // Forwards a null userState to the full overload.
            this.SendXMLValidationErrorEmailAsync(errors, specID, null);
        }

        /// <remarks/>
        public void SendXMLValidationErrorEmailAsync(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] errors, int specID, object userState) {
            // This operation's delegates are built on first use and reused afterwards.
            if ((this.onBeginSendXMLValidationErrorEmailDelegate == null)) {
                this.onBeginSendXMLValidationErrorEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginSendXMLValidationErrorEmail);
            }
            if ((this.onEndSendXMLValidationErrorEmailDelegate == null)) {
                this.onEndSendXMLValidationErrorEmailDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndSendXMLValidationErrorEmail);
            }
            if ((this.onSendXMLValidationErrorEmailCompletedDelegate == null)) {
                this.onSendXMLValidationErrorEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendXMLValidationErrorEmailCompleted);
            }
            // errors at index 0 and specID at index 1, the positions
            // OnBeginSendXMLValidationErrorEmail reads.
            base.InvokeAsync(this.onBeginSendXMLValidationErrorEmailDelegate, new object[] {
                        errors,
                        specID}, this.onEndSendXMLValidationErrorEmailDelegate, this.onSendXMLValidationErrorEmailCompletedDelegate, userState);
        }

        /// <remarks/>
        public int GenerateGenericTicket(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle) {
            // Blocking call that returns the int produced by the service for the created ticket;
            // failure throws.
            return base.Channel.GenerateGenericTicket(errorMessage, assignedTo, parentCompanyID, kbArticle);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateGenericTicket(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call; EndGenerateGenericTicket returns the int once it completes.
            return base.Channel.BeginGenerateGenericTicket(errorMessage, assignedTo, parentCompanyID, kbArticle, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGenerateGenericTicket(System.IAsyncResult result) {
            // Must be given the IAsyncResult from BeginGenerateGenericTicket; waits if needed and
            // returns the service's int or rethrows a failure.
            return base.Channel.EndGenerateGenericTicket(result);
        }

        private System.IAsyncResult OnBeginGenerateGenericTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 and 1 are the two strings, errorMessage then assignedTo; the casts leave
            // null strings as null.
            string errorMessage = ((string)(inValues[0]));
            string assignedTo = ((string)(inValues[1]));
            int parentCompanyID = ((int)(inValues[2]));
            // Reference cast of index 3; the kbArticle object from the Async call passes through,
            // and null stays null.
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle = ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle)(inValues[3]));
            return this.BeginGenerateGenericTicket(errorMessage, assignedTo, parentCompanyID, kbArticle, callback, asyncState);
        }

        private object[] OnEndGenerateGenericTicket(System.IAsyncResult result) {
            // The int result is wrapped in a one-element array that becomes Results on the
            // completion args.
            int retVal = this.EndGenerateGenericTicket(result);
            return new object[] {
                    retVal};
        }

        private void OnGenerateGenericTicketCompleted(object state) {
            if ((this.GenerateGenericTicketCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Results holds the one-element array from OnEndGenerateGenericTicket and is
                // passed whole to the typed event args.
                this.GenerateGenericTicketCompleted(this, new GenerateGenericTicketCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GenerateGenericTicketAsync(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle) {
            // Forwards a null userState after the four operation arguments.
            this.GenerateGenericTicketAsync(errorMessage, assignedTo, parentCompanyID, kbArticle, null);
        }

        /// <remarks/>
        public void GenerateGenericTicketAsync(string errorMessage, string assignedTo, int parentCompanyID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperGSEFPKBArticle kbArticle, object userState) {
            // Creates and caches the three delegates for this operation on first use.
            if ((this.onBeginGenerateGenericTicketDelegate == null)) {
                this.onBeginGenerateGenericTicketDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGenerateGenericTicket);
            }
            if ((this.onEndGenerateGenericTicketDelegate == null)) {
                this.onEndGenerateGenericTicketDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGenerateGenericTicket);
            }
            if ((this.onGenerateGenericTicketCompletedDelegate == null)) {
                this.onGenerateGenericTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateGenericTicketCompleted);
            }
            // Four slots: errorMessage 0, assignedTo 1, parentCompanyID 2, kbArticle 3, matching
            // OnBeginGenerateGenericTicket.
            base.InvokeAsync(this.onBeginGenerateGenericTicketDelegate, new object[] {
                        errorMessage,
                        assignedTo,
                        parentCompanyID,
                        kbArticle}, this.onEndGenerateGenericTicketDelegate, this.onGenerateGenericTicketCompletedDelegate, userState);
        }

        /// <remarks/>
        public int GenerateTicketActionWithCorrectKB(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle) {
            // Blocking call forwarding all eight arguments, including the screenshot bytes, and
            // returning the service's int.
            return base.Channel.GenerateTicketActionWithCorrectKB(submissionID, processType, submissionWasRejected, detailedErrorMessage, ticketShouldBeAssignedToGSID, exception, screenShotOfError, kbArticle);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateTicketActionWithCorrectKB(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle, System.AsyncCallback callback, object asyncState) {
            // Same eight arguments plus callback and state; finish with
            // EndGenerateTicketActionWithCorrectKB to get the int.
            return base.Channel.BeginGenerateTicketActionWithCorrectKB(submissionID, processType, submissionWasRejected, detailedErrorMessage, ticketShouldBeAssignedToGSID, exception, screenShotOfError, kbArticle, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGenerateTicketActionWithCorrectKB(System.IAsyncResult result) {
            // Completes the call from BeginGenerateTicketActionWithCorrectKB, returning its int or
            // rethrowing a failure.
            return base.Channel.EndGenerateTicketActionWithCorrectKB(result);
        }

        private System.IAsyncResult OnBeginGenerateTicketActionWithCorrectKB(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            // Unboxes the enum value stored at index 1; the boxed value must be of exactly this
            // enum type.
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType = ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType)(inValues[1]));
            bool submissionWasRejected = ((bool)(inValues[2]));
            string detailedErrorMessage = ((string)(inValues[3]));
            string ticketShouldBeAssignedToGSID = ((string)(inValues[4]));
            string exception = ((string)(inValues[5]));
            // Reference cast of the byte array at index 6; a null screenshot stays null.
            byte[] screenShotOfError = ((byte[])(inValues[6]));
            // Index 7, the last slot, holds the boxed int kbArticle.
            int kbArticle = ((int)(inValues[7]));
            return this.BeginGenerateTicketActionWithCorrectKB(submissionID, processType, submissionWasRejected, detailedErrorMessage, ticketShouldBeAssignedToGSID, exception, screenShotOfError, kbArticle, callback, asyncState);
        }

        private object[] OnEndGenerateTicketActionWithCorrectKB(System.IAsyncResult result) {
            // The returned int is wrapped in a one-element array for InvokeAsync to carry as
            // Results.
            int retVal = this.EndGenerateTicketActionWithCorrectKB(result);
            return new object[] {
                    retVal};
        }

        private void OnGenerateTicketActionWithCorrectKBCompleted(object state) {
            if ((this.GenerateTicketActionWithCorrectKBCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Passes Results from OnEndGenerateTicketActionWithCorrectKB to the typed event
                // args along with Error, Cancelled and UserState.
                this.GenerateTicketActionWithCorrectKBCompleted(this, new GenerateTicketActionWithCorrectKBCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GenerateTicketActionWithCorrectKBAsync(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle) {
            // Forwards a null userState after the eight operation arguments.
            this.GenerateTicketActionWithCorrectKBAsync(submissionID, processType, submissionWasRejected, detailedErrorMessage, ticketShouldBeAssignedToGSID, exception, screenShotOfError, kbArticle, null);
        }

        /// <remarks/>
        public void GenerateTicketActionWithCorrectKBAsync(int submissionID, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TicketHelperProcessType processType, bool submissionWasRejected, string detailedErrorMessage, string ticketShouldBeAssignedToGSID, string exception, byte[] screenShotOfError, int kbArticle, object userState) {
            // This operation's delegates are created once per client and reused.
            if ((this.onBeginGenerateTicketActionWithCorrectKBDelegate == null)) {
                this.onBeginGenerateTicketActionWithCorrectKBDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.BeginOperationDelegate(this.OnBeginGenerateTicketActionWithCorrectKB);
            }
            if ((this.onEndGenerateTicketActionWithCorrectKBDelegate == null)) {
                this.onEndGenerateTicketActionWithCorrectKBDelegate = new System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.EndOperationDelegate(this.OnEndGenerateTicketActionWithCorrectKB);
            }
            if ((this.onGenerateTicketActionWithCorrectKBCompletedDelegate == null)) {
                this.onGenerateTicketActionWithCorrectKBCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateTicketActionWithCorrectKBCompleted);
            }
            // Eight slots in order: submissionID 0, processType 1, submissionWasRejected 2,
            // detailedErrorMessage 3, ticketShouldBeAssignedToGSID 4, exception 5,
            // screenShotOfError 6, kbArticle 7.
            base.InvokeAsync(this.onBeginGenerateTicketActionWithCorrectKBDelegate, new object[] {
                        submissionID,
                        processType,
                        submissionWasRejected,
                        detailedErrorMessage,
                        ticketShouldBeAssignedToGSID,
                        exception,
                        screenShotOfError,
                        kbArticle}, this.onEndGenerateTicketActionWithCorrectKBDelegate, this.onGenerateTicketActionWithCorrectKBCompletedDelegate, userState);
        }

        /// <remarks/>
        public void CloseTicket(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost) {
            // Blocking call; existingTicketID may be null and is forwarded as is, and failure
            // throws.
            base.Channel.CloseTicket(submissionID, existingTicketID, parentCompanyID, newStatus, proceessNameWithInstance, processHost);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseTicket(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call with all six arguments; finish with EndCloseTicket.
            return base.Channel.BeginCloseTicket(submissionID, existingTicketID, parentCompanyID, newStatus, proceessNameWithInstance, processHost, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseTicket(System.IAsyncResult result) {
            // Completes the call from BeginCloseTicket and rethrows any failure.
            base.Channel.EndCloseTicket(result);
        }

        private System.IAsyncResult OnBeginCloseTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int submissionID = ((int)(inValues[0]));
            // A null int? boxes to null and casting null back to int? gives null, so an absent
            // ticket ID survives the round trip; a value such as 7 boxes as int and unboxes to an
            // int? of 7.
            System.Nullable<int> existingTicketID = ((System.Nullable<int>)(inValues[1]));
            int parentCompanyID = ((int)(inValues[2]));
            string newStatus = ((string)(inValues[3]));
            string proceessNameWithInstance = ((string)(inValues[4]));
            string processHost = ((string)(inValues[5]));
            return this.BeginCloseTicket(submissionID, existingTicketID, parentCompanyID, newStatus, proceessNameWithInstance, processHost, callback, asyncState);
        }

        private object[] OnEndCloseTicket(System.IAsyncResult result) {
            // Finishes the operation so any error can be reported on the completed event.
            this.EndCloseTicket(result);
            // Void operation, so no results are returned.
            return null;
        }

        private void OnCloseTicketCompleted(object state) {
            if ((this.CloseTicketCompleted != null)) {
                System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive only Error, Cancelled and UserState.
                this.CloseTicketCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void CloseTicketAsync(int submissionID, System.Nullable<int> existingTicketID, int parentCompanyID, string newStatus, string proceessNameWithInstance, string processHost) {
            // Forwards a null userState to the seven-argument overload, which packs the six values
            // for InvokeAsync.
            this.CloseTicketAsync(submissionID, existingTicketID, parentCompanyID, newStatus, proceessNameWithInstance, processHost, null);
        }
    }
}
