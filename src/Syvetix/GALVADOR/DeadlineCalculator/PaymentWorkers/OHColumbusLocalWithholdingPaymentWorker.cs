using System;
using System.Linq.Expressions;
using System.Data.Linq;
using Syvetix.GALVADOR.DeadlineCalculator;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;


namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// The Columbus worker follows the $2000 Ohio rule but has its own monthly and semi-monthly due
    /// dates.
    /// </summary>
    public class OHColumbusLocalWithholdingPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        public override bool SupportsTJ(TypeJur tj)
        {
            return (tj == new TypeJur("Withholding", "US-OH-ColumbusCollection"));
        }



        /// <summary>
        /// DetermineFrequencyForLiability never produces Semi-Monthly, so that due-date branch
        /// needs Frequency to be set somewhere else.
        /// </summary>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //Sum the state liabilities and each local liability over the twelve month period that ends 6/30 of the preceding 
            //calendar year.
            //If the sum of the local tax liability and the state tax liability over the 12 month period ending on June 30th of
            //the preceding calendar year does not exceed $2,000 then you may file quarterly, otherwise you must file monthly.
            System.DateTime oct1LastYear = new System.DateTime(liability.TransactionDate.Year-1, 6, 30);

            //Get the amt liability for the given municipality
            decimal cityliab = GetLast12MonthLiability(oct1LastYear, liability.TJ);
            decimal stateliab = GetLast12MonthLiability(oct1LastYear, new TypeJur("Withholding", "US-OH"));

            // A sum of exactly $2000 is quarterly.
            decimal tliab = cityliab + stateliab;
            if (tliab <= 2000)
            {
                liability.Frequency = "Quarterly";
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
                liability.ExplanationDueDate = "Quarterly withholding payments are due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else
            if (liability.Frequency == "Monthly")
            {
                //MONTHLY FOR COLUMBUS
                liability.ExplanationDueDate = "Monthly payments are due the 15th day of the next month for the first two months of the quarter.  Payments are due the last day of the next month on the third month of the quarter.";
                // This call has to come before the Month % 3 check, which reads
                // ReportingPeriodEndDate.
                FillWithMonthlyReportingPeriodDates(liability);
                // For example, a June period ends in month 6, and 6 % 3 == 0, so the due date
                // becomes July 31 instead of July 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                //Monthly payments for the last month of the quarter are due the last day of the following month.
                if (liability.ReportingPeriodEndDate.Month % 3 == 0)
                {
                    liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                }
                return true;
            }
            else
            if (liability.Frequency == "Semi-Monthly")
            {
                liability.ExplanationDueDate = "Semi-Monthly payments are due 5 banking days after the end of the semi-monthly period.";
                FillWithSemiMonthlyReportingPeriodDates(liability);
                // The count starts from the end of the semi-monthly period, not from the
                // transaction date, so the reporting period must be filled first. Banking days are
                // counted against the liability's own jurisdiction.
                liability.DueDate = DTAddBankingDays(liability.ReportingPeriodEndDate, 5, liability.TJ);
                return true;
            }
            else
            {
                // Any other frequency returns false without a due date.
                return false;
            }
        }
    }
}
