/*
 * Decides monthly or quarterly withholding for four Kentucky local jurisdictions, each with its
 * own lookback measure and limit, then sets the due date and reporting period.
 * DetermineFrequencyForLiability defaults to Monthly and lets the switch overwrite it. Bowling
 * Green and Covington test the highest quarterly liability, Lexington-Fayette the average monthly
 * one and Louisville the average quarterly one, all over 12 months. CalculateActualDueDate gives
 * quarterly payers the month end after the quarter and monthly payers the 15th, with an exception
 * for Lexington-Fayette at quarter end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class KYQuarterlyDueEOM_MonthlyDue15PaymentWorker : PaymentWorker
	{
		private List<string> jursSupported = new List<string>() { "US-KY-BowlingGreenCity", "US-KY-LexingtonFayetteUrban", "US-KY-LouisvilleCity", "US-KY-CovingtonCity" };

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
			//kentucky but not jeffersontown
			liability.Frequency = "Monthly";
			liability.ExplanationFrequency = "The default frequency for " + liability.TJ.JurisdictionName + " is Monthly.";

			string monthIfAny;
			// This is read once for all cases. Covington fetches the same figure again, while
			// Lexington-Fayette and Louisville each call their own average and overwrite
			// monthIfAny.
			decimal maxLiabilityInAnyQuarter = this.GetMaximumQtrlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);

			switch (liability.TJ.Jurisdiction)
			{
				case "US-KY-BowlingGreenCity":
					{
						// Strictly greater than 1000, measured against the highest quarter:
						// 1000.00 gives Quarterly, and 1000.01 gives Monthly.
						if (maxLiabilityInAnyQuarter > 1000.0M)
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a month is greater than $1000 then payments must be remitted on a monthly basis.";
						}
						else
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = monthIfAny + "  If the amount of tax withheld for a month is less than or equal to $1000 then payments must be remitted on a quarterly basis.";
						}
						break;
					}

				case "US-KY-LexingtonFayetteUrban":
					{
						// The explanation reports this average monthly figure as the liability for
						// the period.
						decimal averageMonthlyLiability = this.GetAverageMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);
						// The limit is inclusive: an average of exactly 300 stays Quarterly, while
						// 300.01 goes Monthly.
						if (averageMonthlyLiability <= 300)
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = "Lexington-Fayette Urban withholding payments are due quarterly if the local tax liability over the last 12 months does not exceed $300.  The tax liability for that period was " + averageMonthlyLiability.ToString("c") + ".";
						}
						else
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = "Lexington-Fayette Urban withholding payments are due monthly if the local tax liability over the last 12 months exceeds $300.  The tax liability for that period was " + averageMonthlyLiability.ToString("c") + ".";
						}
						break;
					}
				case "US-KY-LouisvilleCity":
					{
						decimal averageQtrLiability = this.GetAverageQtrLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);
						// Unlike the other cases, this is a strict less-than: an average quarter
						// of exactly 3000 goes Monthly, while 2999.99 stays Quarterly.
						if (averageQtrLiability < 3000)
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = "Louisville City withholding payments are due quarterly if the local tax liability over the last 4 quarters does not exceed $3,000.  The tax liability for that period was " + averageQtrLiability.ToString("c") + ".";
						}
						else
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = "Louisville City withholding payments are due monthly if the local tax liability over the last 4 quarters equals or exceeds $3,000.  The tax liability for that period was " + averageQtrLiability.ToString("c") + ".";
						}
						break;
					}
				case "US-KY-CovingtonCity":
					{
						decimal maxQuarterlyTaxes = this.GetMaximumQtrlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out monthIfAny);
						// The limit on the highest quarter is inclusive: 450 stays Quarterly,
						// while 450.01 goes Monthly.
						if (maxQuarterlyTaxes <= 450)
						{
							liability.Frequency = "Quarterly";
							liability.ExplanationFrequency = "Covignton City withholding payments are due quarterly if the local tax liability over the last 12 months does not exceed $450.  The tax liability for that period was "
								+ maxQuarterlyTaxes.ToString("c") + ".";
						}
						else
						{
							liability.Frequency = "Monthly";
							liability.ExplanationFrequency = "Covignton City withholding payments are due monthly if the local tax liability over the last 12 months exceeds $450.  The tax liability for that period was "
								+ maxQuarterlyTaxes.ToString("c") + ".";
						}
						break;
					}
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
				this.FillWithQuarterlyReportingPeriodDates(liability);

				return true;
			}
			else if (liability.Frequency == "Monthly")
			{
				// Every monthly payer starts on the 15th; only Lexington-Fayette in a quarter-end
				// month is moved off it.
				liability.DueDate = this.DTGetDayOfNextMonth(liability.TransactionDate, 15);
				// TransactionDate.Month % 3 == 0 holds only for March, June, September and
				// December: June gives 6 % 3 = 0, while May gives 5 % 3 = 2.
				if (liability.TJ.Jurisdiction == "US-KY-LexingtonFayetteUrban" && liability.TransactionDate.Month % 3 == 0)
				{
					//for lexington, payments at the end of each quarter are due on the last day of the month after the quarter

					liability.DueDate = this.DTGetLastDayOfMonth(liability.DueDate);
					// This text goes to ExplanationFrequency, while ExplanationDueDate below is
					// set to the 15th-day text for every monthly payer.
					liability.ExplanationFrequency = string.Format("{0} monthly payments are due on the last day of the month following the quarter when it is a quarter end month.", liability.TJ.JurisdictionName);
				}

				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are always due the 15th day of the next month.";
				this.FillWithMonthlyReportingPeriodDates(liability);

				return true;
			}
			return false;
		}
	}
}
