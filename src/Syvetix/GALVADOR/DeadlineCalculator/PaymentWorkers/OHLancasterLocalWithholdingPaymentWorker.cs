using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Lancaster city withholding. It always assigns Monthly and reads no past
    /// amounts.
    /// </summary>
    public class OHLancasterLocalWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Lancaster city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-LancasterCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed frequency. No history is looked up, so a new employer with no past withholding
            // gets the same result.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default payment frequency for Lancaster City withholding payments is Monthly";
        }

        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Because the frequency is always set to Monthly above, the Quarterly branch is
            // reached only if Frequency is changed between the two calls.
            switch (liability.Frequency)
            {
                case "Monthly":
                    // In this branch the due date is set before the reporting period dates. That
                    // order is safe because the due date comes from TransactionDate, not from the
                    // period dates.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 20);
                    liability.ExplanationDueDate = "Lancaster monthly payments are due the 20th day of the next month.";
                    FillWithMonthlyReportingPeriodDates(liability);
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.ReportingPeriodEndDate);
                    liability.ExplanationDueDate = "Lancaster quarterly withholding payments are due the last day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
