/*
 * Matches only 1042-S filings in the "US" jurisdiction with submission type Filing. Its Validate
 * runs no checks and returns a new, empty list.
 */
using System;
using System.Collections.Generic;


namespace Syvetix.GALVADOR
{
    public class Ten42SValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Only Filing is accepted; FilingAndPayment and Payment return false.
            if (submissionType == SubmissionType.Filing)
                return true;
            return false;
        }



        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "1042-S")
                return true;
            return false;
        }



        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;
            return false;
        }



        public List<GALVADORError> Validate(
            IDataProvider dataProvider,
            SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType,
            int sourceWorkspaceID,
            string atlasType,            
            string jurisdiction,
            int atlasID,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            string companyID,
            string companyName,
            Dictionary<string, object> company,
            GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fileInfo,
            GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo payInfo,
            bool validateAfterFileBuild)
        {
            // A fresh empty list is returned on each call, whatever the arguments.
            List<GALVADORError> errors = new List<GALVADORError>();
            return errors;
        }
    }
}
