/*
 * Handles monthly withholding for the Alabama local jurisdictions listed in monthlyALLocals.
 * SupportsTJ accepts a TypeJur only when its type is Withholding, its jurisdiction is in that list
 * and Main.GetAtlasPaymentInformationFor returns a non-null result. DetermineFrequencyForLiability
 * always sets Monthly, and CalculateActualDueDate then uses that Frequency to pick a due date and
 * fill the monthly reporting period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class ALMonthlyLocalWithholdingPaymentWorker : PaymentWorker
	{
		private List<string> monthlyALLocals = new List<string>() { "US-AL-LeedsCity", "US-AL-FairfieldCity" };
		/// <summary>
		/// Jurisdictions in this list keep the last-day-of-next-month date only as a default, which
		/// CalculateActualDueDate then overwrites with day 20.
		/// </summary>
		private List<string> dueOnthe20thMonthly = new List<string>() { "US-AL-LeedsCity" };

		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

		public override bool SupportsTJ(TypeJur tj)
		{
			if (tj.Type != "Withholding")
				return false;
			if (!tj.Jurisdiction.StartsWith("US-AL-"))
				return false;
			if (!this.monthlyALLocals.Contains(tj.Jurisdiction))
				return false;
            if (Main.GetAtlasPaymentInformationFor(tj) == null)
                return false;
			return true;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			liability.Frequency = "Monthly";
			liability.ExplanationFrequency = "This Alabama local jurisdiction has a monthly frequency only.";
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Monthly")
			{
				//due the last day of the next mont
				liability.DueDate = this.DTGetLastDayOfNextMonth(liability.TransactionDate);
				liability.ExplanationDueDate = "Alabama local jurisdiction monthly withholding filings are always due the last day of the next month.";

				// The default date and explanation are set first, so this override replaces both
				// of them together.
				if (this.dueOnthe20thMonthly.Contains(liability.TJ.Jurisdiction))
				{
					liability.DueDate = this.DTGetDayOfNextMonth(liability.TransactionDate, 20);
					liability.ExplanationDueDate = "This Alabama local jurisdiction monthly withholding is due on the 20th day of the following month.";
				}
				this.FillWithMonthlyReportingPeriodDates(liability);
				return true;
			}
			return false;
		}
	}
}
