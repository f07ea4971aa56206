/*
 * Computes Kentucky unemployment filing totals for each company listed for KY. It adds the Service
 * Capacity Upgrade Fund amount and interest to tax and penalty, less a credit, and reports each of
 * them as its own row. The Supports methods limit it to filing submissions, the "Unemployment"
 * atlas type and the "US-KY" jurisdiction. For each company, GetTotals adds rows to the list it
 * returns, and then ValidationHelper receives the amount due, the payment history total and the
 * caller's additionalErrors list. The Credit row is the only conditional row.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    internal class KY_UnemploymentTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment);
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "Unemployment";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US-KY";
        }

        /// <summary>
        /// Priority 2, unlike the Maryland, Louisiana and Idaho totalers, which use 1.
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
            // The jurisdiction code goes in the atlasType argument of the liability and payment
            // queries, and the state code goes to the company and employee queries.
            string atlasType = "US-KY";
            string state = "KY";

            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // With no KY companies, the method returns an empty list and adds no errors.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // These are direct casts: a value that is not a string throws
                // InvalidCastException, while a null value gives null.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                // Interest is a separate liability category and is part of the Kentucky total.
                decimal empInterest = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Interest");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                // This fund amount is shown as its own row. The sum below uses tax, fund, penalty,
                // interest and credit.
                decimal employeeWorkforce = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Service Capacity Upgrade Fund");
                // The negation turns a credit stored as a negative liability into a positive
                // amount. For example, a stored -15 gives 15, which the sum then subtracts.
                decimal empCredit = -dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                // Example: tax 200, fund 4, penalty 0, interest 1 and a stored credit of -15 give
                // 205 - 15 = 190.
                decimal empTotal = empTax + employeeWorkforce + empPenalty + empInterest - empCredit;

                // The payment history total is read here and used only in the validation call at
                // the end of the loop.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                // Rows for one company are added together in this order, counts first.
                // QuarterlySutaWages drives both the employee count and Total Wages Paid.
                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));
                galvaDorTotals.Add(new GALVADORTotal("Service Capacity Upgrade Fund", employeeWorkforce, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Interest", empInterest, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                // The Credit row is added only when the negated credit is positive, which means
                // the stored credit was negative. A zero credit adds no row and leaves the total
                // unchanged.
                if (empCredit > 0)
                    galvaDorTotals.Add(new GALVADORTotal("Credit", empCredit, companyID, TotalType.EmployeeCredit));
                // Total Amount Due always appears, even when the Credit row is left out.
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));
                
                // The amount validated is empTotal, the same value shown as Total Amount Due.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            return galvaDorTotals;
        }
    }
}
