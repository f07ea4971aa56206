using System;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
	/// <summary>
	/// Serves Kansas City. It is Monthly, or Quarter-Monthly when the transaction's own month
	/// exceeds 6,000. Exactly 6,000 stays Monthly.
	/// </summary>
	public class MOKansasCityLocalWithholdingPaymentWorker : PaymentWorker
	{
		public IPayrollViewer PayrollViewer
		{
			set { this.payrollViewer = value; }
		}

		public override bool SupportsTJ(TypeJur tj)
		{
			if (tj == new TypeJur("Withholding", "US-MO-KansasCity"))
				return true;
			return false;
		}

		public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
		{
			// Only the month containing the transaction is measured, with no look-back. The
			// frequency can therefore change from month to month.
			decimal monthLiab = this.GetMonthLiability(liability.TransactionDate, liability.TJ);
			if (monthLiab > 6000.0M)
			{
				//“When the motor vehicle sales office remits state collected withholding 
				//due to local jurisdictions, employers should determine which pay level 
				//they fall under: Semi-monthly or Quarter-monthly. If the employer’s local 
				//withholding is more than $6,000 dollars a month, the employer should report 
				//in the Quarter-monthly pay period.”
				liability.Frequency = "Quarter-Monthly";
				liability.ExplanationFrequency = "Kansas City requires you to be a Quarter-Monthly payer if your monthly liability is greater than $6,000.00";
			}
			else
			{
				liability.Frequency = "Monthly";
				liability.ExplanationFrequency = "Kansas City requires you to be a Monthly payer if your monthly liability is less than $6,000.00";
			}
		}

		protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
		{
			if (liability.Frequency == "Monthly")
			{
				// Must run before the quarter-end check, because that check reads
				// ReportingPeriodEndDate.
				this.FillWithMonthlyReportingPeriodDates(liability);

				//“Monthly payers file their returns and remit tax payments on or before the 15th day of the 
				//month following the end of the pay period. Returns and payments for the month of December 
				//are due on January 15th.”
				liability.DueDate = this.DTGetDayOfNextMonth(liability.TransactionDate, 15);

				//"...for the last month of each quarter, monthly payers must follow the due date for Quarter-Monthly payers. "
				if (liability.ReportingPeriodEndDate.Month % 3 == 0)
				{
					// Quarter-end months override the 15th. For example, a March transaction is
					// due 30 Apr instead of 15 Apr.
					liability.DueDate = this.DTGetLastDayOfNextMonth(liability.TransactionDate);
					//"Returns and payments for the last month of the quarter are due the last day of the month following the  
					//end of the pay period.  If the last day is a Saturday, Sunday or banking holiday, the due date is  
					//extended to the next business day. Example: The last day of September falls on a Saturday, therefore,  
					//the payment and return are due on October 2nd."
				}

				liability.ExplanationDueDate = "Kansas City monthly withholding payments are due on the 15th day of the following month.  On the last month of each quarter payments are due on the last day of the following month.";
				return true;
			}
			else if (liability.Frequency == "Quarter-Monthly")
			{
				//“Quarter-Monthly payers file their returns based on the following pay periods:  
				//1st -7th of the month, 8th-15th of the month, 16th-22nd of the month and the 23rd-31st 
				//of the month. A return and remittance are due within three (3) days of the end of each 
				//quarter-month pay period.” 

				//fill in reporting periods
				if (liability.TransactionDate.Day >= 1 && liability.TransactionDate.Day <= 7)
				{
					liability.ReportingPeriodStartDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 1);
					liability.ReportingPeriodEndDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 7);
				}
				else if (liability.TransactionDate.Day >= 8 && liability.TransactionDate.Day <= 15)
				{
					liability.ReportingPeriodStartDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 8);
					liability.ReportingPeriodEndDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 15);
				}
				else if (liability.TransactionDate.Day >= 16 && liability.TransactionDate.Day <= 22)
				{
					liability.ReportingPeriodStartDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 16);
					liability.ReportingPeriodEndDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 22);
				}
				else if (liability.TransactionDate.Day >= 23)
				{
					liability.ReportingPeriodStartDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, 23);
					// DaysInMonth accounts for leap years. A transaction on 25 Feb 2024 gets a
					// period of 23 to 29 Feb.
					liability.ReportingPeriodEndDate = new DateTime(liability.TransactionDate.Year, liability.TransactionDate.Month, DateTime.DaysInMonth(liability.TransactionDate.Year, liability.TransactionDate.Month));
				}

				// The due date counts three banking days for this jurisdiction from the period
				// end, not calendar days. The period dates must be set before this line.
				liability.DueDate = this.DTAddBankingDays(liability.ReportingPeriodEndDate, 3, liability.TJ);
				liability.ExplanationDueDate = "Kansas City quarter-montly withholding payments are due 3 days after the end of the period.";
				return true;
			}
			return false;
		}
	}
}
