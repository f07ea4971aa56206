/*
 * Builds eleven totals per company for 1099-B filings: a vendor count from TotalVendors and ten
 * box totals from Total1099BColumn, each keyed by company ID and a column name. Every value comes
 * from a provider call, so GetTotals keeps no state and reads nothing from the company dictionary
 * except its ID. Lines are appended company by company in a fixed box order, and no company is
 * skipped.
 */
using System.Collections.Generic;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for electronic 1099-B submissions in "US"; every company gets every line, with no
    /// key check.
    /// </summary>
    public class Ten99BTotaler : IEFPTotaler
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
            // Matches only the exact, case-sensitive string "1099-B"; a null atlas type gives
            // false.
            if (atlasType == "1099-B")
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
            // A fixed value; the other totalers here also return 1.
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, ending
                // the call for every company.
                string companyID = (string)company["CompanyID"];

                // The vendor count is computed by the provider from the company ID and always
                // comes ahead of the box totals.
                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // Each box total is a provider column sum for the company, and a null second
                // argument is always passed.
                returnList.Add(new GALVADORTotal("Box 1d: Proceeds", dataProvider.Total1099BColumn(companyID, null, "Proceeds"), companyID, TotalType.IRSProceeds));
                returnList.Add(new GALVADORTotal("Box 1e: Cost Or Other Basis", dataProvider.Total1099BColumn(companyID, null, "CostOrOtherBasis"), companyID, TotalType.IRSCostOrOtherBasis));
                // Adjustments are read from their own column and are not subtracted from proceeds
                // or basis here.
                returnList.Add(new GALVADORTotal("Box 1g: Adjustments", dataProvider.Total1099BColumn(companyID, null, "Adjustments"), companyID, TotalType.IRSAdjustments));
                // This line shares the FederalIncomeTaxWithheld type with the other 1099 and W-2
                // totalers.
                returnList.Add(new GALVADORTotal("Box 4: Federal Income Tax Withheld", dataProvider.Total1099BColumn(companyID, null, "FederalIncomeTaxWithheld"), companyID, TotalType.FederalIncomeTaxWithheld));
                returnList.Add(new GALVADORTotal("Box 8: Realized Profit", dataProvider.Total1099BColumn(companyID, null, "RealizedProfit"), companyID, TotalType.IRSRealizedProfit));
                returnList.Add(new GALVADORTotal("Box 9: Unrealized Profit Previous Year,", dataProvider.Total1099BColumn(companyID, null, "UnrealizedProfitPreviousYear"), companyID, TotalType.IRSUnrealizedProfitPreviousYear));
                returnList.Add(new GALVADORTotal("Box 10: Unrealized Profit Current Year", dataProvider.Total1099BColumn(companyID, null, "UnrealizedProfitCurrentYear"), companyID, TotalType.IRSUnrealizedProfitCurrentYear));
                returnList.Add(new GALVADORTotal("Box 11: Aggregate Profit", dataProvider.Total1099BColumn(companyID, null, "AggregateProfit"), companyID, TotalType.IRSAggregateProfit));
                returnList.Add(new GALVADORTotal("Box 13: Bartering", dataProvider.Total1099BColumn(companyID, null, "Bartering"), companyID, TotalType.IRSBartering));
                // State withholding is tagged StateIncomeTaxWithheld, the same type the 1099-K and
                // 1099-R totalers give their state boxes.
                returnList.Add(new GALVADORTotal("Box 16: State Tax Withheld", dataProvider.Total1099BColumn(companyID, null, "StateTaxWithheld"), companyID, TotalType.StateIncomeTaxWithheld));
            }
            // One pass adds eleven entries per company, so two companies give twenty-two, and an
            // empty provider gives an empty list.
            return returnList;
        }
        #endregion
    }
}
