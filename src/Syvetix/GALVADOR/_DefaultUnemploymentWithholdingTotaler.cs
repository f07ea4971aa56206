/*
 * Builds fallback quarterly unemployment and withholding totals for plain five-character "US-"
 * codes, one block of rows per company the provider lists for the state. Each company gets the
 * unemployment rate, wage columns, unemployment liability and payments, hours, weeks,
 * worked-on-12th counts, and state wages, withholding and payments. One combined check through
 * ValidationHelper follows. It accepts Filing and FilingAndPayment submissions of the
 * "Unemployment-Withholding" type. Unlike the CA and NY totalers, it reports no extra disability,
 * training, city or fund liabilities.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Fallback quarterly unemployment and withholding totals for any plain "US-XX" state without
    /// its own totaler.
    /// </summary>
    public class _DefaultUnemploymentWithholdingTotaler : IEFPTotaler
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
            // The comparison is ordinal and case-sensitive, so null or other casing returns false.
            if (atlasType == "Unemployment-Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exactly five characters, so only plain state codes match. CA and NY match too, and
            // their own totalers share priority 3.
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length == 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same value as the CA and NY unemployment totalers, which also match their own codes.
        /// </summary>
        public int Priority
        {
            get
            {
                return 3;
            }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4 of the code, e.g. "US-TX" gives "TX". The short code is used for
            // the employee-column calls; liabilities and payments use the full code.
            var state = eFiling.Jurisdiction.Substring(3, 2);

            // An empty company list yields an empty result and no validation call.
            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");
                // The rate is taken from the company record and only reported.
                var sutaTaxRate = companyData.GetDecimal("SutaTaxRate");

                // Held in a variable since it is both reported and added into the validation
                // total.
                var quarterlyStateWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld");
                var taxWithheldHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding", null);
                // A null subtype means all unemployment liabilities, whereas the CA and NY
                // totalers ask for "Employer" only.
                var unemploymentLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Unemployment", null);
                // Unemployment payments are read apart from withholding payments so each has its
                // own row; the check adds them back together.
                var unemploymentPaymentHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Unemployment", null);

                // This counts with the company ID alone, not per state, and uses
                // TotalType.TotalEmployees where CA and NY use TotalConfiguredEmployees.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.TotalEmployees(companyID), companyID, TotalType.TotalEmployees));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyID, TotalType.NetRate));

                totals.Add(new GALVADORTotal("Quarterly Suta Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.QuarterlySutaWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.QuarterlySutaExcessWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", unemploymentLiability, companyID, TotalType.QuarterlyStateUnemploymentTaxDue));
                // Typed Quarterly_Suta_Payments_Made, matching the NY totaler but not CA's
                // QuarterlyStatePaymentMade.
                totals.Add(new GALVADORTotal("Quarterly Suta Payments Made", unemploymentPaymentHistory, companyID, TotalType.Quarterly_Suta_Payments_Made));

                // The int casts drop any fraction of the summed hours or weeks.
                totals.Add(new GALVADORTotal("Hours Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "HoursWorked"), companyID, TotalType.EmployeeHoursWorked));
                // For example, a summed 12.6 weeks is reported as 12.
                totals.Add(new GALVADORTotal("Weeks Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "WeeksWorked"), companyID, TotalType.WeeksWorked));
                // These three rows use the count call instead of summing the column.
                totals.Add(new GALVADORTotal("Worked On 12th 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));

                totals.Add(new GALVADORTotal("Quarterly State Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages"), companyID, TotalType.QuarterlyStateWages));
                totals.Add(new GALVADORTotal("Quarterly State Tax Withheld", quarterlyStateWithheld, companyID, TotalType.QuarterlyStateTaxWithheld));
                // Withholding payments come after the state wage and withheld rows, mirroring the
                // unemployment block above.
                totals.Add(new GALVADORTotal("Quarterly State Payments Made", taxWithheldHistory, companyID, TotalType.QuarterlyStatePaymentMade));

                // Withholding and unemployment liabilities are checked together against both
                // payment histories. For example, 400 + 120 must equal the 520 paid in total.
                ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyStateWithheld + unemploymentLiability,
                                                                    taxWithheldHistory + unemploymentPaymentHistory, additionalErrors, companyName);
            }

            // Rows from every company share this list and are told apart by companyID.
            return totals;
        }
    }
}
