/*
 * Handles the US-OH-OhioSchoolBoard withholding jurisdiction, where every liability is made
 * Monthly. Due dates land on the 15th: of the next month for Monthly, or of the month after the
 * quarter for Quarterly.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHSchoolBoardLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-OhioSchoolBoard code.
            return tj == new TypeJur("Withholding", "US-OH-OhioSchoolBoard");
        }

        /// <summary>
        /// Calculates which depository frequency to use based on legislative rules.
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed value; liability history is not consulted.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default frequency for Ohio School Board is Monthly.";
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
                // Runs only if other code set Frequency to Quarterly.
                this.FillWithQuarterlyReportingPeriodDates(liability);
                // Day 15 of the month after the quarter; for example, a quarter ending June 30
                // gives July 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = "Ohio School Board quarterly withholding payments are always due the 15th day of the month following the quarter.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                this.FillWithMonthlyReportingPeriodDates(liability);
                // Day 15 of the month after TransactionDate; for example, an April 22 transaction
                // is due May 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Ohio School Board monthly payments are always due the 15th day of the next month.";
                return true;
            }
            // Unrecognised Frequency values return false.
            return false;
        }

        #endregion
    }
}
