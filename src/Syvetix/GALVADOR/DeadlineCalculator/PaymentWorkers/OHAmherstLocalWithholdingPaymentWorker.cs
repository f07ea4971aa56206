/*
 * Handles the Amherst City withholding jurisdiction. SupportsTJ accepts only that one type and
 * jurisdiction pair, and DetermineFrequencyForLiability always sets the frequency to Quarterly.
 * CalculateActualDueDate sets the due date and the quarterly reporting period without checking
 * Frequency.
 */
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHAmherstLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-OH-AmherstCity");
        }


        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //All payments - Quarterly:
            liability.Frequency = "Quarterly";
            liability.ExplanationFrequency = "All Ohio Amherst City withholding payments must be submitted quarterly";
            
        }

        /// <summary>
        /// This ignores liability.Frequency, so a frequency set elsewhere still gets the quarterly
        /// due date and reporting period, and the method always returns true.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
            liability.ExplanationDueDate = "Ohio Amherst City quarterly withholding payments are always due the last day of the month following the quarter.";
            FillWithQuarterlyReportingPeriodDates(liability);
            return true;
        }
    }
}
