/*
 * Chooses a Monthly or Semi-Weekly federal deposit frequency from the lookback-period liability
 * and past large payrolls. It then sets the federal due date and moves it one weekday earlier for
 * batch submitters.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class USW2PaymentWorker : PaymentWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            // Only the Withholding type for the jurisdiction US matches.
            return tj == new TypeJur("Withholding", "US");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Only the transaction date is passed, so the lookback total does not depend on
            // liability.TJ.
            decimal liabilityTotal = GetFederalLiabilityAcrossFederalLookBackPeriod(liability.TransactionDate);
            
            // A total of exactly zero is taken to mean there are no records, and it defaults to
            // Monthly unless payroll history forces Semi-Weekly.
            if (liabilityTotal == 0 && !payrollViewer.HasEverHadOverXLiabilityInAPayroll(liability.TJ, 100000, new DateTime(1900, 01, 01)))
            {
                liability.Frequency = "Monthly";
                liability.ExplanationFrequency = "You have accumulated " + liabilityTotal.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  Since we have no records for the lookback period, you are a Monthly Depositor.";
            }
            else if (liabilityTotal <= 50000)
            {
                // Checks for any past payroll liability of at least 100,000 on this TJ since
                // 1900-01-01; a zero total with such history also reaches this branch and becomes
                // Semi-Weekly.
                if (payrollViewer.HasEverHadOverXLiabilityInAPayroll(liability.TJ, 100000, new DateTime(1900, 01, 01)))
                {
                    liability.Frequency = "Semi-Weekly";
                    liability.ExplanationFrequency = "You have had to make a next-day payment at some point in the past.  Companies that have ever needed a next-day payment must deposit on a Semi-Weekly basis.";
                }
                else
                {
                    liability.Frequency = "Monthly";
                    liability.ExplanationFrequency = "You have accumulated " + liabilityTotal.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  Since this amount is $50,000 or less, you are a Monthly Depositor.";
                }
            }
            else
            {
                // For example, a lookback total of 50,000.00 stays Monthly, while 50,000.01 lands
                // here as Semi-Weekly regardless of history.
                liability.Frequency = "Semi-Weekly";
                liability.ExplanationFrequency = "You have accumulated " + liabilityTotal.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  Since this amount is over $50,000, you are a Semi-Weekly Depositor.";
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liabilityTransaction)       
        {
            // The federal fill sets the due date first; the batch adjustment below then overwrites
            // only DueDate and leaves the explanation and result as they are.
            bool result = FillWithFedDueDate(liabilityTransaction, false);

            // For batch submitters the due date moves to the banking day before.
            if (payrollViewer.IsBatchEFTPSBatchSubmitter)
            {
                liabilityTransaction.DueDate = DTGetPreviousWeekDay(liabilityTransaction.DueDate, liabilityTransaction.TJ);
            }

            return result;
        }
    }
}
