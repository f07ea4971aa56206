/*
 * Builds Minnesota withholding totals. It first overwrites eFiling.DefaultFrequency with a
 * frequency derived from the reporting dates; this method does not read that value again, but the
 * caller sees it. Then, for each company returned for "MN", it reads tax, credit, penalty and
 * interest liabilities, payments dated inside the reporting period, and quarterly wage figures. It
 * appends ten totals per company, ending with a net amount due and two annual wage figures.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class MN_WithholdingTotaler : IEFPTotaler
    {

        /// <summary>
        /// Returns true only for Filing and FilingAndPayment submissions.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (((submissionType == SubmissionType.Filing) || (submissionType == SubmissionType.FilingAndPayment)))
            {
                return true;
            }

            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return (atlasType == "Withholding");
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact, case-sensitive match on "US-MN".
            return (jurisdiction == "US-MN");
        }

        public int Priority
        {
            get
            {
                return 1; // This is a default implementation. It will be overridden if there is a higher priority custom totaler
            }
        }

        public List<GALVADORTotal> GetTotals(
                                IDataProvider dataProvider,
                                GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                DateTime reportingPeriodStart,
                                DateTime reportingPeriodEnd,
                                List<GALVADORTotal> totalsFromCreator,
                                List<GALVADORError> additionalErrors,
                                SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> galvadorTotals = new List<GALVADORTotal>();

            eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);

            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState("MN");
            foreach (Dictionary<string, object> company in companies)
            {
                // Does data imply this company has withholding?
                string companyId = (string)company["CompanyID"];

                decimal incomeTax = dataProvider.TotalLiability(companyId, "US-MN", "Withholding", "State Income Tax");
                // These are payments dated within the current reporting period, not before it,
                // whatever the variable name suggests.
                decimal previousPayments = dataProvider.TotalPaymentHistoryBetweenDates(companyId, "US-MN", "Withholding", null, reportingPeriodStart, reportingPeriodEnd);
                // The employee count is taken against the quarterly wage column, the same column
                // that supplies Total Wages Paid.
                int numberOfEmployees = dataProvider.CountEmployeesForStateColumn(companyId, "MN", "QuarterlyStateWages"); ;
                // The credit liability is negated to a positive amount before it is reported and
                // subtracted.
                decimal specialPayments = -dataProvider.TotalLiability(companyId, "US-MN", "Withholding", "Credit");
                decimal penalty = dataProvider.TotalLiability(companyId, "US-MN", "Withholding", "Penalty");
                decimal interest = dataProvider.TotalLiability(companyId, "US-MN", "Withholding", "Interest");
                decimal totalWages = dataProvider.TotalEmployeesForStateColumn(companyId, "MN", "QuarterlyStateWages"); //This is too specific for this field

                galvadorTotals.Add(new GALVADORTotal("Total Wages Paid", totalWages, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Total Employees", numberOfEmployees, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Minnesota Income Tax Withheld", incomeTax, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Total Deposits", previousPayments, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Credit", specialPayments, companyId, TotalType.CustomTotal));
                // For example, tax 1000, deposits 900, credit 50, penalty 10 and interest 5 give
                // 1000 - 900 - 50 + 10 + 5 = 65. No branch clamps the result, so an overpayment
                // shows up as a negative amount due.
                galvadorTotals.Add(new GALVADORTotal("Total Amount Due", incomeTax - previousPayments - specialPayments + penalty + interest, companyId, TotalType.CustomTotal));
                // The annual figures are employee column sums with no dates passed, independent of
                // the reporting period.
                galvadorTotals.Add(new GALVADORTotal("Annual State Wages", dataProvider.TotalEmployeesForStateColumn(companyId, "MN", "AnnualStateWages"), companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Annual State Tax Withheld", dataProvider.TotalEmployeesForStateColumn(companyId, "MN", "AnnualStateTaxWithheld"), companyId, TotalType.CustomTotal));
            }

            return galvadorTotals;
        }
    }
}
