using System.Collections.Generic;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The company's name, EIN and address.
    /// </summary>
    public class CompanyInfoEditor : CompanyFieldsEditor
    {
        public static List<string> SupportedData = new List<string> { "CompanyName", "EIN", "cAddress1", "cAddress2", "cCity", "cState", "cZip", "cZipExtension", "cCountyCode", "cCountryCode", "cPSDCode" };

        public CompanyInfoEditor() : base("Company Information") { }

        public override decimal AddOrder
        {
            get { return 1; }
        }

        protected override List<string> Fields
        {
            get { return SupportedData; }
        }

        /// <summary>
        /// The edited fields, with the company's submitter mark, which every edited company carries.
        /// </summary>
        public Dictionary<string, object> CompanyInfo
        {
            get
            {
                var info = Values;
                info["IsSubmitter"] = OriginalCompany.GetBoolean("IsSubmitter");
                return info;
            }
        }
    }
}
