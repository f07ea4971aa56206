/*
 * Produces two totals per company for 1098-E filings: the provider's vendor count and the summed
 * student loan interest column. Every company from the provider contributes, with no key check, so
 * the result holds exactly two entries per company, in provider order.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for electronic 1098-E submissions in "US", giving a vendor count and the Box 1 total
    /// for each company.
    /// </summary>
    public class Ten98ETotaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Matches only the exact, case-sensitive string "1098-E"; a null atlas type gives
            // false rather than throwing.
            if (atlasType == "1098-E")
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
                // The direct cast throws when "CompanyID" is missing or is not a string, which
                // stops the whole call.
                string companyID = (string)company["CompanyID"];

                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // The student loan interest is read through the Total1098TColumn call, the same
                // one the 1098-T totaler uses.
                returnList.Add(new GALVADORTotal("Box 1: Student Loan Interest", dataProvider.Total1098TColumn(companyID, "StudentLoanInterest"), companyID, TotalType.StudentLoanInterest));
            }
            // With no companies the list is empty; otherwise its length is twice the company
            // count, e.g. three companies give six entries.
            return returnList;
        }

        #endregion

    }
}
