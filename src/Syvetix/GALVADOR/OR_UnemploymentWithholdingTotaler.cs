/*
 * Produces the Oregon combined unemployment and withholding summary for each company in state OR.
 * For every company it reads rates from company data and parameters, section liabilities and
 * payment history keyed by jurisdiction US-OR, and wage, count and hour totals from employee state
 * columns, then appends labelled totals section by section. The per-section liabilities and
 * payments are also summed into grand totals. These feed the final Total Payment Due line and a
 * payments-versus-liabilities check that may add entries to the caller's additionalErrors list. No
 * state is kept between calls, and each call builds a fresh list.
 */
namespace Syvetix.GALVADOR
{
    using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Builds the Oregon combined unemployment and withholding summary, with sections for
    /// unemployment insurance, state withholding, two transit districts and the workers benefit
    /// fund.
    /// </summary>
    internal class OR_UnemploymentWithholdingTotaler : IEFPTotaler
    {
        /// <summary>
        /// Accepts only the Filing and FilingAndPayment submission types; every other value returns
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        /// <summary>
        /// Matches only the exact string "Unemployment-Withholding", since C# string equality is
        /// ordinal and case-sensitive.
        /// </summary>
        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Unemployment-Withholding";

        /// <summary>
        /// Exact comparison, so "US-OR" matches but "OR" or "us-or" does not.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-OR";

        public int Priority => 1;
        /// <summary>
        /// Returns one block of totals per company; eFiling, the period dates, totalsFromCreator
        /// and sourceWorkspaceType are not read here, so the figures depend only on what
        /// dataProvider returns.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // Two key forms are needed: the prefixed jurisdiction for liability and
            // payment-history lookups, and the bare state code for company and employee-column
            // lookups.
            var jurisdiction = "US-OR";
            var state = "OR";
            var totals = new List<GALVADORTotal>();

            // Each company's totals are appended to the same list and tagged with its companyID,
            // so output order follows the order CompaniesForState yields; with no companies the
            // result is an empty list and no validation runs.
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                // The direct casts require these entries to hold strings; a value of another type
                // throws InvalidCastException.
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                // Used only for the displayed tax rate; the tax amounts come already computed from
                // liability records, so a rate here changes no dollar figure.
                var companySutaRate = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                // These rates are read from parameters, not from the company, so they are the same
                // for every company in the loop and are only displayed.
                var wbfRate = dataProvider.GetEParameterDecimal("WBFAssessmentRate");
                var triMetTransitTaxRate = dataProvider.GetEParameterDecimal("TriMetTransitTaxRate");
                var laneTransitTaxRate = dataProvider.GetEParameterDecimal("LaneTransitTaxRate");

                // Six unemployment sub-types are read separately so each can appear in its own
                // section and still be summed into the grand total.
                var sutaLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                var penalty = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                var interest = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                var wbfLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Workers Benefit Fund");
                var triMetLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "TriMet Transit District");
                var laneLiabiltiy = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Lane Transit District");
                // Withholding comes from employee column totals while the other components come
                // from liability records, so the two sources are combined in the grand total.
                var stateWithholdingTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld");

                var sutaPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Employer");
                var triMetPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "TriMet Transit District");
                var laneTransitPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Lane Transit District");
                var wbfPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Workers Benefit Fund");
                var penaltyPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Penalty");
                var interestPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Interest");
                // Withholding payments are read with a null sub-type, unlike the six unemployment
                // reads above that each name one.
                var stateWithholdingPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Withholding", null);

                // The grand liability sums every section, so each section's due amount is part of
                // this total and its pre-payments are part of the payment total below.
                var totalSutaLiability = sutaLiability + penalty + interest + stateWithholdingTaxWithheld + triMetLiability + laneLiabiltiy + wbfLiability;
                // The same seven components as the liability, paired term for term, so Total
                // Payment Due equals the sum of the section balances.
                var totalSutaPaymentsMade = wbfPaymentsMade + laneTransitPaymentsMade + triMetPaymentsMade + stateWithholdingPaymentsMade + sutaPaymentsMade + penaltyPaymentsMade + interestPaymentsMade;

                //Unemployment Insurance Section Begins

                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.Employees));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                // Subject, excess and taxable wages are separate employee columns summed as
                // stored; nothing here checks that taxable equals subject minus excess.
                totals.Add(new GALVADORTotal("Unemployment Insurance Subject Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.GrossWages));
                totals.Add(new GALVADORTotal("Unemployment Insurance Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.NonTaxableWages));
                totals.Add(new GALVADORTotal("Unemployment Insurance Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                totals.Add(new GALVADORTotal("Unemployment Insurance Tax Rate", companySutaRate, companyID, TotalType.TaxRate));
                // Only the employer amount is shown as the tax; penalty and interest get their own
                // line and are added back into the section's total due.
                totals.Add(new GALVADORTotal("Unemployment Insurance Tax", sutaLiability, companyID, TotalType.TaxDue));
                // Penalty and interest payments are counted with the insurance pre-payments, which
                // matches their inclusion in the insurance tax due below.
                totals.Add(new GALVADORTotal("Unemployment Insurance Pre-Payments", sutaPaymentsMade + penaltyPaymentsMade + interestPaymentsMade, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Unemployment Insurance Penalty and Interest", penalty + interest, companyID, TotalType._NotSet));
                // Example: tax 1000, penalty 20, interest 5 and pre-payments 600 + 20 + 0 give
                // 1025 - 620 = 405; the result goes negative when payments exceed the charges.
                totals.Add(new GALVADORTotal("Unemployment Insurance Total Tax Due", sutaLiability + penalty + interest - sutaPaymentsMade - penaltyPaymentsMade - interestPaymentsMade, companyID, TotalType._NotSet));


                //State Withholding Section

                totals.Add(new GALVADORTotal("State Withholding Subject Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages"), companyID, TotalType.QuarterlyStateWages));
                totals.Add(new GALVADORTotal("State Withholding Tax", stateWithholdingTaxWithheld, companyID, TotalType.QuarterlyStateTaxWithheld));
                totals.Add(new GALVADORTotal("State Withholding Pre-Payments", stateWithholdingPaymentsMade, companyID, TotalType.OR_StateWithholdingPrePaymentsMade));
                // Each section's due line is its liability minus its own pre-payments, so an
                // overpaid section shows a negative amount rather than zero.
                totals.Add(new GALVADORTotal("State Withholding Total Tax Due", stateWithholdingTaxWithheld - stateWithholdingPaymentsMade, companyID, TotalType._NotSet));

                //TriMet Transit District Section

                totals.Add(new GALVADORTotal("TriMet Transit District Wages", dataProvider.TotalSubjectWages(companyID, jurisdiction, "Unemployment", "TriMet Transit District"), companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("TriMet Transit District Tax Rate", triMetTransitTaxRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("TriMet Transit District Liability", triMetLiability, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("TriMet Transit District Pre-Payments", triMetPaymentsMade, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("TriMet Transit District Total Tax Due", triMetLiability - triMetPaymentsMade, companyID, TotalType._NotSet));

                //Lane Transit District Section

                totals.Add(new GALVADORTotal("Lane Transit District Wages", dataProvider.TotalSubjectWages(companyID, jurisdiction, "Unemployment", "Lane Transit District"), companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Lane Transit District Tax Rate", laneTransitTaxRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Lane Transit District Liability", laneLiabiltiy, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Lane Transit District Pre-Payments", laneTransitPaymentsMade, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Lane Transit District Total Tax Due", laneLiabiltiy - laneTransitPaymentsMade, companyID, TotalType._NotSet));


                //Workers Benefit Section

                totals.Add(new GALVADORTotal("Hours Worked", (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "HoursWorked"), companyID, TotalType.OR_HoursWorked));
                totals.Add(new GALVADORTotal("Workers Benefit Fund Assessment Tax Rate", wbfRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Workers Benefit Fund Assessment Liability", wbfLiability, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Workers Benefit Fund Pre-Payments", wbfPaymentsMade, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Workers Benefit Fund Total Assessment Due", wbfLiability - wbfPaymentsMade, companyID, TotalType._NotSet));

                //Final Entries

                totals.Add(new GALVADORTotal("Total Payment Due", totalSutaLiability - totalSutaPaymentsMade, companyID, TotalType._NotSet));

                // The check compares the grand totals only, so a shortfall in one section can be
                // hidden by an overpayment in another.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalSutaLiability, totalSutaPaymentsMade, additionalErrors, companyName);
            }

            // Holds totals for every company processed; validation messages go to
            // additionalErrors, not into this list.
            return totals;
        }
    }
}
