// The data types of the PeldaRel service that the client names: the members its callers use; the types only uncalled operations name are empty.
namespace TalveNix.PeldaRelSpace {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class GSLocalTaxCodeMappingForReporting {
        /// <summary>
        /// XmlType puts this type in the service's namespace, so XmlSerializer matches the elements
        /// the service sends by property name. All six members are strings, and an element that is
        /// absent leaves its property null. GetGSLocalTaxConversionMapping and
        /// GetLocalTaxMappingsForReporting return arrays of this type.
        /// </summary>
        public string GSLocalTaxCode { get; set; }
        public string State { get; set; }
        public string LocalCode { get; set; }
        /// <summary>
        /// State, ReportingJurisdiction and TaxType share their names with three of the string
        /// arguments GetLocalTaxMappingsForReporting sends; the contract itself ties nothing
        /// together.
        /// </summary>
        public string MunicipalityCode { get; set; }
        public string ReportingJurisdiction { get; set; }
        public string TaxType { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class BriefLocalCode4 {
        /// <summary>
        /// Comes back from both GetAllBriefLocalCodes4 and GetAllBriefLocalCodes5, each time with
        /// an out error string beside the array. All five members are plain strings; on this side
        /// FullFriendlyName is a string of its own, not built from the others.
        /// </summary>
        public string LocalTax { get; set; }
        public string State { get; set; }
        public string LocalTaxType { get; set; }
        public string Description { get; set; }
        public string FullFriendlyName { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class Ten99Box {
        /// <summary>
        /// GetTen99Boxes returns these as an array for a year, and GetTen99WithholdingBox returns
        /// one for a type and a year. All three members are strings, so a box that looks numeric
        /// stays text.
        /// </summary>
        public string Type { get; set; }
        public string Code { get; set; }
        public string Box { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class VendorBox {
        /// <summary>
        /// Element type of GetVendorBoxes. Length is an int and Required and Mark are bools, so all
        /// three are always serialized, as 0 and false when unset; the string members are left out
        /// when null.
        /// </summary>
        public string Name { get; set; }
        public string Type { get; set; }
        public string DefaultValue { get; set; }
        public string DefaultColumn { get; set; }
        public string MissingMsg { get; set; }
        /// <summary>
        /// XmlSerializer writes each string of the array as a child element; when the element is
        /// absent, the property stays null rather than becoming an empty array.
        /// </summary>
        public string[] AltNames { get; set; }
        public int Length { get; set; }
        public bool Required { get; set; }
        public bool Mark { get; set; }
        /// <summary>
        /// Typed object, so XmlSerializer writes it with an xsi:type attribute, and only values of
        /// types the serializer knows can travel in it.
        /// </summary>
        public object Val { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class UnemploymentWageBase {
        /// <summary>
        /// Returned as an array by GetUnemploymentWageBases for a year. Both wage bases are
        /// decimals, exact in base ten, and always serialized, with 0 as the unset value;
        /// HasAlternateWagebase is a separate flag beside them.
        /// </summary>
        public string StateAbbr { get; set; }
        public decimal Wagebase { get; set; }
        public decimal AlternateWagebase { get; set; }
        public bool HasAlternateWagebase { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class Bank401kInfo {
        /// <summary>
        /// Element type of GetSupported401kBanks. SpecID is an int, the same kind of id that
        /// GetSpecInfo, GetEfileOptionsFromSpecID and GetInternetOptions take.
        /// </summary>
        public string Name { get; set; }
        public string Jurisdiction { get; set; }
        public int SpecID { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class FieldMap401kInfo {
        /// <summary>
        /// Element type of GetFieldMap401kInfo. Bank is a plain string, not a Bank401kInfo, so any
        /// link to a bank's Name can only be made by matching text.
        /// </summary>
        public string Bank { get; set; }
        public string FriendlyName { get; set; }
        public string MDSField { get; set; }
        public string Type { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class SpecInfoWS {
        /// <summary>
        /// Returned by GetAuthorizedSpecInfos, GetFormSpecInfoWS and GetSpecInfo. Sent as arrays to
        /// GetSpecGroups, GetEFileOptionsMediaBulk and GetEFileOptionsInternetBulk. SpecID is an
        /// int, so it is always serialized, 0 when unset.
        /// </summary>
        public int SpecID { get; set; }
        public string TaxType { get; set; }
        public string JurisdictionAbbr { get; set; }
        public string SubType { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class SpecGroupWS {
        /// <summary>
        /// Holds SpecInfoWS's three string members without SpecID. GetSpecGroups returns an array
        /// of it for a SpecInfoWS array, and GetFormSpecGroup returns one for a tax type.
        /// </summary>
        public string TaxType { get; set; }
        public string JurisdictionAbbr { get; set; }
        public string SubType { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class WSBriefTypicaEmployee {
        /// <summary>
        /// Sent as arrays by SubmitSSNVBatch and ProcessBriefTypicaEmployeeBatch1. Returned as
        /// arrays by GetSSNVFailuresFromBatch and ProcessBriefTypicaEmployeeBatch1. SSNDetResults
        /// lists items of this type from the wizard state.
        /// </summary>
        public string EmployeeID { get; set; }
        public string SSN { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// BirthDate and IsMale are value types, so both are always serialized. An employee with no
        /// birth date set goes out as DateTime.MinValue, and one with IsMale unset goes out as
        /// false.
        /// </summary>
        public System.DateTime BirthDate { get; set; }
        public bool IsMale { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class VoyeurInformation {
        /// <summary>
        /// FederalConfiguration and FederalConfiguration3 send these values in one object, while
        /// LogProVoyeur2 sends the same five as separate parameters. CPUMhz and TotalRAM are ints;
        /// the other three are strings.
        /// </summary>
        public int CPUMhz { get; set; }
        public int TotalRAM { get; set; }
        public string DotNetVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string ProductVersion { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public partial class TrackerCollection {
        /// <summary>
        /// The TrackerInfo argument of LogIntelligentTrackerUsage; it holds two strings.
        /// </summary>
        public string FilingType { get; set; }
        public string FilingJurisdiction { get; set; }
    }

    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class AdInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class AgencyInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class AutoSubURL { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class BriefLocalCode { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class BriefLocalCode2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class BriefLocalCode3 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class CanadaAuthorization { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class CanadaForm { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class EFileInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class EFileNameValue { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class EFileOptionWS { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class FICAInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class FilingPaymentCollection { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GOUpdaterCompanyApplicationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GOUpdaterCompanyArgumentsInfos { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GarTableDesc { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GarnishmentFeeRules { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GarnishmentFeeRules2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GarnishmentRules { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GenericUsageInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class GetCorrectPAEITFromPSDsResult { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class LocalCode { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class MegaVoyeurInformation { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class MinGPVersionInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class MunicipalityCode { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class NHInstructions { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class NewHireAtlasEParameters { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class PSDJurisdiction { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class RecentChange { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class SDUInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class SerFileInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceFormRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceFormRegistrationInfo2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceFormSpecInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceFormSpecInfo2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceProRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class ServiceRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class SpecInfoWS2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class SqlUpdate { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class StateJurisdictionInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class SubmitterInfoWS { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class Ten99NonSumableBox { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class TransFormInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class TypicaRegistration { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class VendorBoxMin { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSDPIRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSDataRow { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSFileInfoRequest { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGarnishmentRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGarnishmentRegistrationInfo2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGarnishmentsGarnData { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGltRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGltRegistrationInfo2 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGltRegistrationInfo3 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSGltRegistrationInfo4 { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WSSolHistRegistrationInfo { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WageBase { }
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public partial class WeatherStruct { }
    /// <summary>
    /// An enum rather than a partial class like the rest; XmlSerializer writes an enum value by its
    /// member name. It types the action argument of LogIntelligentTrackerUsage.
    /// </summary>
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")] public enum IntelligentCalendarAction { }
}
