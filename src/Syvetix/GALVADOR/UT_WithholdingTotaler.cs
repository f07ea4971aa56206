/*
 * Builds Utah withholding totals from employee column sums rather than liability records. For each
 * company with employees in "UT", it reports the employee count, Utah wages, federal tax withheld
 * and Utah tax withheld, each with its own TotalType. It then checks Utah tax withheld against
 * payments and adds any findings to additionalErrors under the company name.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class UT_WithholdingTotaler : IEFPTotaler
    {

        /// <summary>
        /// Returns true only for Filing and FilingAndPayment submissions.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (((submissionType == SubmissionType.Filing) || (submissionType == SubmissionType.FilingAndPayment)))
            {
                return true;
            }

            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return (atlasType == "Withholding");
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact, case-sensitive match on "US-UT".
            return (jurisdiction == "US-UT");
        }

        public int Priority
        {
            get
            {
                return 1; // This is a default implementation. It will be overridden if there is a higher priority custom totaler
            }
        }

        public List<GALVADORTotal> GetTotals(
                                IDataProvider dataProvider,
                                GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                DateTime reportingPeriodStart,
                                DateTime reportingPeriodEnd,
                                List<GALVADORTotal> totalsFromCreator,
                                List<GALVADORError> additionalErrors,
                                SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> galvadorTotals = new List<GALVADORTotal>();

            var stateAbbr = "UT";
            // The bare state code feeds the company and employee queries; the "US-" form feeds the
            // payment query.
            string jurisdiction = "US-" + stateAbbr;

            // Get Companies that have employees in this state
            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState(stateAbbr);
            foreach (Dictionary<string, object> company in companies)
            {
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                // The employee count is taken against the same quarterly wage column that supplies
                // Utah Wages.
                var numberOfEmployees = dataProvider.CountEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateWages");

                // Get gross
                decimal grossWages = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateWages");
                // Federal tax withheld is summed from this state's employee records, not taken
                // from a federal liability.
                decimal federalTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "FederalTaxWithheld");
                decimal taxWithheld = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateTaxWithheld");
                // Unlike the reporting-period payment queries in the other totalers, no dates are
                // passed here. The check below compares quarterly tax with whatever
                // TotalPaymentHistory returns for the jurisdiction.
                decimal paymentsMade = dataProvider.TotalPaymentHistory(companyId, jurisdiction, "Withholding");

                // This total is built without a TotalType, unlike the three that follow.
                galvadorTotals.Add(new GALVADORTotal("Number Of Employees", numberOfEmployees, companyId));

                // Populate galvador total
                galvadorTotals.Add(new GALVADORTotal("Utah Wages", grossWages, companyId, TotalType.GrossFirst));
                galvadorTotals.Add(new GALVADORTotal("Federal Tax Withheld", federalTaxWithheld, companyId, TotalType.TaxesTotal));
                galvadorTotals.Add(new GALVADORTotal("Utah Tax Withheld", taxWithheld, companyId, TotalType.GrossSecond));

                // Payments should equal tax liabilities
                ValidationHelper.ValidatePaymentsEqualLiabilities(taxWithheld, paymentsMade, additionalErrors, companyName);
            }

            return galvadorTotals;
        }
    }
}
