// The completion arguments of the client's event-based async half, one per operation with a result.
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {

    public partial class GetAllEFilingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the array handed to the constructor; every property in this class reads a fixed
        /// slot of it, so each value's position in the array decides which property returns it.
        /// </summary>
        private object[] results;
        public GetAllEFilingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // Only the reference is stored, so later changes to the array's elements show through
            // Result.
            this.results = results;
        }
        /// <summary>
        /// RaiseExceptionIfNecessary runs before the cast, so after a failed call Result rethrows
        /// the error wrapped in a TargetInvocationException, and after a cancelled call it throws
        /// InvalidOperationException; in neither case does it return slot 0.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo[])(this.results[0])); } }
    }

    public partial class GetAllEPaymentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The field is private and is never reassigned after construction; the Result getter is
        /// its only reader.
        /// </summary>
        private object[] results;
        public GetAllEPaymentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Casting slot 0 to an array type returns null when the slot holds null and throws
        /// InvalidCastException when it holds any other kind of object, so a null Result is
        /// possible without any error having been reported.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo[])(this.results[0])); } }
    }

    public partial class GetAllEPaymentFrequenciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The stored array is the only state this class adds to AsyncCompletedEventArgs.
        /// </summary>
        private object[] results;
        public GetAllEPaymentFrequenciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Nothing is cached: each read repeats the error check and the cast, so every read of a
        /// failed result throws again.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentFrequencyInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentFrequencyInfo[])(this.results[0])); } }
    }

    public partial class GetHTMLForSYSADEXHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetHTMLForSYSADEXHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A string is cast straight from slot 0, so a null slot yields null rather than an empty
        /// string.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetAllAgenciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Exception, cancelled and userState go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState; only the results array is kept by this class.
        /// </summary>
        public GetAllAgenciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// If the array is empty, slot 0 is out of range, and Result throws
        /// IndexOutOfRangeException once the error check has passed.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AgencyInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.AgencyInfo[])(this.results[0])); } }
    }

    public partial class GetAllJurisdictionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAllJurisdictionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The array object itself is returned, so a handler that changes its elements changes what
        /// later reads of Result see.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.JurisdictionInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.JurisdictionInfo[])(this.results[0])); } }
    }

    public partial class GetAllHolidaysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// A null results array is accepted here and fails only when Result indexes into it, with a
        /// NullReferenceException.
        /// </summary>
        public GetAllHolidaysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The error check must stay ahead of the cast: if it came after, a failed call whose
        /// results array is null would surface as a NullReferenceException instead of the stored
        /// Error.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.HolidayInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.HolidayInfo[])(this.results[0])); } }
    }

    public partial class GetAtlasEFilingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// No validation happens here: a results array of the wrong length or element types is
        /// accepted and fails only when a property reads it.
        /// </summary>
        public GetAtlasEFilingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A single FilingInfo from slot 0, where GetAllEFilingsCompletedEventArgs returns an array
        /// of them; a null slot comes back as null.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo)(this.results[0])); } }
    }

    public partial class GetAtlasEPaymentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAtlasEPaymentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The single-PaymentInfo counterpart of GetAllEPaymentsCompletedEventArgs, with the same
        /// check-then-cast order.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo)(this.results[0])); } }
    }

    public partial class GetOldToNewLocalCodeConversionMappingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Like every constructor here, this one passes the three standard values to the base and
        /// keeps the results array unchanged.
        /// </summary>
        public GetOldToNewLocalCodeConversionMappingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 must hold an array whose element type is GALVADOROldToNewLocalMappingInfo, or a
        /// type derived from it, for the cast to succeed; anything else throws
        /// InvalidCastException.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldToNewLocalMappingInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADOROldToNewLocalMappingInfo[])(this.results[0])); } }
    }

    public partial class GetPSDReportingInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetPSDReportingInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Error and cancellation are checked on the base class first, so a failed call never
        /// reaches the cast; a successful call with a null slot simply returns null.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PSDReportingInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PSDReportingInfo[])(this.results[0])); } }
    }

    public partial class GetLocalJurisdictionNameFromLocalJurisdictionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only slot 0 of this array is ever read; any further entries are ignored.
        /// </summary>
        private object[] results;
        public GetLocalJurisdictionNameFromLocalJurisdictionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The string cast returns null for a null slot and throws InvalidCastException if slot 0
        /// holds a non-string, such as a boxed number.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetTransmitterControlCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// base(...) runs before this constructor's body, so Error, Cancelled and UserState are
        /// already set when results is stored.
        /// </summary>
        public GetTransmitterControlCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Reading Result is where a stored Error surfaces; until then the failure is visible only
        /// through the Error and Cancelled properties.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetSpecsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSpecsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Returns the whole Spec array from slot 0; an empty array and a null are both possible
        /// and are passed through as they are.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[])(this.results[0])); } }
    }

    public partial class GetSpecsBySourceWorkspaceTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSpecsBySourceWorkspaceTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Shares the Spec[] result type with GetSpecsCompletedEventArgs but is a separate class,
        /// related to it only through AsyncCompletedEventArgs.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Spec[])(this.results[0])); } }
    }

    public partial class GetXSDSchemaForSpecCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetXSDSchemaForSpecCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The bytes are returned raw; the cast does no decoding, so turning them into text or a
        /// schema object is left to the caller.
        /// </summary>
        public byte[] Result { get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }

    public partial class GetOHEntityAlphaCodeMappingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetOHEntityAlphaCodeMappingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 must be a ReportingJurisdictionMapping array; a null comes back as null, and the
        /// error check runs on every read.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.ReportingJurisdictionMapping[])(this.results[0])); } }
    }

    public partial class GetKentonLocalTaxDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetKentonLocalTaxDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Returns the LocalCodeDetails entries from slot 0 with no filtering or sorting, so the
        /// caller sees whatever order the array has.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LocalCodeDetails[])(this.results[0])); } }
    }

    public partial class Get1099BoxMappingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public Get1099BoxMappingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Element type Ten99BoxMapping; Get1099BoxMappingsWithYearCompletedEventArgs below instead
        /// needs Ten99BoxMappingWithYear entries in its slot 0.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMapping[])(this.results[0])); } }
    }

    public partial class Get1099BoxMappingsWithYearCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public Get1099BoxMappingsWithYearCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The cast checks the runtime element type of the array in slot 0, which must be
        /// Ten99BoxMappingWithYear or a type derived from it.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Ten99BoxMappingWithYear[])(this.results[0])); } }
    }

    public partial class GetContactIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// The array is typed object[], so a value-type result such as this int is held boxed, and
        /// the getter has to unbox it.
        /// </summary>
        public GetContactIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 is unboxed to int: a null slot throws NullReferenceException, and a boxed value
        /// of another numeric type, such as long, throws InvalidCastException instead of
        /// converting.
        /// </summary>
        public int Result { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class GetAllDataProviderFieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAllDataProviderFieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Returns DataProviderField entries; GetDataProviderFieldsCompletedEventArgs below returns
        /// the same element type.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[])(this.results[0])); } }
    }

    public partial class GetDataProviderFieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetDataProviderFieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The same DataProviderField[] result as GetAllDataProviderFieldsCompletedEventArgs, read
        /// from slot 0 after the error check.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderField[])(this.results[0])); } }
    }

    public partial class GetDataProviderFieldDisplayInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetDataProviderFieldDisplayInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Element type DataProviderFieldDisplayInfo, distinct from DataProviderField above; each
        /// class casts only to its own array type.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo[])(this.results[0])); } }
    }

    public partial class IsOptionalParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsOptionalParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Unboxing to bool means a null slot throws NullReferenceException rather than reading as
        /// false.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class GetAllEParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAllEParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// EParameter array from slot 0; GetGlobalEParametersCompletedEventArgs has the same result
        /// type, and GetEParameterCompletedEventArgs returns a single EParameter.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[])(this.results[0])); } }
    }

    public partial class GetGlobalEParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetGlobalEParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The same EParameter[] cast as GetAllEParametersCompletedEventArgs; only the class
        /// carrying them tells the two results apart.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter[])(this.results[0])); } }
    }

    public partial class GetEParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetEParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A single EParameter: a null slot gives null, while an EParameter array in the slot would
        /// throw InvalidCastException.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.EParameter)(this.results[0])); } }
    }

    public partial class ApproveForGALVADORBuildAndSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This operation carries three values, so the array is read at slots 0, 1 and 2 rather
        /// than at slot 0 alone.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The constructor stores the array once for all three properties, which each read it on
        /// their own.
        /// </summary>
        public ApproveForGALVADORBuildAndSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 must be a boxed bool; like Result, this property runs the error check first, so
        /// it throws after a failed or cancelled call.
        /// </summary>
        public bool waitingForUserToApproveSpouse { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        /// <summary>
        /// Slot 1 is unboxed to int, so a null there throws NullReferenceException.
        /// </summary>
        public int spouseAtlasID { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
        /// <summary>
        /// Result sits at slot 2, behind the two extra values, so an array of fewer than three
        /// entries makes this read throw IndexOutOfRangeException.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    public partial class ApproveForGALVADORBuildAndSubmission2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same three-slot layout as ApproveForGALVADORBuildAndSubmissionCompletedEventArgs:
        /// waitingForUserToApproveSpouse at 0, spouseAtlasID at 1, Result at 2.
        /// </summary>
        private object[] results;
        public ApproveForGALVADORBuildAndSubmission2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Each of the three properties checks Error and Cancelled for itself, so reading any one
        /// of them is enough to surface a failure.
        /// </summary>
        public bool waitingForUserToApproveSpouse { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public int spouseAtlasID { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
        /// <summary>
        /// Reading slot 0 here instead of slot 2 would pick up the boxed bool and fail the string
        /// cast with InvalidCastException.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    public partial class GetSubmissionTotalsBySubmissionIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSubmissionTotalsBySubmissionIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// SubmissionTotal array from slot 0; a null slot returns null, and any other non-matching
        /// object throws InvalidCastException.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[])(this.results[0])); } }
    }

    public partial class GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// One SubmissionInfo from slot 0, the same type that
        /// GetSubmissionInfoFromOtherInfoCompletedEventArgs and
        /// GetMarriageInformationCompletedEventArgs return; here it is the only value read.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo)(this.results[0])); } }
    }

    public partial class GetSubmissionInfoFromOtherInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSubmissionInfoFromOtherInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The same single-SubmissionInfo cast as the FromFriendlySubmissionID class above; the two
        /// differ only in class name.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo)(this.results[0])); } }
    }

    public partial class CancelSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CancelSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 must hold a boxed bool; any other boxed type throws InvalidCastException, because
        /// the cast never converts, so not even a string "true" is accepted.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class GetLiabilitySubTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetLiabilitySubTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// LiabilitySubType array returned from slot 0 as is; it is not sorted or filtered here.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LiabilitySubType[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.LiabilitySubType[])(this.results[0])); } }
    }

    public partial class GetScriptsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetScriptsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Script array from slot 0; an empty array and a null slot are both passed through
        /// unchanged.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Script[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Script[])(this.results[0])); } }
    }

    public partial class GetFilingInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetFilingInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Single FilingInfo, the same result type as GetAtlasEFilingCompletedEventArgs; both read
        /// slot 0 after the error check.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo)(this.results[0])); } }
    }

    public partial class GetMediaFilingSubmissionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetMediaFilingSubmissionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// MediaFilingSubmissionInfo array from slot 0; its element type must be
        /// MediaFilingSubmissionInfo or derive from it for the cast to succeed.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.MediaFilingSubmissionInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.MediaFilingSubmissionInfo[])(this.results[0])); } }
    }

    public partial class GetPaymentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetPaymentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Single PaymentInfo, the same result type as GetAtlasEPaymentCompletedEventArgs, with
        /// null passed through.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo)(this.results[0])); } }
    }

    public partial class GetWageBaseForJurisdicationAndStartDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// The results array holds the decimal boxed, which is why the getter must unbox it rather
        /// than convert it.
        /// </summary>
        public GetWageBaseForJurisdicationAndStartDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 is unboxed to decimal, so a boxed double or int throws InvalidCastException
        /// rather than converting, and a null slot throws NullReferenceException.
        /// </summary>
        public decimal Result { get { base.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }

    public partial class GetWageBasesForJurisdictionAndStartDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetWageBasesForJurisdictionAndStartDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Unlike the decimal result above, entries in this array may be null; a decimal[] in slot
        /// 0 would throw InvalidCastException, since arrays of different value types do not
        /// convert.
        /// </summary>
        public System.Nullable<decimal>[] Result { get { base.RaiseExceptionIfNecessary(); return ((System.Nullable<decimal>[])(this.results[0])); } }
    }

    public partial class Get940StateCreditReductionRatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public Get940StateCreditReductionRatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Form940StateReductionRate array from slot 0, handed back as the same array object.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Form940StateReductionRate[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Form940StateReductionRate[])(this.results[0])); } }
    }

    public partial class GetMarriageInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// All three properties read this one stored array at fixed positions.
        /// </summary>
        public GetMarriageInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// isMarried is unboxed from slot 0, so a null there throws NullReferenceException even
        /// when the call succeeded.
        /// </summary>
        public bool isMarried { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        /// <summary>
        /// marriedAtlasID comes from slot 1 and is unboxed to int under the same rule.
        /// </summary>
        public int marriedAtlasID { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
        /// <summary>
        /// Result is the third value, at slot 2; unlike the two values before it, a null there just
        /// returns null.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo)(this.results[2])); } }
    }

    public partial class CacheBuildResultsFromValidationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CacheBuildResultsFromValidationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The string is returned as is, with no trimming and no empty-string check; a null slot
        /// gives null.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class InsertSubmissionRowAsBuiltCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public InsertSubmissionRowAsBuiltCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The same string cast as CacheBuildResultsFromValidationCompletedEventArgs; a boxed
        /// non-string in slot 0 throws InvalidCastException.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class GetAtlasIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAtlasIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// An int unboxed from slot 0; as with GetContactIDCompletedEventArgs, a null throws
        /// NullReferenceException and a boxed long throws InvalidCastException.
        /// </summary>
        public int Result { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class Get940ReductionRatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public Get940ReductionRatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Get940ReductionRatesResult array from slot 0, a different element type from the
        /// Form940StateReductionRate array above, so neither cast accepts the other's array unless
        /// one type derives from the other.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Get940ReductionRatesResult[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.Get940ReductionRatesResult[])(this.results[0])); } }
    }

    public partial class Get94xAcknowledgementCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public Get94xAcknowledgementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Raw bytes from slot 0, passed through without decoding, as with
        /// GetXSDSchemaForSpecCompletedEventArgs.
        /// </summary>
        public byte[] Result { get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }

    public partial class CreateWebManualTicketCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateWebManualTicketCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Int result from slot 0; GenerateGenericTicketCompletedEventArgs and
        /// GenerateTicketActionWithCorrectKBCompletedEventArgs below read theirs the same way.
        /// </summary>
        public int Result { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class GenerateGenericTicketCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GenerateGenericTicketCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A zero in slot 0 is returned as zero; only a null slot or a non-int boxed value throws.
        /// </summary>
        public int Result { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class GenerateTicketActionWithCorrectKBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GenerateTicketActionWithCorrectKBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The third int result in a row, with the same unboxing rules; the error check still runs
        /// first, so a failed call throws before slot 0 is read.
        /// </summary>
        public int Result { get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class IsManualLoginValidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsManualLoginValidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A bool from slot 0; since unboxing never converts, a boxed int 1 throws
        /// InvalidCastException instead of reading as true.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class GetSubmissionSupportedInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSubmissionSupportedInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// TypeJurSubmissionType array from slot 0, passed through unchanged, with null returned as
        /// null.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurSubmissionType[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurSubmissionType[])(this.results[0])); } }
    }

    public partial class GetConvenienceFeeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetConvenienceFeeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A decimal unboxed from slot 0 under the same rules as
        /// GetWageBaseForJurisdicationAndStartDateCompletedEventArgs; a zero fee comes back as 0,
        /// never as null.
        /// </summary>
        public decimal Result { get { base.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }

    public partial class GetRegExForEINCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetRegExForEINCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The plain string in slot 0 is returned unchanged; nothing here checks its content.
        /// </summary>
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class DoesAZPasswordNeedToBeChangedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DoesAZPasswordNeedToBeChangedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A bool from slot 0; a null slot throws NullReferenceException, so a missing answer never
        /// reads as false.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class ShouldUseCanadaAutoSubmitterForGSCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ShouldUseCanadaAutoSubmitterForGSCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The same bool unboxing as the class above, with the error check first.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class GetTaxRatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetTaxRatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// TaxRate array from slot 0, with a null slot passed through as null.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TaxRate[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TaxRate[])(this.results[0])); } }
    }

    public partial class GetFilingTrackingInfosForCompanyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetFilingTrackingInfosForCompanyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// FilingTrackingInfo array; its payment counterpart below reads a PaymentTrackingInfo
        /// array from the same slot.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingTrackingInfo[])(this.results[0])); } }
    }

    public partial class GetPaymentTrackingInfosForCompanyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetPaymentTrackingInfosForCompanyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// PaymentTrackingInfo array from slot 0, checked and cast just like the filing tracking
        /// result above.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentTrackingInfo[])(this.results[0])); } }
    }

    public partial class GetSupportedTypeJursForPayrollViewerSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSupportedTypeJursForPayrollViewerSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// TypeJur array from slot 0; the New variant below casts to TypeJurAndMore[] instead.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJur[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJur[])(this.results[0])); } }
    }

    public partial class GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSupportedTypeJursForPayrollViewerSourceNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Casts slot 0 to TypeJurAndMore[], so an array created with element type TypeJur fails
        /// unless TypeJur derives from TypeJurAndMore; the two classes do not accept each other's
        /// results.
        /// </summary>
        public Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurAndMore[] Result { get { base.RaiseExceptionIfNecessary(); return ((Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.TypeJurAndMore[])(this.results[0])); } }
    }

}
