/*
 * Builds the North Dakota unemployment filing totals for each company in the state and checks each
 * company's payments against its total amount due. The Supports methods and Priority decide
 * whether this totaler is chosen, and GetTotals produces the rows. For each company it reads the
 * employer, penalty, interest and credit liabilities and the unemployment payment history. It
 * reports the negated credit under the label Adjustments for Prior Balance. Rows for every company
 * go into one flat list in a fixed order.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Holds no state, and each call works only from the provider and arguments it is given.
    /// </summary>
    internal class ND_UnemploymentTotaler : IEFPTotaler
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
            // The check is ordinal and case-sensitive, and null returns false.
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
            // A case-sensitive comparison where a result of 0 means a match, and a null
            // jurisdiction gives false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_ND) == 0)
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
                // This is a constant value.
                return 2;
            }
        }

        /// <summary>
        /// This method handles the CoreTotalers logic for ND fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The hyphenated code is used for liabilities and payments, and the two-letter code
            // for companies and employees.
            string jurisdiction = "US-ND";
                string state = "ND";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // When no companies are returned, the result is an empty list.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company[Constants.COLUMN_COMPANY_ID];
                string companyName = (string)company[Constants.COLUMN_COMPANY_NAME];
                decimal suta = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                decimal contributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_EMPLOYER);
                decimal penalty = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PENALTY);
                decimal interest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_INTEREST);
                // The credit liability is negated into a positive deduction. For example, a stored
                // credit of -60 gives creditAmount = 60.
                decimal creditAmount = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);

                // For example, a contribution of 300, penalty of 5, interest of 2 and credit of 60
                // give 300 + 5 + 2 - 60 = 247.
                decimal totalAmountDue = contributionDue
                                        + penalty
                                        + interest
                                        - creditAmount;
                // Payment history is read with a null subdivision, so it is not split the way the
                // liabilities are.
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);

                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                // The contribution row uses CONTRIBUTION_DUE and is followed by the adjustment,
                // penalty and interest rows.
                totals.Add(new GALVADORTotal("Contribution Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));

                // The positive credit amount is reported under this label with the TOTAL_TAX_DUE
                // code. The row is added for every company, even when the amount is zero.
                totals.Add(new GALVADORTotal("Adjustments for Prior Balance", creditAmount, companyID, Constants.TOTAL_TAX_DUE));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));

                // This is the last row for the company, and its value already has the credit
                // subtracted.
                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));

                // This runs once for each company and passes the caller's additionalErrors list
                // along with the company name.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);

            }
            return totals;
        }
    }
}
