/*
 * Applies only to federal (US) Annual Withholding filings, and its single check hands the company
 * to ValidationHelper.ValidateSSNVerifications.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class FedW2Validator : IEFPValidator
    {          
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if(submissionType == SubmissionType.Filing)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Annual Withholding")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if(jurisdiction == "US")
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, 
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            // The helper receives the result list and appends to it directly, so Validate returns
            // whatever the helper added. If the helper adds nothing, the list comes back empty.
            ValidationHelper.ValidateSSNVerifications(dataProvider, companyID, result);
          
            return result;
        }
    }
}
