/*
 * Two totalers build unemployment summaries, one for Minnesota and one for Michigan, each matched
 * by submission type, the "Unemployment" type string and its own jurisdiction. Both loop over the
 * companies for their state, read headcounts and wages from employee state columns, and read
 * liabilities and payment history by jurisdiction and category. Each may subtract an assessment
 * rate from the company's SUTA rate for display when a boolean parameter says it is included. Each
 * appends labelled totals tagged with the company ID, then passes its total due and the
 * "Unemployment" payments to ValidationHelper, which may add entries to the shared
 * additionalErrors list. The Minnesota version also folds prior underpayments and account credit
 * into the total and adds an information notice per company.
 */
namespace Syvetix.GALVADOR
{
    using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Builds the Minnesota unemployment summary, adding a rounding notice and checking payments
    /// against the total due for each company.
    /// </summary>
    internal class MN_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment are accepted, the same set as the Michigan class below.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        /// <summary>
        /// Shares the "Unemployment" type with the Michigan class; only the jurisdiction check
        /// separates the two.
        /// </summary>
        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Unemployment";

        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-MN";

        public int Priority => 1;
        /// <summary>
        /// Reads dataProvider and writes to additionalErrors only; eFiling, the period dates,
        /// totalsFromCreator and sourceWorkspaceType go unused, and an empty company list yields an
        /// empty result with no notices.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The prefixed jurisdiction keys liability and payment lookups, while the bare state
            // code keys company and employee-column lookups.
            var jurisdiction = "US-MN";
            var state = "MN";
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                // The company rate feeds only the displayed rate line; no amount below is computed
                // from it.
                var companyRateBase = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                // Both rates are parameters read with the same key for every company and are
                // displayed as read, without adjustment.
                var wfRate = dataProvider.GetEParameterDecimal("WorkforceEnhancementRate");
                var addAssessmentRate = dataProvider.GetEParameterDecimal("AdditionalAssessmentRate");
                // When the company's SUTA rate already includes the workforce fee, that fee is
                // removed so it is not shown twice; for example, a rate of 0.0125 with a fee of
                // 0.001 is displayed as 0.0115.
                var isWFRateIncludedInSutaRate = dataProvider.GetEParameterBoolean("IsWFRateIncludedInSutaRate");
                // Starts as the stored rate so that, when the parameter is false, the rate is
                // shown unchanged.
                var companyRate = companyRateBase;
                if (isWFRateIncludedInSutaRate)
                {
                    companyRate = companyRateBase - wfRate;
                }
                var sutaLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                var wfLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Workforce Enhancement Fee");
                var addAssessmentLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Additional Assessment");
                var penalty = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                var interest = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                // Although read from payment history, this amount is treated as a charge: it is
                // added to the total due and shown as Amount Due On Prior Quarters.
                var previousUnderpayment = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Previous Underpayment", null);
                // The negation turns stored "Credit" payment history into a positive credit, which
                // is then subtracted from the amount due.
                var prepayment = -dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Credit", null);
                // Prior underpayment is added and credit subtracted, so a credit larger than the
                // charges gives a negative total.
                var totalDue = sutaLiability + wfLiability + penalty + interest + addAssessmentLiability + previousUnderpayment - prepayment;
                // Only "Unemployment" payments are compared; "Previous Underpayment" and "Credit"
                // history is kept out of this sum.
                var totalPayments = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", null);
                // The headcount uses the QuarterlySutaWages column, the same column summed for
                // gross wages a few lines below.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.Employees));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                totals.Add(new GALVADORTotal("Total Gross Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.GrossWages));
                // The excess-wage column is reported under the NonTaxableWages total type.
                totals.Add(new GALVADORTotal("Non-Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.NonTaxableWages));
                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                // Shows the adjusted rate, which differs from the stored company rate only when
                // the workforce fee is included.
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", companyRate, companyID, TotalType.TaxRate));
                totals.Add(new GALVADORTotal("Unemployment Tax Due", sutaLiability, companyID, TotalType.TaxDue));
                totals.Add(new GALVADORTotal("Workforce Enhancement Assessment Rate", wfRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Workforce Enhancement Fee Due", wfLiability, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Additional Assessment Rate", addAssessmentRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Additional Assessment Due", addAssessmentLiability, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, TotalType.Interest));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, TotalType.Penalty));
                totals.Add(new GALVADORTotal("Amount Due On Prior Quarters", previousUnderpayment, companyID, TotalType.MN_Unemployment_AmountDueOnPriorQuarters));
                // Shown as the positive credit produced by the negation, so it matches the amount
                // subtracted from the total.
                totals.Add(new GALVADORTotal("Available Credit On Account", prepayment, companyID, TotalType.MN_Unemployment_AvailableCreditOnAccount));
                // Example: tax 500, fee 10, penalty 0, interest 0, additional assessment 5, prior
                // underpayment 20 and a stored credit of -30 give 500 + 10 + 0 + 0 + 5 + 20 - 30 =
                // 505.
                totals.Add(new GALVADORTotal("Total Amount Due", totalDue, companyID, TotalType.TotalTax));

                // An informational note is added for every company on each run, whatever the
                // figures are.
                additionalErrors.Add(new GALVADORError("Minnesota rounds wage totals upon submission, which is reflected in the summary above.", GALVADORErrorType.Level1, GALVADORErrorSeverity.Information, companyID, null, companyName));
                // Validation compares the net total, after credit and prior underpayment, with the
                // Unemployment payments, so a company that used its credit is checked against the
                // reduced amount.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalDue, totalPayments, additionalErrors, companyName);
            }

            // Holds the totals of all Minnesota companies; the notices and validation messages are
            // in additionalErrors.
            return totals;
        }
    }

    /// <summary>
    /// Builds the Michigan unemployment summary, with the UI tax, obligation assessment and prior
    /// balance added together.
    /// </summary>
    internal class MI_UnemploymentTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment;

        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "Unemployment";

        /// <summary>
        /// Exact match on "US-MI", which keeps this class apart from the Minnesota one sharing the
        /// same type string.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction == "US-MI";

        public int Priority => 1;
        /// <summary>
        /// Follows the Minnesota flow with fewer components: no penalty, interest, credit or notice
        /// enters the total.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var jurisdiction = "US-MI";
            var state = "MI";
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.CompaniesForState(state))
            {
                string companyID = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];
                // As in the Minnesota class, used only for the displayed UI rate line.
                var companyRateBase = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                var oaRate = dataProvider.GetEParameterDecimal("ObligationAssessmentRate");
                // When this parameter is false the stored rate is shown as is.
                var isOBRateIncludedInSutaRate = dataProvider.GetEParameterBoolean("IsObligationRateIncludedInSutaTaxRate");
                var companyRate = companyRateBase;
                if (isOBRateIncludedInSutaRate)
                {
                    // When the obligation assessment is included in the SUTA rate, it is
                    // subtracted so the displayed UI rate excludes it.
                    companyRate = companyRateBase - oaRate;
                }
                var sutaLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                var oaLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Obligation Assessment");
                // Prior balance is read as a liability here, not from payment history as the
                // Minnesota totaler reads it.
                var priorBalance = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Previous Underpayment");
                // Example: UI tax 800, assessment 40 and prior balance 60 give 900, the figure
                // both shown and validated.
                var totalPaymentDue = sutaLiability + oaLiability + priorBalance;
                // Passes null for the sub-type, unlike the liability reads above that each name
                // one.
                var totalPaymentsMade = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", null);
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.Employees));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"), companyID, TotalType.WorkedOn12th1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"), companyID, TotalType.WorkedOn12th2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"), companyID, TotalType.WorkedOn12th3));
                totals.Add(new GALVADORTotal("Total Gross Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"), companyID, TotalType.GrossWages));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"), companyID, TotalType.NonTaxableWages));
                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"), companyID, TotalType.TaxableWages));
                totals.Add(new GALVADORTotal("UI Tax Rate", companyRate, companyID, TotalType.TaxRate));
                totals.Add(new GALVADORTotal("UI Tax Due", sutaLiability, companyID, TotalType.TaxDue));
                // The displayed assessment rate is the raw parameter, while the UI rate above may
                // have had it subtracted.
                totals.Add(new GALVADORTotal("Obligation Assessment Rate", oaRate, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Obligation Assessment Due", oaLiability, companyID, TotalType._NotSet));
                // Excludes the prior balance, which appears only in Total Payment Due.
                totals.Add(new GALVADORTotal("Total UI/OA Amount Due", sutaLiability + oaLiability, companyID, TotalType._NotSet));
                totals.Add(new GALVADORTotal("Prior Balance", priorBalance, companyID, TotalType.MI_Unemployment_PriorBalance));
                totals.Add(new GALVADORTotal("Total Payment Due", totalPaymentDue, companyID, TotalType.MI_Unemployment_TotalPaymentDue));
                // Payments are checked against totalPaymentDue, which includes the prior balance,
                // not against the UI/OA subtotal.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalPaymentDue, totalPaymentsMade, additionalErrors, companyName);
            }

            // Returns every Michigan company's totals in the order CompaniesForState yields.
            return totals;
        }
    }
}
