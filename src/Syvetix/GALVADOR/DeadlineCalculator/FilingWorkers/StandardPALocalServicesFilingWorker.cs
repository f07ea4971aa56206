/*
 * Works out the next quarterly Local Services return for Pennsylvania jurisdictions other than
 * Philadelphia. The quarter holding the last filed end date is kept when Local Services liability
 * exists after that date; otherwise the next quarter is used. The return is due on the last day of
 * the following month. The payment frequency is used only to find the Atlas record, and a missing
 * record returns null.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class StandardPALocalServicesFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {

            // Ordinal comparison makes the type match case-sensitive, so "local services" is not
            // accepted.
            if (string.Equals(tj.Type, "Local Services", StringComparison.Ordinal) == false)
                return false;

            // "Standard" in this case means not a special case in some way
            // Philadelphia has two shared reporting, quarterly payment frequency WH / LS jurs and a couple Monthly payment frequency outliers
            // There are another couple special cases that are monthly payments

            if (tj.Jurisdiction.StartsWith("US-PA-") == false || tj.Jurisdiction == "US-PA-Philadelphia")
                return false;

            return true;
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            // Without a prior filing, January 1 of the current year seeds the search at the first
            // quarter.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);
            calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);

            // Liability is read under the Local Services type, not Withholding. Only Local
            // Services payroll amounts decide whether the candidate quarter is kept.
            if (payrollViewer.GetPaymentLiability(new TypeJur("Local Services", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
            {
                calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
            }

            calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
            // Example: a second quarter ending June 30 is due July 31.
            calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

            calcs.FilingFrequency = "Quarterly";
            // The name is taken from the chosen quarter's end date.
            calcs.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(calcs.ReportingPeriodEnd);

            return calcs;
        }
    }
}
