/*
 * Builds the Mississippi unemployment filing totals for each company in the state and checks each
 * company's payments against its total amount due. The Supports methods and Priority decide
 * whether this totaler is picked for a request, and GetTotals does the work. For each company it
 * reads liabilities by subdivision, including process cost and training contribution. It reads a
 * training tax rate from the provider parameters and, if a flag is set, removes that rate from the
 * company's SUTA rate before reporting it. The result is one flat list of labelled rows, each
 * tagged with its company.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Has no instance state, so every GetTotals call depends only on its arguments and on what the
    /// provider returns.
    /// </summary>
    internal class MS_UnemploymentTotaler : IEFPTotaler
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
            // Uses an ordinal, case-sensitive string equality test, and a null atlas type returns
            // false.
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
            // Uses a case-sensitive comparison where a result of 0 means equal, so a null or
            // differently cased jurisdiction returns false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_MS) == 0)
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
                // This is a constant and does not vary with the request.
                return 2;
            }
        }

        /// <summary>
        /// This method handles the CoreTotalers logic for MS fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The hyphenated code goes to the liability and payment-history calls, and the
            // two-letter code goes to the company and employee calls.
            string jurisdiction = "US-MS";
                string state = "MS";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // If the provider returns no companies, the method returns an empty list and runs no
            // validation.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company[Constants.COLUMN_COMPANY_ID];
                string companyName = (string)company[Constants.COLUMN_COMPANY_NAME];
                decimal suta = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                decimal contributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_EMPLOYER);
                decimal penalty = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PENALTY);
                decimal interest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_INTEREST);
                // The credit liability is negated so that it becomes a positive deduction. For
                // example, a stored credit of -30 gives credit = 30.
                decimal credit = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);
                decimal processCost = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PROCESS_COST);
                decimal trainingContribution = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_TTAX);

                // Total Contributions Due includes penalty, process cost and interest, not only
                // contributions. For example, 100 + 10 + 5 + 20 + 2 gives 137.
                decimal totalTaxDue = contributionDue + penalty + processCost + trainingContribution + interest;
                // This is the same sum minus the credit, so continuing the example, 137 - 30 gives
                // 107.
                decimal totalAmountDue = contributionDue + penalty + processCost + trainingContribution + interest - credit;
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);
                // Both parameters are read without a company argument, so each pass of the loop
                // gets the same values.
                decimal trainingRate = dataProvider.GetEParameterDecimal("TrainingTaxRate");
                bool isTRateIncludedInSutaRate = dataProvider.GetEParameterBoolean("IsTTRateIncludedInSutaTaxRate");
                // When the flag is set, the stored SUTA rate is treated as already including the
                // training rate, and that rate is taken out. For example, a stored SUTA rate of
                // 1.2 and a training rate of 0.2 are reported as 1.0. When the flag is not set,
                // the stored rate is reported unchanged.
                if (isTRateIncludedInSutaRate)
                {
                    suta -= trainingRate;
                }

                // The rows below are added in a fixed order for each company, starting with the
                // employee counts and then the wage totals.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                totals.Add(new GALVADORTotal("Unemployment Contributions Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));
                
                // The training rate and the training amount share the ADMIN_CONTRIB_RATE category
                // code, so only their labels tell them apart.
                totals.Add(new GALVADORTotal("Training Tax Rate", trainingRate, companyID, Constants.ADMIN_CONTRIB_RATE));
                totals.Add(new GALVADORTotal("Training Contributions Due", trainingContribution, companyID, Constants.ADMIN_CONTRIB_RATE));
                totals.Add(new GALVADORTotal("Total Contributions Due", totalTaxDue, companyID, Constants.TOTAL_DUE));
                // The Process Cost row is added only when the amount is positive, but process cost
                // is part of both totals whatever its value.
                if (processCost > 0)
                    totals.Add(new GALVADORTotal("Process Cost", processCost, companyID, Constants.INTEREST_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                // The Credit row is added only for a positive credit, while the subtraction in
                // totalAmountDue always happens.
                if (credit > 0)
                    totals.Add(new GALVADORTotal("Credit", credit, companyID, Constants.CREDIT_DUE));
                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));
 

                // This runs once for each company and receives the caller's additionalErrors list
                // together with the company's computed total and paid amount.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);
            }
            return totals;
        }
    }
}
