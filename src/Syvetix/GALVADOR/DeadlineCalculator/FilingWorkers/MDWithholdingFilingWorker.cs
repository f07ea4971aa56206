/*
 * Works out the next Maryland withholding return period, its due date and its labels from the end
 * date of the last filed period. SupportsTJ picks this worker for Maryland withholding, and
 * GetFilingWorkerCalculations does the work. A missing last filing is treated as 1 January of the
 * current year. A null filing lookup stops the calculation before any dates are set. Annual,
 * quarterly and monthly filers move one period forward when that period has no liability, while
 * accelerated filers step forward month by month until a month holds liability.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    /// <summary>
    /// Works out the next Maryland withholding return, including accelerated filers.
    /// </summary>
    class MDWithholdingFilingWorker : FilingWorker
    {
        /// <summary>
        /// The string comparisons are case-sensitive, so only the exact pair "US-MD" and
        /// "Withholding" returns true.
        /// </summary>
        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Jurisdiction == "US-MD"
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
            // No filing yet: start from 1 January of the current year.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
            {
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);
            }
            // The lookup result is used only as a gate: when it is null, no dates are computed.
            EFiling specificEfiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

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
                    // Liability is summed from the day after the last filed end to the end of the
                    // year that holds it. A zero or negative sum moves the period forward one
                    // year, and this happens once. For example, 1 January 2024 checks 2 January to
                    // 31 December 2024.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfYear(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextYear(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfYear(res.ReportingPeriodStart);
                    // Annual returns are due 31 January of the following year.
                    res.FilingDueDateUTC = new DateTime(res.ReportingPeriodEnd.Year + 1, 1, 31);
                    res.FilingFrequency = "Annual";
                    // The period name is the year alone, such as "2024".
                    res.ReportingPeriodName = res.ReportingPeriodEnd.Year.ToString();
                    break;
                case "Quarterly":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    // For example, a last filed end of 15 February 2024 gives a start of 1 January
                    // and checks 16 February to 31 March. A zero result moves the period to 1
                    // April to 30 June, due 15 July.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    // Quarterly and monthly returns are due on the 15th of the month after the
                    // period.
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);
                    res.FilingFrequency = "Quarterly";
                    // The quarter name is built from the end date, so it names the quarter after
                    // any skip.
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
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);
                    res.FilingFrequency = "Monthly";
                    // Monthly and accelerated periods get a fixed label rather than a month name.
                    res.ReportingPeriodName = "Monthly";
                    break;
                case "Accelerated":
                    // The search begins in the month after the last filed period end. AddDays(1)
                    // moves a month-end date into the following month.
                    DateTime accStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling.AddDays(1));

                    bool have_found_an_acceleratedBeginning = false;
                    // This is the stopping bound for the loop below. Without it, the search would
                    // not stop when no later month holds liability.
                    DateTime latestLiability = payrollViewer.GetLatestDateCompanyAccruedLiability(new TypeJur("Withholding", tj.Jurisdiction));

                    // Months with zero or negative liability are stepped over until the first month
                    // with liability, and that month becomes the period. Past the last liability
                    // accrued, the month reached becomes the period.
                    while (!have_found_an_acceleratedBeginning)
                    {
                        // Each month is checked over its full span, not from the day after the
                        // last filed end. For example, a last filing on 31 January with no
                        // liability in February or March but some in April gives 1–30 April, due
                        // 15 May.
                        if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), accStart, DTGetLastDayOfMonth(accStart)) > 0.0M
                            || accStart > latestLiability)
                        {
                            res.ReportingPeriodStart = accStart;
                            have_found_an_acceleratedBeginning = true;
                        }
                        else
                        {
                            accStart = DTGetFirstDayOfNextMonth(accStart);
                        }
                    }

                    res.ReportingPeriodEnd = DTGetLastDayOfMonth(res.ReportingPeriodStart);
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);
                    res.FilingFrequency = "Accelerated";
                    res.ReportingPeriodName = "Accelerated";
                    break;
                default:
                    // An unrecognised frequency returns null even after a successful filing
                    // lookup.
                    return null;
            }


            // Any other frequency returns null from the switch above.
            return res;

        }
    }
}
