using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Parma city withholding. It picks Monthly or Quarterly from the
    /// transaction month's total, and monthly payments for the last month of a quarter get the
    /// quarterly due date.
    /// </summary>
    public class OHParmaLocalWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Parma city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-ParmaCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            decimal month_liability = GetMonthLiability(liability.TransactionDate, liability.TJ);

            // Inclusive limit, so a month of exactly 100 is Quarterly and 100.01 is Monthly.
            if (month_liability <= 100)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Parma City withholding payments are due quarterly if the monthly liability is under $100";
                
            } else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Parma City withholding payments are due monthly if the monthly liability exceeds $100";
            }

        }
                
        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Any frequency other than Quarterly or Monthly returns false.
            if (liability.Frequency == "Quarterly")
            {
                FillWithQuarterlyReportingPeriodDates(liability);
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Parma City withholding payments are always due the last day of the month following the end of the quarter.";
                return true;
            } else if (liability.Frequency == "Monthly")
            {
                // Months 3, 6, 9 and 12 are the last month of a quarter. For example, a March
                // liability is due by 30 April, not on 20 April.
                if ((liability.TransactionDate.Month % 3) == 0)
                {
                    liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                    liability.ExplanationDueDate = "Monthly payments for liabilities accrued in the 3rd month of a quarter must be made by the last day of the month following the end of the quarter.";    
                }
                else
                {
                    // For a non-quarter-end month the due date is day 20 of the next month. For
                    // example, a February liability is due 20 March.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 20);
                    liability.ExplanationDueDate = "Monthly payments are due the 20th of the month following the month in which the tax was withheld.";    
                }
                
                // The period dates are filled after the due date. Neither of the due-date branches
                // reads them, so this order is harmless.
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            } else
            {
                return false;
            }
        }
    }
}
