using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for 1099-PATR filings. It emits one vendor count plus one total per reported box for
    /// each company the data provider returns.
    /// </summary>
    public class Ten99PatrTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        /// <summary>
        /// Which submission types this IEFPTotaler supports
        /// </summary>
        /// <param name="submissionType">The submission type to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;

            return false;
        }

        /// <summary>
        /// Which ATLAS types this IEFPTotaler supports
        /// </summary>
        /// <param name="atlasType">The AtlasType to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "1099-PATR")
                return true;

            return false;
        }

        /// <summary>
        /// Which jurisdictions this IEFPTotalerr supports
        /// </summary>
        /// <param name="jurisdiction">The Eftps Jurisdiction id to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;

            return false;
        }

        /// <summary>
        /// The priority number to evaluate the IEFPTotalers. Will be evaluated from the Lowest to the Highest. Probably most should be 0. That is effectively "do not care" and does not override any other totalers. A 1 will override evaluation from a 0, and any subsequent totals will replace the output from any prior totalers.
        /// </summary>
        /// <returns>A short integer representing the priority</returns>
        public int Priority
        {
            get { return 1; }
        }

        /// <summary>
        /// Create the totals necessary for the submission to appear in the portal for forms that have Box1 type values
        /// </summary>
        /// <param name="eFiling">Filing</param>
        /// <param name="reportingPeriodStart">Reporting Period Start</param>
        /// <param name="reportingPeriodEnd">Reporting Period End</param>
        /// <param name="totalsFromCreator">The totals from the EFile creator</param>
        /// <param name="additionalErrors">Any additional errors to add to the validation response</param>
        /// <returns>A list of totals for the invoice</returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totalFields = new List<GALVADORTotal>();

            // This is reassigned on every pass, so after the loop it holds only the last company's
            // id.
            string companyId = null;
            // If there are no companies, an empty list is returned. Totals are grouped by company,
            // in the order the provider yields the companies.
            foreach (var dict in dataProvider.Companies)
            {
                // A direct cast: a non-string CompanyID throws InvalidCastException, and a null
                // value flows through as a null company id.
                companyId = (string)dict["CompanyID"];

                // The vendor count always comes first in each company's group, ahead of the box
                // totals.
                totalFields.Add(new GALVADORTotal(
                        "Total Vendors"
                        , dataProvider.TotalVendors(companyId)
                        , companyId
                        , TotalType.TotalVendors
                    ));

                // Each box total passes null as the second argument and names a data column by
                // string. That string must match the provider's column name exactly.
                totalFields.Add(new GALVADORTotal(
                        "Box 1: Patronage Dividends"
                        , dataProvider.Total1099PatrColumn(companyId, null, "PatronageDividends")
                        , companyId
                        , TotalType.PatronageDividends
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2: Non Patronage Dividends"
                        , dataProvider.Total1099PatrColumn(companyId, null, "NonPatronageDividends")
                        , companyId
                        , TotalType.NonPatronageDividends
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 3: Per Unit Retain Allocations"
                        , dataProvider.Total1099PatrColumn(companyId, null, "PerUnitRetainAllocations")
                        , companyId
                        , TotalType.PerUnitRetainAllocations
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 4: FederalIncomeTaxWithheld"
                        , dataProvider.Total1099PatrColumn(companyId, null, "FederalIncomeTaxWithheld")
                        , companyId
                        , TotalType.FederalIncomeTaxWithheld
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 5: Redemption Of Nonqualified Notices"
                        , dataProvider.Total1099PatrColumn(companyId, null, "RedemptionOfNonqualifiedNotices")
                        , companyId
                        , TotalType.RedemptionOfNonqualifiedNotices
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 6: Domestic Production Activities Deduction"
                        , dataProvider.Total1099PatrColumn(companyId, null, "DomesticProductionActivitiesDeduction")
                        , companyId
                        , TotalType.DomesticProductionActivitiesDeduction
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 7: Investment Credit"
                        , dataProvider.Total1099PatrColumn(companyId, null, "InvestmentCredit")
                        , companyId
                        , TotalType.InvestmentCredit
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 8: Work Opportunity Credit"
                        , dataProvider.Total1099PatrColumn(companyId, null, "WorkOpportunityCredit")
                        , companyId
                        , TotalType.WorkOpportunityCredit
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 9: Patrons AMT Adjustment"
                         , dataProvider.Total1099PatrColumn(companyId, null, "PatronsAMTAdjustment")
                         , companyId
                         , TotalType.PatronsAMTAdjustment
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 10: Other Credits And Deductions"
                        , dataProvider.Total1099PatrColumn(companyId, null, "OtherCreditsAndDeductions")
                        , companyId
                        , TotalType.OtherCreditsAndDeductions
                    ));
            }

            return totalFields;
        }

        #endregion
    }
}
