/*
 * Handles US-OH-MiddletownCity withholding, where every liability is made Monthly with no history
 * lookup. Due dates fall at month end, and Quarterly is handled only if other code sets Frequency
 * that way.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHMiddletownLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-MiddletownCity code.
            return tj == new TypeJur("Withholding", "US-OH-MiddletownCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed value; the liability's amounts and dates are not read.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default frequency for Middletown is Monthly.";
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
                // Reachable only when Frequency was set to Quarterly outside this class's
                // frequency step.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Middletown quarterly withholding payments are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Last day of the month after the transaction; for example, a March 5 transaction
                // is due April 30.
                liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                liability.ExplanationDueDate = "Middletown monthly payments are always due the last day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Other Frequency values return false.
            return false;
        }

        #endregion
    }
}
