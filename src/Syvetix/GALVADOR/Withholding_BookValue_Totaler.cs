/*
 * Produces per-company withholding return totals for Alabama and Maryland, each in its own totaler
 * that accepts filings with or without payment. The Alabama totaler first stores a filing
 * frequency, derived from the reporting dates, on the shared filing object. Then, for each
 * company, it reads liabilities by category, adds a payments-remitted line only for quarterly
 * periods and combines the amounts into an amount due. The Maryland totaler adds the state
 * liability to a local withholding column chosen by each company's payment frequency, and reports
 * payments made within the reporting period.
 */
namespace Syvetix.GALVADOR
{
    using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
    using System;
    using System.Collections.Generic;

    public class AL_WithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Withholding";

        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-AL";

        public int Priority => 1;
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // The frequency is written onto eFiling before the loop, so every company below is
            // judged by the same value, and the caller sees the changed frequency after the method
            // returns.
            eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);

            foreach (var stateauth in dataProvider.CompaniesForState("AL"))
            {
                // The explicit cast throws InvalidCastException if the stored CompanyID is not a
                // string.
                var companyID = (string)stateauth["CompanyID"];
                var employeeCount = dataProvider.CountEmployeesForStateColumn(companyID, "AL", "QuarterlyStateWages");
                var total = dataProvider.TotalLiability(companyID, "US-AL", "Withholding", "State Income Tax");
                var pretax = 0m;
                // The Credit liability is negated here and then subtracted in the amount due, so a
                // Credit total of -50 gives credit 50 and lowers the amount due by 50.
                var credit = -dataProvider.TotalLiability(companyID, "US-AL", "Withholding", "Credit");
                var totalpenalty = dataProvider.TotalLiability(companyID, "US-AL", "Withholding", "Penalty");
                var totalinterest = dataProvider.TotalLiability(companyID, "US-AL", "Withholding", "Interest");
                totals.Add(new GALVADORTotal("Number Of Employees", employeeCount, companyID, TotalType._NotSet));
                // Only the exact string "Quarterly" takes this branch; any other frequency reports
                // a monthly line and leaves pretax at 0, so pretax drops out of the amount due.
                if (eFiling.DefaultFrequency == "Quarterly")
                {
                    totals.Add(new GALVADORTotal("Alabama Income Tax Withheld This Quarter", total, companyID, TotalType._NotSet));
                    // The range ends on the last day of the month after the start month: a start
                    // in month 4 moves to month 5, DaysInMonth gives 31, and payments from the
                    // period start through day 31 of month 5 are subtracted.
                    var secondDate = reportingPeriodStart.AddMonths(1); // get 2nd month in the quarter
                    var firstDateOfFinalMonthInQuarter = new DateTime(secondDate.Year, secondDate.Month, DateTime.DaysInMonth(secondDate.Year, secondDate.Month));
                    pretax = dataProvider.TotalPaymentHistoryBetweenDates(companyID, "US-AL", "Withholding", null, reportingPeriodStart, firstDateOfFinalMonthInQuarter);
                    totals.Add(new GALVADORTotal("Less Alabama Tax Remitted First 2 Months Of Quarter", pretax, companyID, TotalType._NotSet));
                }
                else
                {
                    totals.Add(new GALVADORTotal("Alabama Income Tax Withheld This Month", total, companyID, TotalType._NotSet));
                }
                totals.Add(new GALVADORTotal("Credit for Overpayment of Prior Periods", credit, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Delinquent Penalty", totalpenalty, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Interest", totalinterest, companyID, TotalType._NotSet));
                // Worked example: tax 1000, penalty 10, interest 5, credit 50 and quarterly pretax
                // 600 give 1000 + 10 + 5 - 50 - 600 = 365.
                totals.Add(new GALVADORTotal("Total Amount Due With This Return", total + totalpenalty + totalinterest - credit - pretax, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Annual State Wages", dataProvider.TotalEmployeesForStateColumn(companyID, "AL", "AnnualStateWages"), companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Annual State Tax Withheld", dataProvider.TotalEmployeesForStateColumn(companyID, "AL", "AnnualStateTaxWithheld"), companyID, TotalType._NotSet));
            }

            return totals;
        }
    }

    public class MD_WithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Withholding";

        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-MD";

        public int Priority => 1;
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var state = "MD";
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.CompaniesForState(state))
            {
                var companyID = (string)company["CompanyID"];
                // The company's payment frequency picks the local column by name, so "Quarterly"
                // reads "QuarterlyLocalTaxWithheld"; a null frequency concatenates as an empty
                // string and reads "LocalTaxWithheld".
                var paymentFrequency = (string)company["PaymentFrequency"];
                var totalHeldState = dataProvider.TotalLiability(companyID, "US-MD", "Withholding", "State Income Tax");
                var totalHeldLocal = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, paymentFrequency + "LocalTaxWithheld");
                // State liability and local employee withholding are added into one subtotal,
                // which is also reported unchanged as the amount due.
                var totalHeld = totalHeldState + totalHeldLocal;
                var totalDue = totalHeld;

                totals.Add(new GALVADORTotal("Maryland State Tax Withheld", totalHeldState, companyID, TotalType.MDWithholding2ndReportingDisplayFields_StateTotalDue));
                totals.Add(new GALVADORTotal("Maryland Local Tax Withheld", totalHeldLocal, companyID, TotalType.MDWithholding2ndReportingDisplayFields_LocalTotalDue));
                totals.Add(new GALVADORTotal("Subtotal Tax Withheld", totalHeld, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Total Amount Due", totalDue, companyID, TotalType._NotSet));
                // Unlike the liability figures, payments are limited to the range from
                // reportingPeriodStart to reportingPeriodEnd as passed to the provider.
                totals.Add(new GALVADORTotal("Withholding Payments Made", dataProvider.TotalPaymentHistoryBetweenDates(companyID, "US-MD", "Withholding", null, reportingPeriodStart, reportingPeriodEnd), companyID, TotalType._NotSet));
            }

            return totals;
        }
    }
}
