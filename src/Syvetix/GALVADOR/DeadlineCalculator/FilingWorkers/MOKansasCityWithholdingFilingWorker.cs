/*
 * Works out the next Kansas City withholding return, always quarterly. The quarter holding the
 * last filed end date is used, or the next quarter if payroll shows no liability after that date.
 * The return is due on the last day of the following month. Returns null only when Atlas has no
 * record of the filing.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class MOKansasCityWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            // True only when the pair equals a newly built Withholding/US-MO-KansasCity pair under
            // TypeJur's == operator.
            return tj == new TypeJur("Withholding", "US-MO-KansasCity");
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
            // The payment frequency is only used for the Atlas lookup; the period is quarterly
            // regardless of its value.
            calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);

            if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
            {
                calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
            }

            calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
            // A quarter ending December 31 is due January 31 of the following year.
            calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

            calcs.FilingFrequency = "Quarterly";
            calcs.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(calcs.ReportingPeriodEnd);

            return calcs;
        }
    }
}
