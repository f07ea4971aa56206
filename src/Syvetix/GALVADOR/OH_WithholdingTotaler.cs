/*
 * Builds Ohio withholding totals. It overwrites eFiling.DefaultFrequency with a frequency derived
 * from the reporting dates. Then, for each "OH" company, it reports tax withheld, payments inside
 * the reporting period, a balance due net of the credit, and the credit itself. A refund line is
 * added when that balance is negative, followed by two annual wage figures.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    public class OH_WithholdingTotaler : IEFPTotaler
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
            // Exact, case-sensitive match on "US-OH".
            return (jurisdiction == "US-OH");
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

            // Computed once before the loop and not read again in this method; the caller sees the
            // new value on eFiling.
            eFiling.DefaultFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);

            IEnumerable<Dictionary<string, object>> companies = dataProvider.CompaniesForState("OH");
            foreach (Dictionary<string, object> company in companies)
            {
                // Does data imply this company has withholding?
                string companyId = (string)company["CompanyID"];

                decimal incomeTax = dataProvider.TotalLiability(companyId, "US-OH", "Withholding", "State Income Tax");
                decimal previousPayments = dataProvider.TotalPaymentHistoryBetweenDates(companyId, "US-OH", "Withholding", null, reportingPeriodStart, reportingPeriodEnd);
                // The credit liability is negated, so it is subtracted below as a positive amount.
                decimal specialPayments = -dataProvider.TotalLiability(companyId, "US-OH", "Withholding", "Credit");

                galvadorTotals.Add(new GALVADORTotal("Ohio Income Tax Withheld", incomeTax, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Previous Payments", previousPayments, companyId, TotalType.CustomTotal));
                // Balance Due includes the credit, as does the refund test below.
                galvadorTotals.Add(new GALVADORTotal("Balance Due", incomeTax - previousPayments - specialPayments, companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Credit", specialPayments, companyId, TotalType.CustomTotal));

                // For example, tax 1000, payments 1200 and credit 50 give a balance of -250, so a
                // Refund of 250 is added while Balance Due stays at -250. A balance of exactly 0
                // adds no refund.
                if (((incomeTax - previousPayments) - specialPayments) < 0)
                {
                    galvadorTotals.Add(new GALVADORTotal("Refund", ((incomeTax - previousPayments - specialPayments) * -1), companyId, TotalType.CustomTotal));
                }

                // The annual figures are employee column sums for "OH" with no dates passed.
                galvadorTotals.Add(new GALVADORTotal("Annual State Wages", dataProvider.TotalEmployeesForStateColumn(companyId, "OH", "AnnualStateWages"), companyId, TotalType.CustomTotal));
                galvadorTotals.Add(new GALVADORTotal("Annual State Tax Withheld", dataProvider.TotalEmployeesForStateColumn(companyId, "OH", "AnnualStateTaxWithheld"), companyId, TotalType.CustomTotal));
            }

            return galvadorTotals;
        }
    }
}
