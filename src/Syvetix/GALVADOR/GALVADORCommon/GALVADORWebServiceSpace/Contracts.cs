// The data contracts of the GALVADOR web service that Reference.cs does not hold: the members its callers use.
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System.Runtime.Serialization;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class FilingInfo {
        /// <summary>
        /// Each property marked DataMember is serialized under its own name, so renaming one
        /// changes the wire contract with the service. Members are optional by default, so an int
        /// absent from a message stays 0.
        /// </summary>
        [DataMember] public int EFilingID { get; set; }
        [DataMember] public string Jurisdiction { get; set; }
        [DataMember] public string Type { get; set; }
        /// <summary>
        /// A plain int, so it cannot be null; callers see 0 both when the service sends 0 and when
        /// the member is absent.
        /// </summary>
        [DataMember] public int AssociatedEPaymentID { get; set; }
        [DataMember] public string FormName { get; set; }
        /// <summary>
        /// Text, not an enum, so comparisons against it are string comparisons, and == on strings
        /// is case-sensitive.
        /// </summary>
        [DataMember] public string OnlyNeededIfPaymentFrequencyIs { get; set; }
        [DataMember] public bool ZeroWageFilingRequired { get; set; }
        /// <summary>
        /// This exact spelling is the serialized member name; a property spelled any other way
        /// would no longer receive the service's value.
        /// </summary>
        [DataMember] public string DefaultSubmissioinMethod { get; set; }
        [DataMember] public string DefaultFrequency { get; set; }
        [DataMember] public string Agency { get; set; }
        [DataMember] public string FriendlyName { get; set; }
        /// <summary>
        /// A bool absent from a message deserializes as false, the same as an explicit false.
        /// </summary>
        [DataMember] public bool HasSpec { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class PaymentInfo {
        /// <summary>
        /// Jurisdiction and Type carry the same member names as on FilingInfo, but the two
        /// contracts are separate types with no shared base.
        /// </summary>
        [DataMember] public string Jurisdiction { get; set; }
        [DataMember] public string Type { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class Spec {
        /// <summary>
        /// File and PdfTemplate below hold raw bytes, which the data contract serializer writes as
        /// base64 text in XML, so each grows by about a third on the wire: 300 bytes become 400
        /// characters.
        /// </summary>
        [DataMember] public int SpecID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool IsPrimary { get; set; }
        [DataMember] public string CreatorType { get; set; }
        [DataMember] public byte[] File { get; set; }
        /// <summary>
        /// Null and an empty array are distinct values: a null array is written as a nil element,
        /// while an empty one is written as an empty element.
        /// </summary>
        [DataMember] public byte[] PdfTemplate { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class Script {
        [DataMember] public byte[] File { get; set; }
        [DataMember] public string Jurisdiction { get; set; }
        /// <summary>
        /// Jurisdiction and AtlasType are plain strings sent alongside File; nothing in this
        /// contract links a Script to a Spec.
        /// </summary>
        [DataMember] public string AtlasType { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class EParameter {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DataType { get; set; }
        [DataMember] public bool IsOptional { get; set; }
        /// <summary>
        /// IsOptional and IsGlobal are independent flags, so all four combinations can arrive.
        /// </summary>
        [DataMember] public bool IsGlobal { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class SubmissionInfo {
        [DataMember] public int SubmissionID { get; set; }
        [DataMember] public string SubmissionType { get; set; }
        [DataMember] public int AtlasID { get; set; }
        /// <summary>
        /// The three dates are non-nullable DateTime, so an absent member arrives as
        /// DateTime.MinValue rather than null, and a missing period can only be detected by
        /// comparing against that value.
        /// </summary>
        [DataMember] public System.DateTime ReportingDate { get; set; }
        [DataMember] public System.DateTime ReportingPeriodStartDate { get; set; }
        [DataMember] public System.DateTime ReportingPeriodEndDate { get; set; }
        /// <summary>
        /// ParentCompanyID is an int while TheirCompanyID is a string, so the two cannot be
        /// compared without a conversion.
        /// </summary>
        [DataMember] public int ParentCompanyID { get; set; }
        [DataMember] public string TheirCompanyID { get; set; }
        [DataMember] public string SourceWorkspaceType { get; set; }
        [DataMember] public string SubmissionStatus { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class SubmissionTotal {
        [DataMember] public string TotalName { get; set; }
        /// <summary>
        /// Declared as object, so the serializer writes the runtime type along with the value, and
        /// a runtime type that is neither a primitive nor a declared known type fails to serialize.
        /// </summary>
        [DataMember] public object TotalValue { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class SubmissionParameter {
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// Value is text whatever Type says, and Type and EncryptionKeyType travel with it as text
        /// too.
        /// </summary>
        [DataMember] public string Value { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public string EncryptionKeyType { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class GALVADORError {
        [DataMember] public string AgencyErrorID { get; set; }
        [DataMember] public string CompanyID { get; set; }
        [DataMember] public string DataColumn { get; set; }
        [DataMember] public string EmployeeID { get; set; }
        [DataMember] public string ErrorCode { get; set; }
        /// <summary>
        /// ErrorID is the only numeric member of this contract; the rest, Severity and ErrorType
        /// included, are strings, not the GALVADORErrorSeverity or GALVADORErrorType enums.
        /// </summary>
        [DataMember] public int ErrorID { get; set; }
        [DataMember] public string ErrorType { get; set; }
        [DataMember] public string FriendlyWho { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public string Severity { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class DataProviderField {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DataType { get; set; }
        /// <summary>
        /// IsKey and IsValue are separate bools, so a field can be marked as both or as neither.
        /// </summary>
        [DataMember] public bool IsKey { get; set; }
        [DataMember] public bool IsValue { get; set; }
        /// <summary>
        /// Both provider-specific members exist on every field, and either one is null when the
        /// service does not send it.
        /// </summary>
        [DataMember] public string XmlDataProviderParentNode { get; set; }
        [DataMember] public string SqlDataProviderTableName { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class DataProviderFieldDisplayInfo {
        [DataMember] public string DataProviderFieldName { get; set; }
        [DataMember] public string DisplayText { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class Ten99BoxMappingWithYear {
        [DataMember] public string Ten99Type { get; set; }
        [DataMember] public string Box { get; set; }
        /// <summary>
        /// Year is an int and the other members are strings; a list can hold the same Ten99Type and
        /// Box under different Years, and nothing in this contract merges them.
        /// </summary>
        [DataMember] public int Year { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string DataType { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class LocalCodeDetails {
        [DataMember] public string ReportingCode { get; set; }
        /// <summary>
        /// Nullable decimals, so null means no value was sent, which differs from 0; C# arithmetic
        /// on null yields null, so null plus 5 is null rather than 5.
        /// </summary>
        [DataMember] public decimal? MaxYTDTaxableWages { get; set; }
        [DataMember] public decimal? MinYTDTaxableWages { get; set; }
        [DataMember] public decimal? LocalTaxRate { get; set; }
        [DataMember] public string ReadableLocalTaxName { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class ReportingJurisdictionMapping {
        [DataMember] public string ReportingJurisdiction { get; set; }
        [DataMember] public string ReportingCode { get; set; }
        [DataMember] public string OHEntityAlphaCode { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class PSDReportingInfo {
        [DataMember] public string PSDCode { get; set; }
        [DataMember] public string ReportingJurisdiction { get; set; }
        [DataMember] public string ResidentJurisdiction { get; set; }
        [DataMember] public string ResidentName { get; set; }
        /// <summary>
        /// Unlike LocalCodeDetails, both rates here are non-nullable, so an unsent rate reads as 0
        /// and cannot be told apart from a real zero rate.
        /// </summary>
        [DataMember] public decimal ResidentTaxRate { get; set; }
        [DataMember] public string NonResidentJurisdiction { get; set; }
        [DataMember] public string NonResidentName { get; set; }
        [DataMember] public decimal NonResidentTaxRate { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class GALVADOROldLocalMuni {
        [DataMember] public string LocalCode { get; set; }
        [DataMember] public string MunicipalityCode { get; set; }

        /// <summary>
        /// The `as` cast makes null and objects of any other type compare unequal. The two strings
        /// are compared ordinally, and two null codes count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            GALVADOROldLocalMuni other = obj as GALVADOROldLocalMuni;
            return other != null && other.LocalCode == this.LocalCode && other.MunicipalityCode == this.MunicipalityCode;
        }

        /// <summary>
        /// Keeps equal instances on equal hashes by hashing the joined text, where a null code
        /// joins as empty: LocalCode "A" and MunicipalityCode "B" hash "A|B". Both properties have
        /// setters, so changing one while the instance sits in a HashSet or dictionary key leaves
        /// it unfindable.
        /// </summary>
        public override int GetHashCode() {
            return (this.LocalCode + "|" + this.MunicipalityCode).GetHashCode();
        }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")]
    public partial class TaxRate {
        /// <summary>
        /// Only the first tier is non-nullable; tiers 2 to 4 are decimal?, so a rate with fewer
        /// tiers leaves the later pairs null. Each MaxAmount and its TaxRate are separate members,
        /// so one can be null while the other is not.
        /// </summary>
        [DataMember] public decimal Tier1MaxAmount { get; set; }
        [DataMember] public decimal Tier1TaxRate { get; set; }
        [DataMember] public decimal? Tier2MaxAmount { get; set; }
        [DataMember] public decimal? Tier2TaxRate { get; set; }
        [DataMember] public decimal? Tier3MaxAmount { get; set; }
        [DataMember] public decimal? Tier3TaxRate { get; set; }
        [DataMember] public decimal? Tier4MaxAmount { get; set; }
        [DataMember] public decimal? Tier4TaxRate { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class PaymentFrequencyInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class AgencyInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class JurisdictionInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class HolidayInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class Ten99BoxMapping { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class LiabilitySubType { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class Get940ReductionRatesResult { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class TypeJurSubmissionType { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class FilingTrackingInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class PaymentTrackingInfo { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class TypeJur { }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.WebService")] public partial class TypeJurAndMore { }

    /// <summary>
    /// This enum uses the Data contract namespace rather than the WebService one used above and
    /// declares no members here; an incoming value deserializes only if its name matches a member
    /// the enum declares.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Syvetix.GALVADOR.Data")] public enum AccountType { }
}
