/*
 * Works out the next quarterly withholding return for three Alabama city jurisdictions: the
 * reporting quarter, its due date and a quarter name. GetFilingWorkerCalculations returns null
 * when Atlas has no record or the payment frequency is not exactly "Quarterly". The quarter
 * holding the last filed end date is kept only if payroll shows liability after that date;
 * otherwise the following quarter is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class ALQuarterlyLocalFilingWorker: FilingWorker
    {
        List<string> supportedQuarterlyOnlyJurs = new List<string>() { "US-AL-AuburnCity", "US-AL-BessemerCity", "US-AL-OpelikaCity" };
        /// <summary>
        /// Listed jurisdictions are due on the 20th of the month after the quarter instead of that
        /// month's last day.
        /// </summary>
        List<string> dueOn20thQuarterly = new List<string>() { "US-AL-BessemerCity"};

        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Type != "Withholding")
                return false;

            if (supportedQuarterlyOnlyJurs.Contains(tj.Jurisdiction) == false)
                return false;

            return true; 
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            // With no prior filing, the search starts from January 1 of the current year, so the
            // first quarter is the first candidate.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);

            if (frequencyOfPaymentAssociatedWithThisFiling == "Quarterly")
            {
                calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                // Example: a last filed end of May 15 gives the quarter April 1 to June 30 and a
                // window of May 16 to June 30. Positive liability in that window keeps the second
                // quarter; otherwise the third quarter is used.
                if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
                    calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
                calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                // A quarter ending June 30 is due July 31, or July 20 for jurisdictions in the
                // 20th list.
                calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                if (dueOn20thQuarterly.Contains(tj.Jurisdiction))
                {
                    calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                    calcs.FilingDueDateUTC = DTGetDayOfNextMonth(calcs.ReportingPeriodEnd, 20);
                }

                calcs.FilingFrequency = "Quarterly";
                // The name is derived from the period end date, so it follows the quarter actually
                // chosen.
                calcs.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(calcs.ReportingPeriodEnd);
            }
            else return null;



            return calcs;
        }
    }
}
