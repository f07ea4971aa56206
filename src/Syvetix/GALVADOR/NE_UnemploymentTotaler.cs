/*
 * Builds the Nebraska unemployment filing totals for each company in the state and checks each
 * company's payments against its total amount due. The Supports methods and Priority let the
 * caller choose this totaler for matching requests. For each company, GetTotals reads the
 * employer, penalty, interest, credit and adjustment liabilities and the payment history. It
 * reports the negated credit as Previous Overpayment and subtracts it from the total. Each company
 * contributes a fixed sequence of rows to one shared list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Has no fields, so it keeps nothing between calls.
    /// </summary>
    internal class NE_UnemploymentTotaler : IEFPTotaler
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
            // The equality is ordinal and case-sensitive, and a null atlas type returns false.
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
            // The comparison is case-sensitive and a result of 0 means equal, so null or
            // differently cased input returns false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_NE) == 0)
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
        /// This method handles the CoreTotalers logic for NE fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The hyphenated code feeds the liability and payment calls, and the two-letter code
            // feeds the company and employee calls.
            string jurisdiction = "US-NE";
                string state = "NE";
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
                // The credit liability is negated into a positive overpayment that is then
                // deducted. For example, a stored credit of -20 gives previousOverPayment = 20.
                decimal previousOverPayment = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);
                // Adjustment is added as stored, so its sign decides whether it raises or lowers
                // the total.
                decimal adjustment = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_ADJUSTMENT);



                // For example, a contribution of 250, penalty of 0, interest of 0, adjustment of
                // 10 and overpayment of 20 give 250 + 0 + 0 + 10 - 20 = 240.
                decimal totalAmountDue = contributionDue
                                            + penalty
                                            + interest
                                            + adjustment
                                            - previousOverPayment;

                // Payment history is read with a null subdivision, unlike the liability calls
                // above.
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);


                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                totals.Add(new GALVADORTotal("Contribution Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));

                // This row is added for every company, even when the overpayment is zero.
                totals.Add(new GALVADORTotal("Previous Overpayment", previousOverPayment, companyID, Constants.TOTAL_TAX_DUE));
                // This row uses the ADMIN_CONTRIB_RATE category code even though it carries an
                // amount, so only its label identifies it.
                totals.Add(new GALVADORTotal("Adjustment", adjustment, companyID, Constants.ADMIN_CONTRIB_RATE));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));

                // This is the final row for the company, and its value already includes the
                // adjustment and the overpayment deduction.
                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));

                // This runs once for each company and receives the caller's additionalErrors list.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);
            }
            return totals;
        }
    }
}
