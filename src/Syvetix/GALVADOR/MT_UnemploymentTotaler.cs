/*
 * Builds the Montana unemployment filing totals for each company in the state and checks each
 * company's payments against its total amount due. The Supports methods and Priority let the
 * caller decide whether this totaler applies. GetTotals reads the employer, penalty, interest,
 * credit and adjustment liabilities for each company. It computes a balance due without the credit
 * and a total amount due with the credit subtracted. It then appends labelled rows for counts,
 * wages, rate and amounts to one flat list shared across all companies.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Has no fields and no state carried between calls.
    /// </summary>
    internal class MT_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular submission type.
        /// </summary>
        /// <param name="submissionType"></param>
        /// <returns></returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Accepts only Filing and FilingAndPayment and returns false for every other
            // submission type.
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
            // The comparison is ordinal and case-sensitive, and a null atlas type returns false.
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
            // The comparison is case-sensitive and treats a result of 0 as a match, so a null
            // jurisdiction returns false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_MT) == 0)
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
                // This is a fixed value.
                return 2;
            }
        }

        /// <summary>
        /// This method handles the CoreTotalers logic for MT fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // Liability and payment queries use the hyphenated code, while company and employee
            // queries use the two-letter code.
            string jurisdiction = "US-MT";
                string state = "MT";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // The method returns an empty list when the state has no companies.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company[Constants.COLUMN_COMPANY_ID];
                string companyName = (string)company[Constants.COLUMN_COMPANY_NAME];
                decimal suta = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                decimal contributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_EMPLOYER);
                decimal penalty = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PENALTY);
                decimal interest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_INTEREST);
                // The credit liability is negated into a positive deduction. For example, a stored
                // credit of -25 gives credit = 25.
                decimal credit = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);
                // Adjustment is added into both totals, so it raises the amount due when positive
                // and lowers it when negative.
                decimal adjustment = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_ADJUSTMENT);

                // Balance Due leaves the credit out. For example, 400 + 0 + 0 + 15 gives 415.
                decimal balanceDue = contributionDue + penalty + interest + adjustment;
                // Total Amount Due is the balance due minus the credit, so continuing the example,
                // 415 - 25 gives 390.
                decimal totalAmountDue = contributionDue + penalty + interest + adjustment - credit;
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);

                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                // The row labelled Total Tax Due carries only the employer contribution, not the
                // penalty, interest or adjustment.
                totals.Add(new GALVADORTotal("Total Tax Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));

                // Unlike the other state totalers, this Credit row is added for every company,
                // even when the credit is zero or negative.
                totals.Add(new GALVADORTotal("Credit", credit, companyID, Constants.CREDIT_DUE));
                // The adjustment row shares the CREDIT_DUE category code with the Credit row, so
                // only its label tells it apart.
                totals.Add(new GALVADORTotal("Adjustments to prior Quarters", adjustment, companyID, Constants.CREDIT_DUE));
                totals.Add(new GALVADORTotal("Balance Due", balanceDue, companyID, Constants.TOTAL_DUE));

                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));

                // This is added after the penalty and interest rows and carries the value computed
                // above, which includes the credit.
                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));

                // This runs once for each company and is given the caller's additionalErrors list.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);
            }
            return totals;
        }
    }
}
