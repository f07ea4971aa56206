/*
 * Sets withholding payment schedules for Denver. SupportsTJ matches only Withholding in
 * US-CO-Denver, and DetermineFrequencyForLiability always assigns Monthly. CalculateActualDueDate
 * fills the reporting period and due date for either Monthly or Quarterly, and any other Frequency
 * makes it return false.
 */
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class CODenverLocalWithholdingPaymentWorker : PaymentWorker
	{
		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

		public override bool SupportsTJ(TypeJur tj)
		{
			if (tj == new TypeJur("Withholding", "US-CO-Denver"))
				return true;
			return false;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			// monthly
			liability.Frequency = "Monthly";
			liability.ExplanationFrequency = "The default withholding payments frequency is monthly if you have 10 or more employees";
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			// Quarterly takes its date from DTGetLastDayOfMonthAfterQuarter and Monthly from
			// DTGetLastDayOfNextMonth, both keyed on TransactionDate. Any other Frequency leaves
			// DueDate unset.
			if (liability.Frequency == "Quarterly")
			{
				this.FillWithQuarterlyReportingPeriodDates(liability);
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = "Denver quarterly withholding payments are due at the end of the month after the quarter";
				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				this.FillWithMonthlyReportingPeriodDates(liability);

				liability.DueDate = this.DTGetLastDayOfNextMonth(liability.TransactionDate);
				liability.ExplanationDueDate = "Denver monthly withholding payments are due on the 15th day of the following month for the first two months of the quarter.   Payments are due on the last day of the following month for the last month of the quarter.";
				return true;
			}
			return false;
		}
	}
}
