/*
 * Serves Ohio withholding jurisdictions in jursSupported whose payments, monthly or quarterly,
 * fall due on the last day of the following month. DetermineFrequencyForLiability picks the
 * frequency per jurisdiction: most from the largest monthly liability over the prior twelve
 * months, Marion from the largest quarterly one, and two fixed at Quarterly.
 * CalculateActualDueDate then branches on that Frequency string for the due date and reporting
 * period, and returns false for any other value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHQuarterlyDueEOM_MonthlyDueEOMPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// A case label must match a code in this list character for character.
        /// </summary>
        List<string> jursSupported = new List<string>() {
"US-OH-MarionCity",
"US-OH-GreenCity",
"US-OH-SylvaniaCity",
"US-OH-TrentonCity",
"US-OH-WashingtonCity",
"US-OH-OttawaHillsCity",
"US-OH-DelawareCity"
                            };

        /// <summary>
        /// The type check comes first, so a listed code under another tax type is rejected.
        /// </summary>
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
            // These defaults are kept only if the switch reaches default. Every listed code has a
            // case that overwrites both fields.
            liability.ExplanationFrequency = "The default frequency for " + liability.TJ.JurisdictionName + " is Monthly.";
            string explanation;
            
            // Both amounts are fetched up front for every jurisdiction, and each case below reads
            // the one its rule needs.
            decimal Mthly = GetMaximumMnthlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);
            decimal Qtrly = GetMaximumQtrlyLiabilityOver12Months(liability.TransactionDate, liability.TJ, out explanation);

            switch (liability.TJ.Jurisdiction)
            {
                case "US-OH-MarionCity":
                    // Marion is the only case tested on a quarter. A largest quarter of exactly
                    // 4000 stays Quarterly, and 4000.01 goes Monthly.
                    if (Qtrly > 4000)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a quarter is greater than $4000 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a quarter is less than or equal to $4000 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                // Delaware falls through to Trenton's case, so both share the 1000 monthly limit
                // and the same explanation text.
                case "US-OH-DelawareCity":
                case "US-OH-TrentonCity":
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
                case "US-OH-SylvaniaCity":
                    // Sylvania's limit is 400 and Green's below is 100. Both tests are strict, so
                    // a largest month equal to the limit stays Quarterly.
                    if (Mthly > 400)
                    {
                        liability.Frequency = "Monthly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is greater than $400 then payments must be remitted on a monthly basis.";
                    }
                    else
                    {
                        liability.Frequency = "Quarterly";
                        liability.ExplanationFrequency = explanation + "  If the amount of tax withheld for a month is less than or equal to $400 then payments must be remitted on a quarterly basis.";
                    }
                    break;
                case "US-OH-GreenCity":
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
                case "US-OH-OttawaHillsCity":
                    // Ottawa Hills and Washington are set to Quarterly without looking at either
                    // amount, and their explanation does not include the lookup text.
                    liability.Frequency = "Quarterly";
                    liability.ExplanationFrequency = "Paments should be made quarterly unless the employer chooses to remit monthly.";
                    break;
                case "US-OH-WashingtonCity":
                    liability.Frequency = "Quarterly";
                    liability.ExplanationFrequency = "Paments should be made quarterly unless the employer chooses to remit monthly.";
                    break;
                default:
                    // A listed code without a case keeps the Monthly frequency set at the top of
                    // the method.
                    break;
            }
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // Both branches put the due date on the last day of a month. They differ in the
            // reporting period filled and in the helper used, DTGetLastDayOfMonthAfterQuarter
            // versus DTGetLastDayOfNextMonth, both fed TransactionDate.
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else if (liability.Frequency == "Monthly")
            {

                // The monthly date depends only on TransactionDate, so filling the reporting
                // period after it does not change the result.
                liability.DueDate = DTGetLastDayOfNextMonth(liability.TransactionDate);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " monthly payments are due the last day of the next month.";
                FillWithMonthlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                // Any Frequency other than the two literals above returns false and leaves DueDate
                // untouched.
                return false;
            }
            
        }
    }
}
