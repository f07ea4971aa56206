using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for West Jefferson city withholding. It chooses Semi-Monthly, Monthly or
    /// Quarterly by checking the prior calendar year total and the largest single month of the
    /// previous quarter in a fixed order.
    /// </summary>
    public class OHWestJeffersonWithholdingPaymentWorker : PaymentWorker
    {
        /// <summary>
        /// Requires to have a PayrollViewer be set.
        /// </summary>
        public IPayrollViewer PayrollViewer
        {
            // Write-only. It stores the value in the inherited payrollViewer field, which
            // base-class lookups rely on.
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Determines if this worker supports a given TypeJur.  If a TypeJur is supported by this worker, then this bool will return true; otherwise false.
        /// </summary>
        /// <param name="tj">The TypeJur to check.</param>
        /// <returns>True if TypeJur is supported; otherwise false</returns>
        public override bool SupportsTJ(TypeJur tj)
        {
            // Supports only Withholding for the West Jefferson city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-WestJeffersonCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorker while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Both amounts are fetched up front because the rule chain below reads each of them at
            // different levels.
            decimal last_calender_year = GetLastCalendarYearLiability(liability.TransactionDate, liability.TJ);
            decimal quarterly_maximum_monthly = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // The tests run from the highest tier down, and the first one that matches wins. The
            // yearly test uses >= 12000, so exactly 12,000 is already Semi-Monthly.
            if (last_calender_year >= 12000)
            {
                liability.Frequency = "Semi-Monthly";
                liability.ExplanationFrequency = "Employers who withheld more than $12,000 during the previous calendar year are required to remit payments on a Semi-Monthly basis";
            }
            else
            {
                // The monthly peak test is strictly greater than 1000, so a peak month of exactly
                // 1,000 falls through to the Monthly tests below.
                if (quarterly_maximum_monthly > 1000)
                {
                    liability.Frequency = "Semi-Monthly";
                    liability.ExplanationFrequency = "Employers who withheld more than $1,000 in any month during the previous quarter are required to remit payments on a Semi-Monthly basis";
                }
                else
                {
                    // Greater than 1199 means any yearly total from 1,199.01 up to 11,999.99 lands
                    // here as Monthly.
                    if (last_calender_year > 1199)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = "Employers who withheld more than $1,199 during the previous calendar year are required to remit payments on a Monthly basis";
                    }
                    else
                    {
                        // Strictly greater than 100, so a peak month of exactly 100 with a low
                        // yearly total ends up Quarterly.
                        if (quarterly_maximum_monthly  > 100)
                        {
                            liability.Frequency = "Monthly";
                            liability.ExplanationFrequency = "Employers who withheld more than $100 in any month during the previous quarter are required to remit payments on a Monthly basis";
                        }
                        else
                        {
                            liability.Frequency = "Quarterly";
                            liability.ExplanationFrequency = "Employers who withheld less than $100 in any month during the previous quarter and less than $1,199 during the previous calendar year are required to remit payments on a Quarterly basis";
                        }
                    }
                }

            }
        }
                
        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Each branch sets the reporting period dates before the due date. The Semi-Monthly
            // due date is read from ReportingPeriodEndDate, so that order matters.
            switch (liability.Frequency)
            {
                case "Semi-Monthly":
                    FillWithSemiMonthlyReportingPeriodDates(liability);
                    // Counts 5 banking days from the end of the half-month period, using this
                    // jurisdiction's calendar. For example, a period ending on the 15th is due 5
                    // banking days later.
                    liability.DueDate = DTAddBankingDays(liability.ReportingPeriodEndDate, 5, liability.TJ);
                    liability.ExplanationDueDate = "West Jefferson semi-monthly payments are due within five banking days after the fifteenth and last day of each month.";
                    break;
                case "Monthly":
                    FillWithMonthlyReportingPeriodDates(liability);
                    // Due on day 15 of the month after the transaction month.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "West Jefferson monthly payments are due the 15th day of the next month.";
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    // Quarterly due date is taken from the quarter end, not from the transaction
                    // date.
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.ReportingPeriodEndDate);
                    liability.ExplanationDueDate = "West Jefferson quarterly withholding payments are due the last day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
