/*
 * Builds Louisiana unemployment filing totals for each company listed for LA from wage columns,
 * employee counts and liability sums for tax, penalty, interest and credit. The Supports methods
 * limit it to filing submissions, the "Unemployment" atlas type and the "US-LA" jurisdiction. For
 * each company, GetTotals adds rows to the list it returns, adds a low-severity rounding warning
 * to the caller's additionalErrors list, and then passes the amount due and the payment history
 * total to ValidationHelper with that same list. The Credit row appears only for a positive credit
 * amount.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    internal class LA_UnemploymentTotaler : IEFPTotaler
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
            return jurisdiction == "US-LA";
        }

        public int Priority
        {
            get
            {
                return 1;
            }

        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The jurisdiction code serves as the atlasType argument of TotalLiability and
            // TotalPaymentHistory, and the state code is used for company and employee queries.
            string atlasType = "US-LA";
            string state = "LA";


            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // An empty company list gives an empty result and no warnings.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // A value that is not a string in these columns throws on the cast, while a null
                // value passes through as null.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empInterest = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Interest");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                // The negation makes a credit stored as a negative liability a positive amount to
                // subtract.
                decimal empCredit = -dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                // Example: tax 300, penalty 5, interest 2 and a stored credit of -7 give 307 - 7 =
                // 300.
                decimal empTotal = empTax + empPenalty + empInterest - empCredit;

                // This payment total is used only in the validation call below.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));
                // The Credit row is added only when the negated credit is above zero, and it comes
                // before the Interest and Penalty rows. A zero credit adds no row.
                if (empCredit > 0)
                    galvaDorTotals.Add(new GALVADORTotal("Credit", empCredit, companyID, TotalType.EmployeeCredit));
                galvaDorTotals.Add(new GALVADORTotal("Interest", empInterest, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                // Total Amount Due always appears, whatever the credit.
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));


                // This rounding warning is added for every Louisiana company, before the payment
                // check runs for that company.
                additionalErrors.Add(new GALVADORError("Louisiana rounds wage totals upon submission, which is reflected in the summary above.", GALVADORErrorType.Warning, GALVADORErrorSeverity.Low, companyID, null, companyName));

                // The value validated is empTotal, the same value as the Total Amount Due row, so
                // the two stay in step under any change to the formula.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);


            }
            return galvaDorTotals;
        }
    }
}
