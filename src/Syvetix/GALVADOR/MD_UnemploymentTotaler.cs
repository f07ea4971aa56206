/*
 * Builds Maryland unemployment filing totals for each company found for MD, summing tax, penalty,
 * interest and previous underpayment, less a credit, and reporting each part as a row. The
 * Supports methods limit it to filing submissions, the "Unemployment" atlas type and the "US-MD"
 * jurisdiction. For each company, GetTotals adds a fixed, unconditional set of rows to the list it
 * returns and adds a low-severity rounding warning to the caller's additionalErrors list. It then
 * hands the amount due, the payment history total and that list to ValidationHelper.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    internal class MD_UnemploymentTotaler : IEFPTotaler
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
            return jurisdiction == "US-MD";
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
            // The jurisdiction code goes in the atlasType argument of every liability and payment
            // query, and the state code goes to the company and employee queries.
            string atlasType = "US-MD";
            string state = "MD";

            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // If no MD companies are returned, the result is an empty list and additionalErrors
            // stays unchanged.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // These are direct casts: a non-string value throws InvalidCastException, while a
                // null value yields null.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                decimal empInterest = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Interest");
                // The negation turns a credit stored as a negative liability into a positive
                // amount that is subtracted below.
                decimal empCredit = -dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                decimal empPrevUnderpayments = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Previous Underpayment");
                // Example: tax 400, penalty 10, previous underpayment 20, interest 3 and a stored
                // credit of -25 give 433 - 25 = 408.
                decimal empTotal = empTax + empPenalty + empPrevUnderpayments + empInterest - empCredit;


                // This payment total is used only in the validation call at the end of the loop.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                // These labels leave out the "Quarterly" prefix and use "Employer" wording, but
                // the TotalType values match the other unemployment totalers.
                galvaDorTotals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                galvaDorTotals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Employer Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Employer Tax", empTax, companyID, TotalType.EmployerTax));
                // Interest and Penalty carry the dedicated EmployeeInterest and EmployeePenalty
                // types instead of EmployeeCustom.
                galvaDorTotals.Add(new GALVADORTotal("Interest", empInterest, companyID, TotalType.EmployeeInterest));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeePenalty));
                galvaDorTotals.Add(new GALVADORTotal("Previous Underpayment", empPrevUnderpayments, companyID, TotalType.EmployeeCustom));
                // The Credit row is added unconditionally, even when the credit is zero.
                galvaDorTotals.Add(new GALVADORTotal("Credit", empCredit, companyID, TotalType.EmployeeCredit));
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));

                // This rounding warning is added for every Maryland company, before the payment
                // check runs for that company.
                additionalErrors.Add(new GALVADORError("Maryland rounds wage totals upon submission, which is reflected in the summary above.", GALVADORErrorType.Warning, GALVADORErrorSeverity.Low, companyID, null, companyName));

                // The value validated is empTotal, the same value shown as Total Amount Due.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            return galvaDorTotals;
        }
    }
}
