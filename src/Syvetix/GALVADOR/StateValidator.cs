/*
 * Runs the state EIN check for every submission type on five-character state jurisdictions whose
 * atlas type mentions Withholding or Unemployment, including variants such as Annual Withholding.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class StateValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return true;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Contains is case-sensitive, so an atlas type spelled in lower case would not match.
            if (atlasType.Contains("Withholding") || atlasType.Contains("Unemployment"))
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction.Length == 5)
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, 
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {  
            List<GALVADORError> result = new List<GALVADORError>();

            // Workspaces whose ID is in this fixed list skip ValidationHelper.ValidateStateEIN and
            // return an empty list. Matching is exact on sourceWorkspaceID, so any other ID,
            // including -1, runs the check.
            List<int> sourceWorkspacesToSkipEINCheck = new List<int> { 1000270, 1000956, 1000314, 1000271, 1000269, 1000268 };
            if (!sourceWorkspacesToSkipEINCheck.Contains(sourceWorkspaceID))
                ValidationHelper.ValidateStateEIN(dataProvider, jurisdiction, atlasType, companyID, companyName, result);

            return result;
        }                     
    }
}
