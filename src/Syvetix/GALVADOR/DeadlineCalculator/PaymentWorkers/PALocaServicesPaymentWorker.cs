/*
 * Handles Pennsylvania local services tax, which this worker always treats as quarterly.
 * SupportsTJ accepts type Local Services in any US-PA- jurisdiction except Philadelphia.
 * CalculateActualDueDate fills the quarterly period and sets the due date from
 * DTGetLastDayOfMonthAfterQuarter without checking Frequency, so it returns true every time.
 */
namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class PALocaServicesPaymentWorker : PaymentWorker
	{
		public override bool SupportsTJ(TypeJur tj)
		{
			// The comparison is ordinal, so the type must match in exact case.
			if (!string.Equals(tj.Type, "Local Services", System.StringComparison.Ordinal))
				return false;
			if (!tj.Jurisdiction.StartsWith("US-PA-") || tj.Jurisdiction == "US-PA-Philadelphia")
				return false;
			return true;
		}


		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			liability.Frequency = "Quarterly";
			liability.ExplanationFrequency = "PA local services returns and payments are due quarterly.";
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			var isCombinedLocal = this.payrollViewer.IsCombinedPALocal;
			this.FillWithQuarterlyReportingPeriodDates(liability);
			liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
			liability.ExplanationDueDate = "PA local services quarterly withholding filings and payments are due the last day of the month following the quarter.";
			return true;
		}
	}
}
