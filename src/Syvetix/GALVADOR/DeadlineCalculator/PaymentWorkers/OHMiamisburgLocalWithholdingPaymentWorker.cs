/*
 * Assigns one of three deposit frequencies to US-OH-MiamisburgCity withholding from two figures:
 * the prior calendar year's total and the largest month of the last quarter. It then sets the due
 * date and reporting period dates for the chosen frequency. The frequency tests run from highest
 * to lowest, so the first match wins. CalculateActualDueDate reads only the Frequency string
 * written earlier.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHMiamisburgLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-MiamisburgCity code.
            return tj == new TypeJur("Withholding", "US-OH-MiamisburgCity");
        }

        /// <summary>
        /// Calculates which depository frequency to use based on legislative rules.
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // A calendar-year total for the liability's own TJ, unlike the June 30 period used by
            // the Dublin, Cuyahoga Falls and St. Bernard workers.
            decimal prevCalYear = GetLastCalendarYearLiability(liability.TransactionDate, liability.TJ);
            decimal prevLast3MonthsMax = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // Either figure alone is enough, so a 3000 year with a 1200 peak month is
            // Semi-Monthly.
            if (prevCalYear >= 12000 || prevLast3MonthsMax > 1000)
            {
                liability.Frequency = "Semi-Monthly";
                liability.ExplanationFrequency = "Miamisburg withholding payments must be made semi-monthly if the total " +
                                                 "tax withheld for the prior calendar year was $12,000 or more or if the maximum monthly " +
                                                 "liability during the last quarter exceeded $1,000.";
            }
            else if ((prevCalYear > 1199 && prevCalYear < 12000) || prevLast3MonthsMax > 100)
            {
                // Reached only when prevCalYear is below 12000 and the peak month is at most 1000,
                // so the range test reduces to prevCalYear above 1199. An 800 year with a 150 peak
                // month lands here through the peak-month test.
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Miamisburg withholding payments must be made monthly if the total " +
                                                 "tax withheld for the prior calendar year was between $1,199 and $12,000 or if the maximum monthly " +
                                                 "liability during the last quarter exceeded $100.";
            }
            else
            {
                // Reached only when prevCalYear is at most 1199 and the peak month is at most 100;
                // for example, exactly 1199 with a 100 month.
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Miamisburg withholding payments must be made quarterly if the total " +
                                                 "tax withheld for the prior calendar year was less than $1,199 and the maximum monthly " +
                                                 "liability during the last quarter was less than $100.";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Miamisburg quarterly withholding payments are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Day 15 of the month after TransactionDate.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Miamisburg monthly payments are always due the last day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Semi-Monthly")
            {
                this.FillWithSemiMonthlyReportingPeriodDates(liability);
                // Counts 5 banking days forward from TransactionDate and passes TJ to the helper.
                // Which half of the month the transaction falls in plays no part in this date.
                liability.DueDate = DTAddBankingDays(liability.TransactionDate, 5, liability.TJ);
                liability.ExplanationDueDate = "Miamisburg monthly payments are always due the last day of the next month.";
                return true;
            }

            // Returns false for any Frequency other than the three above.
            return false;
        }

        #endregion
    }
}
