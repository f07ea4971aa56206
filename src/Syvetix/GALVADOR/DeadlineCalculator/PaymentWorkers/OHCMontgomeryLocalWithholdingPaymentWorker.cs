using System;


using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Montgomery city withholding. It uses the same two-limit rule as Stow, but
    /// the yearly total is a rolling 12 months.
    /// </summary>
    public class OHCMontgomeryLocalWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Montgomery city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-MontgomeryCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //Monthly if monthly tax due exceeds $200 or the previous years tax$2400; otherwise, quarterly
            DateTime half_year = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            // Uses the total for the month that contains the transaction date.
            decimal liability_amount = GetMonthLiability(liability.TransactionDate, liability.TJ);
            // This is a rolling 12-month total, not the prior calendar year, so the result can
            // change from month to month within a year.
            decimal year_amount = GetLast12MonthLiability  (liability.TransactionDate, liability.TJ);

            // Both limits are inclusive and both must hold. For example, a month of 200 with 12
            // months totalling 2,400 is Quarterly, and exceeding either limit gives Monthly.
            if (liability_amount <= 200 && year_amount <= 2400) 
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "OH local jurisdictions are quarterly if the monthly tax liability does not exceed $200 or the annual tax withheld does not exceed $2,400.  The monthly tax liability was " + liability_amount.ToString("c") + " and the annual tax liability is " + year_amount.ToString ("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "OH local jurisdictions are monthly if the monthly tax liability exceeds $200 or the annual tax liability exceeds $2,400.  The monthly tax liability was " + liability_amount.ToString("c") + " and the annual tax liability is " + year_amount.ToString ("c") + ".";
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
                // example, a May transaction is due 31 July.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "OH Montgomery City local jurisdiction quarterly withholding payments are always due 30 days after the last day of the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Due on the 15th of the month after the transaction month.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "OH Montgomery City monthly payments are always due the 15th day of the next month.";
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
