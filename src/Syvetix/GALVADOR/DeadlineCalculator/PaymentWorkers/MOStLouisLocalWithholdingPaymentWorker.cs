using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Handles only St. Louis withholding liabilities, and assigns every one of them a monthly
    /// frequency.
    /// </summary>
    public class MOStLouisLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Matches a TypeJur only when it compares equal to the withholding type with the St. Louis
        /// jurisdiction code.
        /// </summary>
        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-MO-St.Louis");
        }



        /// <summary>
        /// Always sets Monthly, so the quarterly branch of CalculateActualDueDate is reached only
        /// if Frequency is changed after this runs.
        /// </summary>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //For simplicity's sake, we're just going to assume everyone pays monthly...
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default withholding payments frequency is monthly";

            return;
        }

        /// <summary>
        /// Returns false for any frequency other than Quarterly or Monthly, and then leaves DueDate
        /// and the reporting period unset.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                FillWithQuarterlyReportingPeriodDates(liability);
                //Payments due the last day of the month following the last month indicated on the deposit certificate.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "St. Louis quarterly withholding payments are due at the end of the month after the quarter";
            }
            else
            if(liability.Frequency == "Monthly")
            {
                // The reporting period has to be filled before the quarter-end check below,
                // because that check reads ReportingPeriodEndDate.
                FillWithMonthlyReportingPeriodDates(liability);

                // Sets the default due date first. For example, a March transaction ends a period
                // in month 3, and 3 % 3 == 0, so the due date moves to the last day of April; a
                // February period keeps March 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                //Monthly payments for the last month of the quarter are due the last day of the following month.
                if (liability.ReportingPeriodEndDate.Month % 3 == 0)
                {
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                }
                liability.ExplanationDueDate = "St. Louis monthly withholding payments are due on the 15th day of the following month for the first two months of the quarter.   Payments are due on the last day of the following month for the last month of the quarter.";

            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
