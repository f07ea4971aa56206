/*
 * Works out the annual deadline for Form 945 in any jurisdiction. The calendar year holding the
 * last filed end date is used, or the next year when payroll shows no 945 liability after that
 * date. The due date defaults to March 31 of the following year. Atlas's StateDueDate month and
 * day can override it, clamped to the length of that month.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class Withholding945FilingWorker : FilingWorker
    {
        string[] typesSupported = new string[] { "945" };

        public override bool SupportsTJ(TypeJur tj)
        {
            // Only the form type is checked; every jurisdiction is accepted.
            if (tj.Type == "945")
                return true;
            return false;
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            if (tj.Type != "945")
                return null;

            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);


            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();

            // A missing StateDueDate is filled with January 1, which the DayOfYear test below
            // reads as no override. The value is written onto the Atlas filing object itself.
            if (atlasFiling.StateDueDate == null) atlasFiling.StateDueDate = new DateTime(periodEndDateOfMostRecentFiling.Year, 1, 1);


            calcs.ReportingPeriodStart = DTGetFirstDayOfYear(periodEndDateOfMostRecentFiling);

            // Example: a last end of December 31 of year Y gives the candidate year Y and a window
            // of January 1 of Y+1 to December 31 of Y. With no liability reported, year Y+1 is
            // used.
            if (payrollViewer.GetPaymentLiability(new TypeJur("945", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfYear(calcs.ReportingPeriodStart)) <= 0)
            {
                calcs.ReportingPeriodStart = DTGetFirstDayOfNextYear(calcs.ReportingPeriodStart);
            }

            calcs.ReportingPeriodEnd = DTGetLastDayOfYear(calcs.ReportingPeriodStart);

            calcs.FilingDueDateUTC = new DateTime(calcs.ReportingPeriodEnd.Year + 1, 3, 31);

            // January 1 marks no override, so a real January 1 due date cannot be expressed this
            // way.
            if (atlasFiling.StateDueDate.Value.DayOfYear != 1)
            {
                // Only the month and day of StateDueDate are used, moved to the year after the
                // period. A February 29 value becomes February 28 when that year is not a leap
                // year.
                if (atlasFiling.StateDueDate.Value.Day <= System.DateTime.DaysInMonth(calcs.ReportingPeriodEnd.Year + 1, atlasFiling.StateDueDate.Value.Month))
                {
                    calcs.FilingDueDateUTC = new DateTime(calcs.ReportingPeriodEnd.Year + 1, atlasFiling.StateDueDate.Value.Month, atlasFiling.StateDueDate.Value.Day);
                }
                else
                {
                    calcs.FilingDueDateUTC = new DateTime(calcs.ReportingPeriodEnd.Year + 1, atlasFiling.StateDueDate.Value.Month, System.DateTime.DaysInMonth(calcs.ReportingPeriodEnd.Year+1, atlasFiling.StateDueDate.Value.Month));
                }

            }

            calcs.FilingFrequency = "Annual";
            calcs.ReportingPeriodName = calcs.ReportingPeriodEnd.Year.ToString();
            // The type and jurisdiction come from the Atlas record, not from the tj argument.
            calcs.TJ = new TypeJur(atlasFiling.Type, atlasFiling.Jurisdiction);

            return calcs;
        }

    }
}
