/*
 * Acts as a catch-all validator: it matches every submission type, atlas type and jurisdiction,
 * and its Validate always returns a new, empty error list without reading any of its arguments.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    public class AllValidator : IEFPValidator
    {
        /// <summary>
        /// Returning true with no condition here, and in the two checks below, means this validator
        /// matches any request, whatever its values.
        /// </summary>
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
            return true;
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
            // A fresh list is built on each call, so a caller that adds to the result does not
            // change what later calls return.
            List<GALVADORError> errors = new List<GALVADORError>();

            return errors;
        }
    }
}
