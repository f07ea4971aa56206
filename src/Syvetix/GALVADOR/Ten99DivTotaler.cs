using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for 1099-DIV filings. It emits one vendor count plus fifteen box totals for each
    /// company.
    /// </summary>
    public class Ten99DivTotaler : IEFPTotaler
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
            if (atlasType == "1099-DIV")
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

            // This holds the current company only. After the loop it is the last one seen.
            string companyId = null;
            // No companies yields an empty list. Each company adds sixteen entries, in provider
            // order.
            foreach (var dict in dataProvider.Companies)
            {
                // The direct cast throws InvalidCastException if CompanyID is not a string. A null
                // value is passed on as a null company id.
                companyId = (string)dict["CompanyID"];

                // The vendor count leads each company's block, so consumers reading by position
                // see it before the boxes.
                totalFields.Add(new GALVADORTotal(
                        "Total Vendors"
                        , dataProvider.TotalVendors(companyId)
                        , companyId
                        , TotalType.TotalVendors
                    ));

                // Boxes 1a and 1b are totalled independently. No relation between them is enforced
                // here.
                totalFields.Add(new GALVADORTotal(
                        "Box 1a: Ordinary Dividends"
                        , dataProvider.Total1099DivColumn(companyId, null, "OrdinaryDividends")
                        , companyId
                        , TotalType.OrdinaryDividends
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 1b: Qualified Dividends"
                        , dataProvider.Total1099DivColumn(companyId, null, "QualifiedDividends")
                        , companyId
                        , TotalType.QualifiedDividends
                    ));

                // The 2a through 2d gain totals are each a separate column sum. Nothing here
                // checks that they add up to another box.
                totalFields.Add(new GALVADORTotal(
                        "Box 2a: Capital Gain Distribution"
                        , dataProvider.Total1099DivColumn(companyId, null, "CapitalGainDistribution")
                        , companyId
                        , TotalType.CapitalGainDistribution
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2b: Unrecaptured Section 1250 Gain"
                        , dataProvider.Total1099DivColumn(companyId, null, "UnrecapturedSection1250Gain")
                        , companyId
                        , TotalType.UnrecapturedSection1250Gain
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2c: Section 1202 Gain"
                        , dataProvider.Total1099DivColumn(companyId, null, "Section1202Gain")
                        , companyId
                        , TotalType.Section1202Gain
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2d: Collectibles Gain"
                        , dataProvider.Total1099DivColumn(companyId, null, "CollectiblesGain")
                        , companyId
                        , TotalType.CollectiblesGain
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 3: Nondividend Distributions"
                        , dataProvider.Total1099DivColumn(companyId, null, "NondividendDistributions")
                        , companyId
                        , TotalType.NondividendDistributions
                    ));

                // The column name string is passed to the provider as-is and must match its column
                // exactly, including case.
                totalFields.Add(new GALVADORTotal(
                        "Box 4: Federal Income Tax Withheld"
                        , dataProvider.Total1099DivColumn(companyId, null, "FederalIncomeTaxWithheld")
                        , companyId
                        , TotalType.FederalIncomeTaxWithheld
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 5: Investment Expenses"
                        , dataProvider.Total1099DivColumn(companyId, null, "InvestmentExpenses")
                        , companyId
                        , TotalType.InvestmentExpenses
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 6: Foreign Tax Paid"
                        , dataProvider.Total1099DivColumn(companyId, null, "ForeignTaxPaid")
                        , companyId
                        , TotalType.ForeignTaxPaid
                    ));

                // Boxes 7, 12 and 13 are not totalled, so the block steps from 6 to 8 and from 11
                // to 14.
                totalFields.Add(new GALVADORTotal(
                        "Box 8: Cash Liquidation Distributions"
                        , dataProvider.Total1099DivColumn(companyId, null, "CashLiquidationDistributions")
                        , companyId
                        , TotalType.CashLiquidationDistributions
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 9: Non Cash Liquidation Distributions"
                        , dataProvider.Total1099DivColumn(companyId, null, "NonCashLiquidationDistributions")
                        , companyId
                        , TotalType.NonCashLiquidationDistributions
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 10: Exempt Interest Dividends"
                        , dataProvider.Total1099DivColumn(companyId, null, "ExemptInterestDividends")
                        , companyId
                        , TotalType.ExemptInterestDividends
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 11: Specified Private Activity Bond Interest Dividends"
                        , dataProvider.Total1099DivColumn(companyId, null, "SpecifiedPrivateActivityBondInterestDividends")
                        , companyId
                        , TotalType.SpecifiedPrivateActivityBondInterestDividends
                    ));

                // State withholding closes each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Box 14: State Tax Withheld"
                        , dataProvider.Total1099DivColumn(companyId, null, "StateTaxWithheld")
                        , companyId
                        , TotalType.StateTaxWithheld
                    ));
            }

            return totalFields;
        }

        #endregion
    }
}
