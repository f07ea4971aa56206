/*
 * Works out the next North Carolina withholding reporting period and its due date. "Semi-Weekly"
 * and "Quarterly" payers both get a quarterly period, and "Monthly" payers get a monthly one. Each
 * branch keeps the period holding the last filed end only when the payroll viewer finds liability
 * after that end; otherwise it moves one period ahead, then applies a due-date rule based on the
 * period end.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class NCWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Jurisdiction == "US-NC"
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
                case "Semi-Weekly":
                case "Quarterly":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    // A last filed end of May 10 checks May 11 through Jun 30; if nothing is owed,
                    // the period moves to the quarter starting Jul 1.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    res.FilingDueDateUTC = DTGetLastDayOfNextMonth(res.ReportingPeriodEnd);
                    // Semi-Weekly payers also get "Quarterly" here, because the field holds the
                    // return frequency.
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
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);

                    // December overrides the 15th-of-next-month rule, so a period ending December
                    // 31 is due on January 31 of the next year.
                    if (res.ReportingPeriodEnd.Month == 12)
                    {
                        res.FilingDueDateUTC = new DateTime(res.ReportingPeriodEnd.Year + 1, 1, 31);
                    }
                    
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
