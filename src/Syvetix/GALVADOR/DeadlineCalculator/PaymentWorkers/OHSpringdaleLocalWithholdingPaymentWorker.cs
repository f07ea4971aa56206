using System.Data.SqlClient;


using Syvetix.GALVADOR.DeadlineCalculator.Utilities;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    /// <summary>
    /// Payment worker for Springdale city withholding. It always assigns Quarterly and reads no
    /// past amounts.
    /// </summary>
    public class OHSpringdaleLocalWithholdingPaymentWorker: PaymentWorker
    {
        /// <summary>
        /// Requires to have a PayrollViewer be set.
        /// </summary>
        public IPayrollViewer PayrollViewer
        {
            // Write-only. It stores the value in the inherited payrollViewer field.
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Determines if this worker supports a given TypeJur.  If a TypeJur is supported by this worker, then this bool will return true; otherwise false.
        /// </summary>
        /// <param name="tj">The TypeJur to check.</param>
        /// <returns>True if TypeJur is supported; otherwise false</returns>
        public override bool SupportsTJ(TypeJur tj)
        {
            // Supports only Withholding for the Springdale city jurisdiction.
            return (tj == new TypeJur("Withholding", "US-OH-SpringdaleCity"));
        }

        /// <summary>
        /// Determines the frequency for a liability.  Classes derived from PaymentWorkers while override this method
        /// to perform jursdiction specific frequency calculations.
        /// </summary>
        /// <param name="liability">The TaxWithheldTransaction liability to check.  The TJ property of this may be used to determine what to return.</param>
        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            // Fixed frequency, so the Monthly branch below is reached only if Frequency is changed
            // between the calls.
            liability.Frequency = "Quarterly";
            liability.ExplanationFrequency = "The default frequency for Springdale City is Quarterly.";
        }

        /// <summary>
        /// This method will perform the calculations to determine the DueDate, the ReportingPeriodStartDate, and the ReportingPeriodEnd date.
        /// </summary>
        /// <param name="liability">The liability that dates will be determined for.</param>
        /// <returns>True if OK, false if data missing/incorrect (e.g., </returns>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Any frequency other than Quarterly or Monthly returns false.
            if (liability.Frequency == "Quarterly")
            {
                FillWithQuarterlyReportingPeriodDates(liability);
                // This moves to the month after the quarter and then to its 15th day. For example,
                // a February transaction gives 15 April.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = "Springdale City quarterly withholding payments are always due the 15th day of the month following the quarter.";
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                FillWithMonthlyReportingPeriodDates(liability);
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = "Springdale City monthly payments are always due the 15th day of the next month.";
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
