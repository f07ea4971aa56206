/*
 * Handles the six Kentucky local jurisdictions in jursSupported, which are always paid quarterly.
 * SupportsTJ accepts Withholding for a listed jurisdiction, and DetermineFrequencyForLiability
 * always sets Quarterly without looking up any liability. CalculateActualDueDate then takes the
 * due date from DTGetLastDayOfMonthAfterQuarter and fills the quarterly reporting period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class KYQuarterlyDueEOMPaymentWorker : PaymentWorker
	{
		private List<string> jursSupported = new List<string>() { "US-KY-JeffersontownCity", "US-KY-MarionCounty", "US-KY-PulaskiCounty", "US-KY-ShivelyCounty", "US-KY-TaylorCounty", "US-KY-WarrenCounty" };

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
			liability.Frequency = "Quarterly";
			liability.ExplanationFrequency = "Payments for " + liability.TJ.JurisdictionName + " must be submitted Quarterly.";
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			// For any Frequency other than Quarterly, this returns false and sets no due date.
			if (liability.Frequency == "Quarterly")
			{
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
				this.FillWithQuarterlyReportingPeriodDates(liability);

				return true;
			}
			return false;
		}
	}
}
