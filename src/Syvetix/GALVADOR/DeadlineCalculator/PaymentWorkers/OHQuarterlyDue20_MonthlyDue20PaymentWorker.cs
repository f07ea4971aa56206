/*
 * Serves the listed Ohio jurisdictions whose withholding is due on the 20th. SupportsTJ accepts a
 * pair only when its type is Withholding and its code is in jursSupported.
 * DetermineFrequencyForLiability starts from Monthly and, for Lakewood, switches to Quarterly when
 * no month in the prior twelve exceeded 100. CalculateActualDueDate then branches on that
 * Frequency string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHQuarterlyDue20_MonthlyDue20PaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// SupportsTJ tests membership in this list. A code added here without a case in the switch
        /// below keeps the Monthly default and its generic explanation.
        /// </summary>
        List<string> jursSupported = new List<string>() {
"US-OH-LakewoodCity"
                    };

        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Type != "Withholding")
            {
                return false;
            }
            if (!jursSupported.Contains(tj.Jurisdiction))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override void DetermineFrequencyForLiability(TaxWithheldTransaction liability)
        {
            //Most are monthly unless specified below:
            liability.Frequency = "Monthly";
            liability.ExplanationFrequency = "The default frequency for " + liability.TJ.JurisdictionName + " is Monthly.";
            string explanation;
            
            // Only the largest single month matters, not the total. Eleven months at 90 and one at
            // 101 give Monthly, while twelve months at 100 give Quarterly.
            decimal Mthly = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            //Lakewood is quarterly if the maximum monthly amount is $100 or less
            switch (liability.TJ.Jurisdiction)
            {
                case "US-OH-LakewoodCity":
                    if (Mthly > 100)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $100 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $100 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Monthly due dates are computed from TransactionDate and quarterly ones from the last
        /// month of the quarter holding TransactionDate. For example, a March transaction gives April 20.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                // The quarterly due date moves the date from DTGetLastDayOfMonthAfterQuarter to
                // day 20 of that same month. Only the day differs from the end-of-month quarterly
                // schedule.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 20);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are always due the 20th day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Monthly dates are taken directly from TransactionDate. The reporting period is
                // filled afterwards and does not feed into the due date.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 20);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are  due the 20th day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                // Any other Frequency, such as one set by a caller, returns false and leaves
                // DueDate and ExplanationDueDate unchanged.
                return false;
            }
        }
    }
}
