/*
 * Chooses quarterly or monthly deposits for US-OH-CuyahogaFalls withholding from combined local
 * and state history. It then sets the due date and reporting period from that choice.
 * DetermineFrequencyForLiability writes Frequency and CalculateActualDueDate reads it back, so the
 * two must run in that order.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHCuyahogaFallsLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-CuyahogaFalls code.
            return tj == new TypeJur("Withholding", "US-OH-CuyahogaFalls");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // get the previous years liabilities
            DateTime start = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            // The local total uses the liability's own TJ, with start set to June 30 of the year
            // before the transaction year.
            decimal prevYearLocal = GetLast12MonthLiability(start, liability.TJ);
            // The state total comes from the fixed US-OH withholding TypeJur rather than the
            // liability's TJ, with the same start date as the local figure.
            decimal prevYearState = GetLast12MonthLiability(start, new TypeJur("Withholding", "US-OH"));
            decimal total = prevYearLocal + prevYearState;
            // Inclusive limit: local 900 plus state 1100 is exactly 2000 and stays Quarterly,
            // while local 900 plus state 1200 makes 2100 and goes Monthly.
            if (total <= 2000)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "OH local jurisdictions are quarterly if the sum of the local tax liability and the state" +
                            " tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " +
                            total.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "OH local jurisdictions are monthly if the sum of the local tax liability and the state" +
                            " tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " +
                            total.ToString("c") + ".";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Cuyahoga Falls quarterly withholding filings are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Monthly deposits are due on day 20 of the month after the transaction; for
                // example, a May 4 transaction is due June 20.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 20);
                liability.ExplanationDueDate = "Cuyahoga Falls monthly withholding filings are always due the 20th day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Only Quarterly and Monthly are handled; any other Frequency returns false with no
            // fields set.
            return false;
        }

        #endregion
    }
}
