using System;


using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Hamilton city withholding. It chooses Weekly, Monthly or Quarterly from
    /// the average withholding of the last 12 months.
    /// </summary>
    public class OHHamiltonLocalWithholdingPaymentWorker: PaymentWorker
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
            // Supports only Withholding for the Hamilton city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-HamiltonCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // The TypeJur is built here directly instead of being read from liability.TJ. This
            // gives the same value that SupportsTJ accepts.
            decimal last_year_total = GetLast12MonthLiability(liability.TransactionDate, new TypeJur("Withholding", "US-OH-HamiltonCity"));

            // These are decimal divisions, so fractions are kept. For example, 208,000 / 52 =
            // 4,000 exactly, which is not above 4000, so it falls to the monthly test.
            if ((last_year_total / 52) > 4000)
            {
                liability.Frequency = "Weekly";
                liability.ExplanationFrequency = "Hamilton City withholding payments must be submitted weekly if your average withholding is greater than $4,000 per week.";
            } else if ((last_year_total / 12) > 300)
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Hamilton City withholding payments must be submitted monthly if your average withholding is greater than $300 per month";
            } else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Hamilton City withholding payments must be submitted quarterly if your average withholding is less than $300 per month";
            }
        }

        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // "Bi-Weekly" is handled together with Weekly, even though this class never assigns
            // it. Any other value leaves the dates unset and still returns true.
            switch (liability.Frequency)
            {
                case "Monthly":
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "Hamilton monthly payments are due the 15th day of the next month.";
                    FillWithMonthlyReportingPeriodDates(liability);
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                    liability.ExplanationDueDate = "Hamilton quarterly withholding payments are due the last day of the month following the quarter.";
                    break;

                case "Weekly":
                case "Bi-Weekly":
                    // The reporting week runs from Sunday to Saturday around the transaction date.
                    // The true flag is passed to both calls, so a transaction that falls on Sunday
                    // or Saturday is taken to belong to that same week.
                    liability.ReportingPeriodStartDate = DTGetPreviousDayOfWeek(liability.TransactionDate, DayOfWeek.Sunday, true);
                    liability.ReportingPeriodEndDate = DTGetNextDayOfWeek(liability.TransactionDate, DayOfWeek.Saturday, true);
                    // The false flag means the due date is the Friday after the Saturday the week
                    // ends on, never that Saturday itself. A week ending on Saturday the 6th is
                    // due on Friday the 12th.
                    liability.DueDate = DTGetNextDayOfWeek(liability.ReportingPeriodEndDate, DayOfWeek.Friday, false);
                    liability.ExplanationDueDate = "Hamilton weekly and bi-weekly payments are due Friday of the week following the pay date";
                    break;

            }
      

            return true;
        }
    }
}
