/*
 * Picks quarterly or monthly deposits for US-OH-MasonCity withholding from the largest month of
 * the last quarter. It then sets the due date, explanation and reporting period dates for that
 * frequency.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHMasonLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-MasonCity code.
            return tj == new TypeJur("Withholding", "US-OH-MasonCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Only the last quarter's peak month is consulted; no 12-month or yearly figure enters
            // the choice.
            decimal maxMonthlyLast3Months = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // Exactly 300.00 stays Quarterly, and 300.01 becomes Monthly.
            if (maxMonthlyLast3Months <= 300)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Mason City withholding payments must be made quarterly if the monthly liability is less than $300.";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Mason City withholding payments must be made monthly if the monthly liability exceeds $300.";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                liability.ExplanationDueDate = "Quarterly withholding payments are due the 15th day of the month following the end of quarter.";

                this.FillWithQuarterlyReportingPeriodDates(liability);

                // Day 15 of the month holding the helper's month-after-quarter date. A May
                // transaction, in a quarter ending June 30, is due July 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.ExplanationDueDate = "Monthly payments are due the 15th day of the next month.";

                this.FillWithMonthlyReportingPeriodDates(liability);

                // Day 15 of the month after TransactionDate.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                return true;
            }
            // Any unhandled Frequency returns false.
            return false;
        }

        #endregion
    }
}
