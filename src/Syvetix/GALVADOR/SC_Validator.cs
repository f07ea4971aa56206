using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// South Carolina checks for any submission or tax type; only withholding payments, alone or with
    /// the filing, are checked.
    /// </summary>
    public class SC_Validator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return true;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return true;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-SC")
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>(); 

            if ((submissionType == SubmissionType.Payment || submissionType == SubmissionType.FilingAndPayment) && atlasType == "Withholding")
                CheckIfStateWillStillAcceptThisPayment(reportingPeriodEnd, companyID, companyName, result);

            return result;
        }

        /// <summary>
        /// SC rejects withholding payments made after the last day of the month following the
        /// quarter end.
        /// </summary>
        private void CheckIfStateWillStillAcceptThisPayment(DateTime reportingPeriodEnd, string companyID, string companyName, List<GALVADORError> result)
        {
            // SC does not allow a payment for a report that is more than 2 months late.  They start
            // throwing server validation errors after that :(.  so inform them before they get stuck like this.
            int quarterEndMonth = (reportingPeriodEnd.Month + 2) / 3 * 3;
            // Rounds the month up to its quarter end; for a period ending in May, (5+2)/3*3 = 6,
            // so the quarter ends June 30.
            DateTime quarterEndDate = new DateTime(reportingPeriodEnd.Year, quarterEndMonth, DateTime.DaysInMonth(reportingPeriodEnd.Year, quarterEndMonth)).Date;

            // The deadline for the payment is the last day of the month AFTER the end of the quarter
            DateTime EODeadlineDate = quarterEndDate.AddMonths(1);
            // Adding a day to the month-end makes the deadline day itself still accepted: June 30
            // becomes July 31, so the cutoff is August 1 at 00:00.
            DateTime hardDeadlineDate = new DateTime(EODeadlineDate.Year, EODeadlineDate.Month, DateTime.DaysInMonth(EODeadlineDate.Year, EODeadlineDate.Month)).Date.AddDays(1);

            // Uses local server time, so near midnight the result depends on the server's time
            // zone.
            if (DateTime.Now > hardDeadlineDate)
            {
                // when a certain scenario exists, return an error
                result.Add(new GALVADORError("SC Withholding payments can only be made up until the last day of the month after the quarter to which the payment will apply.", GALVADORErrorType.FatalPreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "ReportingPeriodEndDate", null, 3042));
            }
        }        
    }
}
