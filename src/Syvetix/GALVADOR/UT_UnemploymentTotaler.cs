/*
 * Builds the Utah unemployment totals for each company the data provider returns for "UT",
 * collecting them in one flat list tagged with company IDs. For each company, GetTotals reads the
 * SUTA rate unchanged, one liability total read without naming a liability line, and the payment
 * history total. It then appends wage, count, rate, tax, payment, hours and weeks totals. The
 * liability total and payments go to the payment check, and a rounding warning is appended to the
 * caller's additionalErrors list for each company.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    class UT_UnemploymentTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Accepts Filing and FilingAndPayment submissions; any other submission type returns
            // false.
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

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact, case-sensitive string match on the jurisdiction code.
            if (jurisdiction == "US-UT")
                return true;
            return false;
        }

        public int Priority => 1;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            string jurisdiction = "US-UT";
            string state = "UT";
            var results = new List<GALVADORTotal>();

            // Get the list of companies for the totaler.
            IEnumerable<Dictionary<string, Object>> companies = dataProvider.CompaniesForState(state);

            // Assemble the necessary data needed for the generation of the totals for each company.
            foreach (var cmp in companies)
            {
                // The indexer throws if the key is missing, and the cast throws if the value is
                // not a string.
                string companyId = (string)cmp["CompanyID"];
                string companyName = (string)cmp["CompanyName"];
                // The company rate is reported as is; no parameter-driven adjustment is made here.
                decimal contributionRate = cmp.GetDecimal("SutaTaxRate");
                // Read without naming a liability line. This one value is both reported as the
                // quarterly tax liability and compared against payments.
                decimal quarterlyTax = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment);
                // Payments serve twice: they are listed as the TaxPayment total and passed to the
                // check.
                decimal payments = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                // The totals are added to the results.
                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                results.Add(new GALVADORTotal("Quarterly Suta Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Quarterly Suta Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Quarterly Suta Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                results.Add(new GALVADORTotal("Unemployment Tax Rate", contributionRate, companyId, TotalType.TaxRate));
                results.Add(new GALVADORTotal("Quarterly Suta Tax Liability", quarterlyTax, companyId, TotalType.TaxDue));
                results.Add(new GALVADORTotal("Quarterly Suta Payments Made", payments, companyId, TotalType.TaxPayment));
                // The int cast drops any fractional part of the column total, e.g. 1234.75 hours
                // is reported as 1234; the weeks total below is cut the same way.
                results.Add(new GALVADORTotal("Hours Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyId, state, "HoursWorked"), companyId, TotalType.TotalHours));
                results.Add(new GALVADORTotal("Weeks Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyId, state, "WeeksWorked"), companyId, TotalType.WeeksWorked));
                results.Add(new GALVADORTotal("Worked On 12th 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));

                // Make sure the totals are what we expect.
                ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyTax, payments, additionalErrors, companyName);

                // For Utah only we need to inform the user of rounding issue
                additionalErrors.Add(new GALVADORError("Utah rounds wage totals upon submission, which is reflected in the summary above.", GALVADORErrorType.Warning, GALVADORErrorSeverity.Basic, companyId, null, companyName));
            }

            // Totals for all companies share this list. additionalErrors gains the rounding
            // warning for every company, since that warning is added unconditionally after the
            // check.
            return results;
        }
    }
}
