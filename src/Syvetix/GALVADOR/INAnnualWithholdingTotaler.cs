/*
 * Builds per-company annual state and local withholding totals for filings whose jurisdiction is
 * exactly "US-IN" or "US-MD", whose atlas type is "Annual Withholding" and whose submission type
 * is Filing. GetTotals takes the two-letter state from the jurisdiction and asks the data provider
 * for each company in that state. For each company it adds an employee count and four annual wage
 * and tax sums. Unless the source workspace is DMF, it also adds the payment history total and
 * hands it, with the combined withheld tax, to the validation helper along with the shared error
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class INAnnualWithholdingTotaler : IEFPTotaler
    {
        /// <summary>
        /// Matched with List.Contains, which uses exact, case-sensitive string equality, so "us-in"
        /// or a longer code such as "US-IN-1" is not supported.
        /// </summary>
        private List<string> supportedJurs = new List<string>() { "US-IN", "US-MD" };

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Only plain Filing is accepted; FilingAndPayment returns false here.
            if (submissionType == SubmissionType.Filing)
            {
                return true;
            }
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Annual Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (supportedJurs.Contains(jurisdiction))
            {
                return true;
            }
            return false;
        }

        public int Priority
        {
            get
            {
                return 1;
            }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4 of the jurisdiction, e.g. "US-MD" gives "MD"; a jurisdiction
            // shorter than five characters makes Substring throw.
            var state = eFiling.Jurisdiction.Substring(3, 2);

            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");


                var employeeCount = dataProvider.TotalEmployeesForState(companyID, state);
                var stateWages = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateWages");
                var stateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateTaxWithheld");
                var localWages = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, "AnnualLocalWages");
                var localTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, "AnnualLocalTaxWithheld");



                // Every company gets these five entries tagged with its companyID, so the result
                // holds five totals per company, or six outside DMF.
                totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.TotalEmployees));
                totals.Add(new GALVADORTotal("Annual State Wages", stateWages, companyID, TotalType.AnnualStateWages));
                totals.Add(new GALVADORTotal("Annual State Tax Withheld", stateTaxWithheld, companyID, TotalType.AnnualStateTaxWithheld));
                totals.Add(new GALVADORTotal("Annual Local Wages", localWages, companyID, TotalType.AnnualLocalWages));
                totals.Add(new GALVADORTotal("Annual Local Tax Withheld", localTaxWithheld, companyID, TotalType.AnnualLocalTaxWithheld));

                // DMF workspaces skip both the payment lookup and the payment check.
                if (sourceWorkspaceType != SourceWorkspaceType.DMF)
                {
                    // Payments are looked up by the full jurisdiction rather than the two-letter
                    // state.
                    var stateAndLocalPaymentsHist = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding",null);
                    totals.Add(new GALVADORTotal("Annual State & Local Payments Made", stateAndLocalPaymentsHist, companyID, TotalType.AnnualStateAndLocalWithholdingPaid));

                    // The liability is state plus local withholding, e.g. 1,200 state and 300
                    // local are checked against payments of 1,500.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(stateTaxWithheld + localTaxWithheld, stateAndLocalPaymentsHist,
                        additionalErrors, companyName);
                }
            }
            // Empty when the provider returns no companies for the state.
            return totals;
        }
    }
}
