/*
 * Checks non-annual state withholding filings for five-character state jurisdictions, leaving out
 * the eight states listed in SupportsJurisdiction. Before the file is built, it checks the
 * quarterly state wage and tax withheld payroll columns. After the build, it flags any single
 * negative state income tax liability. It then has ValidationHelper compare state tax withheld
 * with liabilities, passing the reporting period bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class StateWithholdingFilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Both tests are case-sensitive substring matches: "Withholding" qualifies and "Annual
            // Withholding" does not.
            if (atlasType.Contains("Withholding") && !atlasType.Contains("Annual"))
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction.Length == 5 && jurisdiction != "US-OH" && jurisdiction != "US-AR" && jurisdiction != "US-MO" && jurisdiction != "US-IN" && jurisdiction != "US-CO"
                && jurisdiction != "US-IL" && jurisdiction != "US-MA" && jurisdiction != "US-DC")
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
                   
            List<GALVADORError> result = new List<GALVADORError>();
            string state = jurisdiction.Substring(3, 2);
            Dictionary<string, object> stateCompany = GALVADORCore.GetStateCompany(dataProvider, companyID, state);
                      
            // The payroll column check runs only before the build, and it reads
            // fileInfo.ZeroWageFilingRequired directly, so a pre-build call needs a FilingInfo.
            if (!atlasType.Contains("Unemployment") && !validateAfterFileBuild)
            {
                result.AddRange(GALVADORCore.CheckPayrollColumns(companyID, companyName, state, "State", null, dataProvider,
                new List<string> { "QuarterlyStateWages", "QuarterlyStateTaxWithheld" }, fileInfo.ZeroWageFilingRequired));                
            }


            if (validateAfterFileBuild)
            {          
                // A new CultureInfo built from the current culture's name gives a NumberFormatInfo
                // that can be changed, which the current thread's own culture may not allow.
                // Pattern 1 puts the minus sign first, so in en-US -125.5 prints as -$125.50
                // rather than ($125.50).
                string cultureName = Thread.CurrentThread.CurrentCulture.ToString();
                NumberFormatInfo provider = new CultureInfo(cultureName).NumberFormat;
                provider.CurrencyNegativePattern = 1;            

                foreach (Dictionary<string, object> liability in dataProvider.Liabilities(companyID, jurisdiction, "Withholding", "State Income Tax"))
                {
                    decimal amount = 0;
                    DateTime date = DateTime.MinValue;

                    // A row missing either key keeps amount 0 and is never flagged, so only rows
                    // with both keys can raise the negative-amount error.
                    if (liability.ContainsKey("LiabilityAmount") && liability.ContainsKey("LiabilityDate"))
                    {
                        amount = (decimal)liability["LiabilityAmount"];
                        date = (DateTime)liability["LiabilityDate"];
                    }


                    if (amount < 0)
                    {
                        result.Add(new GALVADORError(string.Format("Your information contains a {0} liability on {1}.  There cannot be a negative state income tax liability amount on any single day.", amount.ToString("c", provider), date.ToShortDateString()), GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, company["CompanyName"].ToString(), "LiabilityAmount", null, 0));
                        
                    }

                }
                // This comparison runs once after the loop, whether or not any negative liability
                // was found, and it receives the reporting period bounds.
                ValidationHelper.ValidateStateTaxWithheldEqualLiabilities(dataProvider, companyID, companyName, jurisdiction, sourceWorkspaceType, result, reportingPeriodStart, reportingPeriodEnd);
            }


            return result;
        }
       
    }
}
