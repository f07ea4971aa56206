/*
 * Produces Colorado withholding totals for each company that the data provider returns for state
 * "CO". For each company it reads liability amounts by category and sums the payments dated inside
 * the reporting period. It then appends a fixed block of labelled totals tagged with that
 * company's ID. No state carries over between companies, so the result is one block per company,
 * and it is empty when no companies come back.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class CO_WithholdingTotaler : IEFPTotaler
    {

        /// <summary>
        /// Returns true only for Filing and FilingAndPayment; every other submission type returns
        /// false.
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
            // Uses plain string equality, so the match is ordinal and case-sensitive:
            // "withholding" is rejected.
            return (atlasType == "Withholding");
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Matches only the exact code "US-CO".
            return (jurisdiction == "US-CO");
        }

        public int Priority
        {
            get
            {
                return 1; // This is a default implementation. It will be overridden if there is a higher priority custom totaler
            }
        }

        /// <summary>
        /// The company ID cast below throws KeyNotFoundException if a company record lacks
        /// "CompanyID", and InvalidCastException if the value is not a string.
        /// </summary>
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

            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState("CO");
            foreach (Dictionary<string, object> company in companies)
            {
                // Does data imply this company has withholding?
                string companyId = (string)company["CompanyID"];

                // Liabilities are totalled by category name. Penalty and interest are read here
                // because both feed the "Additional balance paid" total below.
                decimal incomeTax = dataProvider.TotalLiability(companyId, "US-CO", "Withholding", "State Income Tax");
                decimal paymentsMade = 0;
                decimal penalty = dataProvider.TotalLiability(companyId, "US-CO", "Withholding", "Penalty");
                decimal interest = dataProvider.TotalLiability(companyId, "US-CO", "Withholding", "Interest");

                galvadorTotals.Add(new GALVADORTotal("Colorado Income Tax Withheld This Period", incomeTax, companyId, TotalType.CustomTotal));

                // Only payments dated between reportingPeriodStart and reportingPeriodEnd are
                // summed; null is passed as the fourth filter argument.
                paymentsMade = dataProvider.TotalPaymentHistoryBetweenDates(companyId, "US-CO", "Withholding", null, reportingPeriodStart, reportingPeriodEnd);
                galvadorTotals.Add(new GALVADORTotal("Payments made", paymentsMade, companyId, TotalType.CustomTotal));

                // Exactly one of the two totals is emitted. With tax 500 and payments 650 it adds
                // an overpayment of 150. With payments equal to tax (500 and 500) it takes the
                // else path and adds a Balance Due of 0.
                if (paymentsMade > incomeTax)
                {
                    galvadorTotals.Add(new GALVADORTotal("OverPayment (current year only)", paymentsMade - incomeTax, companyId, TotalType.CustomTotal));
                }
                else
                {
                    galvadorTotals.Add(new GALVADORTotal("Balance Due", incomeTax - paymentsMade, companyId, TotalType.CustomTotal));
                }

                galvadorTotals.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.CustomTotal));
                // This figure has no branch around it, so it can go negative. For example, tax
                // 500, payments 650, interest 10 and penalty 5 give 500 - 650 + 10 + 5 = -135.
                galvadorTotals.Add(new GALVADORTotal("Additional balance paid", incomeTax - paymentsMade + interest + penalty, companyId, TotalType.CustomTotal));
                // The annual wage and annual tax figures are sums of employee state columns for
                // "CO" with no dates passed, not liability totals.
                galvadorTotals.Add(new GALVADORTotal("Annual State Wages", dataProvider.TotalEmployeesForStateColumn(companyId, "CO", "AnnualStateWages"), companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Annual State Tax Withheld", dataProvider.TotalEmployeesForStateColumn(companyId, "CO", "AnnualStateTaxWithheld"), companyId, TotalType.CustomTotal));
            }

            return galvadorTotals;
        }
    }
}
