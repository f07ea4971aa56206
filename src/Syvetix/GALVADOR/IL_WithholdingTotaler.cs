/*
 * Builds Illinois withholding totals. Before looping, it derives a filing frequency from the
 * reporting dates and writes it onto eFiling.DefaultFrequency, replacing whatever the caller had
 * there; the caller sees the new value afterwards. For each "IL" company it reports employee
 * counts, wages picked by that frequency, tax withheld, payments and two credits. It ends with
 * either an amount due or a credit due, depending on how payments plus credits compare with tax.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class IL_WithholdingTotaler : IEFPTotaler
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
            // Exact, case-sensitive match on "US-IL".
            return (jurisdiction == "US-IL");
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

            // The frequency depends only on the reporting dates, so it is computed once for all
            // companies; the annual test below reads it back.
            eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);

            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState("IL");
            foreach (Dictionary<string, object> company in companies)
            {
                // Does data imply this company has withholding?
                string companyId = (string)company["CompanyID"];

                // Employees are counted against two columns: the quarterly count is always
                // reported, while the annual count appears only for December period ends.
                int numEmployees = dataProvider.CountEmployeesForStateColumn(companyId, "IL", "QuarterlyStateWages");
                int numEmployeesForYear = dataProvider.CountEmployeesForStateColumn(companyId, "IL", "AnnualStateWages");
                decimal quarterlyWages = dataProvider.TotalEmployeesForStateColumn(companyId, "IL", "QuarterlyStateWages");
                decimal tax = dataProvider.TotalLiability(companyId, "US-IL", "Withholding", "State Income Tax");
                // Credit liabilities are negated to positive amounts, so a stored -50 becomes 50.
                decimal priorCredit = -dataProvider.TotalLiability(companyId, "US-IL", "Withholding", "Credit");
                decimal DCEOCredit = -dataProvider.TotalLiability(companyId, "US-IL", "Withholding", "DCEO Credit");
                decimal paymentsMade = dataProvider.TotalPaymentHistoryBetweenDates(companyId, "US-IL", "Withholding", null, reportingPeriodStart, reportingPeriodEnd);

                // This total uses the constructor without a TotalType, unlike the other totals
                // here.
                galvadorTotals.Add(new GALVADORTotal("Total Employees", numEmployees, companyId));

                // Any reporting period that ends in December qualifies, whatever its start date.
                if (reportingPeriodEnd.Month == 12)
                {
                    galvadorTotals.Add(new GALVADORTotal("Total Employees for Year", numEmployeesForYear, companyId, TotalType.CustomTotal));
                }

                string prefix = "Quarterly";
                decimal stateWages = quarterlyWages;
                // For annual filers, both the label and the amount come from the annual wage
                // column.
                if (eFiling.DefaultFrequency.Contains("Annual"))
                {
                    prefix = "Annual";
                    stateWages = dataProvider.TotalEmployeesForStateColumn(companyId, "IL", "AnnualStateWages");
                }

                galvadorTotals.Add(new GALVADORTotal(prefix + " State Wages", stateWages, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Income Tax Withheld", tax, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Withholding Payments", paymentsMade, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Prior Credit", priorCredit, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("DCEO Credit", DCEOCredit, companyId, TotalType.CustomTotal));

                // Payments are counted together with the two credits, so the comparison below nets
                // all three against tax.
                decimal totalCredits = paymentsMade + priorCredit + DCEOCredit;

                // For example, tax 1000, payments 800, prior credit 50 and DCEO 25 give credits of
                // 875, so Total Amount Due is 125. If credits exactly equal tax, the else branch
                // emits a Credit Due of 0.
                if (totalCredits < tax)
                {
                    galvadorTotals.Add(new GALVADORTotal("Total Amount Due", tax - totalCredits, companyId, TotalType.CustomTotal));
                }
                else
                {
                    galvadorTotals.Add(new GALVADORTotal("Credit Due", totalCredits - tax, companyId, TotalType.CustomTotal));
                }
            }

            return galvadorTotals;
        }
    }
}
