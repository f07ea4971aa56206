/*
 * Serves the Ohio jurisdictions listed in jursSupported whose payments are due on the 15th,
 * whether monthly or quarterly. SupportsTJ filters on type and list membership.
 * DetermineFrequencyForLiability picks Monthly or Quarterly from the largest monthly liability
 * over the prior twelve months, and CalculateActualDueDate turns that Frequency string into a due
 * date and reporting period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHQuarterlyDue15_MonthlyDue15PaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Adding a code here makes SupportsTJ accept it. Unless a matching case is also added to
        /// the switch in DetermineFrequencyForLiability, that code keeps the Monthly default.
        /// </summary>
        List<string> jursSupported = new List<string>() {
"US-OH-GranvilleCity"
                    };

        public override bool SupportsTJ(TypeJur tj)
        {
            // The type is checked before the list, so a non-withholding pair is rejected even if
            // its jurisdiction code is listed.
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
            
            // The helper also returns a text explanation. The Granville case prefixes it onto the
            // frequency explanation, while the default path keeps the plain default explanation.
            decimal Mthly = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            //Granville is quarterly if the maximum monthly amount is $300 or less
            switch (liability.TJ.Jurisdiction)
            {
                case "US-OH-GranvilleCity":
                    // The test is strictly greater-than: a largest month of exactly 300 gives
                    // Quarterly, and 300.01 gives Monthly.
                    if (Mthly > 300)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $300 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $300 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Monthly uses the 15th of the month after TransactionDate; quarterly uses the 15th of the
        /// month after the quarter ends. For example, a June transaction gives July 15.
        /// </summary>
        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                // The quarterly date takes whatever date DTGetLastDayOfMonthAfterQuarter returns
                // and moves it to day 15 with DTGetDayOfMonth. It therefore stays in that same
                // month instead of going through the next-month helper used for monthly dates.
                liability.DueDate = DTGetDayOfMonth(DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate), 15);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are always due the 15th day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are  due the 15th day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
