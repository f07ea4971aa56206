/*
 * Chooses quarterly or monthly deposits for US-OH-LouisvilleCity withholding from the largest
 * monthly liability over the last 12 months. It then derives the due date and reporting period
 * dates from that choice. CalculateActualDueDate branches on the Frequency string written first.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHLousivilleLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-LouisvilleCity code.
            return tj == new TypeJur("Withholding", "US-OH-LouisvilleCity");
        }

        /// <summary>
        /// Calculates which depository frequency to use based on legislative rules.
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // The peak month decides, not the total or the average, and the helper's explanation
            // text is not copied to the liability.
            decimal maxLiability = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            // Inclusive limit: a 1000.00 peak month stays Quarterly and 1000.01 switches to
            // Monthly.
            if (maxLiability <= 1000)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Louisville City withholding payments are due quarterly if the monthly liability is under $1000";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Louisville City withholding payments are due monthly if the monthly liability exceeds $1000";
            }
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
                this.FillWithQuarterlyReportingPeriodDates(liability);
                // Last day of the month after the quarter, as the helper returns it.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Louisville City withholding payments are always due 30 days after the end of the filing period.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                this.FillWithMonthlyReportingPeriodDates(liability);
                // Day 15 of the month after TransactionDate; for example, a September 8
                // transaction is due October 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Louisville City withholding payments are always due the 15th of the month following the filing period.";
                return true;
            }
            // Other Frequency values return false, and no dates are set.
            return false;
        }

        #endregion
    }
}
