/*
 * Serves Ohio withholding jurisdictions in jursSupported that pay at month end when quarterly and
 * on the 15th when monthly. Each listed jurisdiction has its own threshold on the largest monthly
 * liability in the prior twelve months: above it the liability is Monthly, at or below it
 * Quarterly. DetermineFrequencyForLiability stores that choice in Frequency.
 * CalculateActualDueDate reads it back to pick the due date rule and reporting period, and returns
 * false for any other value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHQuarterlyDueEOM_MonthlyDue15PaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// Every code here has a case in the switch below. A new code needs both an entry here, for
        /// SupportsTJ, and a case there, or it stays on the Monthly default.
        /// </summary>
        List<string> jursSupported = new List<string>() {
            "US-OH-CentervilleCity",
            "US-OH-MaumeeCity", 
            "US-OH-ToledoCity",
            "US-OH-PickeringCity",
            "US-OH-WauseonCity"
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
            // The empty initial value is never read, because the out argument is always assigned
            // by the call below.
            string explanation = "";
            
            // One lookup serves every case: the same maximum monthly amount and explanation are
            // compared against each jurisdiction's own limit.
            decimal Mthly = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            // The thresholds are Centerville 500, Maumee 300, Toledo 1000, Pickering 100 and
            // Wauseon 200. Each test is strict, so a largest month equal to the limit stays
            // Quarterly; for Toledo, 1000 gives Quarterly and 1000.01 gives Monthly.
            switch (liability.TJ.Jurisdiction)
            {
                case "US-OH-CentervilleCity":
                    if (Mthly > 500)
                    {
                        liability.Frequency = "Monthly";
                        // The helper's explanation is prefixed and the rule sentence is appended
                        // after two spaces, replacing the default explanation set above.
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $500 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $500 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                case "US-OH-MaumeeCity":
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
                case "US-OH-ToledoCity":
                    if (Mthly > 1000)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $1000 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $1000 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                case "US-OH-PickeringCity":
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
                case "US-OH-WauseonCity":
                    if (Mthly > 200)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $200 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $200 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                default:
                    // A jurisdiction that reaches the default keeps the Monthly frequency and the
                    // default explanation set at the top of the method.
                    break;
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            if (liability.Frequency == "Quarterly")
            {
                // Quarterly and monthly use different helpers. The quarterly date comes from
                // DTGetLastDayOfMonthAfterQuarter on TransactionDate, and the monthly one from
                // DTGetDayOfNextMonth with day 15.
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {
                // Monthly due dates are derived only from TransactionDate, so the reporting period
                // filled afterwards does not affect them.
                liability.DueDate = DTGetDayOfNextMonth(liability.TransactionDate, 15);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are always due the 15th day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                // Returning false leaves DueDate and ExplanationDueDate as they were, which tells
                // callers the Frequency string was not one this worker handles.
                return false;
            }
        }
    }
}
