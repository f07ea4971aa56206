/*
 * Schedules Springfield City withholding. DetermineFrequencyForLiability sets Monthly when the
 * largest monthly liability over the prior twelve months exceeds 1000, and Quarterly otherwise.
 * CalculateActualDueDate turns that Frequency into a due date and reporting period, and returns
 * false for any other value.
 */
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHSpringfieldLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-OH-SpringfieldCity");
        }


        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // cliab12 receives the largest monthly amount from the helper, and the helper's
            // explanation opens both frequency explanations.
            decimal cliab12 = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            //The liability will either be Quarterly or Monthly and is determined by the maximum monthly amount over the past 12 months
            if (cliab12 > 1000)
            {
                // This branch is reached only above 1000: a largest month of exactly 1000 is
                // Quarterly, and 1000.01 is Monthly.
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $1000 then payments must be remitted on a monthly basis.";
            }
            else
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $1000 then payments must be remitted on a quarterly basis.";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "Springfield quarterly withholding payments are due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }

            // No else is needed because the quarterly branch returns, and the order of the checks
            // does not matter since the two literals cannot both match.
            if (liability.Frequency == "Monthly")
            {
                FillWithMonthlyReportingPeriodDates(liability);
                // The banking-day count starts from ReportingPeriodEndDate, which is read only
                // after FillWithMonthlyReportingPeriodDates has run on this liability, so that
                // call must stay first.
                liability.DueDate = DTAddBankingDays(liability.ReportingPeriodEndDate, 10, liability.TJ);
                liability.ExplanationDueDate = "Springfield monthly payments are due 10 banking days after the day the liability accrued.";
                return true;
            }
            return false;
        }
    }
}
