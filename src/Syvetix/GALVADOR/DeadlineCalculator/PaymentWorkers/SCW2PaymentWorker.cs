/*
 * Sets the remittance frequency and due date for South Carolina withholding, splitting on whether
 * the company's state of residency is SC. Residents copy the federal payment frequency and federal
 * due dates. Non-residents pay Quarterly or Monthly, depending on quarter-to-date withholding.
 * Both methods read residency again on each call, and CalculateActualDueDate relies on the
 * Frequency that DetermineFrequencyForLiability stored.
 */
using System;
using Syvetix.GSUtils;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class SCW2PaymentWorker : PaymentWorker
    {
        public override bool SupportsTJ(TypeJur tj)
        {
            return tj == new TypeJur("Withholding", "US-SC");
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Residency is compared to the exact string SC; any other value, including null, takes
            // the non-resident path.
            bool residentState = payrollViewer.GetCorporateStateOrProvinceOfResidency() == "SC";

            if (residentState)
            {
                string federalFrequency = GetFederalPaymentFrequency();

                liability.ExplanationFrequency = "As a resident of SC, your tax payment schedule follows that of your federal payments.  You have indicated that you remit federal taxes on a " + federalFrequency.ToString() + " basis.";
                liability.Frequency = federalFrequency;
            }
            else
            {
                // The total is quarter-to-date, so the result for the same company can change
                // within a quarter: 499.99 gives Quarterly and 500.00 gives Monthly.
                decimal liabilityTotal = GetQTDLiability(liability.TransactionDate, liability.TJ);

                if (liabilityTotal < 500)
                {
                    liability.ExplanationFrequency = "You are a non-resident employer in the state of SC who has withheld " + liabilityTotal.ToString("c") + " in state tax so far this quarter.  Since this is less than $500.00 you must make tax payments on a quarterly basis.";
                    liability.Frequency = "Quarterly";
                }
                else
                {
                    liability.ExplanationFrequency = "You are a non-resident employer in the state of SC who has withheld " + liabilityTotal.ToString("c") + " in state tax so far this quarter.  Since this $500.00 or more, you must make tax payments on a monthly basis.";
                    liability.Frequency = "Monthly";
                }
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liabilityTransaction)
        {
            bool residentState = payrollViewer.GetCorporateStateOrProvinceOfResidency() == "SC";

            if (residentState)
            {
                // The federal fill runs first and the SC sentence is then prepended, so whatever
                // explanation it left stays at the end; its return value is passed back unchanged.
                bool theResult = FillWithFedDueDate(liabilityTransaction, false);
                liabilityTransaction.ExplanationDueDate = "South Carolina requires " + liabilityTransaction.Frequency + " payers to remit their taxes along the federal governments deadlines.  " + liabilityTransaction.ExplanationDueDate;
                return theResult;
            }
            else
            {
                switch (liabilityTransaction.Frequency)
                {
                    case "Quarterly":
                        liabilityTransaction.ExplanationDueDate = "For Quarterly Payers, the remittance is due by the last day of the month following the end of the quarter.";

                        liabilityTransaction.DueDate = DTGetLastDayOfMonthAfterQuarter(liabilityTransaction.TransactionDate);
                        // The due date and the quarterly reporting period are both derived from
                        // the transaction date alone.
                        FillWithQuarterlyReportingPeriodDates(liabilityTransaction);
                        break;
                    case "Monthly":
                        liabilityTransaction.ExplanationDueDate = "For Monthly Payers, the remittance is due on the 15th day of the month following the liabilityTransaction.";
                        
                        liabilityTransaction.DueDate = DTGetDayOfNextMonth(liabilityTransaction.TransactionDate, 15);
                        FillWithMonthlyReportingPeriodDates(liabilityTransaction);
                        break;
                    case "Semi-Weekly":
                        // The return value of the federal fill is not checked here; this path
                        // still returns true below.
                        FillWithFedDueDate(liabilityTransaction, true);

                        // No explanation is provided here because FillWithFedDueDate is already providing an explanation in this case.

                        break;
                    default:
                        // Any other non-resident frequency throws rather than returning false.
                        throw new Exception("Could not calculated due date for a payment frequency.");
                }
                return true;
            }
        }
    }
}
