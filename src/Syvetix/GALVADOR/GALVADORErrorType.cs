namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Where an error or warning of a build comes from.
    /// </summary>
    public enum GALVADORErrorType
    {
        Other,
        Unknown,
        Error,
        Warning,
        Validation,
        EFile,
        XSD,
        Uncategorized,
        PreBuildError,
        FatalPreBuildError,
        PayrollMappingIssue,
        DataMapping,
        Comment,
        Level1,
        SpecXml,
        Specification
    }
}
