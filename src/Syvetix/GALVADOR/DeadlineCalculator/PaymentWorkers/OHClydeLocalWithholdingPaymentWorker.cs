using System.Linq.Expressions;
using System.Data.Linq;
using Syvetix.GALVADOR.DeadlineCalculator;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// The Clyde test uses only the city liability, with a $1000 threshold.
    /// </summary>
    public class OHClydeLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return (tj == new TypeJur("Withholding", "US-OH-ClydeCity"));
        }


        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            /*
             After taking credits
            If the local tax on wages for the preceding 12 consecutive months is $1,000.00 or less, then you may report and pay
            quarterly on or before the last day of the quarter
            for the preceding quarter.
            However, you would also need to provide 6 monthly schedules for time period covered by the that quarterly payment
            If the local tax on wages for the preceding 12 consecutive months exceeds $1,000.00, then you must report and pay
            monthly by the last day of the month for wages paid in the preceding month.
             */

            //Get the amt liability for the given municipality
            string explanation;
            // The value compared is the monthly average from GetAverageMnthlyLiabilityOver12Months
            // multiplied by 12, which is the liability over 12 months. The explanation it outputs
            // is not used here.
            decimal cliab12 = GetAverageMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation) * 12;
            //The liability will either be Quarterly or Monthly and is determined by the average over the past 12 months
            if (cliab12 <= 1000)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Clyde withholding payments are due quarterly if the local tax liability over the last 12 months does not exceed $1000.  The tax liability for that period was " + cliab12.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Clyde withholding payments are due monthly if the local tax liability over the last 12 months exceeds $1000.  The tax liability for that period was " + cliab12.ToString("c") + ".";
            }
        }

        /// <summary>
        /// Monthly is due at the end of the next month, not on the 15th. For example, a March
        /// transaction is due April 30.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
             if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Clyde quarterly payments are always due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else
            if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                liability.ExplanationDueDate = "Clyde monthly payments are always due the last day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                // Any frequency other than Quarterly or Monthly is rejected with false.
                return false;
            }
        }
    }
}
