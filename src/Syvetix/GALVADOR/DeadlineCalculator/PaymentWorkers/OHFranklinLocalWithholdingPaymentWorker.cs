/*
 * Chooses quarterly or monthly deposits for US-OH-FranklinCity withholding by scaling the average
 * monthly liability over 12 months up to a yearly figure. It then fills the due date, explanation
 * and reporting period dates. Frequency is the only link between the two methods, so
 * DetermineFrequencyForLiability must run first.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHFranklinLocalWithholdingPaymentWorker : PaymentWorker
    {
        #region PaymentWorker Overrides

        /// <summary>
        /// Write-only; sets the inherited payrollViewer field.
        /// </summary>
        public PayrollViewer.IPayrollViewer PayrollViewer { set { payrollViewer = value; } }

        public override bool SupportsTJ(TypeJur tj)
        {
            // True when tj equals a TypeJur built from the withholding type and the
            // US-OH-FranklinCity code.
            return tj == new TypeJur("Withholding", "US-OH-FranklinCity");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Receives the helper's explanation text, which this worker never copies into
            // ExplanationFrequency.
            string explanation;
            // The monthly average times 12, the liability over 12 months, is compared and printed.
            decimal prevMonthsLiability = GetAverageMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation) * 12;
            
            // Inclusive limit: exactly 1200 is Quarterly, and 1200.01 is Monthly.
            if (prevMonthsLiability <= 1200)
            {
                liability.Frequency = "Quarterly";
                liability.ExplanationFrequency = "Franklin withholding payments are due quarterly if the local tax liability over the " +
                            "last 12 months does not exceed $1200.  The tax liability for that period was " +
                            prevMonthsLiability.ToString("c") + ".";
            }
            else
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "Franklin withholding payments are due monthly if the local tax liability over the " +
                            "last 12 months exceeds $1200.  The tax liability for that period was " +
                            prevMonthsLiability.ToString("c") + ".";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                liability.ExplanationDueDate = "Franklin quarterly payments are due the 15th day of the month following the period.";

                this.FillWithQuarterlyReportingPeriodDates(liability);

                // Takes the date the helper returns for the month after the quarter and moves it
                // to day 15 of that month. A February transaction, in a quarter ending March 31,
                // gets April 15.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.ExplanationDueDate = "Franklin monthly payments are due the 15th day of the month following the period.";

                this.FillWithMonthlyReportingPeriodDates(liability);

                // Day 15 of the month after TransactionDate; for example, a June 3 transaction is
                // due July 15.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                return true;
            }
            // Any other Frequency value returns false and sets no dates.
            return false;
        }

        #endregion
    }
}
