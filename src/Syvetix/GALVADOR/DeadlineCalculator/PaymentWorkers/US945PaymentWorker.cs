namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	/// <summary>
	/// Handles only the federal 945 return. The depositor schedule comes from the federal lookback
	/// period, and due dates come from the shared federal rule.
	/// </summary>
	public class US945PaymentWorker : PaymentWorker
	{
		public override bool SupportsTJ(TypeJur tj)
		{
			// TypeJur is compared by value, so a new instance here matches any TypeJur built from
			// the same type and jurisdiction.
			if (tj == new TypeJur("945", "US"))
				return true;
			return false;
		}

		/// <summary>
		/// Three outcomes. A liability of 50,000 or less, zero included, gives Monthly unless any
		/// single payroll has ever exceeded 100,000. Anything above 50,000 gives Semi-Weekly.
		/// </summary>
		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			decimal liabilityAccu = this.GetFederal945LiabilityAcrossFederalLookBackPeriod(liability.TransactionDate);
			// A zero total counts the same as having no lookback records, so new filers fall back
			// to Monthly unless payroll history forces Semi-Weekly.
			if (liabilityAccu == 0 && !this.payrollViewer.HasEverHadOverXLiabilityInAPayroll(liability.TJ, 100000, new System.DateTime(1900, 1, 1)))
			{
				//default monthly
				liability.Frequency = "Monthly";
				liability.ExplanationFrequency = "You have accumulated " + liabilityAccu.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  " +
					"Since we have no records for the lookback period, you are a Monthly Depositor.";
			}
			else if (liabilityAccu <= 50000)
			{
				// The 1900 start date makes this search the whole payroll history. One payroll
				// over 100,000 at any time forces Semi-Weekly, even when the lookback total is
				// small.
				if (this.payrollViewer.HasEverHadOverXLiabilityInAPayroll(liability.TJ, 100000, new System.DateTime(1900, 1, 1)))
				{
					liability.Frequency = "Semi-Weekly";
					liability.ExplanationFrequency = "You have had to make a next-day payment at some point in the past.  Companies that have ever needed a next-day payment must deposit on a Semi-Weekly basis.";
				}
				else
				{
					liability.Frequency = "Monthly";
					liability.ExplanationFrequency = "You have accumulated " + liabilityAccu.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  " +
					"Since this amount is $50,000 or less, you are a Monthly Depositor.";
				}
			}
			else
			{
				//semi weekly
				liability.Frequency = "Semi-Weekly";
				liability.ExplanationFrequency = "You have accumulated " + liabilityAccu.ToString("c") + " of federal withholding liability during the most recent lookback period (the 12 months preceeding the most recent July 1st).  " +
					"Since this amount is over $50,000, you are a Semi-Weekly Depositor.";
			}
		}

		/// <summary>
		/// The false flag is passed straight to the shared federal due-date routine. Its meaning is
		/// defined there.
		/// </summary>
		protected override bool CalculateActualDueDate(TaxWithheldTransaction liabilityTransaction)
		{
			return FillWithFedDueDate(liabilityTransaction, false);
		}
	}
}
