/*
 * Chooses quarterly or monthly deposits for US-OH-XeniaCity withholding from the largest monthly
 * liability over the last 12 months. It keeps the helper's explanation in front of the rule text,
 * then derives month-end due dates and reporting periods from the chosen Frequency.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHXeniaLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-XeniaCity code.
            return tj == new TypeJur("Withholding", "US-OH-XeniaCity");
        }

        /// <summary>
        /// Calculates which depository frequency to use based on legislative rules.
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // The helper returns the peak month and fills explanation, which both branches below
            // use.
            decimal maxLiability = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            // Strictly greater: a 500.00 peak month stays Quarterly and 500.01 becomes Monthly.
            if (maxLiability > 500)
            {
                liability.Frequency = "Monthly";
                // The helper's explanation text comes first, followed by the threshold rule.
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $500 then payments must be remitted on a monthly basis.";
            }
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $500 then payments must be remitted on a quarterly basis.";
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
                liability.ExplanationDueDate = "Xenia quarterly withholding payments are always due the last day of the month following the quarter.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                this.FillWithMonthlyReportingPeriodDates(liability);
                // Last day of the month after the transaction; for example, a July 12 transaction
                // is due August 31.
                liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                liability.ExplanationDueDate = "Xenia monthly payments are always due the last day of the next month.";
                return true;
            }
            // Unrecognised Frequency values return false without setting dates.
            return false;
        }

        #endregion
    }
}
