/*
 * Handles Oregon unemployment submissions of any submission type. After the file build it returns
 * one warning that transit liabilities are estimates derived from employee worksites; before the
 * build it returns an empty list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR
{
    public class OR_Validator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return true;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            // Matched with Contains, so any atlas type that includes "Unemployment" is accepted.
            if (atlasType.Contains("Unemployment"))
                return true;

            return false;
        }


        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-OR")            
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
            List<GALVADORError> errors = new List<GALVADORError>();

            if (validateAfterFileBuild)
            {
                // The warning points at PaymentAmount for payment-only submissions and at
                // LiabilityAmount for all others.
                string amountField = "LiabilityAmount";
                if (submissionType == SubmissionType.Payment)
                    amountField = "PaymentAmount";


                // Comment type with Warning severity, attached to the company rather than to an
                // employee.
                GALVADORError ef = new GALVADORError(
                    "Your Lane Transit and Tri-met Transit liabilities were calculated based on worksite information reported for each employee.  These values are estimates and should be adjusted as necessary.", 
                    GALVADORErrorType.Comment, 
                    GALVADORErrorSeverity.Warning, 
                    companyID, 
                    null, 
                    companyName,
                    amountField,
                    null,
                    3048);

                errors.Add(ef);
            } 
            return errors;
        }



    }
}
