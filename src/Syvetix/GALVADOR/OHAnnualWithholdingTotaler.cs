/*
 * Builds annual Ohio withholding totals per company: the employee count, state wages and tax
 * withheld, state payments, and school district wages and tax withheld taken from the generic
 * local columns. The class is selected only for "US-OH" Filing submissions of the "Annual
 * Withholding" type. For non-DMF workspaces, the state payment history is added and compared with
 * state withholding through ValidationHelper; DMF workspaces get neither.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Annual Ohio totals. School district figures are reported separately from state figures and
    /// are left out of the payment check.
    /// </summary>
    public class OHAnnualWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // FilingAndPayment is not accepted here, unlike in the unemployment totalers.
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
            // _DefaultAnnualWithholdingTotaler also matches "US-OH", at priority 3 instead of this
            // class's 1.
            if (jurisdiction == "US-OH")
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
            // Characters 3 and 4, so "US-OH" gives "OH".
            var state = eFiling.Jurisdiction.Substring(3, 2);

            foreach (var companyData in dataProvider.CompaniesForState(state))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");


                // This counts employees for the state, unlike the unemployment totalers, which
                // call TotalEmployees with the company ID alone.
                var employeeCount = dataProvider.TotalEmployeesForState(companyID, state);
                var stateWages = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateWages");
                var stateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateTaxWithheld");
                // This uses the generic local columns, which are labelled as school district
                // totals below.
                var osWages = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, "AnnualLocalWages");
                var osTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, "AnnualLocalTaxWithheld");



                totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.TotalEmployees));
                totals.Add(new GALVADORTotal("Annual State Wages", stateWages, companyID, TotalType.AnnualStateWages));
                totals.Add(new GALVADORTotal("Annual State Tax Withheld", stateTaxWithheld, companyID, TotalType.AnnualStateTaxWithheld));

                // DMF workspaces skip payments and validation. The school district rows below are
                // still added either way.
                if (sourceWorkspaceType != SourceWorkspaceType.DMF)
                {
                    // Payments are taken for the whole "US-OH" jurisdiction, with null as the last
                    // argument.
                    var stateHist = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding",null);
                    // The row is labelled as state payments but typed
                    // AnnualStateAndLocalWithholdingPaid, the same type the IN totaler uses for
                    // its combined state and local row.
                    totals.Add(new GALVADORTotal("Annual State Payments Made", stateHist, companyID, TotalType.AnnualStateAndLocalWithholdingPaid));

                    // Only state tax withheld is compared with payments; school district
                    // withholding is not part of it.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(stateTaxWithheld, stateHist,
                        additionalErrors, companyName);
                }

                // These rows follow the payments row, so row order differs by workspace: for DMF
                // they come straight after the state rows.
                totals.Add(new GALVADORTotal("OH School District Wages", osWages, companyID, TotalType.AnnualLocalWages));
                totals.Add(new GALVADORTotal("OH School District Tax Withheld", osTaxWithheld, companyID, TotalType.AnnualLocalTaxWithheld));

            }
            // An empty company list yields an empty result with no validation.
            return totals;
        }
    }
}
