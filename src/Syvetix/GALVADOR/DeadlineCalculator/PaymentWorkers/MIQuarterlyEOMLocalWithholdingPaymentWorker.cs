/*
 * Handles Port Huron withholding, which is only ever paid quarterly. SupportsTJ accepts
 * Withholding for the one listed jurisdiction, and DetermineFrequencyForLiability always assigns
 * Quarterly without reading any liability. CalculateActualDueDate fills the quarterly reporting
 * period and sets the due date from DTGetLastDayOfMonthAfterQuarter. Any other Frequency makes it
 * return false.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	public class MIQuarterlyEOMLocalWithholdingPaymentWorker : PaymentWorker
	{
		private List<string> supportedJurs = new List<string>() { "US-MI-PortHuron" };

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
			liability.Frequency = "Quarterly";
			// The explanation cites a $100 monthly limit, but no amount is read here; the
			// frequency is fixed.
			liability.ExplanationFrequency = string.Format("{0} local withholding payment is due quarterly if the monthly liability is under $100", liability.TJ.JurisdictionName);
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Quarterly")
			{
				this.FillWithQuarterlyReportingPeriodDates(liability);
				liability.DueDate = this.DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
				liability.ExplanationDueDate = string.Format("{0} local withholding payment is due on the last day of the month after the end of the quarter.", liability.TJ.JurisdictionName);
				return true;
			}
			return false;
		}
	}
}
