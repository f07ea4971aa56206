/*
 * Translates between an Atlas jurisdiction and filing type and the CRM's three-part form. The
 * CRM-side constructor runs its inputs through GALVADORCreator's GetAtlasJurisdiction and
 * GetAtlasType and hands the results to the Atlas-side constructor, so every instance ends with
 * all five properties assigned.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.CRMSpace
{
    /// <summary>
    /// Maps an Atlas jurisdiction and filing type ("US-OH", "Annual Withholding") onto the CRM's
    /// jurisdiction, magnetic-media type and subtype ("OH", "W2", "Annual"), and back.
    /// </summary>
    public class JurType
    {
        /// <summary>
        /// From the CRM's jurisdiction, type and subtype ("OH", "W2", "Annual").
        /// </summary>
        public JurType(string jurisdictionAbbr, string taxType, string subType)
            : this(Syvetix.StandAloneFiler.GALVADORCreator.GetAtlasJurisdiction(jurisdictionAbbr), Syvetix.StandAloneFiler.GALVADORCreator.GetAtlasType(taxType, subType))
        {
        }

        public JurType(string jurisdiction, string type)
        {
            // The Atlas values are stored before the null checks, so a null input stays null here,
            // while the mapping below treats it as empty.
            AtlasJurisdiction = jurisdiction;
            AtlasType = type;
            jurisdiction = jurisdiction ?? "";
            type = type ?? "";
            // More than two dash-separated parts marks a local: "US-OH" splits into two parts,
            // "US-OH-X" into three.
            bool local = jurisdiction.Split('-').Length > 2;
            CrmJurisdiction = jurisdiction == "CA" ? "CAN" : (jurisdiction.StartsWith("US-") && !local ? jurisdiction.Substring(3) : jurisdiction);
            CrmSubType = "";
            // For example, "1099-MISC" gives media type "1099" and subtype "MISC".
            if (type.StartsWith("1099-"))
            {
                CrmMagMediaType = "1099";
                CrmSubType = type.Substring(5);
            }
            else if (type == "Annual Withholding")
            {
                CrmMagMediaType = local ? "LocalW2" : "W2";
                CrmSubType = "Annual";
            }
            else if (type == "Withholding" && local)
            {
                CrmMagMediaType = "LocalW2";
                CrmSubType = "Quarterly";
            }
            else if (type == "Local Services")
            {
                CrmMagMediaType = "LocalOther";
                CrmSubType = "LST";
            }
            else if (type == "Unemployment")
                CrmMagMediaType = "Suta";
            else if (type == "New Hire")
                CrmMagMediaType = "NewHire";
            else
                CrmMagMediaType = type;
        }

        public string AtlasJurisdiction { get; set; }
        public string AtlasType { get; set; }
        public string CrmJurisdiction { get; set; }
        public string CrmMagMediaType { get; set; }
        public string CrmSubType { get; set; }
    }
}
