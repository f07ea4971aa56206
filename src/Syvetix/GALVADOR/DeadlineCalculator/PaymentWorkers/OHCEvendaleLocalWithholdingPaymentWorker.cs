using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Evendale city withholding. It picks Monthly or Quarterly from the total
    /// withheld in the transaction's month.
    /// </summary>
    public class OHCEvendaleLocalWithholdingPaymentWorker: PaymentWorker
    {
        /// <summary>
        /// Requires to have a PayrollViewer be set.
        /// </summary>
        public IPayrollViewer PayrollViewer
        {
            // Write-only. It stores the value in the inherited payrollViewer field.
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Determines if this worker supports a given TypeJur.  If a TypeJur is supported by this worker, then this bool will return true; otherwise false.
        /// </summary>
        /// <param name="tj">The TypeJur to check.</param>
        /// <returns>True if TypeJur is supported; otherwise false</returns>
        public override bool SupportsTJ(TypeJur tj)
        {
            // Supports only Withholding for the Evendale city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-EvendaleCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Only the liability of the month containing the transaction date is used. No earlier
            // period is read.
            decimal liability_amount = GetMonthLiability(liability.TransactionDate, liability.TJ );

            // The cutoff in the code is 300 or less. A month of 300.00 is Quarterly and a month
            // of 300.01 is Monthly. The explanation text quotes the same figure.
            if (liability_amount <= 300)
            {
                liability.Frequency = "Quarterly";
                // Formatted with "c", so the amount in the text follows the current culture's
                // currency format.
                liability.ExplanationFrequency = "Ohio Evendale City is quarterly if the monthly tax liability does not exceed $300.  The monthly tax liability was " + liability_amount.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Ohio Evendale City is monthly if the monthly tax liability exceeds $300.  The monthly tax liability was " + liability_amount.ToString("c") + ".";
            }
        }

        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Unlike most of the other workers, any frequency other than these two returns false,
            // which signals that the dates could not be set.
            if (liability.Frequency == "Quarterly")
            {
                // The due date is set before the period dates. It depends only on TransactionDate,
                // so this order is harmless.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Ohio Evendale City local jurisdiction quarterly withholding payments are always due on the last day of month after the quarter.";

                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Ohio Evendale City monthly payments are always due the 15th day of the next month.";

                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
