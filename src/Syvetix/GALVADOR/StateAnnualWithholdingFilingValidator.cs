/*
 * Checks state annual withholding filings for five-character state jurisdictions, running
 * different checks before and after the submission file is built. Before the build,
 * GALVADORCore.CheckPayrollColumns checks the annual state wage and tax withheld columns. After
 * the build, ValidationHelper compares annual W2s against liabilities for the jurisdiction.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class StateAnnualWithholdingFilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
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
            // The flag picks exactly one branch, so the payroll column check and the W2 comparison
            // never run in the same call.
            if (validateAfterFileBuild)
            {
                ValidationHelper.CheckAnnualW2sEqualLiabilities(dataProvider, companyID, companyName, jurisdiction, sourceWorkspaceType, result);
            }
            else
            {
                string state = jurisdiction.Substring(3, 2);
                Dictionary<string, object> stateCompany = GALVADORCore.GetStateCompany(dataProvider, companyID, state);
                // The pre-build path reads fileInfo.ZeroWageFilingRequired directly, so callers
                // must supply a FilingInfo. Null is passed as the locality jurisdiction, and
                // "State" is passed as the level.
                result.AddRange(GALVADORCore.CheckPayrollColumns(companyID, companyName, state, "State", null, dataProvider, new List<string> { "AnnualStateWages", "AnnualStateTaxWithheld" }, fileInfo.ZeroWageFilingRequired));
            }
            return result;
        }
    }
}
