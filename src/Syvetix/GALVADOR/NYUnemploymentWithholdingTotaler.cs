/*
 * Builds quarterly New York unemployment and withholding totals as a flat list of labelled rows,
 * one block per company the provider lists for the state. Selection matches only "US-NY", the
 * "Unemployment-Withholding" type and Filing or FilingAndPayment submissions, at priority 3. For
 * each company, GetTotals reads the rate from the company record and wages, liabilities and
 * payment histories from the provider. It appends the standard unemployment and state rows, then
 * three extra city, Yonkers and fund rows. Finally it passes all liabilities and both payment
 * histories to ValidationHelper along with additionalErrors and the company name. No state carries
 * over between calls.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Quarterly New York unemployment and withholding totals, adding the New York City, Yonkers
    /// and re-employment fund liabilities.
    /// </summary>
    public class NYUnemploymentWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
            {
                return true;
            }
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // The comparison is ordinal and case-sensitive, so null returns false.
            if (atlasType == "Unemployment-Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact match only, so local codes that begin with "US-NY" and carry a suffix do not
            // match.
            if (jurisdiction == "US-NY")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// _DefaultUnemploymentWithholdingTotaler also matches "US-NY" and returns the same
        /// priority.
        /// </summary>
        public int Priority => 3;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4, so "US-NY" gives "NY". The provider calls below use this short
            // code for employee columns and the full jurisdiction for liabilities and payments.
            var state = eFiling.Jurisdiction.Substring(3, 2);

            // With no companies the loop is skipped, an empty list is returned and no validation
            // runs.
            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");

                // The rate is read from the company record and only reported; no calculation here
                // uses it.
                var sutaTaxRate = companyData.GetDecimal("SutaTaxRate");

                // Kept in a variable because it is both reported and summed into the validation
                // total.
                var quarterlyStateWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld");
                var taxWithheldHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding",null);
                // Only the "Employer" subtype is read here, so the fund liability fetched below
                // stays apart from it in the rows but is joined again in the check.
                var unemploymentLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Unemployment", "Employer");
                var unemploymentPaymentHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Unemployment", null);
                // The city and Yonkers amounts come from withholding liabilities, not from
                // employee columns, even though they are labelled as tax withheld.
                var nyCityLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Withholding", "New York City");
                var yonkersLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Withholding", "Yonkers");
                // The re-employment fund is read under the unemployment tax type, alongside the
                // employer liability.
                var reemploymentServiceLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Unemployment", "Re-employment Service Fund");

                // The city, Yonkers and fund amounts are NotAdded rows, apart from the employee count.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.TotalEmployees(companyID), companyID, TotalType.TotalConfiguredEmployees));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyID, TotalType.NetRate));

                totals.Add(new GALVADORTotal("Quarterly Suta Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.QuarterlySutaWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.QuarterlySutaExcessWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", unemploymentLiability, companyID, TotalType.QuarterlyStateUnemploymentTaxDue));
                // This row uses TotalType.Quarterly_Suta_Payments_Made, whereas the CA totaler
                // files its unemployment payment row under QuarterlyStatePaymentMade.
                totals.Add(new GALVADORTotal("Quarterly Suta Payments Made", unemploymentPaymentHistory, companyID, TotalType.Quarterly_Suta_Payments_Made));

                // The (int) casts truncate any fractional hours or weeks.
                totals.Add(new GALVADORTotal("Hours Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "HoursWorked"), companyID, TotalType.EmployeeHoursWorked));
                // For example, a summed 12.6 weeks is reported as 12.
                totals.Add(new GALVADORTotal("Weeks Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "WeeksWorked"), companyID, TotalType.WeeksWorked));
                // The WorkedOn12th rows use the count call rather than a sum.
                totals.Add(new GALVADORTotal("Worked On 12th 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));

                totals.Add(new GALVADORTotal("Quarterly State Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages"), companyID, TotalType.QuarterlyStateWages));
                totals.Add(new GALVADORTotal("Quarterly State Tax Withheld", quarterlyStateWithheld, companyID, TotalType.QuarterlyStateTaxWithheld));
                // Withholding payments are reported on their own; the validation below adds them
                // to the unemployment payments.
                totals.Add(new GALVADORTotal("Quarterly State Payments Made", taxWithheldHistory, companyID, TotalType.QuarterlyStatePaymentMade));

                // The NotAdded rows still enter the validation sum. For example, 1000 state + 200
                // city + 50 Yonkers + 300 employer + 20 fund needs 1570 paid across both
                // histories.
                totals.Add(new GALVADORTotal("Quarterly NY City Tax Withheld", nyCityLiability, companyID, TotalType.NotAdded));
                totals.Add(new GALVADORTotal("Quarterly Yonkers Tax Withheld", yonkersLiability, companyID, TotalType.NotAdded));
                totals.Add(new GALVADORTotal("Quarterly Reemployment Service Fund Liability", reemploymentServiceLiability, companyID, TotalType.NotAdded));
                // Five liabilities are summed against two payment histories, so a shortfall in any
                // one shows up only as a single combined mismatch.
                ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyStateWithheld + nyCityLiability + yonkersLiability + unemploymentLiability + reemploymentServiceLiability,
                                                                    taxWithheldHistory + unemploymentPaymentHistory, additionalErrors, companyName);
            }

            // Rows for all companies are in one list, distinguished only by each row's companyID.
            return totals;
        }
    }
}
