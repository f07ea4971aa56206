using System;


using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Norwood city withholding. It is Quarterly only when both the current
    /// month total and the prior calendar year total are within their limits.
    /// </summary>
    public class OHNorwoodLocalWithholdingPaymentWorker: PaymentWorker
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
            // Supports only Withholding for the Norwood city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-NorwoodCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //Monthly if monthly tax due exceeds $300 or the previous years tax$3600; otherwise, quarterly
            DateTime half_year = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            // Uses only the month that contains the transaction date.
            decimal liability_amount = GetMonthLiability(liability.TransactionDate, liability.TJ);
            // Uses the prior calendar year, not a rolling 12 months.
            decimal year_amount = GetLastCalendarYearLiability(liability.TransactionDate, liability.TJ);

            // Both limits are inclusive and both must hold to stay Quarterly. For example, a month
            // of 300 with a year of 3,600 is Quarterly, while a month of 300.01 is Monthly.
            if (liability_amount  <= 300 && year_amount <= 3600)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "OH local jurisdictions are quarterly if the monthly tax liability does not exceed $300 or the annual tax withheld does not exceed $3,600.  The monthly tax liability was " + liability_amount.ToString("c") + " and the annual tax liability is " + year_amount.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "OH local jurisdictions are monthly if the monthly tax liability exceeds $300 or the annual tax liability exceeds $3,600.  The monthly tax liability was " + liability_amount.ToString("c") + " and the annual tax liability is " + year_amount.ToString("c") + ".";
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
                // The due date comes from the transaction's quarter. For example, any transaction
                // in April to June is due 31 July.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "OH Norwood City local jurisdiction quarterly withholding payments are always due 30 days after the last day of the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Due on the 15th of the month after the transaction month.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "OH Norwood City monthly payments are always due the 15th day of the next month.";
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
