/*
 * Sets the remittance frequency and due date for Rhode Island withholding liabilities.
 * DetermineFrequencyForLiability must run first, because CalculateActualDueDate switches on the
 * Frequency string it stores, so both methods must use the same spellings: Daily, Quarter-Monthly,
 * Monthly and Quarterly. Frequency comes from the largest monthly liability over the prior 12
 * months. The due date and reporting period then follow from the transaction date, and each value
 * gets a readable explanation.
 */
using System;
using Syvetix.GSUtils;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class RIW2PaymentWorker : PaymentWorker
    {
        /// <summary>
        /// Matches only the Withholding type for US-RI; any other combination returns false.
        /// </summary>
        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-RI");
        }
        
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            string explanation;
            // The helper's explanation text is kept, and each branch below adds its own sentence
            // after it.
            decimal liabilityTotal = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);

            // Thresholds are checked from the highest down, so the first match wins: a peak month
            // of 700 fails the 24,000 test and lands on Quarter-Monthly, exactly 50 gives Monthly,
            // and 49.99 gives Quarterly.
            if (liabilityTotal >= 24000)
            {
                liability.ExplanationFrequency = explanation + "  If $24,000 or more is withheld in a month, payments must be remitted Daily.";
                liability.Frequency = "Daily";
            }
            else if (liabilityTotal >= 600)
            {
                liability.ExplanationFrequency = explanation + "  If $600 or more is withheld in a month, payments must be remitted Quarter-Monthly.";
                liability.Frequency = "Quarter-Monthly";
            }
            else if (liabilityTotal >= 50)
            {
                liability.ExplanationFrequency = explanation + "  If $50 or more is withheld in a month, payments must be remitted Monthly.";
                liability.Frequency = "Monthly";
            }
            else if (liabilityTotal < 50)
            {
                liability.ExplanationFrequency = explanation + "  If less than $50 is withheld in a month, payments must be remitted Quarterly.";
                liability.Frequency = "Quarterly";
            }
            else
            {
                // If we haven't determined the frequency by now, then something went wrong and we should just tell the user we couldn't calculate it.
                throw new Exception("I was unable to determine the frequency for this payment.");
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liabilityTransaction)
        {
            switch (liabilityTransaction.Frequency)
            {
                // For Daily payers the reporting period is the single transaction date, and the
                // due date is the next banking day with its time part removed.
                case "Daily":
                    liabilityTransaction.ExplanationDueDate = "Daily payments must be made on the next banking day.";
                    liabilityTransaction.DueDate = DTAddBankingDays(liabilityTransaction.TransactionDate.Date, 1, liabilityTransaction.TJ);
                    liabilityTransaction.ReportingPeriodStartDate = liabilityTransaction.TransactionDate;
                    liabilityTransaction.ReportingPeriodEndDate = liabilityTransaction.TransactionDate;
                    break;
                case "Quarter-Monthly":
                    liabilityTransaction.ExplanationDueDate = "Quarter-Monthly payments must be made 3 banking days after the last day of the quarter-monthly period.  Quarter-monthly periods end on the 7th, 15th, 22nd, and last day of each calendar month.";

                    // Periods start on the 1st, 8th, 16th and 23rd and end on the 7th, 15th, 22nd
                    // and last day; the end list takes its last day from the transaction's own
                    // year and month, so a February 2024 transaction uses 29.
                    liabilityTransaction.ReportingPeriodStartDate = DTGetPreviousDayInDays(liabilityTransaction.TransactionDate, new int[] { 1, 8, 16, 23 }, true);
                    liabilityTransaction.ReportingPeriodEndDate = DTGetNextDayInDays(liabilityTransaction.TransactionDate, new int[] { 7, 15, 22, DateTime.DaysInMonth(liabilityTransaction.TransactionDate.Year, liabilityTransaction.TransactionDate.Month) }, true);

                    // The three banking days are counted from the period end, not from the
                    // transaction date, and the TJ is passed along to the banking-day helper.
                    liabilityTransaction.DueDate = DTAddBankingDays(liabilityTransaction.ReportingPeriodEndDate, 3, liabilityTransaction.TJ);

                    break;
                case "Monthly":
                    // Month % 3 is zero only for March, June, September and December: a June
                    // transaction takes the last day of the month after the quarter, while May
                    // (remainder 2) takes the 20th of the next month.
                    if (liabilityTransaction.TransactionDate.Month % 3 == 0)
                    {
                        liabilityTransaction.ExplanationDueDate = "In the 3rd month of a celandar quarter, monthly payments must be made on the last day of the following month.";
                        liabilityTransaction.ExplanationDueDate += "  This transaction was in March, June, September, or December.";

                        liabilityTransaction.DueDate = DTGetLastDayOfMonthAfterQuarter(liabilityTransaction.TransactionDate);
                    }
                    else
                    {
                        liabilityTransaction.ExplanationDueDate = "In the 1st and 2nd months of a quarter, monthly payments must be made by the 20th of the following month.";
                        liabilityTransaction.ExplanationDueDate += "  This transaction was not in March, June, September, or December.";

                        liabilityTransaction.DueDate = DTGetDayOfNextMonth(liabilityTransaction.TransactionDate, 20);
                    }
                    // Reporting period dates are filled after either branch, so they do not depend
                    // on which due-date rule applied.
                    FillWithMonthlyReportingPeriodDates(liabilityTransaction);
                    break;
                case "Quarterly":
                    liabilityTransaction.ExplanationDueDate = "Quarterly payments must be made by the last day of the month following the end of the quarter.";

                    liabilityTransaction.DueDate = DTGetLastDayOfMonthAfterQuarter(liabilityTransaction.TransactionDate);
                    FillWithQuarterlyReportingPeriodDates(liabilityTransaction);
                    break;
                // Any frequency string not spelled exactly as above, including null, reaches this
                // branch and throws instead of returning false.
                default:
                    // If we've gotten this far and not figured out a valid frequency then the frequency isn't supported. Just throw an exception.
                    throw new Exception("I was unable to determine the due date for this payment.");
            }

            // Every handled case returns true; failures show up only as exceptions.
            return true;
        }
    }
}
