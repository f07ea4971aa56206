/*
 * Schedules Lorain City withholding. SupportsTJ matches only that pair, and the frequency is
 * always set to Monthly. CalculateActualDueDate fills the due date and reporting period for either
 * a Quarterly or a Monthly frequency.
 */
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHLorainLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-OH-LorainCity");
        }



        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //All Lorain payments are Monthly:
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default payment frequency for Lorain City withholding payments is Monthly";
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // The quarterly branch fills the reporting period before computing the due date, the
            // reverse of the monthly branch. The order has no effect here, because both due dates
            // come from TransactionDate and not from the period fields.
            if (liability.Frequency == "Quarterly")
            {
                FillWithQuarterlyReportingPeriodDates(liability);

                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Lorain quarterly withholding payments are due the last day of the month following the quarter.";
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Lorain monthly payments are due the 15th day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
            }
            return true;
        }
    }
}
