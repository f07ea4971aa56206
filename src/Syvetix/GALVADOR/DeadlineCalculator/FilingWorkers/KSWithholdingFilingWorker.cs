/*
 * Works out the next Kansas withholding reporting period and its due date for annual, quarterly,
 * monthly, quarter-monthly and semi-monthly frequencies. SupportsTJ accepts only the exact US-KS
 * Withholding pair. Annual, quarterly, monthly and semi-monthly periods start from the period
 * holding the last filed end, and they move one period ahead when the payroll viewer finds no
 * liability after that end. Quarter-monthly periods are instead picked from fixed day lists with
 * no liability test.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class KSWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Jurisdiction == "US-KS"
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

            // If this frequency has no filing information, the result is null.
            if (specificEfiling == null)
            {
                return null;
            }

            FilingWorkerCalculations res = new FilingWorkerCalculations();
            res.TJ = new TypeJur(tj.Type, tj.Jurisdiction);


            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Annual":
                    res.ReportingPeriodStart = DTGetFirstDayOfYear(periodEndDateOfMostRecentFiling);
                    // A last filed end of Sep 30 checks Oct 1 through Dec 31; if nothing is owed,
                    // the period becomes the next year.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfYear(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextYear(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfYear(res.ReportingPeriodStart);
                    // The annual due date is January 25 of the following year.
                    res.FilingDueDateUTC = new DateTime(res.ReportingPeriodEnd.Year + 1, 1, 25);
                    res.FilingFrequency = "Annual";
                    res.ReportingPeriodName = res.ReportingPeriodEnd.Year.ToString();
                    break;
                case "Quarterly":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    // Takes the date that DTGetLastDayOfMonthAfterQuarter gives for the period end
                    // and sets its day to 25.
                    res.FilingDueDateUTC = DTSetDay(DTGetLastDayOfMonthAfterQuarter(res.ReportingPeriodEnd), 25);
                    res.FilingFrequency = "Quarterly";
                    res.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(res.ReportingPeriodEnd);
                    
                    break;
                case "Monthly":
                    res.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                            periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(res.ReportingPeriodStart)) <= 0.0M)
                        {
                            res.ReportingPeriodStart = DTGetFirstDayOfNextMonth(res.ReportingPeriodStart);
                        }
                    res.ReportingPeriodEnd = DTGetLastDayOfMonth(res.ReportingPeriodStart);
                    // Monthly periods are due on the 15th of the next month.
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);
                    res.FilingFrequency = "Monthly";
                    res.ReportingPeriodName = "Monthly";
                    break;
                case "Quad-Monthly":
                case "Quarter-Monthly":
                    // The start is the next day among 1, 8, 16 and 22, and the end is the next day
                    // among 7, 15, 21 and the month's last day, both searched from the last filed
                    // end. The last-day entry uses the start's month, for example 28 for a
                    // non-leap February.
                    res.ReportingPeriodStart = DTGetNextDayInDays(periodEndDateOfMostRecentFiling, new int[] { 1, 8, 16, 22 }, false);
                    res.ReportingPeriodEnd = DTGetNextDayInDays(periodEndDateOfMostRecentFiling, new int[] { 7, 15, 21, DateTime.DaysInMonth(res.ReportingPeriodStart.Year, res.ReportingPeriodStart.Month) }, false);

                    // These are the period-end days for the month of the last filed end. Their
                    // last entry can differ from the list above when the start falls in another
                    // month.
                    List<int> dueDatesInMonth = new List<int>( new int[]{ 7, 15, 21, 
                        DateTime.DaysInMonth(periodEndDateOfMostRecentFiling.Year, periodEndDateOfMostRecentFiling.Month) });

                    // With a last filed date that is not the end of a
                    // quarter-month, the start moves back to the beginning of the quarter-month
                    // that holds that date. For example, the 10th moves back to the 8th.
                    if (!dueDatesInMonth.Contains(periodEndDateOfMostRecentFiling.Day))
                    {
                        res.ReportingPeriodStart = DTGetPreviousDayInDays(periodEndDateOfMostRecentFiling, new int[] { 1, 8, 16, 22 }, true);
                    }

                    // No liability test is made here, so a quarter-month is never skipped; it is
                    // due three banking days after its end.
                    res.FilingDueDateUTC = DTAddBankingDays(res.ReportingPeriodEnd, 3, res.TJ);
                    res.FilingFrequency = "Quarter-Monthly";
                    res.ReportingPeriodName = "Quarter-Monthly";
                    break;
                case "Semi-Monthly":
                    res.ReportingPeriodStart = DTGetFirstDayOfSemiMonthlyPeriod(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfSemiMonthlyPeriod(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextSemiMonthlyPeriod(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfSemiMonthlyPeriod(res.ReportingPeriodStart);
                    // The due date is plain calendar arithmetic: a period ending on the 15th is
                    // due on the 25th.
                    res.FilingDueDateUTC = res.ReportingPeriodEnd.AddDays(10);
                    res.FilingFrequency = "Semi-Monthly";
                    res.ReportingPeriodName = "Semi-Monthly";
                    break;

                // Other frequencies give null.
                default:
                    return null;
            }

            return res;

        }
    }
}
