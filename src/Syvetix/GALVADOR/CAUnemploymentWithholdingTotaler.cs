/*
 * Builds quarterly California unemployment and withholding totals as a flat list of labelled rows,
 * one block per company the data provider lists for the state. The three Supports methods and
 * Priority decide when this class is picked: only "US-CA", only the "Unemployment-Withholding"
 * type, and only Filing or FilingAndPayment submissions. GetTotals takes the two-letter state from
 * the jurisdiction. For each company it reads the rate from the company record and wages,
 * liabilities and payment histories from the provider, appends rows in a fixed order, and ends
 * with one payments-versus-liabilities check through ValidationHelper. Nothing is stored between
 * calls.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Quarterly California unemployment and withholding totals, including the disability and
    /// training tax liabilities.
    /// </summary>
    public class CAUnemploymentWithholdingTotaler : IEFPTotaler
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
            // The comparison is ordinal and case-sensitive, so a null or differently cased type
            // returns false.
            if (atlasType == "Unemployment-Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact match on "US-CA", so a local code with a suffix after the state does not
            // match.
            if (jurisdiction == "US-CA")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// _DefaultUnemploymentWithholdingTotaler returns the same value and also matches "US-CA",
        /// because it accepts any five-character "US-" code.
        /// </summary>
        public int Priority => 3;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4 of the code, so "US-CA" gives "CA"; a code shorter than five
            // characters would make Substring throw.
            var state = eFiling.Jurisdiction.Substring(3, 2);

            // With no companies there are no rows and no validation call, so an empty list is
            // returned.
            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");

                // The rate comes from the company record, not from the provider.
                var sutaTaxRate = companyData.GetDecimal("SutaTaxRate");

                // Held in a variable because the same sum feeds both the withheld row and the
                // validation total.
                var quarterlyStateWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld");
                // The payment-history calls pass null as the last argument, while each liability
                // call below names a subtype.
                var taxWithheldHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding",null);
                // Only the "Employer" subtype is read here; the ETT and disability amounts are
                // separate liabilities, so each gets its own row, and all of them are added back
                // together in the check.
                var unemploymentLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Unemployment", "Employer");
                var unemploymentPaymentHistory = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Unemployment", null);
                // Disability is read as a withholding liability with subtype "Disability".
                var distabilityLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Withholding", "Disability");
                var sutaEttLiability = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Unemployment", "Employment Training Tax");


                // TotalType.TotalConfiguredEmployees here and on several rows below differs from
                // the default totaler's TotalEmployees. Any consumer matching by type sees these
                // rows under that type.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.TotalEmployees(companyID), companyID, TotalType.TotalConfiguredEmployees));
                // The rate is only reported; nothing in this method calculates with it.
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyID, TotalType.NetRate));

                totals.Add(new GALVADORTotal("Quarterly Suta Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.QuarterlySutaWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.QuarterlySutaExcessWages));
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability", unemploymentLiability, companyID, TotalType.QuarterlyStateUnemploymentTaxDue));
                totals.Add(new GALVADORTotal("Quarterly ETT Tax Liability", sutaEttLiability, companyID, TotalType.TotalConfiguredEmployees));
                // Only unemployment payments go in this row; withholding payments get their own
                // row further down under the same QuarterlyStatePaymentMade type.
                totals.Add(new GALVADORTotal("Quarterly UI Payments Made", unemploymentPaymentHistory, companyID, TotalType.QuarterlyStatePaymentMade));

                // Hours and weeks are truncated to int, so fractional sums lose their decimals.
                totals.Add(new GALVADORTotal("Hours Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "HoursWorked"), companyID, TotalType.EmployeeHoursWorked));
                // For example, a summed 12.6 weeks is reported as 12.
                totals.Add(new GALVADORTotal("Weeks Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "WeeksWorked"), companyID, TotalType.WeeksWorked));
                // The three WorkedOn12th rows use the count call rather than a sum of the column.
                totals.Add(new GALVADORTotal("Worked On 12th 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));

                totals.Add(new GALVADORTotal("Quarterly State Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages"), companyID, TotalType.QuarterlyStateWages));
                // This is the same value that enters the validation sum below.
                totals.Add(new GALVADORTotal("Quarterly State Tax Withheld", quarterlyStateWithheld, companyID, TotalType.QuarterlyStateTaxWithheld));
                totals.Add(new GALVADORTotal("Quarterly Disability Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyDisabilityWages"), companyID, TotalType.TotalConfiguredEmployees));
                totals.Add(new GALVADORTotal("Quarterly Disability Tax Withheld", distabilityLiability, companyID, TotalType.TotalConfiguredEmployees));

                // Both payment rows share TotalType.QuarterlyStatePaymentMade, so a consumer
                // matching by type finds two such rows per company.
                totals.Add(new GALVADORTotal("Quarterly State Payments Made", taxWithheldHistory, companyID, TotalType.QuarterlyStatePaymentMade));
                // All four liabilities are compared against withholding plus unemployment payments
                // combined. For example, 500 + 50 + 300 + 10 liability needs 860 in total
                // payments.
                ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyStateWithheld + distabilityLiability + unemploymentLiability + sutaEttLiability,
                                                                    taxWithheldHistory + unemploymentPaymentHistory, additionalErrors, companyName);
            }

            // Rows for every company share one list and are told apart by the companyID each row
            // carries.
            return totals;
        }
    }
}
