/*
 * Builds Oklahoma unemployment summary totals for each company the data provider returns for the
 * state. The three Supports checks limit it to Filing or FilingAndPayment submissions, the
 * Unemployment atlas type and the "US-OK" jurisdiction. GetTotals reads each company's stored rate
 * and five liability lines and combines them into a total amount due. It appends fourteen labeled
 * totals tagged with the company ID. Finally it passes that total and the payment history to the
 * validation helper, along with the caller's error list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totals for Oklahoma unemployment returns; interest, penalty and previous underpayment each
    /// carry their own total type here.
    /// </summary>
    class OK_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Returns true for plain filing and for filing with payment; every other submission type
        /// returns false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == AtlasTypes.Unemployment)
                return true;
            return false;
        }

        /// <summary>
        /// Only the exact string "US-OK" matches. GetTotals itself uses this prefixed form for
        /// liability and payment queries and the bare "OK" for company and employee lookups.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-OK")
                return true;
            return false;
        }

        /// <summary>
        /// Priority 2 matches the Arkansas totaler; only the caller decides how priorities are
        /// compared.
        /// </summary>
        public int Priority => 2;

        /// <summary>
        /// Totals from every company accumulate in one flat list. When the provider returns no
        /// companies, the list comes back empty and no validation runs.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            string jurisdiction = "US-OK";
            string state = "OK";

            var results = new List<GALVADORTotal>();

            var companies = dataProvider.CompaniesForState(state);

            foreach (var company in companies)
            {
                // The direct casts throw InvalidCastException if a row stores a non-string value
                // under either key.
                string companyId = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                decimal sutaTaxRate = company.GetDecimal("SutaTaxRate");
                decimal unemploymentSurcharge = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employer);
                decimal interest = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Interest);
                // Credit comes back negative from the liability total, so it is negated here
                // before it is subtracted.
                decimal credit = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Credit) * -1;
                // This line is selected by its literal name rather than a RetrieveSpecialLine
                // value, and it is added to the total rather than subtracted like the credit.
                decimal previousUnderpayment = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Previous Underpayment");
                decimal penalty = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Penalty);

                // No net tax line is produced for this state; only the total amount due, which
                // includes previous underpayment, is checked against payments.
                decimal totalAmountDue = unemploymentSurcharge + penalty + interest + previousUnderpayment - credit;
                // With contributions 400, penalty 10, interest 5, previous underpayment 25 and
                // credit 30, the total amount due is 410. That figure, not the contributions line,
                // is what this payment history is validated against.
                decimal lastPayment = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                // Put the totals here for summary in the certify list
                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                // The Worked On 12th totals count employees on the WorkedOn12th1 to WorkedOn12th3
                // columns, one total per month index.
                results.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));
                // Gross, excess and taxable wages are sums of their columns, while the employee
                // count above counts entries on the gross wage column.
                results.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                // Labeled as a contribution rate but typed TaxRate, and reported as stored with no
                // adjustment.
                results.Add(new GALVADORTotal("Contribution Tax Rate", sutaTaxRate, companyId, TotalType.TaxRate));
                // The employer liability line carries TaxDue, marking the contributions before
                // interest, penalty, underpayment and credit.
                results.Add(new GALVADORTotal("Contributions Due", unemploymentSurcharge, companyId, TotalType.TaxDue));
                // Arkansas gives interest and penalty NoSpecialType, whereas here they are typed
                // DelinquenceCharges and CollectionFee.
                results.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.DelinquenceCharges));
                results.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.CollectionFee));
                // Credit is reported as the positive amount obtained after negation.
                results.Add(new GALVADORTotal("Credit", credit, companyId, TotalType.EmployerCredits));
                results.Add(new GALVADORTotal("Previous Underpayment", previousUnderpayment, companyId, TotalType.PreviousUnderpayment));
                // The total amount due is the only derived figure and carries NoSpecialType.
                results.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyId, TotalType.NoSpecialType));

                // Called once per company after its fourteen totals are in the list; anything it
                // records goes into the shared additionalErrors list.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, lastPayment, additionalErrors, companyName);
            }

            // The list holds fourteen entries per company, in company order.
            return results;
        }
    }
}
