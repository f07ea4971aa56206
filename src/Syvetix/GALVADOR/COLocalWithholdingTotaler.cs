/*
 * Builds per-company Colorado local withholding totals for a filing, as an IEFPTotaler that
 * accepts only Withholding filings in jurisdictions that begin with "US-CO-". A caller uses the
 * three Supports checks and Priority to decide whether to use it. GetTotals then walks the
 * companies the data provider returns for a code cut from the jurisdiction and skips repeated
 * company IDs. For each company it asks the provider for wages, withholding, payments, liabilities
 * and counts per period. The filing's DefaultFrequency decides which columns and date windows are
 * queried, and GetTotals may overwrite that value on the shared FilingInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Holds no state; every result is computed from the arguments of each call, so one instance
    /// can serve any number of filings.
    /// </summary>
    public class COLocalWithholdingTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        /// <summary>
        /// Which submission types this IEFPTotaler supports
        /// </summary>
        /// <param name="submissionType">The submission type to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Plain filings and combined filing-and-payment submissions both get these totals;
            // every other submission type returns false.
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;

            return false;
        }

        /// <summary>
        /// Which ATLAS types this IEFPTotaler supports
        /// </summary>
        /// <param name="atlasType">The AtlasType to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsAtlasType(string atlasType)
        {
            // Ordinal, case-sensitive match, so "withholding" is rejected.
            if (atlasType == "Withholding")
                return true;

            return false;
        }

        /// <summary>
        /// Which jurisdictions this IEFPTotalerr supports
        /// </summary>
        /// <param name="jurisdiction">The Eftps Jurisdiction id to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            // A null jurisdiction throws here. Any accepted string has at least six characters,
            // which gives the Substring(3, 2) call in GetTotals enough room.
            if (jurisdiction.StartsWith("US-CO-") && jurisdiction.Length > 5)
                return true;

            return false;
        }

        /// <summary>
        /// The priority number to evaluate the IEFPTotalers. Will be evaluated from the Lowest to the Highest. Probably most should be 0. That is effectively "do not care" and does not override any other totalers. A 1 will override evaluation from a 0, and any subsequent totals will replace the output from any prior totalers.
        /// </summary>
        /// <returns>A short integer representing the priority</returns>
        public int Priority
        {
            // Constant 1, so by the ordering in the summary above this totaler runs after any
            // priority-0 totaler for the same filing and replaces its totals.
            get { return 1; }
        }

        /// <summary>
        /// Create the totals necessary for the submission to appear in the portal for forms that have Box1 type values
        /// </summary>
        /// <param name="eFiling">Filing</param>
        /// <param name="reportingPeriodStart">Reporting Period Start</param>
        /// <param name="reportingPeriodEnd">Reporting Period End</param>
        /// <param name="totalsFromCreator">The totals from the EFile creator</param>
        /// <param name="additionalErrors">Any additional errors to add to the validation response</param>
        /// <returns>A list of totals for the invoice</returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // Results for all companies collect here in the order the companies are visited; an
            // empty company list yields an empty list, not null.
            var totalFields = new List<GALVADORTotal>();
            string jurisdiction = eFiling.Jurisdiction;
            // Takes the two characters at positions 3 and 4; for "US-CO-ABC" that is "CO". A
            // jurisdiction shorter than five characters would throw ArgumentOutOfRangeException,
            // which the SupportsJurisdiction check rules out.
            string localJurisdictionId = eFiling.Jurisdiction.Substring(3, 2);

            // Holds the IDs already totaled, so a company that appears in several rows is totaled
            // once, from its first row. The lookup is a linear scan, so the cost grows with the
            // square of the company count.
            List<string> companyIDs = new List<string>(); //need to try for duplicate company records with the same tax id number and filing same docs

            foreach (var dict in dataProvider.CompaniesForLocal(localJurisdictionId, null))
            {
                // Company rows come back as dictionaries; this ID keys every provider query and
                // every total below.
                string companyId = dict.GetString("CompanyID");
                string companyName = dict.GetString("CompanyName");
                if (!companyIDs.Contains(companyId))
                {
                    companyIDs.Add(companyId);
                    // These defaults stay at zero for any frequency other than Monthly or
                    // Quarterly. In that case only the two liability totals are emitted for the
                    // company.
                    int totalEmployees = 0;
                    decimal totalWages = new decimal(0);
                    decimal totalWithholding = new decimal(0);
                    int totalEmployeeCount = 0;
                    int totalEmployeeCount_Month2 = 0;
                    int totalEmployeeCount_Month3 = 0;
                    int totalEmployerMatchCount = 0;
                    int totalEmployerMatchCount_Month2 = 0;
                    int totalEmployerMatchCount_Month3 = 0;

                    // Payments and both liabilities are fetched before the frequency branch.
                    // Liabilities are therefore reported for every company whatever the frequency,
                    // while payments appear only in the Monthly and Quarterly sets.
                    decimal totalPayments = dataProvider.TotalPaymentHistory(companyId, jurisdiction, "Withholding", null);
                    decimal totalEmployeeLiability = dataProvider.TotalLiability(companyId, jurisdiction, "Withholding", "Employee");
                    decimal totalEmployerLiability = dataProvider.TotalLiability(companyId, jurisdiction, "Withholding", "Employer");

                    // Overwrites the frequency on the caller's FilingInfo, not on a local copy.
                    // After the first company the value is no longer "calculated", so later
                    // companies and the caller all see the derived frequency.
                    if (string.Equals(eFiling.DefaultFrequency, "calculated", StringComparison.OrdinalIgnoreCase))
                    {
                        eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
                    }

                    // Unlike the check above, these comparisons are exact and case-sensitive.
                    // "monthly", or a derived value other than "Monthly" or "Quarterly", falls
                    // through both branches.
                    if (eFiling.DefaultFrequency == "Monthly")
                    {
                        totalEmployees = dataProvider.CountEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "MonthlyLocalWages");
                        totalWages = dataProvider.TotalEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "MonthlyLocalWages");
                        totalWithholding = dataProvider.TotalEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "MonthlyLocalTaxWithheld");
                        // Each count covers the whole reporting period in one call; the explicit
                        // int cast drops any fractional part of the provider's result.
                        totalEmployeeCount = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employee", reportingPeriodStart, reportingPeriodEnd);
                        totalEmployerMatchCount = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employer", reportingPeriodStart, reportingPeriodEnd);

                        totalFields.Add(new GALVADORTotal("Total Employees", totalEmployees, companyId, TotalType.TotalEmployees));
                        // Labels embed the frequency, giving for example "Monthly Local Wages"
                        // here and "Quarterly Local Wages" in the quarterly branch.
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Wages", totalWages, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Tax Withheld", totalWithholding, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Payments Made", totalPayments, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employee Count", totalEmployeeCount, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employer Match Count", totalEmployerMatchCount, companyId, TotalType.Other));

                    }
                    else if (eFiling.DefaultFrequency == "Quarterly")
                    {
                        totalEmployees = dataProvider.CountEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "QuarterlyLocalWages");
                        totalWages = dataProvider.TotalEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "QuarterlyLocalWages");
                        totalWithholding = dataProvider.TotalEmployeesForLocalColumn(companyId, localJurisdictionId, jurisdiction, null, "QuarterlyLocalTaxWithheld");
                        // Month 1 runs from the period start to the last day of that calendar
                        // month. DaysInMonth makes February end on the 28th, or on the 29th in a
                        // leap year.
                        totalEmployeeCount = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employee", reportingPeriodStart, new DateTime(reportingPeriodStart.Year, reportingPeriodStart.Month, DateTime.DaysInMonth(reportingPeriodStart.Year, reportingPeriodStart.Month)));
                        // AddMonths keeps the start's day of month, clamped to the length of the
                        // target month, so month 2 begins on that day rather than on the first. A
                        // start on the 31st before a 30-day month moves to the 30th, while a start
                        // on the 1st gives whole months.
                        totalEmployeeCount_Month2 = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employee", reportingPeriodStart.AddMonths(1), new DateTime(reportingPeriodStart.AddMonths(1).Year, reportingPeriodStart.AddMonths(1).Month, DateTime.DaysInMonth(reportingPeriodStart.AddMonths(1).Year, reportingPeriodStart.AddMonths(1).Month)));
                        // Month 3 is built the same way from two months after the start. None of
                        // the quarterly windows uses reportingPeriodEnd; it only feeds the
                        // frequency calculation.
                        totalEmployeeCount_Month3 = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employee", reportingPeriodStart.AddMonths(2), new DateTime(reportingPeriodStart.AddMonths(2).Year, reportingPeriodStart.AddMonths(2).Month, DateTime.DaysInMonth(reportingPeriodStart.AddMonths(2).Year, reportingPeriodStart.AddMonths(2).Month)));
                        // Employer counts reuse the same three windows, with "Employer" in place
                        // of "Employee".
                        totalEmployerMatchCount = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employer", reportingPeriodStart, new DateTime(reportingPeriodStart.Year, reportingPeriodStart.Month, DateTime.DaysInMonth(reportingPeriodStart.Year, reportingPeriodStart.Month)));
                        totalEmployerMatchCount_Month2 = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employer", reportingPeriodStart.AddMonths(1), new DateTime(reportingPeriodStart.AddMonths(1).Year, reportingPeriodStart.AddMonths(1).Month, DateTime.DaysInMonth(reportingPeriodStart.AddMonths(1).Year, reportingPeriodStart.AddMonths(1).Month)));
                        totalEmployerMatchCount_Month3 = (int)dataProvider.TotalSubjectWagesBetweenDates(companyId, jurisdiction, "Withholding", "Employer", reportingPeriodStart.AddMonths(2), new DateTime(reportingPeriodStart.AddMonths(2).Year, reportingPeriodStart.AddMonths(2).Month, DateTime.DaysInMonth(reportingPeriodStart.AddMonths(2).Year, reportingPeriodStart.AddMonths(2).Month)));

                        // The quarterly set repeats the four money and headcount totals of the
                        // monthly set. It then splits employee and employer counts by month,
                        // giving six count entries instead of two.
                        totalFields.Add(new GALVADORTotal("Total Employees", totalEmployees, companyId, TotalType.TotalEmployees));
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Wages", totalWages, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Tax Withheld", totalWithholding, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Payments Made", totalPayments, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employee Count Month 1", totalEmployeeCount, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employer Match Count Month 1", totalEmployerMatchCount, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employee Count Month 2", totalEmployeeCount_Month2, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employee Count Month 3", totalEmployeeCount_Month3, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employer Match Count Month 2", totalEmployerMatchCount_Month2, companyId, TotalType.Other));
                        totalFields.Add(new GALVADORTotal("Employer Match Count Month 3", totalEmployerMatchCount_Month3, companyId, TotalType.Other));
                    }

                    // Added after either branch, or alone when neither branch ran, so each
                    // distinct company contributes at least these two totals.
                    totalFields.Add(new GALVADORTotal("Employee Liability", totalEmployeeLiability, companyId, TotalType.Other));
                    totalFields.Add(new GALVADORTotal("Employer Liability", totalEmployerLiability, companyId, TotalType.Other));
                }
            }

            // Totals from all companies share one flat list. Each entry carries its company ID, so
            // a consumer can group them again.
            return totalFields;
        }

        #endregion
    }
}
