/*
 * Decides monthly or quarterly withholding for Aurora and Greenwood Village, each with its own
 * dollar limit, and then sets the due date and reporting period. DetermineFrequencyForLiability
 * starts with Monthly and reads the highest monthly and quarterly liabilities over the last 12
 * months. The per-jurisdiction switch then overwrites Frequency based on the quarterly maximum.
 * Both schedules use a month-end rule, and CalculateActualDueDate returns false for any other
 * Frequency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class COQuarterlyDueEOM_MonthlyDueEOMPaymentWorker : PaymentWorker
	{
		private List<string> jursSupported = new List<string>() { "US-CO-Aurora", "US-CO-GreenwoodVillage" };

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
			// This Monthly default stays in place only for a jurisdiction that has no case in the
			// switch below.
			liability.Frequency = "Monthly";
			liability.ExplanationFrequency = "The default frequency for " + liability.TJ.JurisdictionName + " is Monthly.";

			string monthIfAny;
			decimal maxLiabilityInAnyMonth = this.GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);
			// This second call also writes monthIfAny, so the text prefixed to each explanation
			// comes from the quarterly lookup, not the monthly one.
			decimal maxLiabilityInAnyQuarter = this.GetMaximumQtrlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);

			switch (liability.TJ.Jurisdiction)
			{
				case "US-CO-Aurora":
					{
						// The comparison is strictly greater: a highest quarter of exactly 100.00
						// stays Quarterly, while 100.01 becomes Monthly.
						if (maxLiabilityInAnyQuarter > 100.0M)
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a quarter is greater than $100 then payments must be remitted on a monthly basis.";
						}
						else
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a quarter is less than or equal to $100 then payments must be remitted on a quarterly basis.";
						}
						break;
					}

				case "US-CO-GreenwoodVillage":
					{
						// Same rule with a $40 limit: 40.00 gives Quarterly and 40.01 gives
						// Monthly.
						if (maxLiabilityInAnyQuarter > 40.0M)
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a quarter is greater than $40 then payments must be remitted on a monthly basis.";
						}
						else
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a quarter is less than or equal to $40 then payments must be remitted on a quarterly basis.";
						}
						break;
					}
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				// Quarterly and monthly both use a last-day rule and differ only in the month: the
				// one after the quarter, or the one after the transaction month.
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
				this.FillWithQuarterlyReportingPeriodDates(liability);

				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				liability.DueDate = this.DTGetLastDayOfNextMonth(liability.TransactionDate);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are due the last day of the next month.";
				this.FillWithMonthlyReportingPeriodDates(liability);

				return true;
			}
			return false;
		}
	}
}
