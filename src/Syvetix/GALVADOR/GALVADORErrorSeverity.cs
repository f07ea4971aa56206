namespace Syvetix.GALVADOR
{
    /// <summary>
    /// How serious an error of a build is; only Error blocks a filing.
    /// </summary>
    public enum GALVADORErrorSeverity
    {
        Error,
        Warning,
        Information,
        Low,
        Medium,
        High,
        Basic,
        Fatal,
        FatalFileError,
        ImmediateShutdown,
        ShutdownAfterValidation
    }
}
