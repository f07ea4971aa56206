/*
 * Builds Georgia withholding totals for each company returned for state "GA". For each company it
 * reads the state tax liability and six credit categories, and sums the payments inside the
 * reporting period. It then emits period tax lines whose shape depends on the company's
 * PaymentFrequency: one quarter total for Quarterly or Semi-Weekly, and three month totals for
 * Monthly. Semi-Weekly also gets three monthly liability totals. Positive credits, payments, the
 * amount due and annual wage figures follow, in that order.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class GA_WithholdingTotaler : IEFPTotaler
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
            // Exact, case-sensitive match on "US-GA".
            return (jurisdiction == "US-GA");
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

            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState("GA");
            foreach (Dictionary<string, object> company in companies)
            {
                // Does data imply this company has withholding?
                string companyId = (string)company["CompanyID"];


                // The frequency is read from the company record and compared below by exact
                // string. A value matching none of "Quarterly", "Semi-Weekly" or "Monthly"
                // produces no period tax line at all.
                string paymentFrequency = company.GetString("PaymentFrequency");

                decimal stateTax = dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "State Income Tax");
                // Each credit liability is negated, so a credit stored as a negative liability
                // becomes a positive amount; for example, a stored -200 Film Credit becomes 200.
                decimal cleanEnergyCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Clean Energy Credit");
                decimal filmCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Film Credit");
                decimal HQCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Headquarters Credit");
                decimal jobTaxCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Job Tax Credit");
                decimal qualityTaxCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Quality Jobs Tax Credit");
                decimal researchTaxCredit = -dataProvider.TotalLiability(companyId, "US-GA", "Withholding", "Research Tax Credit");
                // totalCredits sums all six credits, including any that are zero or negative and
                // are therefore not listed as totals below.
                decimal totalCredits = cleanEnergyCredit + filmCredit + HQCredit + jobTaxCredit + qualityTaxCredit + researchTaxCredit;
                // Pairs each credit's output label with its amount so the loop below can emit them
                // by name. Dictionary.Add throws on a duplicate key, so every label must stay
                // distinct.
                Dictionary<string, decimal> credits = new Dictionary<string, decimal>();
                credits.Add("Clean Energy Credit", cleanEnergyCredit);
                credits.Add("Film Credit", filmCredit);
                credits.Add("Headquarters Credit", HQCredit);
                credits.Add("Job Tax Credit", jobTaxCredit);
                credits.Add("Quality Jobs Tax Credit", qualityTaxCredit);
                credits.Add("Research Tax Credit", researchTaxCredit);

                decimal paymentsMade = dataProvider.TotalPaymentHistoryBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart, reportingPeriodEnd);

                // Semi-Weekly passes both this test and the later one, so it gets the quarter
                // total and also the three month liability totals.
                if (paymentFrequency == "Quarterly" || paymentFrequency == "Semi-Weekly")
                    galvadorTotals.Add(new GALVADORTotal("Georgia Income Tax Withheld This Quarter", stateTax, companyId, TotalType.CustomTotal));
                else if (paymentFrequency == "Monthly")
                {
                    // Month windows are cut from reportingPeriodStart. For a start of 1 January,
                    // month 1 runs from 1 to 31 January, and month 2 from 1 February to the day
                    // before 1 March. Month 3 runs from 1 March to reportingPeriodEnd.
                    galvadorTotals.Add(new GALVADORTotal("Month 1 Tax Withheld", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart, reportingPeriodStart.AddMonths(1).AddDays(-1)), companyId, TotalType.CustomTotal));
                    galvadorTotals.Add(new GALVADORTotal("Month 2 Tax Withheld", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart.AddMonths(1), reportingPeriodStart.AddMonths(2).AddDays(-1)), companyId, TotalType.CustomTotal));
                    galvadorTotals.Add(new GALVADORTotal("Month 3 Tax Withheld", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart.AddMonths(2), reportingPeriodEnd), companyId, TotalType.CustomTotal));
                }

                if (paymentFrequency == "Semi-Weekly")
                {
                    // These three queries use the same date windows as the Monthly branch, only
                    // under different labels.
                    galvadorTotals.Add(new GALVADORTotal("Total Tax Liability for First Month", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart, reportingPeriodStart.AddMonths(1).AddDays(-1)), companyId, TotalType.CustomTotal));
                    galvadorTotals.Add(new GALVADORTotal("Total Tax Liability for Second Month", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart.AddMonths(1), reportingPeriodStart.AddMonths(2).AddDays(-1)), companyId, TotalType.CustomTotal));
                    galvadorTotals.Add(new GALVADORTotal("Total Tax Liability for Third Month", dataProvider.TotalLiabilityBetweenDates(companyId, "US-GA", "Withholding", null, reportingPeriodStart.AddMonths(2), reportingPeriodEnd), companyId, TotalType.CustomTotal));
                }

                foreach (var credit in credits)
                {
                    // Only credits strictly greater than zero become totals; zero and negative
                    // credits still count in totalCredits.
                    if (credit.Value > 0M)
                    {
                        galvadorTotals.Add(new GALVADORTotal(credit.Key, credit.Value, companyId, TotalType.CustomTotal));
                    }
                }

                // This reports the payments dated within the reporting period, as summed above.
                galvadorTotals.Add(new GALVADORTotal("Withholding Payments Made", paymentsMade, companyId, TotalType.CustomTotal));
                // For example, tax 1000, payments 700 and credits 100 give 1000 - 700 - 100 = 200.
                // The result goes negative when payments plus credits exceed tax.
                galvadorTotals.Add(new GALVADORTotal("Total Amount Due", stateTax - paymentsMade - totalCredits, companyId, TotalType.CustomTotal));
                // The annual figures are employee column sums for "GA" with no dates passed.
                galvadorTotals.Add(new GALVADORTotal("Annual State Wages", dataProvider.TotalEmployeesForStateColumn(companyId, "GA", "AnnualStateWages"), companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Annual State Tax Withheld", dataProvider.TotalEmployeesForStateColumn(companyId, "GA", "AnnualStateTaxWithheld"), companyId, TotalType.CustomTotal));
            }

            return galvadorTotals;
        }
    }
}
