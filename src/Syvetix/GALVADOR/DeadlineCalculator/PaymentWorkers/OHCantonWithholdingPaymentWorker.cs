using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Canton city withholding. The frequency is chosen only from the largest
    /// single month's withholding in the previous quarter.
    /// </summary>
    public class OHCantonWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Canton city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-CantonCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorker while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Only the previous quarter's largest month is used here. No yearly total is read.
            decimal quarterly_maximum_monthly = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // Uses >= 1000, so a peak month of exactly 1,000 already gives Monthly, while 999.99
            // gives Quarterly.
            if (quarterly_maximum_monthly >= 1000)
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Employers who withheld more than $1000 in any month during the previous quarter are required to remit payments on a Monthly basis";
            }
           
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Employers who withheld less than $1000 in any month during the previous quarter are required to remit payments on a Quarterly basis";
            }
            
        }
                
        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Any frequency other than Monthly or Quarterly leaves the dates unset and still
            // returns true.
            switch (liability.Frequency)
            {
                case "Monthly":
                    FillWithMonthlyReportingPeriodDates(liability);
                    // Due date is day 15 of the month following the transaction month.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "Canton monthly payments are due the 15th day of the next month.";
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    // Quarterly due date is taken from the last month of the transaction's quarter.
                    liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                    liability.ExplanationDueDate = "Canton quarterly withholding payments are due the last day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
