using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Covers local withholding filings, picked out by jurisdictions longer than five characters,
    /// for example "US-PA-" followed by a locality name.
    /// </summary>
    public class LocalWithholdingFilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Withholding")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction.Length > 5)
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            string frequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
            // The state code sits at characters 3 and 4 of the locality jurisdiction, as in
            // "US-PA-...", which gives "PA".
            string state = jurisdiction.Substring(3, 2);
            Dictionary<string, object> stateCompany = GALVADORCore.GetStateCompany(dataProvider, companyID, state);
            // Passing any one of the monthly, quarterly or annual local wage columns is enough,
            // whatever the filing frequency.
            List<string> requiredColumns = new List<string>{"MonthlyLocalWages", "QuarterlyLocalWages", "AnnualLocalWages"};
            // Pass in null as the jurisdiction for PA monthly filings (so it won't filter by jurisdiction); the jurisdiction in monthly payroll is a YET TO BE FILED jurisdiction
            string localityJurisdiction = jurisdiction;
            // Philadelphia keeps its own jurisdiction filter even on monthly filings. The null
            // check covers only this line; the next call reads fileInfo.ZeroWageFilingRequired
            // only when fileInfo is present.
            if (fileInfo != null && fileInfo.DefaultFrequency == "Monthly" && jurisdiction.StartsWith("US-PA-") && jurisdiction != "US-PA-Philadelphia") localityJurisdiction = null;            
            result.AddRange(GALVADORCore.CheckPayrollColumns(companyID, companyName, state, "Local", localityJurisdiction,
                dataProvider, requiredColumns, fileInfo != null ? fileInfo.ZeroWageFilingRequired : false));
                             
            
            return result;
        }
    }
}
