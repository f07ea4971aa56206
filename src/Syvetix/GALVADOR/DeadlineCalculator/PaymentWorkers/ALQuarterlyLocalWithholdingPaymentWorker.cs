/*
 * Handles quarterly withholding for the three Alabama local jurisdictions in quarterlyALLocals.
 * SupportsTJ accepts a TypeJur only for type Withholding, a listed jurisdiction and a non-null
 * result from Main.GetAtlasPaymentInformationFor. DetermineFrequencyForLiability always sets
 * Quarterly. CalculateActualDueDate acts only on that value, setting a due date after the quarter
 * and the quarterly reporting period, and returns false for any other Frequency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class ALQuarterlyLocalWithholdingPaymentWorker : PaymentWorker
	{
		private List<string> quarterlyALLocals = new List<string>() { "US-AL-AuburnCity", "US-AL-BessemerCity", "US-AL-OpelikaCity" };
		/// <summary>
		/// Jurisdictions in this list get day 20 of the month after the quarter in place of that
		/// month's last day.
		/// </summary>
		private List<string> dueOnthe20thQuarterly = new List<string>() { "US-AL-BessemerCity" };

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
			if (!this.quarterlyALLocals.Contains(tj.Jurisdiction))
				return false;
            if (Main.GetAtlasPaymentInformationFor(tj) == null)
                return false;
			return true;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			liability.Frequency = "Quarterly";
			liability.ExplanationFrequency = "This Alabama local jurisdiction has a quarterly frequency only.";
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				//due last day of month after quarter end
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = "Alabama local jurisdiction quarterly withholding filings are always due the last day of the month following the quarter.";

				if (this.dueOnthe20thQuarterly.Contains(liability.TJ.Jurisdiction))
				{
					// Day 20 is taken in the same month that DTGetLastDayOfMonthAfterQuarter
					// returns, so both rules fall in the month after the quarter.
					liability.DueDate = this.DTGetDayOfMonth(this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 20);
					liability.ExplanationDueDate = "This Alabama local jurisdiction quarterly withholding is due on the 20th day of the month following the end of the quarter.";
				}

				this.FillWithQuarterlyReportingPeriodDates(liability);
				return true;
			}
			return false;
		}
	}
}
