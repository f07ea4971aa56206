using Syvetix.GALVADOR;
using static Syvetix.GALVADOR.GALVADORCore;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Builds the filings that have no advanced-mode editor (Atlas e-filing 5): as the standard
    /// builder does, and without the editor when asked to edit.
    /// </summary>
    public class GALVADORNoEditBuilder : IEFPBuilder
    {
        public BuildResult Build(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory)
        {
            return new GALVADORStandardBuilder().Build(eFiling, dataProvider, callback, outputDirectory);
        }

        public BuildResult EditAndBuild(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory)
        {
            return Build(eFiling, dataProvider, callback, outputDirectory);
        }

        public bool ClaimResponsibility(AtlasEFiling eFiling)
        {
            return eFiling.AtlasID == 5;
        }
    }

    /// <summary>
    /// Builds the 94x returns (Atlas e-filing 12), whose data is edited on the forms, not here.
    /// </summary>
    public class GALVADOR94xBuilder : GALVADORNoEditBuilder, IEFPBuilder
    {
        bool IEFPBuilder.ClaimResponsibility(AtlasEFiling eFiling)
        {
            return eFiling.AtlasID == 12;
        }
    }
}
