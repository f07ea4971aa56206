/*
 * Supplies withholding totals for any jurisdiction written as "US-" plus two characters, and
 * returns Priority 3 where the per-state totalers here return 1. It takes the state code from
 * eFiling.Jurisdiction and replaces a DefaultFrequency of "Calculated" with one derived from the
 * reporting dates. Then, for each company with employees in that state, it emits an employee count
 * plus wage, tax and, in some branches, payment totals. Their labels, columns and TotalType roles
 * follow the frequency. The Monthly, Annual and fallback branches also validate payments against
 * tax withheld into additionalErrors.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class _DefaultStateWithholdingTotaler : IEFPTotaler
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
            // Exact, case-sensitive match on "Withholding".
            if ((atlasType == "Withholding"))
            {
                return true;
            }

            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Accepts "US-" followed by exactly two characters, such as "US-CO"; "US-COL" and "CO"
            // fail. A null jurisdiction throws NullReferenceException here.
            if ((jurisdiction.StartsWith("US-") && (jurisdiction.Length == 5)))
            {
                return true;
            }

            return false;
        }

        public int Priority
        {
            get
            {
                return 3;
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

            // The jurisdiction comes from eFiling, not from the value passed to
            // SupportsJurisdiction.
            string jurisdiction = eFiling.Jurisdiction;
            // Substring(3, 2) takes the two characters after "US-", so "US-CO" gives "CO". A
            // jurisdiction shorter than five characters throws ArgumentOutOfRangeException.
            string stateAbbr = eFiling.Jurisdiction.Substring(3, 2);

            // Only the literal "Calculated" is replaced. Any other stored frequency is used as it
            // stands, and null matches no branch below, so it falls through to the quarterly
            // branch.
            if (eFiling.DefaultFrequency == "Calculated")
            {
                eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
            }

            // Get Companies that have employees in this state
            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState(stateAbbr);
            foreach (Dictionary<string, object> company in companies)
            {
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                // All five column sums are fetched for every company, although each branch uses
                // only the quarterly pair or the annual pair.
                int numberOfEmployees = dataProvider.CountEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateWages");
                decimal quarterlyStateGross = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateWages");
                decimal quarterlyTax = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateTaxWithheld");

                decimal annualStateGross = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "AnnualStateWages");
                decimal annualTax = dataProvider.TotalEmployeesForStateColumn(companyId, stateAbbr, "AnnualStateTaxWithheld");

                // Payments are limited to the reporting period. The Semi-Monthly and
                // Quarter-Monthly branches never use them.
                decimal paymentsMade = dataProvider.TotalPaymentHistoryBetweenDates(companyId, jurisdiction, "Withholding", null, reportingPeriodStart, reportingPeriodEnd);

                galvadorTotals.Add(new GALVADORTotal("Number Of Employees", numberOfEmployees, companyId));

                // Populate specific totals depending on the frequency
                if (eFiling.DefaultFrequency == "Semi-Monthly")
                {
                    // Populate semimonthly totals
                    galvadorTotals.Add(new GALVADORTotal("Semi-Monthly State Wages", quarterlyStateGross, companyId, TotalType.GrossFirst));
                    galvadorTotals.Add(new GALVADORTotal("Semi-Monthly State Tax Withheld", quarterlyTax, companyId, TotalType.GrossSecond));
                }
                else if (eFiling.DefaultFrequency == "Quarter-Monthly")
                {
                    // Populate quartermonthly totals
                    galvadorTotals.Add(new GALVADORTotal("Quarter-Monthly State Wages", quarterlyStateGross, companyId, TotalType.GrossFirst));
                    galvadorTotals.Add(new GALVADORTotal("Quarter-Monthly State Tax Withheld", quarterlyTax, companyId, TotalType.GrossSecond));
                }
                else if (eFiling.DefaultFrequency == "Monthly")
                {
                    // Populate monthly totals
                    galvadorTotals.Add(new GALVADORTotal("Monthly State Wages", quarterlyStateGross, companyId, TotalType.GrossFirst));
                    galvadorTotals.Add(new GALVADORTotal("Monthly State Tax Withheld", quarterlyTax, companyId, TotalType.GrossSecond));
                    // Monthly adds a payments total and validates those payments against the
                    // quarterly tax withheld.
                    galvadorTotals.Add(new GALVADORTotal("Monthly State Payments Made", paymentsMade, companyId, TotalType.AmountDueSecond));
                    ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyTax, paymentsMade, additionalErrors, companyName);
                }
                else if (eFiling.DefaultFrequency == "Annual")
                {
                    // Populate Annual Totals
                    galvadorTotals.Add(new GALVADORTotal("Annual State Wages", annualStateGross, companyId, TotalType.GrossThird));
                    galvadorTotals.Add(new GALVADORTotal("Annual State Tax Withheld", annualTax, companyId, TotalType.GrossFourth));
                    // Annual uses the GrossThird, GrossFourth and AmountDueThird roles, where the
                    // other branches use GrossFirst, GrossSecond and AmountDueSecond.
                    galvadorTotals.Add(new GALVADORTotal("Annual State Payments Made", paymentsMade, companyId, TotalType.AmountDueThird));
                    // The Annual branch reports the annual tax withheld and compares payments
                    // against the annual tax amount.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(annualTax, paymentsMade, additionalErrors, companyName);
                }
                else
                {
                    // Populate quarterly totals
                    galvadorTotals.Add(new GALVADORTotal("Quarterly State Wages", quarterlyStateGross, companyId, TotalType.GrossFirst));
                    // Any frequency not matched above, such as "Quarterly" or an unrecognised
                    // value, gets quarterly labels, a payments total and validation against
                    // quarterly tax.
                    galvadorTotals.Add(new GALVADORTotal("Quarterly State Tax Withheld", quarterlyTax, companyId, TotalType.GrossSecond));
                    galvadorTotals.Add(new GALVADORTotal("Quarterly State Payments Made", paymentsMade, companyId, TotalType.AmountDueSecond));
                    ValidationHelper.ValidatePaymentsEqualLiabilities(quarterlyTax, paymentsMade, additionalErrors, companyName);
                }
            }

            return galvadorTotals;
        }
    }
}
