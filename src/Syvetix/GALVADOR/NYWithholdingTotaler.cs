/*
 * Builds per-company New York withholding totals for filings with or without payment, using
 * employee state columns, liabilities and payment history from the data provider. GetTotals takes
 * the two-letter state code from the filing's jurisdiction and loops over the companies registered
 * for that state. For each company it appends eight totals in a fixed order. It then checks that
 * quarterly state, New York City and Yonkers withholding together match payments made, and reports
 * any mismatch through the caller's error list rather than by throwing.
 */
namespace Syvetix.GALVADOR
{
    using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
    using System;
    using System.Collections.Generic;

    public class NYWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Withholding";

        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-NY";

        public int Priority => 2;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // Characters 3 and 4 of the jurisdiction form the state code, so "US-NY" yields "NY";
            // a jurisdiction shorter than five characters makes Substring throw
            // ArgumentOutOfRangeException.
            var state = eFiling.Jurisdiction.Substring(3, 2);
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                var companyID = company.GetString("CompanyID");
                var companyName = company.GetString("CompanyName");
                // State wages and withholding are summed across the company's employees from
                // per-employee columns, while the city and Yonkers amounts below come from
                // liabilities keyed by the full jurisdiction string.
                var quarterlyStateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld");
                var quarterlyStateWages = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages");
                var annualStateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateTaxWithheld");
                var annualStateWages = dataProvider.TotalEmployeesForStateColumn(companyID, state, "AnnualStateWages");
                var quarterlyPaymentsMade = dataProvider.TotalPaymentHistory(companyID, eFiling.Jurisdiction, "Withholding", null);
                var quarterlyNYCityTaxWithheld = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Withholding", "New York City");
                var quarterlyYonkersTaxWithheld = dataProvider.TotalLiability(companyID, eFiling.Jurisdiction, "Withholding", "Yonkers");
                // Each company adds its totals in this fixed sequence, so the returned list holds
                // consecutive groups of eight entries sharing one companyID; the city and Yonkers
                // lines carry TotalType._NotSet.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.TotalEmployees(companyID), companyID, TotalType.Employees));

                totals.Add(new GALVADORTotal("Quarterly State Wages", quarterlyStateWages, companyID, TotalType.QuarterlyStateWages));
                totals.Add(new GALVADORTotal("Quarterly State Tax Withheld", quarterlyStateTaxWithheld, companyID, TotalType.QuarterlyStateTaxWithheld));
                totals.Add(new GALVADORTotal("Quarterly NY City Tax Withheld", quarterlyNYCityTaxWithheld, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Quarterly Yonkers Tax Withheld", quarterlyYonkersTaxWithheld, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Quarterly State and Local Payments Made", quarterlyPaymentsMade, companyID, TotalType.Payments));

                totals.Add(new GALVADORTotal("Annual State Wages", annualStateWages, companyID, TotalType.AnnualStateWages));
                totals.Add(new GALVADORTotal("Annual State Tax Withheld", annualStateTaxWithheld, companyID, TotalType.AnnualStateTaxWithheld));

                // Local withholding is added to state withholding before the comparison, so a
                // company with 900 state, 80 city and 20 Yonkers withheld must show 1000 in
                // payments; companyName labels any error added to additionalErrors.
                ValidationHelper.ValidatePaymentsEqualLiabilities(
                    quarterlyStateTaxWithheld + quarterlyNYCityTaxWithheld + quarterlyYonkersTaxWithheld,
                    quarterlyPaymentsMade,
                    additionalErrors,
                    companyName);
            }
            return totals;
        }
    }
}
