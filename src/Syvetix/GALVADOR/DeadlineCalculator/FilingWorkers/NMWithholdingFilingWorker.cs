/*
 * Works out the next New Mexico withholding reporting period and its due date for semi-annual,
 * quarterly and monthly frequencies. Each branch keeps the period holding the last filed end only
 * when the payroll viewer finds liability after that end; otherwise it moves one period ahead. All
 * three share one due-date rule: the 25th of the month after the period end.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class NMWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            // Requires an exact, case-sensitive match on both jurisdiction and type; anything else
            // returns false.
            if (tj.Jurisdiction == "US-NM"
                && tj.Type == "Withholding")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj,
            string frequencyOfPaymentAssociatedWithThisFiling,
            DateTime periodEndDateOfMostRecentFiling,
            DateTime lastCheckDate)
        {
            // MinValue marks that there is no earlier filing, so January 1 of the current local
            // year is used instead.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
            {
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);
            }
            EFiling specificEfiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            // If this frequency has no filing information, the method returns null.
            if (specificEfiling == null)
            {
                return null;
            }

            FilingWorkerCalculations res = new FilingWorkerCalculations();
            res.TJ = new TypeJur(tj.Type, tj.Jurisdiction);


            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Semi-Annual":
                    res.ReportingPeriodStart = DTGetFirstDayOfSemiAnnualPeriod(periodEndDateOfMostRecentFiling);
                    // A last filed end of Apr 30 checks May 1 through the end of its half-year; if
                    // nothing is owed, the start moves to the next half-year.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfSemiAnnualPeriod(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextSemiAnnualPeriod(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfSemiAnnualPeriod(res.ReportingPeriodStart); ;
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 25);
                    res.FilingFrequency = "Semi-Annual";
                    // Semi-annual and monthly period names are just the frequency text; only
                    // quarterly names carry the quarter and year.
                    res.ReportingPeriodName = "Semi-Annual";
                    break;
                case "Quarterly":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding",tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 25);
                    res.FilingFrequency = "Quarterly";
                    res.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(res.ReportingPeriodEnd);
                    break;
                case "Monthly":
                    res.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                    // A last filed end of Mar 15 keeps March only if liability exists from Mar 16
                    // onward; otherwise the period is April, due on the 25th of May.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextMonth(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfMonth(res.ReportingPeriodStart);
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 25);
                    res.FilingFrequency = "Monthly";
                    res.ReportingPeriodName = "Monthly";
                    break;

                // Other frequencies give null.
                default:
                    return null;
            }

            return res;

        }
    }
}
