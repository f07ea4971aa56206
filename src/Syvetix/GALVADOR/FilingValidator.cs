/*
 * Runs on Filing or FilingAndPayment submissions for every atlas type and jurisdiction. For
 * state-level jurisdictions it makes sure company data exists for that state before a file is
 * built.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class FilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return true;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return true;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, 
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            // Only five-character codes in the form US-XX are checked: "US-AZ" yields "AZ" from
            // Substring(3, 2). Federal "US" and longer local codes skip the lookup and produce no
            // error.
            if (jurisdiction.Length == 5)
            {
                Dictionary<string, object> stateCompany = GALVADORCore.GetStateCompany(dataProvider, companyID, jurisdiction.Substring(3, 2));
                // A missing state record is reported with ImmediateShutdown severity and no field
                // name.
                if (stateCompany == null)
                    result.Add(new GALVADORError("There was no company information found for this state.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, null, null, 3003));
            }

            return result;
        } 
    }
}
