/*
 * Chooses quarterly or monthly deposits for US-OH-St.BernardCity withholding from combined local
 * and state totals for a period tied to June 30 of the prior year. It then sets the due date and
 * reporting period dates. CalculateActualDueDate branches on the Frequency string that
 * DetermineFrequencyForLiability writes, so it runs after it.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHStBernardWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-St.BernardCity code.
            return tj == new TypeJur("Withholding", "US-OH-St.BernardCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // get the previous years liabilities
            DateTime start = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            // Start is June 30 of the year before the transaction; for example, any 2025
            // transaction uses June 30, 2024.
            decimal prevYearLocal = GetLast12MonthLiability(start, liability.TJ);
            // The state figure uses the fixed US-OH withholding TypeJur, not the liability's own
            // TJ.
            decimal prevYearState = GetLast12MonthLiability(start, new TypeJur("Withholding", "US-OH"));
            // For example, local 700 plus state 1500 gives 2200, which takes the Monthly branch.
            decimal total = prevYearLocal + prevYearState;
            // Inclusive limit: a combined total of exactly 2000 stays Quarterly.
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
                liability.ExplanationDueDate = "OH local jurisdiction quarterly withholding filings are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Day 15 of the month after TransactionDate.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Filings are always due the 15th day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Only Quarterly and Monthly are handled; others return false.
            return false;
        }

        #endregion
    }
}
