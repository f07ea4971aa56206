/*
 * Builds twelve totals per company for 1099-R filings: a vendor count plus eleven box totals, each
 * a Total1099RColumn sum keyed by company ID and a column name. Nothing is derived locally and no
 * state is kept, so the output depends only on what the provider returns for each company ID.
 * Every company is included, with no key check, and its lines are appended in a fixed box order.
 */
using System.Collections.Generic;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for electronic 1099-R submissions in "US"; every company gets the full set of lines
    /// with no key check.
    /// </summary>
    public class Ten99RTotaler : IEFPTotaler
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

        /// <summary>
        /// The atlas type has to match "1099-R" exactly, since string == is case-sensitive.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "1099-R")
                return true;
            else
                return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Only the exact, case-sensitive string "US" is accepted; a null jurisdiction gives
            // false.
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
            // Companies are walked in the provider's order, with each company's twelve lines kept
            // together.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, which
                // stops the whole call rather than skipping the company.
                string companyID = (string)company["CompanyID"];

                // The vendor count is a provider call on the company ID and comes before all box
                // lines.
                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // A null second argument is passed to every column total here.
                returnList.Add(new GALVADORTotal("Box 1: Gross Distribution,", dataProvider.Total1099RColumn(companyID, null, "GrossDistribution"), companyID, TotalType.IRSGrossDistribution));
                // The taxable amount is its own column and is not derived from the gross
                // distribution on the line above.
                returnList.Add(new GALVADORTotal("Box 2: Taxable Amount", dataProvider.Total1099RColumn(companyID, null, "TaxableAmount"), companyID, TotalType.IRSTaxableAmount));
                returnList.Add(new GALVADORTotal("Box 3: Capital Gain", dataProvider.Total1099RColumn(companyID, null, "CapitalGain"), companyID, TotalType.IRSCapitalGain));
                returnList.Add(new GALVADORTotal("Box 4: Federal Income Tax Withheld", dataProvider.Total1099RColumn(companyID, null, "FederalIncomeTaxWithheld"), companyID, TotalType.FederalIncomeTaxWithheld));
                returnList.Add(new GALVADORTotal("Box 5: Employee Contributions", dataProvider.Total1099RColumn(companyID, null, "EmployeeContributions"), companyID, TotalType.IRSEmployeeContributions));
                returnList.Add(new GALVADORTotal("Box 6: Net Unrealized Appreciation", dataProvider.Total1099RColumn(companyID, null, "NetUnrealizedAppreciation"), companyID, TotalType.IRSNetUnrealizedAppreciation));
                returnList.Add(new GALVADORTotal("Box 8: Other", dataProvider.Total1099RColumn(companyID, null, "Other"), companyID, TotalType.IRSOther));
                returnList.Add(new GALVADORTotal("Box 9b: Total Employee Contributions", dataProvider.Total1099RColumn(companyID, null, "TotalEmployeeContributions"), companyID, TotalType.IRSTotalEmployeeContributions));
                returnList.Add(new GALVADORTotal("Box 10: Amount Allocable To IRR", dataProvider.Total1099RColumn(companyID, null, "AmountAllocableToIRR"), companyID, TotalType.IRSAmountAllocableToIRR));
                // State withholding uses StateIncomeTaxWithheld, the type shared with the 1099-B
                // and 1099-K state boxes.
                returnList.Add(new GALVADORTotal("Box 12: State Tax Withheld", dataProvider.Total1099RColumn(companyID, null, "StateTaxWithheld"), companyID, TotalType.StateIncomeTaxWithheld));
                // Local withholding is tagged LocalIncomeTaxWithheld, a type no other totaler here
                // uses.
                returnList.Add(new GALVADORTotal("Box 15: Local Tax Withheld", dataProvider.Total1099RColumn(companyID, null, "LocalTaxWithheld"), companyID, TotalType.LocalIncomeTaxWithheld));
            }
            // Each company adds twelve entries, e.g. three companies give thirty-six; with no
            // companies the list is empty.
            return returnList;
        }
        #endregion
    }
}
