using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// What the submitter pages share: one PeldaRel client (its endpoint comes from the configuration).
    /// </summary>
    public static class GSSubmitterUtils
    {
        private static PeldaRelSoapClient peldaRel;

        public static PeldaRelSoapClient PeldaRel
        {
            get
            {
                if (peldaRel == null)
                    peldaRel = new PeldaRelSoapClient();
                return peldaRel;
            }
        }
    }
}
