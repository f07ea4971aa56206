/*
 * Builds the New Hampshire unemployment filing totals for each company in the state and checks
 * each company's payments against its total amount due. The Supports methods and Priority let the
 * caller decide whether this totaler applies. For each company, GetTotals reads the liabilities,
 * including an administrative contribution and a previous underpayment. It reads an administrative
 * contribution rate from the provider parameters and, when a flag is set, removes that rate from
 * the reported SUTA rate. It keeps Total Tax Due, which covers contributions only, separate from
 * Total Amount Due, which covers everything owed less the credit.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Holds no state, so every call depends only on the data provider and the arguments passed in.
    /// </summary>
    internal class NH_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular submission type.
        /// </summary>
        /// <param name="submissionType"></param>
        /// <returns></returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Returns true only for Filing and FilingAndPayment.
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular atlas type.
        /// </summary>
        /// <param name="atlasType"></param>
        /// <returns></returns>
        public bool SupportsAtlasType(string atlasType)
        {
            // The check is ordinal and case-sensitive, and a null atlas type returns false.
            if ((atlasType == Constants.ATLAS_TYPE_UNEMPLOYMENT))
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular jurisdiction.
        /// </summary>
        /// <param name="jurisdiction"></param>
        /// <returns></returns>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            // The comparison is case-sensitive and 0 means equal, so a null jurisdiction returns
            // false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_NH) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A priority used to alert the caller about which totaler is best when multiple may be applicable.
        /// Lower is chosen first, ahead of the default state totaler (3).
        /// </summary>
        public int Priority
        {
            get
            {
                // Every state unemployment totaler shown here returns 2, so priority alone cannot
                // choose between them. The jurisdiction check is what separates them.
                return 2;
            }
        }

        /// <summary>
        /// This method handles the CoreTotalers logic for NH fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The hyphenated code is used for liability and payment calls, and the two-letter code
            // for company and employee calls.
            string jurisdiction = "US-NH";
                string state = "NH";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // No companies means an empty list is returned and no validation runs.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company[Constants.COLUMN_COMPANY_ID];
                string companyName = (string)company[Constants.COLUMN_COMPANY_NAME];
                decimal suta = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                decimal contributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_EMPLOYER);
                decimal penalty = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PENALTY);
                decimal interest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_INTEREST);
                // The credit liability is negated into a positive deduction. For example, a stored
                // credit of -15 gives credit = 15.
                decimal credit = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);
                decimal administrativeContributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_AC);
                decimal previousUnderPayment = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PUP);

                // Total Tax Due counts only the employer and administrative contributions. For
                // example, 200 + 10 gives 210.
                decimal totalTaxDue = contributionDue + administrativeContributionDue;
                // Continuing the example with a penalty of 5, interest of 1, previous underpayment
                // of 30 and credit of 15: 200 + 5 + 1 + 10 + 30 - 15 = 231. The underpayment and
                // the credit affect this total without having rows of their own.
                decimal totalAmountDue = contributionDue
                                            + penalty
                                            + interest
                                            + administrativeContributionDue
                                            + previousUnderPayment
                                            - credit;
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);

                // These parameters are read without a company argument, so they are the same on
                // every pass of the loop.
                decimal administrativeRate = dataProvider.GetEParameterDecimal(Constants.PARAMETER_ADMINISTRATIVE_CONTRIBUTION_RATE);
                bool isACRateIncludedInSutaRate = dataProvider.GetEParameterBoolean("IsACRateIncludedInSutaTaxRate");
                // When the flag is set, the stored SUTA rate is treated as including the
                // administrative rate, and that rate is removed. For example, 2.7 - 0.2 is
                // reported as 2.5. When the flag is not set, the stored rate is reported
                // unchanged.
                if (isACRateIncludedInSutaRate)
                {
                    suta -= administrativeRate;
                }

                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                totals.Add(new GALVADORTotal("Contribution Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));
                // The rate row and the amount row below share the ADMIN_CONTRIB_RATE category
                // code, so only their labels tell them apart.
                totals.Add(new GALVADORTotal("Administrative Contribution Rate", administrativeRate, companyID, Constants.ADMIN_CONTRIB_RATE));
                totals.Add(new GALVADORTotal("Administrative Contribution Due", administrativeContributionDue, companyID, Constants.ADMIN_CONTRIB_RATE));
                // This row carries the contributions-only subtotal and comes before the penalty
                // and interest rows.
                totals.Add(new GALVADORTotal("Total Tax Due", totalTaxDue, companyID, Constants.TOTAL_TAX_DUE));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));

                // This is the last row for the company and carries the full amount, which includes
                // the underpayment and has the credit subtracted.
                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));

                // This runs once for each company and is given the caller's additionalErrors list
                // and the company name.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);
            }
            return totals;
        }
    }
}
