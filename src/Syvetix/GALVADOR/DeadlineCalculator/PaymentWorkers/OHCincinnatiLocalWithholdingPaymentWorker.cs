/*
 * Chooses between quarterly and monthly withholding schedules for Cincinnati City from a combined
 * city-plus-state liability, then derives the matching due date. DetermineFrequencyForLiability
 * writes a Frequency string that CalculateActualDueDate later branches on, so the two literals
 * must match exactly. Any other value makes the due date step return false.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using Syvetix.GALVADOR.DeadlineCalculator;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHCincinnatiLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return (tj == new TypeJur("Withholding", "US-OH-CincinnatiCity"));
        }



        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // The lookback anchor is June 30 of the year before TransactionDate's year. A
            // transaction in any month of year Y anchors at June 30 of Y-1, whatever its month.
            System.DateTime oct1LastYear = new System.DateTime(liability.TransactionDate.Year-1, 6, 30);

            // Both sums use the same anchor. The state sum is always fetched for the fixed US-OH
            // withholding pair, not for the liability's own jurisdiction.
            decimal cityliab = GetLast12MonthLiability(oct1LastYear, liability.TJ);
            decimal stateliab = GetLast12MonthLiability(oct1LastYear, new TypeJur("Withholding", "US-OH"));

            decimal tliab = cityliab + stateliab;
            // The limit is inclusive: a city total of 500 plus a state total of 1500 gives exactly
            // 2000 and stays Quarterly, while a combined 2000.01 goes Monthly.
            if (tliab <= 2000)
            {
                liability.Frequency = "Quarterly";
                // The "c" format renders the total as currency using the current culture's symbol
                // and separators.
                liability.ExplanationFrequency = "OH local jurisdictions are quarterly if the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " + tliab.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "OH local jurisdictions are monthly if the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " + tliab.ToString("c") + ".";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                //Last day of the month following the quarter ends
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "OH local jurisdiction quarterly withholding payments are always due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else
            if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Monthly payments are always due the 15th day of the next month.";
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
