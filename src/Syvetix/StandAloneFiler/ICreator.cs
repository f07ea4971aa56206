using Syvetix.WizardControl;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Builds the e-file of the filings it claims; FileBuilder asks each in turn.
    /// </summary>
    public interface ICreator
    {
        bool ClaimResponsibility(FilingInfo fiToBuild);

        void Build(FilingInfo fiToBuild, FilingInfoDelegate callback, out string OutputFile);
    }

    /// <summary>
    /// Submits a built filing in the ways (EFileOption formats) it supports; its pages follow the
    /// submitter wizard's first page, "ViewFilingInfo".
    /// </summary>
    public interface ISubmitter
    {
        WizardState GetState();

        bool IsSupported(EFileOption efo);

        WizardPage GetNext(string id);
    }
}
