using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for 1099-INT filings. It emits one vendor count plus eleven box totals for each
    /// company.
    /// </summary>
    public class Ten99IntTotaler : IEFPTotaler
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
            if (atlasType == "1099-INT")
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

            // This holds the current company's id and is overwritten on each pass.
            string companyId = null;
            // No companies gives an empty list. Each company adds twelve entries, in provider
            // order.
            foreach (var dict in dataProvider.Companies)
            {
                // A non-string CompanyID throws InvalidCastException. A null value passes through
                // as a null id.
                companyId = (string)dict["CompanyID"];

                // The vendor count is always the first entry of each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Total Vendors"
                        , dataProvider.TotalVendors(companyId)
                        , companyId
                        , TotalType.TotalVendors
                    ));

                // Each total names its column by string. The string must match the provider's
                // column name exactly.
                totalFields.Add(new GALVADORTotal(
                        "Box 1: Interest Income"
                        , dataProvider.Total1099IntColumn(companyId, null, "InterestIncome")
                        , companyId
                        , TotalType.InterestIncome
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2: Early Withdrawal Penalty"
                        , dataProvider.Total1099IntColumn(companyId, null, "EarlyWithdrawalPenalty")
                        , companyId
                        , TotalType.EarlyWithdrawalPenalty
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 3: Interest On Bonds"
                        , dataProvider.Total1099IntColumn(companyId, null, "InterestOnBonds")
                        , companyId
                        , TotalType.InterestOnBonds
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 4: Federal Income Tax Withheld"
                        , dataProvider.Total1099IntColumn(companyId, null, "FederalIncomeTaxWithheld")
                        , companyId
                        , TotalType.FederalIncomeTaxWithheld
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 5: Investment Expenses"
                        , dataProvider.Total1099IntColumn(companyId, null, "InvestmentExpenses")
                        , companyId
                        , TotalType.InvestmentExpenses
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 6: Foreign Tax Paid"
                        , dataProvider.Total1099IntColumn(companyId, null, "ForeignTaxPaid")
                        , companyId
                        , TotalType.ForeignTaxPaid
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 8: Tax Exempt Interest"
                        , dataProvider.Total1099IntColumn(companyId, null, "TaxExemptInterest")
                        , companyId
                        , TotalType.TaxExemptInterest
                    ));

                // The label text and the column name differ here. The TotalType and the column
                // name are what tie the amount to the box.
                totalFields.Add(new GALVADORTotal(
                        "Box 9: Specified Private Bond Interest"
                        , dataProvider.Total1099IntColumn(companyId, null, "SpecifiedPrivateActivityBondInterest")
                        , companyId
                        , TotalType.SpecifiedPrivateActivityBondInterest
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 10: Market Discount"
                        , dataProvider.Total1099IntColumn(companyId, null, "MarketDiscount")
                        , companyId
                        , TotalType.MarketDiscount
                    ));

                // Entries are keyed by TotalType and company. The label text is display-only as
                // far as this method goes.
                totalFields.Add(new GALVADORTotal(
                        "Box 9: Bond Premium"
                        , dataProvider.Total1099IntColumn(companyId, null, "BondPremium")
                        , companyId
                        , TotalType.BondPremium
                    ));

                // State withholding is the last entry of each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Box 13: State Tax Withheld"
                        , dataProvider.Total1099IntColumn(companyId, null, "StateTaxWithheld")
                        , companyId
                        , TotalType.StateTaxWithheld
                    ));
            }

            return totalFields;
        }

        #endregion
    }
}
