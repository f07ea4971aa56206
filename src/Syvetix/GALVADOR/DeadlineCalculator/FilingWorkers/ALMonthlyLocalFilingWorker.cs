/*
 * Works out the next monthly withholding return for two Alabama city jurisdictions: the reporting
 * month, its due date and a period name. SupportsTJ decides which type/jurisdiction pairs this
 * worker handles. GetFilingWorkerCalculations returns null unless Atlas has a filing record and
 * the payment frequency is exactly "Monthly". The month is chosen from the end date of the last
 * filed period and the payroll liability recorded after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class ALMonthlyLocalFilingWorker: FilingWorker
    {
        List<string> supportedMonthlyOnlyJurs = new List<string>() { "US-AL-FairfieldCity", "US-AL-LeedsCity" };
        /// <summary>
        /// Jurisdictions listed here are due on the 20th of the following month rather than its
        /// last day. An entry only takes effect if it is also in the supported list.
        /// </summary>
        List<string> dueOn20thMonthly = new List<string>() { "US-AL-LeedsCity" };

        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Type != "Withholding")
                return false;

            if (supportedMonthlyOnlyJurs.Contains(tj.Jurisdiction) == false)
                return false;

            return true; 
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            // With no prior filing, the search starts from January 1 of the current year, so
            // January is the first candidate month.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);

            if (frequencyOfPaymentAssociatedWithThisFiling == "Monthly")
            {
                calcs.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                // Liability is summed from the day after the last filed end through the candidate
                // month's end. When that total is zero or less, the next month is used instead.
                // Example: a last end of January 31 gives a window of February 1 to January 31,
                // and February is taken if that window reports nothing.
                if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(calcs.ReportingPeriodStart)) <= 0)
                    calcs.ReportingPeriodStart = DTGetFirstDayOfNextMonth(calcs.ReportingPeriodStart);
                calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                // A month ending March 31 is due April 30.
                calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);



                if (dueOn20thMonthly.Contains(tj.Jurisdiction))
                {
                    calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                    calcs.FilingDueDateUTC = DTGetDayOfNextMonth(calcs.ReportingPeriodEnd, 20);
                }

                calcs.FilingFrequency = "Monthly";
                calcs.ReportingPeriodName = "Monthly";
            }
            else return null;



            return calcs;
        }
    }
}
