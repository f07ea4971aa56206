/*
 * Serves the Ohio withholding jurisdictions in jursSupported that only pay quarterly, due at the
 * end of the month after the quarter. DetermineFrequencyForLiability always writes Quarterly.
 * CalculateActualDueDate accepts only that value and fills the due date and the quarterly
 * reporting period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator.PaymentWorkers
{
    public class OHQuarterlyDueEOMPaymentWorker : PaymentWorker
    {
        public IPayrollViewer PayrollViewer
        {
            set { payrollViewer = value; }
        }

        /// <summary>
        /// SupportsTJ matches these codes by exact string comparison, so a code must be spelled
        /// here exactly as it arrives in TypeJur.Jurisdiction.
        /// </summary>
        List<string> jursSupported = new List<string>() {
                        "US-OH-BulterCity",
            "US-OH-ColumbianaCity",
            "US-OH-FayetteCity",
            "US-OH-LondondCity",
            "US-OH-LordstownCity",
            "US-OH-LowellvilleCity",
            "US-OH-NewLondonCity",
            "US-OH-UrbanaCity"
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
            liability.Frequency = "Quarterly";
            // The explanation uses the JurisdictionName display text, not the code matched in
            // SupportsTJ.
            liability.ExplanationFrequency = "Payments for " + liability.TJ.JurisdictionName + " must be submitted Quarterly.";
        }

        protected override bool CalculateActualDueDate(TaxWithheldTransaction liability)
        {
            // A Frequency other than Quarterly, for example Monthly set after
            // DetermineFrequencyForLiability, returns false and leaves DueDate unset by this
            // method.
            if (liability.Frequency == "Quarterly")
            {
                liability.DueDate = DTGetLastDayOfMonthAfterQuarter(liability.TransactionDate);
                liability.ExplanationDueDate = liability.TJ.JurisdictionName + " quarterly withholding payments are due the last day of the month following the quarter.";
                FillWithQuarterlyReportingPeriodDates(liability);
                return true;
            }
            else
            {
                return false;
            }
            
        }
    }
}
