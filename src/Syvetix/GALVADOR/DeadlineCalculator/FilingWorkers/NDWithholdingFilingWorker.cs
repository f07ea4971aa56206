/*
 * Works out the next North Dakota withholding reporting period and its due date for annual and
 * quarterly frequencies. The period holding the last filed end is kept only when the payroll
 * viewer finds liability after that end; otherwise the next year or quarter is taken. Annual
 * periods are due on January 31 of the next year.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class NDWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            // Requires an exact, case-sensitive match on both jurisdiction and type; anything else
            // returns false.
            if (tj.Jurisdiction == "US-ND"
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
                    // A last filed end of Aug 31 checks Sep 1 through Dec 31; if nothing is owed,
                    // the period becomes the whole next year.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfYear(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextYear(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfYear(res.ReportingPeriodStart);
                    res.FilingDueDateUTC = new DateTime(res.ReportingPeriodEnd.Year + 1, 1, 31);
                    res.FilingFrequency = "Annual";
                    // The period name is the bare year number, while quarterly periods get a
                    // quarter name with its year.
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
                    // The quarterly due date comes straight from DTGetLastDayOfMonthAfterQuarter
                    // on the period end, with no day adjustment.
                    res.FilingDueDateUTC = DTGetLastDayOfMonthAfterQuarter(res.ReportingPeriodEnd);
                    res.FilingFrequency = "Quarterly";
                    res.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(res.ReportingPeriodEnd);
                    break;
                default:
                    return null;
            }

            // Any other frequency returns null from the switch above.
            return res;

        }
    }
}
