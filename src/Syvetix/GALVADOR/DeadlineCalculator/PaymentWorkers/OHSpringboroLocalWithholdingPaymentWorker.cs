/*
 * Handles US-OH-SpringboroCity withholding, where every liability is made Monthly with no history
 * lookup. Monthly deposits are dated the 15th of the next month, and Quarterly ones the last day
 * of the month after the quarter.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHSpringboroLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-SpringboroCity code.
            return tj == new TypeJur("Withholding", "US-OH-SpringboroCity");
        }

        /// <summary>
        /// Calculates which depository frequency to use based on legislative rules.
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed value; no liability figures are read.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default frequency for Springboro is Monthly.";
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
                // Runs only if other code set Frequency to Quarterly; the date is the last day of
                // the month after the quarter.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Springboro quarterly withholding payments are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Day 15 of the month after TransactionDate; for example, a June transaction is
                // due July 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Springboro monthly payments are always due the last day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Unrecognised Frequency values return false.
            return false;
        }

        #endregion
    }
}
