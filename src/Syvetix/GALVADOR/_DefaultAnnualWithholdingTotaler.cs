/*
 * Builds fallback annual withholding totals for any plain state code. Per company, it reports the
 * state employee count, state wages and state tax withheld. For non-DMF workspaces it then adds
 * the state payment history and a check that payments match withholding. It accepts only Filing
 * submissions of the "Annual Withholding" type, at priority 3, while the IN, MD and OH totalers
 * claim their codes at priority 1.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Fallback annual withholding totals for any plain "US-XX" state code. Only state-level wages
    /// and withholding are reported.
    /// </summary>
    public class _DefaultAnnualWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
            {
                return true;
            }
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // The comparison is ordinal and case-sensitive, so a null type returns false.
            if (atlasType == "Annual Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exactly five characters, so local codes with a suffix are left to the local totaler.
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length == 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This is a higher number than the state-specific annual totalers, which return 1 for the
        /// codes they share with this class.
        /// </summary>
        public int Priority
        {
            get
            {
                return 3;
            }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4, e.g. "US-TX" gives "TX"; a code that passes SupportsJurisdiction
            // always has these two characters.
            var state = eFiling.Jurisdiction.Substring(3, 2);

            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");


                var employeeCount = dataProvider.TotalEmployeesForState(companyID, state);
                var stateWages = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateWages");
                var stateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateTaxWithheld");



                totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.TotalEmployees));
                totals.Add(new GALVADORTotal("Annual State Wages", stateWages, companyID, TotalType.AnnualStateWages));
                totals.Add(new GALVADORTotal("Annual State Tax Withheld", stateTaxWithheld, companyID, TotalType.AnnualStateTaxWithheld));

                // Payment totals and the check are skipped for DMF workspaces.
                if (sourceWorkspaceType != SourceWorkspaceType.DMF)
                {
                    // Payment history is read for the full jurisdiction code, with null as the
                    // last argument.
                    var stateHist = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding",null);
                    totals.Add(new GALVADORTotal("Annual State Payments Made", stateHist, companyID, TotalType.AnnualStateAndLocalWithholdingPaid));

                    // Only state withholding is compared here, so 1200 withheld must match 1200
                    // paid; additionalErrors and the company name are handed along.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(stateTaxWithheld, stateHist,
                        additionalErrors, companyName);
                }
            }
            // Returns an empty list if the provider lists no companies for the state.
            return totals;
        }
    }
}
