/*
 * Decides monthly or quarterly withholding for the nine Michigan cities in supportedJurs, based on
 * the highest monthly liability over the last 12 months, then sets the due date and reporting
 * period. CalculateActualDueDate branches on the Frequency that DetermineFrequencyForLiability
 * wrote. Quarterly payers get the month end after the quarter, monthly payers get the month end
 * after the transaction month, and anything else returns false.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class MIQuarterlyMonthlyLocalWithholdingPaymentWorker : PaymentWorker
	{
		/// <summary>
		/// Contains matches entries exactly as spelled and case-sensitively, so a jurisdiction code
		/// must equal one of these strings character for character.
		/// </summary>
		private List<string> supportedJurs = new List<string>() { "US-MI-Walker", "US-MI-Albion", "US-MI-Lansing", "US-MI-Detriot", "US-MI-Jackson", "US-MI-Pontiac", "US-MI-GrandRapids", "US-MI-Muskegon", "US-MI-BattleCreek" };

		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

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
			string monthWithHighestLiability;
			var highestMonth = this.GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthWithHighestLiability);
			// The limit is inclusive: a highest month of exactly 100 stays Quarterly, while 100.01
			// goes Monthly.
			if (highestMonth <= 100)
			{
				liability.Frequency = "Quarterly";
				liability.ExplanationFrequency = string.Format("{0} local withholding payment is due quarterly if the monthly liability is under $100", liability.TJ.JurisdictionName);
			}
			else
			{
				liability.Frequency = "Monthly";
				liability.ExplanationFrequency = string.Format("{0} local withholding payment is due monthly if the monthly liability exceeds $100", liability.TJ.JurisdictionName);
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				// In both branches the reporting period is filled before the due date, and the due
				// date is computed from TransactionDate alone.
				this.FillWithQuarterlyReportingPeriodDates(liability);
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = string.Format("{0} local withholding payment is always due 30 days after the end of the filing period.", liability.TJ.JurisdictionName);
				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				this.FillWithMonthlyReportingPeriodDates(liability);

				liability.DueDate = this.DTGetLastDayOfNextMonth(liability.TransactionDate);
				liability.ExplanationDueDate = string.Format("{0} local withholding payment is always due 30 days after the end of the filing period.", liability.TJ.JurisdictionName);
				return true;
			}
			return false;
		}
	}
}
