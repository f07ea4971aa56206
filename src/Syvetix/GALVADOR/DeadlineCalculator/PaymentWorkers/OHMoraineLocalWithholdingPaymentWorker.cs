/*
 * Handles US-OH-MoraineCity withholding, where every liability is set to Monthly. Due dates land
 * on the 15th of the following month, or, for Quarterly, the 15th of the month after the quarter.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHMoraineLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-MoraineCity code.
            return tj == new TypeJur("Withholding", "US-OH-MoraineCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed value; no history is read.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default frequency for Moraine is Monthly.";
        }

        /// <summary>
        /// Calculates the actual due date.
        /// </summary>
        /// <param name="liability">assume TransactionDate is filled</param>
        /// <returns>boolean success</returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                // Runs only when other code set Frequency to Quarterly, since the frequency step
                // above never chooses it.
                this.FillWithQuarterlyReportingPeriodDates(liability);
                // Day 15 of the month after the quarter. A November transaction, in a quarter
                // ending December 31, is due January 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = "Moraine quarterly withholding payments are always due the 15th day of the month following the quarter.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                this.FillWithMonthlyReportingPeriodDates(liability);
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Moraine monthly payments are always due the 15th day of the next month.";
                return true;
            }
            // Other Frequency values return false.
            return false;
        }

        #endregion
    }
}
