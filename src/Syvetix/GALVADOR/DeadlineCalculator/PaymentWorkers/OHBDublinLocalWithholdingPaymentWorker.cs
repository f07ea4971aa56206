/*
 * Picks a deposit frequency for withholding liabilities in the US-OH-DublinCity jurisdiction, then
 * a due date for that frequency. DetermineFrequencyForLiability reads two history figures through
 * base-class helpers: a 12-month total tied to June 30 of the prior year, and the largest month of
 * the last quarter. It writes Frequency and a text explanation onto the liability.
 * CalculateActualDueDate reads that Frequency string back, so it has to run after a frequency is
 * set. It fills DueDate, its explanation and the reporting period dates, and returns false for any
 * frequency it does not know.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHBDublinLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; stores the viewer into the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        /// <summary>
        /// True when tj equals a TypeJur built from the withholding type and the US-OH-DublinCity
        /// code.
        /// </summary>
        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-OH-DublinCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // get the previous years liabilities
            DateTime start = new DateTime(liability.TransactionDate.Year - 1, 6, 30);
            // Start is June 30 of the year before the transaction, whatever the transaction month:
            // liabilities dated January 2025 and December 2025 both use June 30, 2024. Only this
            // liability's own TJ is summed here.
            decimal prevYear = GetLast12MonthLiability(start, liability.TJ);
            // The largest single month of the last quarter; it can decide the frequency on its
            // own, apart from prevYear.
            decimal maxMonth = GetMaximumMonthlyLiabilityForLastQuarter(liability.TransactionDate, liability.TJ);

            // Either small figure is enough for Quarterly, so a prevYear of 5000 with a 90 month
            // still lands here. Exactly 1199 or exactly 100 counts as small.
            if (prevYear <= 1199 || maxMonth <= 100)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Ohio Dublin City is quarterly if the sum of the local tax liability and the state" +
                    " tax liability over the 12 month period ending on June 30th of the preceding calendar year is less than $1,199 or" +
                    " any month in the preceding quarter was $100 or less.  The combined tax liability for that period was " +
                    prevYear.ToString("c") + ".  The highest monthly amount withheld for the preceding quarter was "+ 
                    maxMonth.ToString("c") + ".";
            }
            else if (prevYear < 12000 && maxMonth <= 1000)
            {
                // Reached when prevYear is above 1199 and below 12000 and the top month is above
                // 100 but at most 1000; for example, 6000 with a 400 month.
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Ohio Dublin City is monthly if the sum of the local tax liability and the state" +
                    " tax liability over the 12 month period ending on June 30th of the preceding calendar year is less than $12,000 and greater than $1,199" +
                    " or any month in the preceding quarter exceeds $100.  The combined tax liability for that period was " +
                    prevYear.ToString("c") + ".  The highest monthly amount withheld for the preceding quarter was "+ 
                    maxMonth.ToString("c") + ".";
            }
            else if (prevYear >= 12000 || maxMonth > 1000)  // semi monthly  >= 12000, > 1000
            {
                // Once the first two tests fail, the else-if guard above always holds, so every
                // liability gets one of the three frequencies. For example, 8000 with a 1500 month
                // fails the Monthly test and lands here.
                liability.Frequency = "Semi-Monthly";
                liability.ExplanationFrequency = "Ohio Dublin City is semi-monthly if the sum of the local tax liability and the state" +
                    " tax liability over the 12 month period ending on June 30th of the preceding calendar year is greater than $12,000" +
                    " or any month in the preceding quarter exceeds $1000.  The combined tax liability for that period was " +
                    prevYear.ToString("c") + ".  The highest monthly amount withheld for the preceding quarter was "+ 
                    maxMonth.ToString("c") + ".";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // The frequency strings must match exactly, including case and the hyphen in
            // Semi-Monthly, as DetermineFrequencyForLiability writes them.
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = "OH local jurisdiction quarterly withholding filings are always due the last day of the month following the quarter.";
                this.FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Filings are always due the 15th day of the next month.";
                this.FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Semi-Monthly")
            {
                // Transactions dated the 1st through the 15th get the 15th of the same month, and
                // the 16th onward get the last day of that month. So March 9 gives March 15 and
                // March 20 gives March 31.
                if (liability.TransactionDate < DTGetDayOfMonth(liability.TransactionDate, 16))
                {
                    // calculated date should be the 15th
                    liability.DueDate = DTGetDayOfMonth(liability.TransactionDate, 15);
                }
                else
                {
                    // calculated date should be the last day of the month
                    liability.DueDate = DTGetLastDayOfMonth(liability.TransactionDate);
                }
                liability.ExplanationDueDate = "Filings are always due within 3 banking days of the 15th day of the month and the last day of the month.";
                this.FillWithSemiMonthlyReportingPeriodDates(liability);
                return true;
            }
            // Any other Frequency, including null, leaves the liability's due date and period
            // fields unset and reports failure.
            return false;
        }

        #endregion
    }
}
