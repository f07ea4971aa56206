/*
 * Works out annual federal information-return deadlines for the 1098/1099 forms, W-2G, 1042-S,
 * 8027 and 1095-C in jurisdiction "US". The reporting period is always the calendar year after the
 * last reported period's year, and the due date depends on the form type. Unlike the other
 * workers, a missing Atlas record throws instead of returning null. Payroll liability is not
 * consulted.
 */
using System;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    public class FedInformationReturns : FilingWorker
    {
        /// <summary>
        /// Forms in this list all share the March 31 due date in the last branch below.
        /// </summary>
        string[] ten99AndTen98TypesSupported = new string[] { "1098", "1098-C", "1098-E", "1098-T", "1099-DIV", "1099-INT", "1099-MISC", "1099-OID", "1099-PATR", "1099-B", "1099-C", "1099-K", "1099-R", "1099-S", "W-2G" };
        /// <summary>
        /// Each of these forms has its own due-date branch below.
        /// </summary>
        string[] otherTypesSupported = new string[] { "1042-S", "8027", "1095-C" };

        public override bool SupportsTJ(TypeJur tj)
        {
            // Exact, case-sensitive match. A null Jurisdiction would throw here instead of
            // returning false.
            if (tj.Jurisdiction.Equals("US") == false)
                return false;

            if (ten99AndTen98TypesSupported.Contains(tj.Type) == false && otherTypesSupported.Contains(tj.Type) == false)
                return false;
 
            return true;
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime lastReportedThroughPeriodEnding, DateTime lastCheckDate)
        {
            //We need to verify that there is an E-Filing in Atlas for the TJ, and if there isn't we don't consider the TJ supported
            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            // The message includes the payment frequency, which may be null, to help trace which
            // lookup failed.
            if (atlasFiling == null)
                throw new Exception("The deadline calculator was asked to calculate upcoming deadlines for " + tj.ToString()
                    + " with a payment frequency of '" + frequencyOfPaymentAssociatedWithThisFiling + "' (null is an okay value for payment frequency).  Unfortunately, when I went to atlas to get information about this E-Filing, atlas didn't have any idea what I was talking about.  Without any information at all from atlas, I can't perform any deadline calcualtions.");

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = tj;
            // The frequency comes from Atlas's default for the filing, not from the payment
            // frequency argument.
            calcs.FilingFrequency = atlasFiling.DefaultFrequency;

            // With no prior return, the period is the current calendar year.
            if (lastReportedThroughPeriodEnding == DateTime.MinValue)
                lastReportedThroughPeriodEnding = new DateTime(DateTime.Now.Year - 1, 12, 31);

            // Only the year of the last end date matters. Example: any end date in year Y gives a
            // period of January 1 to December 31 of Y+1, named "Y+1".
            calcs.ReportingPeriodStart = new DateTime(lastReportedThroughPeriodEnding.Year + 1, 01, 01);
            calcs.ReportingPeriodEnd = new DateTime(lastReportedThroughPeriodEnding.Year + 1, 12, 31);
            calcs.ReportingPeriodName = lastReportedThroughPeriodEnding.AddYears(1).Year.ToString();

            // Due dates fall in the year after the reporting year: March 31 for 8027, 1095-C and
            // the 1098/1099/W-2G list, and March 15 for 1042-S.
            if (tj.Type == "8027")
            {
                calcs.FilingDueDateUTC = new DateTime(lastReportedThroughPeriodEnding.Year + 2, 3, 31);
            }
            else if (tj.Type == "1042-S")
            {
                calcs.FilingDueDateUTC = new DateTime(lastReportedThroughPeriodEnding.Year + 2, 3, 15);
            }
            else if (tj.Type == "1095-C")
            {
                calcs.FilingDueDateUTC = new DateTime(lastReportedThroughPeriodEnding.Year + 2, 3, 31);
            }
            else if (ten99AndTen98TypesSupported.Contains(tj.Type))
            {
                calcs.FilingDueDateUTC = new DateTime(lastReportedThroughPeriodEnding.Year + 2, 3, 31);
            }
            else
                return null;

            return calcs;
        }
    }
}
