/*
 * Sets quarterly or monthly deposits for US-OH-GermantownCity withholding from the average monthly
 * liability over 12 months. It then derives the due date and reporting period from the chosen
 * Frequency string. CalculateActualDueDate depends on DetermineFrequencyForLiability having
 * written that string.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHGermantownLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-GermantownCity code.
            return tj == new TypeJur("Withholding", "US-OH-GermantownCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // maxLiability receives the 12-month average from
            // GetAverageMnthlyLiabilityOver12Months; the helper's explanation is discarded.
            decimal maxLiability = GetAverageMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            // Exactly 500 counts as Monthly, while 499.99 stays Quarterly.
            if (maxLiability >= 500)
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Germantown requires monthly withholding payments if your average monthly liability exceeds $500.";
            }
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Germantown allows quarterly withholding payments if your average monthly liability is less than $500.";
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
                // Moves the helper's month-after-quarter date to its 15th. An August transaction,
                // in a quarter ending September 30, is due October 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = "Germantown quarterly withholding payments are always due the 15th day of the month following the quarter.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Day 15 of the month after TransactionDate.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Germantown monthly payments are always due the 15th day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Any Frequency other than the two handled returns false without setting dates.
            return false;
        }

        #endregion
    }
}
