/*
 * Builds and checks Missouri withholding totals. For each company with employees in "MO", it reads
 * tax, compensation deduction, prior credit, penalty and interest liabilities, plus payments
 * inside the reporting period. From these it derives a balance due, a total due and a net
 * liability, and emits totals tagged with distinct TotalType roles. After each company's totals,
 * it runs a payments-versus-liability check that records findings in additionalErrors under the
 * company's name.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;



    public class MO_WithholdingTotaler : IEFPTotaler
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
            // Exact, case-sensitive match on "US-MO".
            return (jurisdiction == "US-MO");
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

            // The bare abbreviation drives the company and employee queries; with the "US-" prefix
            // it drives the liability and payment queries.
            string stateAbbr = "MO";
            string missouriJurisdiction = "US-"+stateAbbr;

            // Get Companies that have employees in this state
            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState(stateAbbr);
            foreach (Dictionary<string, object> company in companies)
            {
                // The company ID tags every total, and the name labels any validation errors for
                // this company.
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                int numberOfEmployees = dataProvider.CountEmployeesForStateColumn(companyId, stateAbbr, "QuarterlyStateWages");
                decimal stateTaxWithheld = dataProvider.TotalLiability(companyId, missouriJurisdiction, "Withholding", "State Income Tax");
                // The deduction and the credit are stored as liabilities and negated here, so both
                // enter the formulas below as positive reductions.
                decimal compensationDeduction = -dataProvider.TotalLiability(companyId, missouriJurisdiction, "Withholding", "Timely Compensation Deduction");
                decimal previousCredit = -dataProvider.TotalLiability(companyId, missouriJurisdiction, "Withholding", "Credit");
                decimal previousPayments = dataProvider.TotalPaymentHistoryBetweenDates(companyId, missouriJurisdiction, "Withholding", null, reportingPeriodStart, reportingPeriodEnd);
                // For example, tax 1000, deduction 20, credit 30 and payments 900 give a balance
                // due of 50. Adding penalty 5 and interest 2 makes totalAmountDue 57.
                decimal balanceDue = stateTaxWithheld - compensationDeduction - previousCredit - previousPayments;
                decimal penalty = dataProvider.TotalLiability(companyId, missouriJurisdiction, "Withholding", "Penalty");
                decimal interest = dataProvider.TotalLiability(companyId, missouriJurisdiction, "Withholding", "Interest");
                decimal totalAmountDue = balanceDue + penalty + interest;
                // Net liability leaves payments out. With the same numbers it is 1000 - 20 - 30 +
                // 5 + 2 = 957, which the check below compares with payments of 900.
                decimal netTaxLiability = stateTaxWithheld - compensationDeduction - previousCredit + penalty + interest;

                // This is the only total here built without a TotalType.
                galvadorTotals.Add(new GALVADORTotal("Total Employees", numberOfEmployees, companyId));                
                // Each amount is paired with its own TotalType (GrossSecond, AmountDue,
                // AmountDueSecond, Penalty, Interest, AmountDueTotal), so a change to one line
                // must keep that pairing intact.
                galvadorTotals.Add(new GALVADORTotal("Withholding This Period", stateTaxWithheld, companyId, TotalType.GrossSecond));
                galvadorTotals.Add(new GALVADORTotal("Compensation Deduction", compensationDeduction, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Previous Overpayment Credit", previousCredit, companyId, TotalType.AmountDue));                
                galvadorTotals.Add(new GALVADORTotal("Previous Payments Made", previousPayments, companyId, TotalType.AmountDueSecond));
                galvadorTotals.Add(new GALVADORTotal("Balance Due", balanceDue, companyId, TotalType.CustomTotal));                
                galvadorTotals.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.Penalty));
                galvadorTotals.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.Interest));


                galvadorTotals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyId, TotalType.AmountDueTotal));

                // Payments should equal net tax liability
                ValidationHelper.ValidatePaymentsEqualLiabilities(netTaxLiability, previousPayments, additionalErrors, companyName);
            }

            return galvadorTotals;
        }
    }
}
