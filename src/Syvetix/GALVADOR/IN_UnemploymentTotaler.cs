/*
 * For each Indiana company the data provider returns, GetTotals sums tax, penalty, interest and
 * previous underpayment into an amount due, emits a fixed run of labeled rows and checks recorded
 * payments against that amount. The Supports methods and Priority are constant checks that a
 * caller uses to pick this totaler. All companies' rows share one returned list in company order,
 * and validation problems go into the caller's error list. No credit is fetched or applied.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for Indiana quarterly unemployment filings. Its amount due has no credit term.
    /// </summary>
    internal class IN_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment are accepted.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and a null value returns false.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "Unemployment";
        }

        /// <summary>
        /// Only the prefixed code matches, not the bare "IN" state key used below.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US-IN";
        }

        /// <summary>
        /// Priority 2, the same as Kentucky, Kansas and Iowa.
        /// </summary>
        public int Priority
        {
            get
            {
                return 2;
            }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // Liability lookups use the jurisdiction code, while employee and wage lookups use the
            // bare state code.
            string atlasType = "US-IN";
            string state = "IN";

            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // Each company adds 12 rows, all tagged with its ID. With no companies the list is
            // empty and nothing is validated.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                // Previous underpayment is added to the amount due but has no row. For example,
                // tax 250, interest 4 and underpayment 10 give 264, while the shown tax, interest
                // and penalty rows sum to 254.
                decimal empPrevUnderpayments = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Previous Underpayment");
                decimal empInterest = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Interest");
                // For example, tax 250, penalty 0 and interest 4, with no underpayment, give an
                // amount due of 254.
                decimal empTotal = empTax + empPenalty + empInterest + empPrevUnderpayments;

                // This value is used only by the validation at the end and is not reported as a
                // row.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                // The employee count is taken over QuarterlySutaWages, the same column that is
                // summed for Total Wages Paid.
                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                // Taxable wages come before excess wages here. Row order follows the list order,
                // which differs from the other states.
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                // The rate is passed through as read from the company record, with no scaling.
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));
                // Interest and penalty are emitted as custom rows even when they are zero.
                galvaDorTotals.Add(new GALVADORTotal("Interest", empInterest, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));

                // Compares the amount due with recorded payments. A mismatch adds an entry to the
                // shared error list.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            // The list holds every company's rows, appended in the order the provider enumerated
            // the companies.
            return galvaDorTotals;
        }
    }
}
