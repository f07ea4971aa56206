/*
 * Exposes a set of remote operations (spec lists, an XSD schema per spec, several mapping and
 * lookup tables, contact IDs and data provider fields) as methods on a WCF client built on
 * ClientBase. Most operations come in up to three calling styles: a blocking call, a Begin/End
 * pair that forwards straight to the channel, and an event-based Async overload that goes through
 * ClientBase.InvokeAsync. For the event-based style, the Async method packs the arguments into an
 * object array. A private OnBegin helper unpacks that array and calls Begin, and a private OnEnd
 * helper wraps the End result in a one-element array. A private On...Completed helper then raises
 * the matching completed event. The three delegates for each operation are kept in instance fields
 * that are created on first use and reused afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace
{
    public partial class GALVADORWebServiceClient : ClientBase<GALVADORWebService>, GALVADORWebService
    {
        /// <summary>
        /// Starts the transmitter control code request in the event-based style: the single
        /// filingType argument becomes element 0 of the array that the OnBegin helper for this
        /// operation reads back. The result reaches callers through the completed callback, not as
        /// a return value.
        /// </summary>
        public void GetTransmitterControlCodeAsync(string filingType, object userState)
        {
            // Each of the three delegates is created only when its field is still null, so
            // repeated calls on the same client reuse one instance per field instead of allocating
            // new delegates every time.
            if ((this.onBeginGetTransmitterControlCodeDelegate == null))
            {
                this.onBeginGetTransmitterControlCodeDelegate = new BeginOperationDelegate(this.OnBeginGetTransmitterControlCode);
            }
            if ((this.onEndGetTransmitterControlCodeDelegate == null))
            {
                this.onEndGetTransmitterControlCodeDelegate = new EndOperationDelegate(this.OnEndGetTransmitterControlCode);
            }
            if ((this.onGetTransmitterControlCodeCompletedDelegate == null))
            {
                this.onGetTransmitterControlCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTransmitterControlCodeCompleted);
            }
            // InvokeAsync calls the begin delegate with the packed arguments. When the channel
            // finishes, it calls the end delegate to get the results array and posts the completed
            // callback through the synchronization context captured at this call, so UI callers
            // receive the event on their own thread. A fault raised by End arrives as the Error of
            // the completed arguments rather than as an exception from this method.
            this.InvokeAsync(this.onBeginGetTransmitterControlCodeDelegate, new object[] {
                        filingType}, this.onEndGetTransmitterControlCodeDelegate, this.onGetTransmitterControlCodeCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: the calling thread waits on the channel until the spec array returns, and
        /// any communication or service fault is thrown directly to the caller.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] GetSpecs(int atlasID, string filingPaymentType)
        {
            return this.Channel.GetSpecs(atlasID, filingPaymentType);
        }

        /// <summary>
        /// Advanced browsability hides the raw Begin/End pair from default IntelliSense listings,
        /// which steers most callers toward the blocking or event-based forms; the method still
        /// works as a normal APM begin call and hands callback and asyncState to the channel
        /// unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSpecs(int atlasID, string filingPaymentType, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetSpecs(atlasID, filingPaymentType, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult returned by BeginGetSpecs; it blocks if the call has not
        /// finished and rethrows any fault from the service.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] EndGetSpecs(System.IAsyncResult result)
        {
            return this.Channel.EndGetSpecs(result);
        }

        /// <summary>
        /// Used only as the begin delegate for GetSpecsAsync, so the layout of inValues is fixed by
        /// the array built there.
        /// </summary>
        private System.IAsyncResult OnBeginGetSpecs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Index 0 holds a boxed int; unboxing needs exactly an int, so if the array order in
            // GetSpecsAsync changes, this cast throws InvalidCastException at run time and there
            // is no compile-time error.
            int atlasID = ((int)(inValues[0]));
            string filingPaymentType = ((string)(inValues[1]));
            return this.BeginGetSpecs(atlasID, filingPaymentType, callback, asyncState);
        }

        /// <summary>
        /// InvokeAsync expects the end delegate to return every output as an object array, so the
        /// single Spec array result is put in slot 0; a null result from the service still yields a
        /// one-element array holding null.
        /// </summary>
        private object[] OnEndGetSpecs(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] retVal = this.EndGetSpecs(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs via the captured synchronization context with the InvokeAsyncCompletedEventArgs
        /// that InvokeAsync built, carrying the results array from OnEndGetSpecs, any error, the
        /// cancel flag and the caller's userState.
        /// </summary>
        private void OnGetSpecsCompleted(object state)
        {
            // If no handler is attached the result is dropped without notice, including any error,
            // because nothing rethrows it here.
            if ((this.GetSpecsCompleted != null))
            {
                // The state object is always the InvokeAsyncCompletedEventArgs produced by
                // ClientBase for this callback, which makes the cast a reliable way to reach
                // Results, Error, Cancelled and UserState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSpecsCompleted(this, new GetSpecsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState; callers who start several GetSpecs
        /// requests at once need the other overload to tell the completions apart.
        /// </summary>
        public void GetSpecsAsync(int atlasID, string filingPaymentType)
        {
            this.GetSpecsAsync(atlasID, filingPaymentType, null);
        }

        /// <summary>
        /// Argument order in the packed array below (atlasID, then filingPaymentType) has to match
        /// the index reads in OnBeginGetSpecs.
        /// </summary>
        public void GetSpecsAsync(int atlasID, string filingPaymentType, object userState)
        {
            if ((this.onBeginGetSpecsDelegate == null))
            {
                this.onBeginGetSpecsDelegate = new BeginOperationDelegate(this.OnBeginGetSpecs);
            }
            if ((this.onEndGetSpecsDelegate == null))
            {
                this.onEndGetSpecsDelegate = new EndOperationDelegate(this.OnEndGetSpecs);
            }
            if ((this.onGetSpecsCompletedDelegate == null))
            {
                this.onGetSpecsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpecsCompleted);
            }
            // The int atlasID is boxed into the array here; for example atlasID 42 and
            // filingPaymentType "X" become { 42, "X" }, read back as inValues[0] and inValues[1].
            this.InvokeAsync(this.onBeginGetSpecsDelegate, new object[] {
                        atlasID,
                        filingPaymentType}, this.onEndGetSpecsDelegate, this.onGetSpecsCompletedDelegate, userState);
        }

        /// <summary>
        /// Same pattern as GetSpecs, with a third string that is passed to the service unchanged;
        /// no checking or defaulting of any argument takes place on the client side.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] GetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType)
        {
            return this.Channel.GetSpecsBySourceWorkspaceType(atlasID, filingPaymentType, sourceWorkspaceType);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetSpecsBySourceWorkspaceType(atlasID, filingPaymentType, sourceWorkspaceType, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] EndGetSpecsBySourceWorkspaceType(System.IAsyncResult result)
        {
            return this.Channel.EndGetSpecsBySourceWorkspaceType(result);
        }

        /// <summary>
        /// Reads three values in the order GetSpecsBySourceWorkspaceTypeAsync stores them: int at
        /// 0, then two strings at 1 and 2. The string casts accept null, so a null argument reaches
        /// the service as null.
        /// </summary>
        private System.IAsyncResult OnBeginGetSpecsBySourceWorkspaceType(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int atlasID = ((int)(inValues[0]));
            string filingPaymentType = ((string)(inValues[1]));
            string sourceWorkspaceType = ((string)(inValues[2]));
            return this.BeginGetSpecsBySourceWorkspaceType(atlasID, filingPaymentType, sourceWorkspaceType, callback, asyncState);
        }

        private object[] OnEndGetSpecsBySourceWorkspaceType(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] retVal = this.EndGetSpecsBySourceWorkspaceType(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards the InvokeAsync outcome to GetSpecsBySourceWorkspaceTypeCompleted; results,
        /// error, cancel flag and userState pass into the event arguments unchanged.
        /// </summary>
        private void OnGetSpecsBySourceWorkspaceTypeCompleted(object state)
        {
            if ((this.GetSpecsBySourceWorkspaceTypeCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSpecsBySourceWorkspaceTypeCompleted(this, new GetSpecsBySourceWorkspaceTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSpecsBySourceWorkspaceTypeAsync(int atlasID, string filingPaymentType, string sourceWorkspaceType)
        {
            this.GetSpecsBySourceWorkspaceTypeAsync(atlasID, filingPaymentType, sourceWorkspaceType, null);
        }

        /// <summary>
        /// Builds a three-element array for InvokeAsync; reordering these elements without matching
        /// OnBeginGetSpecsBySourceWorkspaceType would break the unboxing of atlasID.
        /// </summary>
        public void GetSpecsBySourceWorkspaceTypeAsync(int atlasID, string filingPaymentType, string sourceWorkspaceType, object userState)
        {
            if ((this.onBeginGetSpecsBySourceWorkspaceTypeDelegate == null))
            {
                this.onBeginGetSpecsBySourceWorkspaceTypeDelegate = new BeginOperationDelegate(this.OnBeginGetSpecsBySourceWorkspaceType);
            }
            if ((this.onEndGetSpecsBySourceWorkspaceTypeDelegate == null))
            {
                this.onEndGetSpecsBySourceWorkspaceTypeDelegate = new EndOperationDelegate(this.OnEndGetSpecsBySourceWorkspaceType);
            }
            if ((this.onGetSpecsBySourceWorkspaceTypeCompletedDelegate == null))
            {
                this.onGetSpecsBySourceWorkspaceTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpecsBySourceWorkspaceTypeCompleted);
            }
            // userState travels beside the argument array rather than inside it, and comes back as
            // UserState on the completed event.
            this.InvokeAsync(this.onBeginGetSpecsBySourceWorkspaceTypeDelegate, new object[] {
                        atlasID,
                        filingPaymentType,
                        sourceWorkspaceType}, this.onEndGetSpecsBySourceWorkspaceTypeDelegate, this.onGetSpecsBySourceWorkspaceTypeCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the raw bytes of the schema for one spec; this client leaves any decoding or
        /// parsing of those bytes to the caller.
        /// </summary>
        public byte[] GetXSDSchemaForSpec(int specID)
        {
            return this.Channel.GetXSDSchemaForSpec(specID);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetXSDSchemaForSpec(int specID, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetXSDSchemaForSpec(specID, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] EndGetXSDSchemaForSpec(System.IAsyncResult result)
        {
            return this.Channel.EndGetXSDSchemaForSpec(result);
        }

        /// <summary>
        /// The single specID is unboxed from slot 0; a null stored there would throw
        /// NullReferenceException on unboxing, which cannot happen when the value comes from the
        /// int parameter of GetXSDSchemaForSpecAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetXSDSchemaForSpec(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int specID = ((int)(inValues[0]));
            return this.BeginGetXSDSchemaForSpec(specID, callback, asyncState);
        }

        /// <summary>
        /// The byte array result goes into slot 0, the only element the completed event arguments
        /// receive from this operation.
        /// </summary>
        private object[] OnEndGetXSDSchemaForSpec(System.IAsyncResult result)
        {
            byte[] retVal = this.EndGetXSDSchemaForSpec(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetXSDSchemaForSpecCompleted only when a handler is attached; otherwise the
        /// downloaded bytes are discarded.
        /// </summary>
        private void OnGetXSDSchemaForSpecCompleted(object state)
        {
            if ((this.GetXSDSchemaForSpecCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetXSDSchemaForSpecCompleted(this, new GetXSDSchemaForSpecCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetXSDSchemaForSpecAsync(int specID)
        {
            this.GetXSDSchemaForSpecAsync(specID, null);
        }

        /// <summary>
        /// Packs specID as the only element of the argument array; the delegate fields are shared
        /// by every call to this method on the same client instance.
        /// </summary>
        public void GetXSDSchemaForSpecAsync(int specID, object userState)
        {
            if ((this.onBeginGetXSDSchemaForSpecDelegate == null))
            {
                this.onBeginGetXSDSchemaForSpecDelegate = new BeginOperationDelegate(this.OnBeginGetXSDSchemaForSpec);
            }
            if ((this.onEndGetXSDSchemaForSpecDelegate == null))
            {
                this.onEndGetXSDSchemaForSpecDelegate = new EndOperationDelegate(this.OnEndGetXSDSchemaForSpec);
            }
            if ((this.onGetXSDSchemaForSpecCompletedDelegate == null))
            {
                this.onGetXSDSchemaForSpecCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetXSDSchemaForSpecCompleted);
            }
            this.InvokeAsync(this.onBeginGetXSDSchemaForSpecDelegate, new object[] {
                        specID}, this.onEndGetXSDSchemaForSpecDelegate, this.onGetXSDSchemaForSpecCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no arguments, so the call depends only on the service and the client's configured
        /// endpoint.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] GetOHEntityAlphaCodeMappings()
        {
            return this.Channel.GetOHEntityAlphaCodeMappings();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOHEntityAlphaCodeMappings(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetOHEntityAlphaCodeMappings(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] EndGetOHEntityAlphaCodeMappings(System.IAsyncResult result)
        {
            return this.Channel.EndGetOHEntityAlphaCodeMappings(result);
        }

        /// <summary>
        /// inValues is ignored because the operation has no parameters; this is why
        /// GetOHEntityAlphaCodeMappingsAsync can pass null as the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetOHEntityAlphaCodeMappings(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetOHEntityAlphaCodeMappings(callback, asyncState);
        }

        /// <summary>
        /// Wraps the mapping array in a one-element object array, as InvokeAsync requires of every
        /// end delegate.
        /// </summary>
        private object[] OnEndGetOHEntityAlphaCodeMappings(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] retVal = this.EndGetOHEntityAlphaCodeMappings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Handler check and cast follow the same scheme as the other completion helpers, here
        /// feeding GetOHEntityAlphaCodeMappingsCompletedEventArgs.
        /// </summary>
        private void OnGetOHEntityAlphaCodeMappingsCompleted(object state)
        {
            if ((this.GetOHEntityAlphaCodeMappingsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOHEntityAlphaCodeMappingsCompleted(this, new GetOHEntityAlphaCodeMappingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetOHEntityAlphaCodeMappingsAsync()
        {
            this.GetOHEntityAlphaCodeMappingsAsync(null);
        }

        public void GetOHEntityAlphaCodeMappingsAsync(object userState)
        {
            if ((this.onBeginGetOHEntityAlphaCodeMappingsDelegate == null))
            {
                this.onBeginGetOHEntityAlphaCodeMappingsDelegate = new BeginOperationDelegate(this.OnBeginGetOHEntityAlphaCodeMappings);
            }
            if ((this.onEndGetOHEntityAlphaCodeMappingsDelegate == null))
            {
                this.onEndGetOHEntityAlphaCodeMappingsDelegate = new EndOperationDelegate(this.OnEndGetOHEntityAlphaCodeMappings);
            }
            if ((this.onGetOHEntityAlphaCodeMappingsCompletedDelegate == null))
            {
                this.onGetOHEntityAlphaCodeMappingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOHEntityAlphaCodeMappingsCompleted);
            }
            // Passing null for the arguments is safe only because
            // OnBeginGetOHEntityAlphaCodeMappings never reads its inValues parameter.
            this.InvokeAsync(this.onBeginGetOHEntityAlphaCodeMappingsDelegate, null, this.onEndGetOHEntityAlphaCodeMappingsDelegate, this.onGetOHEntityAlphaCodeMappingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch of the LocalCodeDetails array; it takes no parameters, so every call asks
        /// the service for the same list.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] GetKentonLocalTaxDetails()
        {
            return this.Channel.GetKentonLocalTaxDetails();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKentonLocalTaxDetails(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetKentonLocalTaxDetails(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] EndGetKentonLocalTaxDetails(System.IAsyncResult result)
        {
            return this.Channel.EndGetKentonLocalTaxDetails(result);
        }

        /// <summary>
        /// No arguments to unpack, so the helper goes straight to the Begin call with the callback
        /// and state that InvokeAsync provides.
        /// </summary>
        private System.IAsyncResult OnBeginGetKentonLocalTaxDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetKentonLocalTaxDetails(callback, asyncState);
        }

        private object[] OnEndGetKentonLocalTaxDetails(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] retVal = this.EndGetKentonLocalTaxDetails(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the generic InvokeAsync result into GetKentonLocalTaxDetailsCompletedEventArgs
        /// before raising the event.
        /// </summary>
        private void OnGetKentonLocalTaxDetailsCompleted(object state)
        {
            if ((this.GetKentonLocalTaxDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetKentonLocalTaxDetailsCompleted(this, new GetKentonLocalTaxDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetKentonLocalTaxDetailsAsync()
        {
            this.GetKentonLocalTaxDetailsAsync(null);
        }

        public void GetKentonLocalTaxDetailsAsync(object userState)
        {
            if ((this.onBeginGetKentonLocalTaxDetailsDelegate == null))
            {
                this.onBeginGetKentonLocalTaxDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetKentonLocalTaxDetails);
            }
            if ((this.onEndGetKentonLocalTaxDetailsDelegate == null))
            {
                this.onEndGetKentonLocalTaxDetailsDelegate = new EndOperationDelegate(this.OnEndGetKentonLocalTaxDetails);
            }
            if ((this.onGetKentonLocalTaxDetailsCompletedDelegate == null))
            {
                this.onGetKentonLocalTaxDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKentonLocalTaxDetailsCompleted);
            }
            // The argument array is null here as well, because the begin helper ignores it.
            this.InvokeAsync(this.onBeginGetKentonLocalTaxDetailsDelegate, null, this.onEndGetKentonLocalTaxDetailsDelegate, this.onGetKentonLocalTaxDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the box mapping rows as Ten99BoxMapping entries; Get1099BoxMappingsWithYear
        /// below fetches a separate element type, Ten99BoxMappingWithYear, through a separate
        /// operation.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] Get1099BoxMappings()
        {
            return this.Channel.Get1099BoxMappings();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGet1099BoxMappings(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGet1099BoxMappings(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] EndGet1099BoxMappings(System.IAsyncResult result)
        {
            return this.Channel.EndGet1099BoxMappings(result);
        }

        /// <summary>
        /// Ignores inValues, matching the null argument array passed by Get1099BoxMappingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGet1099BoxMappings(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGet1099BoxMappings(callback, asyncState);
        }

        private object[] OnEndGet1099BoxMappings(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] retVal = this.EndGet1099BoxMappings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Results from OnEndGet1099BoxMappings reach the event arguments as a one-element array.
        /// </summary>
        private void OnGet1099BoxMappingsCompleted(object state)
        {
            if ((this.Get1099BoxMappingsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get1099BoxMappingsCompleted(this, new Get1099BoxMappingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void Get1099BoxMappingsAsync()
        {
            this.Get1099BoxMappingsAsync(null);
        }

        public void Get1099BoxMappingsAsync(object userState)
        {
            if ((this.onBeginGet1099BoxMappingsDelegate == null))
            {
                this.onBeginGet1099BoxMappingsDelegate = new BeginOperationDelegate(this.OnBeginGet1099BoxMappings);
            }
            if ((this.onEndGet1099BoxMappingsDelegate == null))
            {
                this.onEndGet1099BoxMappingsDelegate = new EndOperationDelegate(this.OnEndGet1099BoxMappings);
            }
            if ((this.onGet1099BoxMappingsCompletedDelegate == null))
            {
                this.onGet1099BoxMappingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet1099BoxMappingsCompleted);
            }
            // Parameterless operation, so only userState tells concurrent completions apart.
            this.InvokeAsync(this.onBeginGet1099BoxMappingsDelegate, null, this.onEndGet1099BoxMappingsDelegate, this.onGet1099BoxMappingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Parallel to Get1099BoxMappings but returning Ten99BoxMappingWithYear elements through
        /// its own service operation; the two calls share no delegates or state.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] Get1099BoxMappingsWithYear()
        {
            return this.Channel.Get1099BoxMappingsWithYear();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGet1099BoxMappingsWithYear(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGet1099BoxMappingsWithYear(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] EndGet1099BoxMappingsWithYear(System.IAsyncResult result)
        {
            return this.Channel.EndGet1099BoxMappingsWithYear(result);
        }

        /// <summary>
        /// No parameters to unpack; the callback and asyncState pass through unchanged to the Begin
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginGet1099BoxMappingsWithYear(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGet1099BoxMappingsWithYear(callback, asyncState);
        }

        private object[] OnEndGet1099BoxMappingsWithYear(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] retVal = this.EndGet1099BoxMappingsWithYear(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises Get1099BoxMappingsWithYearCompleted with the one-element results array built by
        /// OnEndGet1099BoxMappingsWithYear.
        /// </summary>
        private void OnGet1099BoxMappingsWithYearCompleted(object state)
        {
            if ((this.Get1099BoxMappingsWithYearCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get1099BoxMappingsWithYearCompleted(this, new Get1099BoxMappingsWithYearCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void Get1099BoxMappingsWithYearAsync()
        {
            this.Get1099BoxMappingsWithYearAsync(null);
        }

        public void Get1099BoxMappingsWithYearAsync(object userState)
        {
            if ((this.onBeginGet1099BoxMappingsWithYearDelegate == null))
            {
                this.onBeginGet1099BoxMappingsWithYearDelegate = new BeginOperationDelegate(this.OnBeginGet1099BoxMappingsWithYear);
            }
            if ((this.onEndGet1099BoxMappingsWithYearDelegate == null))
            {
                this.onEndGet1099BoxMappingsWithYearDelegate = new EndOperationDelegate(this.OnEndGet1099BoxMappingsWithYear);
            }
            if ((this.onGet1099BoxMappingsWithYearCompletedDelegate == null))
            {
                this.onGet1099BoxMappingsWithYearCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet1099BoxMappingsWithYearCompleted);
            }
            // As in the other parameterless operations, null stands for the argument array, which
            // the begin helper never reads.
            this.InvokeAsync(this.onBeginGet1099BoxMappingsWithYearDelegate, null, this.onEndGet1099BoxMappingsWithYearDelegate, this.onGet1099BoxMappingsWithYearCompletedDelegate, userState);
        }

        /// <summary>
        /// The only operation here with five parameters and a scalar int result; all contact
        /// details and the parent company ID are sent as given.
        /// </summary>
        public int GetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID)
        {
            return this.Channel.GetContactID(contactName, contactEmail, contactPhone, contactPhoneExtension, parentCompanyID);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetContactID(contactName, contactEmail, contactPhone, contactPhoneExtension, parentCompanyID, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int EndGetContactID(System.IAsyncResult result)
        {
            return this.Channel.EndGetContactID(result);
        }

        /// <summary>
        /// The five reads mirror the array built in GetContactIDAsync: four strings at indexes 0 to
        /// 3, then the int parentCompanyID at index 4.
        /// </summary>
        private System.IAsyncResult OnBeginGetContactID(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string contactName = ((string)(inValues[0]));
            string contactEmail = ((string)(inValues[1]));
            string contactPhone = ((string)(inValues[2]));
            string contactPhoneExtension = ((string)(inValues[3]));
            // Unboxing parentCompanyID at index 4 needs a boxed int; moving it elsewhere in the
            // packing array would make this cast throw.
            int parentCompanyID = ((int)(inValues[4]));
            return this.BeginGetContactID(contactName, contactEmail, contactPhone, contactPhoneExtension, parentCompanyID, callback, asyncState);
        }

        /// <summary>
        /// The int result is boxed into slot 0, so consumers of the completed event arguments
        /// receive it as an object that has to be unboxed again.
        /// </summary>
        private object[] OnEndGetContactID(System.IAsyncResult result)
        {
            int retVal = this.EndGetContactID(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Reads the handler from GetContactIDCompletedField rather than an event named like the
        /// other operations, but checks it for null and invokes it in the same way.
        /// </summary>
        private void OnGetContactIDCompleted(object state)
        {
            if ((this.GetContactIDCompletedField != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetContactIDCompletedField(this, new GetContactIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetContactIDAsync(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID)
        {
            this.GetContactIDAsync(contactName, contactEmail, contactPhone, contactPhoneExtension, parentCompanyID, null);
        }

        public void GetContactIDAsync(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID, object userState)
        {
            if ((this.onBeginGetContactIDDelegate == null))
            {
                this.onBeginGetContactIDDelegate = new BeginOperationDelegate(this.OnBeginGetContactID);
            }
            if ((this.onEndGetContactIDDelegate == null))
            {
                this.onEndGetContactIDDelegate = new EndOperationDelegate(this.OnEndGetContactID);
            }
            if ((this.onGetContactIDCompletedDelegate == null))
            {
                this.onGetContactIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactIDCompleted);
            }
            // Order here (name, email, phone, extension, parentCompanyID) is the contract with
            // OnBeginGetContactID's index reads.
            this.InvokeAsync(this.onBeginGetContactIDDelegate, new object[] {
                        contactName,
                        contactEmail,
                        contactPhone,
                        contactPhoneExtension,
                        parentCompanyID}, this.onEndGetContactIDDelegate, this.onGetContactIDCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns every DataProviderField with no filter; GetDataProviderFields below takes a
        /// dataProviderLoop string that the service uses to narrow the list.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] GetAllDataProviderFields()
        {
            return this.Channel.GetAllDataProviderFields();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllDataProviderFields(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetAllDataProviderFields(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] EndGetAllDataProviderFields(System.IAsyncResult result)
        {
            return this.Channel.EndGetAllDataProviderFields(result);
        }

        /// <summary>
        /// Parameterless: inValues is unused and callback and asyncState go straight to
        /// BeginGetAllDataProviderFields.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllDataProviderFields(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetAllDataProviderFields(callback, asyncState);
        }

        private object[] OnEndGetAllDataProviderFields(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] retVal = this.EndGetAllDataProviderFields(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Like the contact ID helper, invokes the handler held in
        /// GetAllDataProviderFieldsCompletedField after a null check.
        /// </summary>
        private void OnGetAllDataProviderFieldsCompleted(object state)
        {
            if ((this.GetAllDataProviderFieldsCompletedField != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDataProviderFieldsCompletedField(this, new GetAllDataProviderFieldsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllDataProviderFieldsAsync()
        {
            this.GetAllDataProviderFieldsAsync(null);
        }

        public void GetAllDataProviderFieldsAsync(object userState)
        {
            if ((this.onBeginGetAllDataProviderFieldsDelegate == null))
            {
                this.onBeginGetAllDataProviderFieldsDelegate = new BeginOperationDelegate(this.OnBeginGetAllDataProviderFields);
            }
            if ((this.onEndGetAllDataProviderFieldsDelegate == null))
            {
                this.onEndGetAllDataProviderFieldsDelegate = new EndOperationDelegate(this.OnEndGetAllDataProviderFields);
            }
            if ((this.onGetAllDataProviderFieldsCompletedDelegate == null))
            {
                this.onGetAllDataProviderFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDataProviderFieldsCompleted);
            }
            // The null argument array matches the parameterless begin helper.
            this.InvokeAsync(this.onBeginGetAllDataProviderFieldsDelegate, null, this.onEndGetAllDataProviderFieldsDelegate, this.onGetAllDataProviderFieldsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends dataProviderLoop unchanged; with no client-side check, a null or empty string is
        /// passed to the service as is.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] GetDataProviderFields(string dataProviderLoop)
        {
            return this.Channel.GetDataProviderFields(dataProviderLoop);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataProviderFields(string dataProviderLoop, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetDataProviderFields(dataProviderLoop, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] EndGetDataProviderFields(System.IAsyncResult result)
        {
            return this.Channel.EndGetDataProviderFields(result);
        }

        /// <summary>
        /// Reads the single string from slot 0; the string cast accepts null, so a null
        /// dataProviderLoop passes through without error.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataProviderFields(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string dataProviderLoop = ((string)(inValues[0]));
            return this.BeginGetDataProviderFields(dataProviderLoop, callback, asyncState);
        }

        private object[] OnEndGetDataProviderFields(System.IAsyncResult result)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] retVal = this.EndGetDataProviderFields(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Uses GetDataProviderFieldsCompletedField as the handler, again guarded by a null check
        /// before the event arguments are built.
        /// </summary>
        private void OnGetDataProviderFieldsCompleted(object state)
        {
            if ((this.GetDataProviderFieldsCompletedField != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataProviderFieldsCompletedField(this, new GetDataProviderFieldsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDataProviderFieldsAsync(string dataProviderLoop)
        {
            this.GetDataProviderFieldsAsync(dataProviderLoop, null);
        }

        public void GetDataProviderFieldsAsync(string dataProviderLoop, object userState)
        {
            if ((this.onBeginGetDataProviderFieldsDelegate == null))
            {
                this.onBeginGetDataProviderFieldsDelegate = new BeginOperationDelegate(this.OnBeginGetDataProviderFields);
            }
            if ((this.onEndGetDataProviderFieldsDelegate == null))
            {
                this.onEndGetDataProviderFieldsDelegate = new EndOperationDelegate(this.OnEndGetDataProviderFields);
            }
            if ((this.onGetDataProviderFieldsCompletedDelegate == null))
            {
                this.onGetDataProviderFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataProviderFieldsCompleted);
            }
            // dataProviderLoop is the only element of the array read by
            // OnBeginGetDataProviderFields.
            this.InvokeAsync(this.onBeginGetDataProviderFieldsDelegate, new object[] {
                        dataProviderLoop}, this.onEndGetDataProviderFieldsDelegate, this.onGetDataProviderFieldsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns display info for data provider fields; it takes no arguments
        /// and forwards directly to the channel, throwing any fault to the caller.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo[] GetDataProviderFieldDisplayInfo()
        {
            return this.Channel.GetDataProviderFieldDisplayInfo();
        }
    }
}
