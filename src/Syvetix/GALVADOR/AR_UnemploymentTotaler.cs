/*
 * Builds the Arkansas unemployment summary totals for every company the data provider returns for
 * the state. The three Supports checks limit this totaler to Filing or FilingAndPayment
 * submissions, the Unemployment atlas type and the "US-AR" jurisdiction. GetTotals reads each
 * company's stored rate and its employer, penalty, interest and credit liability lines. From these
 * it derives net tax and total amount due and appends fifteen labeled totals tagged with the
 * company ID. It then hands the total amount due and the payment history to the validation helper,
 * along with the caller's error list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totals for Arkansas unemployment returns; the rate is shown as stored, with no parameter
    /// adjustment.
    /// </summary>
    class AR_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only the two filing submission types return true; any other value falls through to
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        /// <summary>
        /// C# string equality is ordinal, so a value that differs from AtlasTypes.Unemployment only
        /// in case is rejected.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == AtlasTypes.Unemployment)
                return true;
            return false;
        }

        /// <summary>
        /// Only the exact prefixed code "US-AR" matches; the bare "AR" used inside GetTotals would
        /// not pass this check.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-AR")
                return true;
            return false;
        }

        /// <summary>
        /// Priority 2 here compared with 1 in some other state totalers; only the caller knows how
        /// these are ranked.
        /// </summary>
        public int Priority => 2;

        /// <summary>
        /// Runs one pass per company and puts the totals for all companies in a single flat list.
        /// When no companies are returned, the list comes back empty and no validation runs.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // Liability and payment queries take the prefixed jurisdiction, while the company and
            // employee lookups take the bare state code, so both strings must change together.
            string jurisdiction = "US-AR";
            string state = "AR";

            var results = new List<GALVADORTotal>();

            var companies = dataProvider.CompaniesForState(state);

            foreach (var company in companies)
            {
                // The explicit casts throw InvalidCastException if the row holds a non-string
                // value under either key.
                string companyId = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                decimal sutaTaxRate = company.GetDecimal("SutaTaxRate");
                // Despite its name, this holds the employer liability line and is shown as the
                // quarterly tax liability.
                decimal unemploymentSurcharge = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employer);
                // Penalty and interest are fetched separately so they can be left out of net tax
                // but kept in the total amount due.
                decimal penalty = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Penalty);
                decimal interest = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Interest);
                // The liability total for credit lines is negative; negating it makes the credit
                // positive so it can be subtracted.
                decimal credit = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Credit) * -1;

                // Net tax is the employer liability less the positive credit only.
                decimal totalTaxDue = unemploymentSurcharge - credit;
                // For example, 300 liability, 15 penalty and 5 interest with a credit of 20 gives
                // 300 due, while net tax alone is 280.
                decimal totalAmountDue = unemploymentSurcharge + penalty + interest - credit;
                // Payment history is not reported as a total; it is used only in the validation
                // step after the totals are added.
                decimal lastPayment = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                // The employee count and the gross wages total read the same QuarterlySutaWages
                // column, one counting entries and one summing them.
                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                results.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));
                results.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Out of State Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "OutOfStateWages"), companyId, TotalType.OutOfStateWages));
                results.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                // The rate goes out exactly as read from the company row.
                results.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyId, TotalType.TaxRate));
                // The TaxDue type marks the liability before credit, not the net or total figure.
                results.Add(new GALVADORTotal("Quarterly Suta Tax Liability", unemploymentSurcharge, companyId, TotalType.TaxDue));
                results.Add(new GALVADORTotal("Credit", credit, companyId, TotalType.EmployerCredits));
                // Interest, penalty, net tax and total amount due all carry NoSpecialType, so only
                // their labels tell them apart.
                results.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Net Tax Due", totalTaxDue, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyId, TotalType.NoSpecialType));

                // Runs once per company after that company's totals are added, and the company
                // name is passed along with the two amounts. Anything it records goes into the
                // additionalErrors list, which is shared across companies.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, lastPayment, additionalErrors, companyName);
            }

            // The list holds fifteen entries per company, in company order.
            return results;
        }
    }
}
