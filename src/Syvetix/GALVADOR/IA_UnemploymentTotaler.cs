/*
 * For each Iowa company the data provider returns, GetTotals fetches the liability amounts by
 * category, builds a fixed run of labeled summary rows and then checks recorded payments against
 * the amount due. The three Supports methods and Priority are plain constant checks that let a
 * caller decide whether to use this totaler. Rows for all companies go into one returned list in
 * company order, each tagged with its company ID. Payment mismatches are added to the caller's
 * additionalErrors list. The filing, period, creator-totals and workspace parameters are not read.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for Iowa quarterly unemployment filings. The amount owed also includes a reserve
    /// fund and a surcharge.
    /// </summary>
    internal class IA_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment return true; every other submission type returns false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment);
        }

        /// <summary>
        /// String == is an ordinal, case-sensitive comparison, so a value such as "unemployment" or
        /// null returns false.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "Unemployment";
        }

        /// <summary>
        /// Only the prefixed jurisdiction code matches; the bare "IA" used below as the state key
        /// would return false.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US-IA";
        }

        /// <summary>
        /// Priority 2, the same as Kentucky, Kansas and Indiana.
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
            string atlasType = "US-IA";
            string state = "IA";

            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // Each company adds 16 rows. With no companies the method returns an empty list and
            // adds no errors.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // The casts throw InvalidCastException if the stored value is not a string, which
                // ends the whole run.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                // Each category is a separate provider query, and its label must exactly match the
                // category that is stored, or that amount comes back from the provider under a
                // different key.
                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                decimal empInterest = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Interest");
                // The credit is negated, then subtracted from the owed subtotal.
                decimal empCredit = -dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                decimal empReserveFund = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Reserve Fund");
                decimal empSurcharge = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Surcharge");
                // Previous underpayment is included in empOwed but gets no row of its own, so the
                // shown rows do not add up to Total Owed when it is nonzero.
                decimal empPrevUnderpayments = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Previous Underpayment");
                // For example, tax 300, penalty 0, interest 2, surcharge 15 and reserve fund 30,
                // with no underpayment, give 347, and a stored credit of -47 leaves 300 due.
                decimal empOwed = empTax + empPenalty + empInterest + empSurcharge + empReserveFund + empPrevUnderpayments;
                decimal empTotal = empOwed - empCredit;

                // The payment total is never emitted as a row. It is used only in the final
                // validation.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                // Employees are counted over the same QuarterlySutaWages column that is summed for
                // Total Wages Paid below.
                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                // The reserve fund is added to the amount owed, and it is reported with the custom
                // total type.
                galvaDorTotals.Add(new GALVADORTotal("Reserve Fund", empReserveFund, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Surcharge", empSurcharge, companyID, TotalType.EmployeeCustom));
                // Interest and penalty use the generic custom type, not dedicated interest or
                // penalty types.
                galvaDorTotals.Add(new GALVADORTotal("Interest", empInterest, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Total Owed", empOwed, companyID, TotalType.EmployeeCustom));
                // This row is always added, even when the credit is zero, and it carries the
                // negated value.
                galvaDorTotals.Add(new GALVADORTotal("Credit", empCredit, companyID, TotalType.EmployeeCredit));
                // The rate and tax rows come near the end here. Row order follows insertion order.
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));
                // This is the same empTotal that is passed to the validation below.
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));

                // companyName identifies the company in any error that the helper adds.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            return galvaDorTotals;
        }
    }
}
