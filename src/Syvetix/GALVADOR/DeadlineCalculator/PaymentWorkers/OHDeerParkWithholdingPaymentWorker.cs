using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Deer Park city withholding. It picks Monthly or Quarterly from the prior
    /// calendar year's total and then sets the reporting period and due date for that frequency.
    /// </summary>
    public class OHDeerParkWithholdingPaymentWorker : PaymentWorker
    {
        /// <summary>
        /// Requires to have a PayrollViewer be set.
        /// </summary>
        public IPayrollViewer PayrollViewer
        {
            // Write-only. The value is stored in the inherited payrollViewer field, which the base
            // class reads. Set it before asking the worker for any calculation.
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Determines if this worker supports a given TypeJur.  If a TypeJur is supported by this worker, then this bool will return true; otherwise false.
        /// </summary>
        /// <param name="tj">The TypeJur to check.</param>
        /// <returns>True if TypeJur is supported; otherwise false</returns>
        public override bool SupportsTJ(TypeJur tj)
        {
            // Matches only the Withholding tax type for the Deer Park city jurisdiction. Any other
            // TypeJur returns false, so this worker is not used for it.
            return (tj == new TypeJur("Withholding", "US-OH-DeerParkCity"));
        }


        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorker while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Looks up the total for the calendar year before the transaction date. For example, a
            // transaction on 2 March is tested against all of the previous January to December.
            decimal last_calender_year = GetLastCalendarYearLiability(liability.TransactionDate, liability.TJ);
            decimal quarterly_maximum_monthly = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // The test is strictly greater than, so exactly 5000 stays Quarterly. For example,
            // 5000.01 gives Monthly and 5000.00 gives Quarterly.
            if (last_calender_year > 5000)
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Employers who withheld more than $5,000 during the previous calendar year are required to remit payments on a Monthly basis";
            }
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Employers who withheld less than $5,000 during the previous calendar year are required to remit payments on a Quarterly basis";
            }
        }
                
        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Only "Monthly" and "Quarterly" set any dates. Any other Frequency value leaves the
            // dates untouched, yet the method still returns true.
            switch (liability.Frequency)
            {
                case "Monthly":
                    FillWithMonthlyReportingPeriodDates(liability);
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                    liability.ExplanationDueDate = "Deer Park monthly payments are due the last day of the next month.";
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    // The due date is worked out from the last month of the transaction's quarter,
                    // not from the transaction date itself.
                    liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                    liability.ExplanationDueDate = "Deer Park quarterly withholding payments are due the last day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
