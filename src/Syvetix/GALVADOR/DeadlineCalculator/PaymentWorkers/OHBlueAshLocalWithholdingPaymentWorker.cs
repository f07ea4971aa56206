using System;
using System.Linq.Expressions;
using System.Data.Linq;
using Syvetix.GALVADOR.DeadlineCalculator;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Uses the same combined city plus state $2000 test and the same due dates as the Cincinnati
    /// worker.
    /// </summary>
    public class OHBlueAshLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return (tj == new TypeJur("Withholding", "US-OH-BlueAshCity"));
        }



        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //Sum the state liabilities and each local liability over the twelve month period that ends 6/30 of the preceding 
            //calendar year.
            //If the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of
            //the preceding calendar year does not exceed $2,000 then you may file quarterly, otherwise you must file monthly.
            System.DateTime oct1LastYear = new System.DateTime(liability.TransactionDate.Year - 1, 6, 30);

            //Get the amt liability for the given municipality
            decimal cityliab = GetLast12MonthLiability(oct1LastYear, liability.TJ);
            // The state liability is taken over the same window ending June 30 and added to the
            // city amount.
            decimal stateliab = GetLast12MonthLiability(oct1LastYear, new TypeJur("Withholding", "US-OH"));

            decimal tliab = cityliab + stateliab;
            // The limit is inclusive: a combined $2000.00 gives quarterly, and $2000.01 gives
            // monthly.
            if (tliab <= 2000)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "OH local jurisdictions are quarterly if the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " + tliab.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                // The monthly message restates the quarterly condition, followed by the sum that
                // exceeded it.
                liability.ExplanationFrequency = "OH local jurisdictions are monthly if the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of the preceding calendar year does not exceed $2000.  The combined tax liability for that period was " + tliab.ToString("c") + ".";
            }
        }

        /// <summary>
        /// Returns false for any frequency other than Quarterly or Monthly, with DueDate left as it
        /// was.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {

            if (liability.Frequency == "Quarterly")
            {
                //Last day of the month following the quarter ends
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "OH local jurisdiction quarterly withholding filings are always due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else
                if (liability.Frequency == "Monthly")
                {
                    // For example, a May transaction gives June 15.
                    liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                    liability.ExplanationDueDate = "Filings are always due the 15th day of the next month.";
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
