/*
 * Works out the next Illinois withholding return period and its due date by mapping payment
 * frequencies onto return frequencies. "Annual" and "Monthly / Annual Return" produce an annual
 * return, while "Semi-Weekly", "Monthly" and "Monthly / Quarterly Return" produce a quarterly one.
 * The period holding the last filed end is kept only when the payroll viewer finds liability after
 * that end.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class ILWithholdingFilingWorker : FilingWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Jurisdiction == "US-IL"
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

            // If this frequency has no filing information, the calculation ends with null.
            if (specificEfiling == null)
            {
                return null;
            }

            FilingWorkerCalculations res = new FilingWorkerCalculations();
            res.TJ = new TypeJur(tj.Type, tj.Jurisdiction);


            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Annual":
                case "Monthly / Annual Return":
                    res.ReportingPeriodStart = DTGetFirstDayOfYear(periodEndDateOfMostRecentFiling);
                    // Liability from the day after the last filed end through year end decides the
                    // year. A last filed end of Jun 30 with nothing owed from Jul 1 moves the
                    // period to the next year.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfYear(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextYear(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfYear(res.ReportingPeriodStart);
                    // Annual returns are due on January 31 of the year after the period, and the
                    // period name is the bare year number.
                    res.FilingDueDateUTC = new DateTime(res.ReportingPeriodEnd.Year + 1, 1, 31);
                    res.FilingFrequency = "Annual";
                    res.ReportingPeriodName = res.ReportingPeriodEnd.Year.ToString();
                    break;
                case "Semi-Weekly":
                case "Monthly":
                case "Monthly / Quarterly Return":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(
                        new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), 
                        DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    res.FilingDueDateUTC = DTGetLastDayOfNextMonth(res.ReportingPeriodEnd);
                    // FilingFrequency records the return frequency, not the payment frequency
                    // passed in, so a Semi-Weekly payer gets "Quarterly" here.
                    res.FilingFrequency = "Quarterly";
                    res.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(res.ReportingPeriodEnd);
                    
                    break;
                // Any other frequency string gives null.
                default:
                    return null;
            }

            return res;

        }
    }
}
