using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Lebanon city withholding. It always assigns Monthly, and both of its
    /// due-date branches use day 15 of the following month.
    /// </summary>
    public class OHLebanonLocalWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Lebanon city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-LebanonCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed frequency with no lookup of past amounts.
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default payment frequency for Lebanon City withholding payments is Monthly";
        }

        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Any frequency other than Monthly or Quarterly leaves the dates unset but still
            // returns true.
            switch (liability.Frequency)
            {
                case "Monthly":
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "Lebanon monthly payments are due the 15th day of the next month.";
                    FillWithMonthlyReportingPeriodDates(liability);
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    // Day 15 of the month after the transaction's quarter.
                    liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                    liability.ExplanationDueDate = "Lebanon quarterly withholding payments are due the 15th day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
