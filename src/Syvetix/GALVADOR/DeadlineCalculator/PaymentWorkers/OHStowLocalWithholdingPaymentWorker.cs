using System;


using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Stow city withholding. It is Quarterly only when both the current month
    /// total and the prior calendar year total stay under their limits.
    /// </summary>
    public class OHStowLocalWithholdingPaymentWorker: PaymentWorker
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
            // Supports only Withholding for the Stow city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-StowCity"));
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
            decimal liability_amount = GetMonthLiability(liability.TransactionDate, liability.TJ );
            decimal year_amount = GetLastCalendarYearLiability (liability.TransactionDate, liability.TJ);

            // Both limits are inclusive and both must hold. For example, a month of 200 with a
            // year of 2,400 is Quarterly, while a month of 201 or a year of 2,401 is Monthly.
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
                // This first moves to the last day of the quarter and then to the last day of the
                // following month. For a transaction in February, the quarter ends on 31 March, so
                // the payment is due 30 April.
                liability.DueDate = DTGetLastDayOfNextMonth(DTGetLastDayOfQuarter(liability.TransactionDate));
                liability.ExplanationDueDate = "OH Stow City local jurisdiction quarterly withholding payments are always due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            } else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "OH Stow City monthly payments are always due the 15th day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            } else
            {
                return false;
            }
        }
    }
}
