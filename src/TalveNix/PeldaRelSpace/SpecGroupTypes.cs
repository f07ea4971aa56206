namespace TalveNix.PeldaRelSpace
{
    // The members of the spec and SSN-verification data types that the e-file wizard reads.

    public partial class SpecGroupWS
    {
        public string Name { get; set; }
        public string JurisdictionName { get; set; }
        public EFileOptionWS[] InternetOptions { get; set; }
        public EFileOptionWS[] MediaOptions { get; set; }
    }

    public partial class EFileOptionWS
    {
        public string Format { get; set; }
        public int SpecID { get; set; }
        public string Instructions1 { get; set; }
        public string Description { get; set; }
        public string AgencyName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
    }

    public partial class WSBriefTypicaEmployee
    {
        public SSAVerificationResults errCode { get; set; }
    }

    /// <summary>
    /// The answer of the SSA for one employee. The RESULT_INVALID_ names are those the
    /// verification page sorts by, the others those of the problem report: each pair is one answer.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.syvetix.com/webservices/peldarel/")]
    public enum SSAVerificationResults
    {
        Verified = 0,
        RecordIncorrect = 1,
        RESULT_INVALID_EMP_NF = RecordIncorrect,
        SSNIncorrect = 2,
        RESULT_INVALID_SSN = SSNIncorrect,
        RESULT_INVALID_EIN = 3,
        GenderIncorrect = 4,
        RESULT_INVALID_SEX_CODE = GenderIncorrect,
        NameIncorrect = 5,
        RESULT_INVALID_NAME = NameIncorrect,
        BirthdayIncorrect = 6,
        RESULT_INVALID_DOB = BirthdayIncorrect,
        BirthdayAndGenderIncorrect = 7
    }
}

namespace TalveNix.PeldaRelSpace
{
    public partial class TransFormInfo
    {
        public string Name { get; set; }
        public string Instructions { get; set; }
        public string Link { get; set; }
    }
}
