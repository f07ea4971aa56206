/*
 * Chooses between quarterly and monthly withholding for the one jurisdiction in supportedJurs,
 * with both schedules due on day 20. DetermineFrequencyForLiability looks back over the last
 * calendar year for a monthly liability over $50 and picks Monthly if there was one, Quarterly if
 * not. CalculateActualDueDate then branches on that Frequency and fills the matching reporting
 * period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class ALQuarterlyMonthylOn20LocalWithholdingPaymentWorker : PaymentWorker
	{
		private List<string> supportedJurs = new List<string>() { "US-AL-BirminghamCity" };

		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

		/// <summary>
		/// Unlike the other two Alabama workers, this one checks no Atlas payment information: the
		/// type and list membership are enough.
		/// </summary>
		public override bool SupportsTJ(TypeJur tj)
		{
			if (tj.Type != "Withholding")
				return false;
			if (!this.supportedJurs.Contains(tj.Jurisdiction))
				return false;
			return true;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			// The TypeJur is built from fixed strings rather than taken from liability.TJ, so the
			// lookback always queries this jurisdiction's withholding.
			bool monthiesWithLiab = HasHadAMonthlyLiabilityOver50DollarsDuringLastCalendarYear(liability.TransactionDate, new TypeJur("Withholding", "US-AL-BirminghamCity"));
			if (!monthiesWithLiab)
			{
				liability.Frequency = "Quarterly";
				liability.ExplanationFrequency = "This Alabama local requires that you make payments quarterly if you did not have a monthly liability over $50 during the last calendar year";
			}
			else
			{
				liability.Frequency = "Monthly";
				liability.ExplanationFrequency = "This Alabama local requires that you make payments monthly if you had at least one monthly liability over $50 during the last calendar year";
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				//due every quarter on the 20th day of the month after the end of the quarter
				liability.DueDate = this.DTGetDayOfMonth(this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 20);
				liability.ExplanationDueDate = "Quarterly withholding filings are always due the 20th day of the month following the quarter.";
				this.FillWithQuarterlyReportingPeriodDates(liability);
				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				//due the 20th day of the next month
				liability.DueDate = this.DTGetLastDayOfMonth(liability.TransactionDate).AddDays(20.0);
				liability.ExplanationDueDate = "Filings are always due the 20th day of the next month.";
				this.FillWithMonthlyReportingPeriodDates(liability);
				return true;
			}
			return false;
		}
	}
}
