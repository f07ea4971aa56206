using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Westerville city withholding. It uses the same tiered order as West
    /// Jefferson, but the monthly peak tests are inclusive and the semi-monthly grace period is 3
    /// banking days.
    /// </summary>
    public class OHWestervilleWithholdingPaymentWorker : PaymentWorker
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
            // Supports only Withholding for the Westerville city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-WestervilleCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorker while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // The prior calendar year total and the previous quarter's peak month both feed the
            // tier chain below.
            decimal last_calender_year = GetLastCalendarYearLiability(liability.TransactionDate, liability.TJ);
            decimal quarterly_maximum_monthly = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // The first tier that matches wins. Exactly 12,000 in the prior year is already
            // Semi-Monthly.
            if (last_calender_year >= 12000)
            {
                liability.Frequency = "Semi-Monthly";
                liability.ExplanationFrequency = "Employers who withheld more than $12,000 during the previous calendar year are required to remit payments on a Semi-Monthly basis";
            }
            else
            {
                // Inclusive test, so a peak month of exactly 1,000 is Semi-Monthly here.
                if (quarterly_maximum_monthly >= 1000)
                {
                    liability.Frequency = "Semi-Monthly";
                    liability.ExplanationFrequency = "Employers who withheld more than $1,000 in any month during the previous quarter are required to remit payments on a Semi-Monthly basis";
                }
                else
                {
                    // Strictly greater than 1199, so a yearly total of exactly 1,199 goes on to
                    // the peak-month test.
                    if (last_calender_year > 1199)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = "Employers who withheld more than $1,199 during the previous calendar year are required to remit payments on a Monthly basis";
                    }
                    else
                    {
                        // Inclusive test, so a peak month of exactly 100 gives Monthly rather than
                        // Quarterly.
                        if (quarterly_maximum_monthly >= 100)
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
            // Reporting period dates are filled before the due date because the Semi-Monthly
            // branch reads ReportingPeriodEndDate.
            switch (liability.Frequency)
            {
                case "Semi-Monthly":
                    FillWithSemiMonthlyReportingPeriodDates(liability);
                    // Counts 3 banking days after the end of the half-month period, using this
                    // jurisdiction's banking calendar.
                    liability.DueDate = DTAddBankingDays(liability.ReportingPeriodEndDate, 3, liability.TJ);
                    liability.ExplanationDueDate = "Westerville semi-monthly payments are due within three banking days after the fifteenth and last day of each month.";
                    break;
                case "Monthly":
                    FillWithMonthlyReportingPeriodDates(liability);
                    // Due on the 15th of the month after the transaction month.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "Westerville monthly payments are due the 15th day of the next month.";
                    break;

                case "Quarterly":
                    FillWithQuarterlyReportingPeriodDates(liability);
                    // Quarterly due date is taken from the end of the reporting quarter.
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.ReportingPeriodEndDate);
                    liability.ExplanationDueDate = "Westerville quarterly withholding payments are due the last day of the month following the quarter.";
                    break;
            }


            return true;
        }
    }
}
