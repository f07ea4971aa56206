/*
 * Decides monthly or quarterly withholding for Wilmington and sets a due date on the 15th for
 * either schedule. DetermineFrequencyForLiability defaults to Monthly, then its switch compares
 * the highest monthly liability in the last 12 months with $50. CalculateActualDueDate branches on
 * the Frequency this leaves, fills the matching reporting period and returns false for anything
 * else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class DEQuarterlyDue15_MonthlyDue15PaymentWorker : PaymentWorker
	{
		private List<string> jursSupported = new List<string>() { "US-DE-Wilmington" };

		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

		public override bool SupportsTJ(TypeJur tj)
		{
			if (tj.Type != "Withholding")
				return false;
			if (!this.jursSupported.Contains(tj.Jurisdiction))
				return false;
			return true;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			// Only a jurisdiction without a case in the switch keeps this default.
			liability.Frequency = "Monthly";
			liability.ExplanationFrequency = "The default frequency for " + liability.TJ.JurisdictionName + " is Monthly.";

			string monthIfAny;
			// monthIfAny, written by this lookup, is prefixed to both explanations below.
			decimal maxLiabilityInAnyMonth = this.GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);

			switch (liability.TJ.Jurisdiction)
			{
				case "US-DE-Wilmington":
					{
						// The comparison is strictly greater than 50: a highest month of 50.00
						// gives Quarterly, and 50.01 gives Monthly.
						if (maxLiabilityInAnyMonth > 50.0M)
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a month is greater than $50 then payments must be remitted on a monthly basis.";
						}
						else
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a month is less than or equal to $50 then payments must be remitted on a quarterly basis.";
						}
						break;
					}
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				// Day 15 is taken in the month that DTGetLastDayOfMonthAfterQuarter returns, which
				// ties the quarterly date to the month after the quarter.
				liability.DueDate = this.DTGetDayOfMonth(this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are always due the 15th day of the month following the quarter.";
				this.FillWithQuarterlyReportingPeriodDates(liability);

				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				liability.DueDate = this.DTGetDayOfNextMonth(liability.TransactionDate, 15);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are  due the 15th day of the next month.";
				this.FillWithMonthlyReportingPeriodDates(liability);

				return true;
			}
			return false;
		}
	}
}
