namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Monroe City withholding worker, deciding on the largest single month in the last 12.
    /// </summary>
    public class OHMonroeLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-OH-MonroeCity");
        }

        /// <summary>
        /// Based on the maximum monthly liability over the twelve months prior to the current date:
        /// - quarterly, if maximum monthly liability is less than or equal to $300
        /// - monthly, if maximum monthly liability is greater than $300
        /// </summary>
        /// <param name="liability"></param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // The helper's explanation is prefixed to the rule text so the stored explanation
            // carries the measured figures.
            decimal maxLiability = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            // Exclusive limit: a top month of exactly 300 is Quarterly, and 300.01 is Monthly.
            if (maxLiability > 300)
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $300 then payments must be remitted on a monthly basis.";
            }
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $300 then payments must be remitted on a quarterly basis.";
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
                // The last day of the month after the quarter becomes the 15th of that month. A Q4
                // transaction on Nov 5 gives Jan 31 of the next year, then Jan 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = "Monroe quarterly withholding payments are always due the 15th of the month following the quarter end.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Monroe monthly payments are always due the 15th of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // An unrecognised Frequency sets nothing and returns false.
            return false;
        }

        #endregion
    }
}
