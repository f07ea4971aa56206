/*
 * Builds three totals per company for 1099-S filings: the provider's vendor count and two column
 * sums from Total1099SColumn. Every company is included, with no key check, and nothing is
 * computed locally, so the result depends only on the provider.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for electronic 1099-S submissions in "US"; only the vendor count and two boxes are
    /// reported.
    /// </summary>
    public class Ten99STotaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Any submission type other than Filing returns false.
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Matches only the exact, case-sensitive string "1099-S"; a null atlas type gives
            // false.
            if (atlasType == "1099-S")
                return true;
            else
                return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;
            else
                return false;
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, ending
                // the whole call.
                string companyID = (string)company["CompanyID"];

                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // The 1099-S column total takes the company and the column name and nothing else.
                returnList.Add(new GALVADORTotal("Box 2: Gross Proceeds", dataProvider.Total1099SColumn(companyID, "GrossProceeds"), companyID, TotalType.IRSGrossProceeds));
                returnList.Add(new GALVADORTotal("Box 5: Buyers Part Of Real Estate Tax", dataProvider.Total1099SColumn(companyID, "BuyersPartOfRealEstateTax"), companyID, TotalType.IRSBuyersPartOfRealEstateTax));
            }
            // The list holds three entries per company in provider order, or none when there are
            // no companies.
            return returnList;
        }
        #endregion
    }
}
