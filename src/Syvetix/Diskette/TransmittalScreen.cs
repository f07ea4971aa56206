using TalveNix.PeldaRelSpace;
using Syvetix.StandAloneFiler;

namespace Syvetix.Diskette
{
    /// <summary>
    /// The transmittal forms of a spec, fetched for the filing built from inputXml.
    /// </summary>
    public class TransmittalScreen
    {
        public readonly TransFormInfo[] Forms;
        public readonly string InputXml;

        public TransmittalScreen(int specID, string inputXml)
        {
            Forms = GSSubmitterUtils.PeldaRel.GetTransForms(specID);
            InputXml = inputXml;
        }
    }
}
