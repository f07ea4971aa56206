/*
 * Checks US Form 940 unemployment filings by matching each company's state credit reduction
 * entries against the rates published for the filing year. The published rates are fetched once
 * per call from the web service client. Every company the data provider lists is then walked, and
 * each reduction row is checked for a state, for a matching rate, and for an amount equal to wages
 * times rate. All findings go into one list that Validate returns.
 */
using System.Collections.Generic;
using static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class Fed940Validator : IEFPValidator
    {          
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if(submissionType == SubmissionType.Filing)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Unemployment")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if(jurisdiction == "US")
                return true;
            return false;            
        }
        
        /// <summary>
        /// Only the year of reportingPeriodEnd and the data provider reach the check, so the
        /// companyID and company arguments do not narrow it. A period ending in any month of a year
        /// is checked against that year's rates.
        /// </summary>
        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, 
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            CheckForm940StateCreditReductionRates(reportingPeriodEnd.Year, dataProvider, result);           
          
            return result;
        }

        /// <summary>
        /// This function validates that the state credit reduction rates entered in the system match what is given by the IRS.
        /// </summary>
        /// <param name="year">The calendar year of the filing.</param>
        /// <param name="dataProvider">An instance of an IDataProvider</param>
        /// <param name="preBuildValidationErrors">The list of current validation errors - this function will add errors to this list if validation fails.</param>
        private static void CheckForm940StateCreditReductionRates(int year, IDataProvider dataProvider, List<GALVADORError> preBuildValidationErrors)
        {
            Form940StateReductionRate[] stateReductionRates = Client.Get940StateCreditReductionRates(year);
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                string companyID = company["CompanyID"].ToString();
                string companyName = company["CompanyName"].ToString();
                // Once State is present, each row must also carry FutaTaxableWages, ReductionRate
                // and CreditReduction as boxed decimals, because the unboxing casts below accept
                // no other numeric type.
                foreach (Dictionary<string, object> cRedux in dataProvider.Company940StateCreditReductions(companyID))
                {
                    if (!cRedux.ContainsKey("State"))
                        preBuildValidationErrors.Add(new GALVADORError("There is a state credit reduction that does not have a 'State' defined.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "ReductionRate", null, 3005));
                    else
                    {
                        string state = (string)cRedux["State"];
                        decimal totalAmount = (decimal)cRedux["FutaTaxableWages"];
                        decimal rate = (decimal)cRedux["ReductionRate"];
                        decimal redux = (decimal)cRedux["CreditReduction"];
                        // Example: wages 7000.50 at rate 0.003 give 21.0015, which rounds to
                        // 21.00. decimal.Round uses banker's rounding, so an exact half cent goes
                        // to the even cent, and 0.125 becomes 0.12.
                        decimal calculatedRedux = decimal.Round(totalAmount * rate, 2);

                        // SingleOrDefault yields null when the state is absent from the published
                        // list, which skips the rate comparison. It throws if the list holds the
                        // same state twice, so the published data must have at most one entry per
                        // state.
                        Form940StateReductionRate stateRedux = System.Linq.Enumerable.SingleOrDefault(stateReductionRates, r => r.State == state);
                        if (stateRedux != null && stateRedux.ReductionRate != rate)
                            preBuildValidationErrors.Add(new GALVADORError($"The {state} state credit reduction rate for company {companyID} was {rate} but the published rate by the IRS is {stateRedux.ReductionRate} for {year}.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "ReductionRate", null, 3006));

                        // The expected amount is always built from the entered rate, so this check
                        // can pass even when the rate check above fails. Both errors share code
                        // 3006 and can be added for the same row.
                        if (calculatedRedux != redux)
                            preBuildValidationErrors.Add(new GALVADORError($"The {state} state credit reduction entered for company {companyID} was {redux} however the calculated reduction amount based on wages ({totalAmount:c}) and tax rate ({stateRedux?.ReductionRate ?? rate}) was {calculatedRedux:c}.", GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ImmediateShutdown, companyID, null, companyName, "CreditReduction", null, 3006));
                    }
                }
            }
        }
    }
}
