/*
 * Checks the payment side of Payment and FilingAndPayment submissions for any atlas type and
 * jurisdiction. It reads the payment amount and bank routing number from the company dictionary
 * and compares the amount with the data provider's total of individual payments. Each failed rule
 * appends its own error, so several can be reported together.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class PaymentValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Payment || submissionType == SubmissionType.FilingAndPayment)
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
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            CheckPaymentInfo(dataProvider, company, companyID, companyName, result);
            
            return result;
        }

        private void CheckPaymentInfo(IDataProvider dataProvider, Dictionary<string, object> company, string companyID, string companyName, List<GALVADORError> preBuildValidationErrors)
        {
            // A company without a PaymentAmount key is treated as paying zero, which must then
            // match a total of zero.
            decimal amount = 0;

            if (company.ContainsKey("PaymentAmount"))
            {
                amount = (decimal)company["PaymentAmount"];
            }
            if (amount < 0)
                preBuildValidationErrors.Add(new GALVADORError("The total payment amount cannot be less than zero.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "PaymentAmount", "PaymentLessThanZero", 3016));

            // A negative total is clamped to zero. So an amount of -5 against a total of -5 fails
            // both the negative check above and the equality check below.
            decimal totalPayment = dataProvider.TotalPayment(companyID, null, null, null);
            if (totalPayment < 0)
                totalPayment = 0;

            // Decimal comparison is exact, so any difference, however small, raises 3017.
            if (amount != totalPayment)
                preBuildValidationErrors.Add(new GALVADORError("The total payment amount does not equal the sum of all individual payments.", GALVADORErrorType.FatalPreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "PaymentAmount", "PaymentLessThanZero", 3017));

            if (company.ContainsKey("BankRoutingNumber"))
            {
                string routing = (string)company["BankRoutingNumber"];
                // Only the length is checked, so any nine-character string passes. A company
                // without the BankRoutingNumber key skips the check entirely.
                if (routing.Length != 9)
                {
                    preBuildValidationErrors.Add(new GALVADORError("The routing number is not in a correct format, please verify it has been entered correctly.", GALVADORErrorType.FatalPreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "BankRoutingNumber", null, 3043));
                }
            }
        }        
    }
}
