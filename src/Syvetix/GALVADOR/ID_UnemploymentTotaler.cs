/*
 * Builds Idaho unemployment filing totals from figures held by the data provider. For each company
 * listed for ID, GetTotals reads the SUTA rate, sums several liability categories and the payment
 * history, and adds a fixed set of labeled GALVADORTotal rows, each tagged with the company ID, to
 * the list it returns. The three Supports methods limit it to filing submissions (with or without
 * payment), the "Unemployment" atlas type and the "US-ID" jurisdiction. The caller's
 * additionalErrors list is shared output: GetTotals adds a low-severity rounding warning for each
 * company and passes the list to ValidationHelper with the amount due and the amount paid.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    internal class ID_UnemploymentTotaler : IEFPTotaler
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
            return jurisdiction == "US-ID";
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
            // The jurisdiction code, not "Unemployment", is the atlasType argument for every
            // TotalLiability and TotalPaymentHistory call below, while the plain state code is
            // used for company and employee queries.
            string atlasType = "US-ID";
            string state = "ID";

            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // If no companies are found for ID, the loop never runs, the returned list is empty
            // and additionalErrors is left unchanged.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // These are direct casts, so a non-string value in either column throws
                // InvalidCastException, while a null value passes through as null.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                // The stored credit is negated, so a credit held as a negative liability becomes a
                // positive amount that is then subtracted.
                decimal empCredit = -dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                decimal empPrevUnderpayments = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Previous Underpayment");
                // The subtotal covers tax, penalty and previous underpayment. For example, tax 120
                // and penalty 6 give 126, and a stored credit of -10 leaves 116 due.
                decimal empOwed = empTax + empPenalty + empPrevUnderpayments;
                decimal empTotal = empOwed - empCredit;

                // The payment history uses the same company, jurisdiction code and tax name as the
                // liabilities, and it is used only in the check at the end of the loop.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");

                // Each company's rows are added in this fixed order, and every Idaho row is added
                // even when its amount is zero.
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));
                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                // Total Owed is the subtotal before the credit is applied. The Total Amount Due
                // row below holds the figure that goes to validation.
                galvaDorTotals.Add(new GALVADORTotal("Total Owed", empOwed, companyID, TotalType.EmployeeCustom));
                galvaDorTotals.Add(new GALVADORTotal("Credit", empCredit, companyID, TotalType.EmployeeCredit));
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));
                // Employees are counted on the same QuarterlySutaWages column that Total Wages
                // Paid sums.
                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                
                
                // This warning is added once for every Idaho company, before the payment check
                // runs for that company.
                additionalErrors.Add(new GALVADORError("Idaho rounds wage totals upon submission, which is reflected in the summary above.", GALVADORErrorType.Warning, GALVADORErrorSeverity.Low, companyID, null, companyName));

                // The empTotal passed here is the value shown as Total Amount Due, so any change
                // to its formula changes both the row and this comparison.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            return galvaDorTotals;
        }
    }
}
