/*
 * Validates New Hire filings for any jurisdiction by confirming that the data provider finds at
 * least one new hire for the company in the reporting period. Only plain Filing submissions are
 * covered; Payment and FilingAndPayment are not.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class NewHireValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "New Hire")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            //Everybody must send new hires to the Federal gov
            return true;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();            
            
            // The data provider takes the count using reportingPeriodStart and reportingPeriodEnd.
            // A count of zero or any negative value produces error 3009. That error carries
            // ShutdownAfterValidation severity rather than ImmediateShutdown.
            int employeeCount = dataProvider.TotalNewHireEmployees(companyID, reportingPeriodStart, reportingPeriodEnd);
            if(employeeCount < 1)
                result.Add(new GALVADORError("Unable to find any payroll information that would apply to this filing.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ShutdownAfterValidation, companyID, null, companyName, null, null, 3009));

            return result;
        }

    }
}
