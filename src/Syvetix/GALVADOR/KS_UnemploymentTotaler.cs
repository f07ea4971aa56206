/*
 * Produces Kansas unemployment filing totals for each company found for KS. It combines employee
 * counts and wage sums from the data provider with liability sums for tax, penalty, late filing
 * penalty, previous underpayment and credit. The three Supports methods limit it to filing
 * submissions, the "Unemployment" atlas type and the "US-KS" jurisdiction. For each company,
 * GetTotals adds rows to the list it returns, then passes the amount due, the payment history
 * total and the caller's additionalErrors list to ValidationHelper. No rounding warning is added
 * for Kansas.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    internal class KS_UnemploymentTotaler : IEFPTotaler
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
            return jurisdiction == "US-KS";
        }

        /// <summary>
        /// Priority 2, the same as Kentucky, Indiana and Iowa.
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
            // The jurisdiction code serves as the atlasType argument in the liability and payment
            // queries, while the short state code is used for company and employee lookups.
            string atlasType = "US-KS";
            string state = "KS";


            List<GALVADORTotal> galvaDorTotals = new List<GALVADORTotal>();

            // When no KS companies exist, an empty list is returned and additionalErrors is not
            // touched.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // A value that is not a string in either column makes these casts throw, while a
                // null value passes through as null.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                decimal sutaRate = company.GetDecimal("SutaTaxRate");

                decimal empTax = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Employer");
                decimal empPenalty = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Penalty");
                // The late filing penalty is a separate liability category from Penalty, and both
                // are added into empTotal.
                decimal empLateFee = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Late Filing Penalty");
                decimal empPrevUnderpayments = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Previous Underpayment");
                // Here the credit is used as returned, not negated, so it is subtracted in the sum
                // below exactly as stored.
                decimal empCredit = dataProvider.TotalLiability(companyID, atlasType, "Unemployment", "Credit");
                // Tax, penalty, late filing fee and previous underpayment, less credit, go into this
                // sum. For example, tax 150, penalty 10 and credit 20, with no fee or underpayment, give 140.
                decimal empTotal = empTax + empPenalty + empLateFee + empPrevUnderpayments - empCredit;

                // This payment total is used only in the validation call at the end of the loop.
                decimal totalPaid = dataProvider.TotalPaymentHistory(companyID, atlasType, "Unemployment");
                // The count rows come first for Kansas. QuarterlySutaWages is used both to count
                // employees here and to sum Total Wages Paid below.
                galvaDorTotals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalEmployees));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                galvaDorTotals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                galvaDorTotals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.TotalWagesPaid));
                // Excess wages are read from their own column and are not worked out from the
                // total and taxable wage rows.
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.ExcessWages));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                galvaDorTotals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaRate, companyID, TotalType.TaxRate));
                galvaDorTotals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", empTax, companyID, TotalType.EmployerTax));

                galvaDorTotals.Add(new GALVADORTotal("Penalty", empPenalty, companyID, TotalType.EmployeeCustom));
                // The row appears only for a positive fee, but the fee is part of empTotal
                // whatever its value. For example, a fee of 25 adds both this row and 25 to the
                // total.
                if (empLateFee > 0)
                    galvaDorTotals.Add(new GALVADORTotal("Late Filing Fee", empLateFee, companyID, TotalType.EmployeeCustom));
                // Previous underpayment carries TotalType.Interest, not EmployeeCustom.
                galvaDorTotals.Add(new GALVADORTotal("Previous Underpayment", empPrevUnderpayments, companyID, TotalType.Interest));
                // The credit shows up only through this total, because no separate Credit row is
                // added for Kansas.
                galvaDorTotals.Add(new GALVADORTotal("Total Amount Due", empTotal, companyID, TotalType.EmployeeCustom));

                // empTotal is the same value as the Total Amount Due row, so a change to its
                // formula changes both what is shown and what is validated.
                ValidationHelper.ValidatePaymentsEqualLiabilities(empTotal, totalPaid, additionalErrors, companyName);
            }
            return galvaDorTotals;
        }
    }
}
