using System;


using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Fairfield city withholding. It picks Monthly or Quarterly from the
    /// transaction month's total alone.
    /// </summary>
    public class OHCFairfieldLocalWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Fairfield city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-FairfieldCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // half_year is computed but is not read anywhere in this method.
            DateTime half_year = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            decimal liability_amount = GetMonthLiability(liability.TransactionDate, liability.TJ);

            // Strictly less than 300, so a month of exactly 300 is Monthly and 299.99 is
            // Quarterly.
            if (liability_amount < 300)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Ohio Fairfield City is quarterly if the monthly tax liability does not exceed $300.  The monthly tax liability was " + liability_amount.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Ohio Fairfield City is monthly if the monthly tax liability exceeds $300.  The monthly tax liability was " + liability_amount.ToString("c") + ".";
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
                // The due date is the last day of the month after the transaction's quarter. For
                // example, an October transaction is due 31 January.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Ohio Fairfield City local jurisdiction quarterly withholding payments are always due 30 days after the last day of the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Due on the 15th of the month after the transaction month.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Ohio Fairfield City monthly payments are always due the 15th day of the next month.";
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
