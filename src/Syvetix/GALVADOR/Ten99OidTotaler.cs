using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for 1099-OID filings. It emits one vendor count plus one total per listed box for
    /// each company.
    /// </summary>
    public class Ten99OidTotaler : IEFPTotaler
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
            if (atlasType == "1099-OID")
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

            string companyId = null;
            // No companies means an empty list. Otherwise each company contributes a contiguous
            // block of ten totals.
            foreach (var dict in dataProvider.Companies)
            {
                // A non-string CompanyID throws InvalidCastException. A null one passes through as
                // null.
                companyId = (string)dict["CompanyID"];

                totalFields.Add(new GALVADORTotal(
                        "Total Vendors"
                        , dataProvider.TotalVendors(companyId)
                        , companyId
                        , TotalType.TotalVendors
                    ));

                // The column names are strings handed to the provider and must match its columns
                // exactly. The spelling of "AquisitionPremium" below is part of that contract.
                totalFields.Add(new GALVADORTotal(
                        "Box 1: Original Issue Discount Current Year"
                        , dataProvider.Total1099OidColumn(companyId, null, "DiscountForThisYear")
                        , companyId
                        , TotalType.DiscountForThisYear
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2: Other Periodic Interest"
                        , dataProvider.Total1099OidColumn(companyId, null, "OtherPeriodicInterest")
                        , companyId
                        , TotalType.OtherPeriodicInterest
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 3: Early Withdrawal Penalty"
                        , dataProvider.Total1099OidColumn(companyId, null, "EarlyWithdrawalPenalty")
                        , companyId
                        , TotalType.EarlyWithdrawalPenalty
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 4: Federal Income Tax Withheld"
                        , dataProvider.Total1099OidColumn(companyId, null, "FederalIncomeTaxWithheld")
                        , companyId
                        , TotalType.FederalIncomeTaxWithheld
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 5: Market Discount"
                        , dataProvider.Total1099OidColumn(companyId, null, "MarketDiscount")
                        , companyId
                        , TotalType.MarketDiscount
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 6: Aquisition Premium"
                        , dataProvider.Total1099OidColumn(companyId, null, "AquisitionPremium")
                        , companyId
                        , TotalType.AquisitionPremium
                    ));

                // This label and the DiscountUSTreasury column travel together. Changing one
                // without the other desynchronises the portal text and the amount.
                totalFields.Add(new GALVADORTotal(
                        "Box 8: Original Issue Discount"
                        , dataProvider.Total1099OidColumn(companyId, null, "DiscountUSTreasury")
                        , companyId
                        , TotalType.DiscountUSTreasury
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 9: Investment Expenses"
                        , dataProvider.Total1099OidColumn(companyId, null, "InvestmentExpenses")
                        , companyId
                        , TotalType.InvestmentExpenses
                    ));

                // The state withholding total is the last entry in each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Box 12: State Tax Withheld"
                        , dataProvider.Total1099OidColumn(companyId, null, "StateTaxWithheld")
                        , companyId
                        , TotalType.StateTaxWithheld
                    ));
            }

            return totalFields;
        }

        #endregion
    }
}
