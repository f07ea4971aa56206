/*
 * Produces the per-company figures for a Delaware unemployment filing and checks each company's
 * payments against the amount due after its credit. The Supports methods accept only Filing or
 * FilingAndPayment submissions, the "Unemployment" type and "US-DE". For each company the data
 * provider lists for DE, GetTotals reads the employer, penalty, interest and credit liabilities.
 * It appends counts, wages including excess wages, the rate and the liability lines, all tagged
 * with the company ID. It then passes the total due, payments, additionalErrors and company name
 * to ValidationHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Builds the Delaware unemployment totals. It follows the Hawaii totaler without the
    /// employment and training parts.
    /// </summary>
    class DE_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Filing and FilingAndPayment return true; any other value goes to the default and returns
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            switch (submissionType)
            {
                case SubmissionType.Filing:
                case SubmissionType.FilingAndPayment:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Case-sensitive match on "Unemployment"; a null or differently spelled value returns
        /// false.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            switch (atlasType)
            {
                case "Unemployment":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Matches only the full "US-DE" code, not the two-letter "DE".
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-DE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fixed at 2, as in the Connecticut and District of Columbia totalers; the Massachusetts
        /// totaler returns 1.
        /// </summary>
        public int Priority
        {
            get { return 2; }
        }

        /// <summary>
        /// Returns a single list for all Delaware companies in provider order, with each entry
        /// tagged by company ID. If the provider lists no companies, the list is empty and
        /// ValidationHelper is never reached.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            // The full code is used for the liability and payment lookups. The two-letter code is
            // used for the company and employee counts.
            string jurisdiction = "US-DE";
            string state = "DE";
            // Grows by the same fixed sequence of entries for each company, so the per-company
            // entries stay contiguous.
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            // The loop order decides the order of companies in the result and in additionalErrors.
            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // The dictionary indexer throws on a missing key and the cast throws on a
                // non-string value.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                // Reported exactly as stored, with no rate parts taken out here.
                decimal taxRate = companyInfo.GetDecimal("SutaTaxRate");
                // Each of the four liability reads is its own provider call that differs only in
                // the category string.
                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                decimal penaltyLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                decimal interestLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                // The sign is flipped so that a negative stored credit total becomes a positive
                // amount to subtract.
                decimal Credit = -dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Credit");
                // For example, employer 800, penalty 10, interest 2 and credit 30 give 782.
                decimal totalLiability = employerLiability + penaltyLiability + interestLiability - Credit;
                // Read once for each company and compared only at the end of the loop body.
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

              
                // Counts employees on QuarterlySutaWages, the column that is summed again for
                // Total Wages Paid.
                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

                // The three monthly counts differ only in the column name and the TotalType.
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"),
                                	companyID,
                                    TotalType.EmployeeCount_12th1));

                totals.Add(new GALVADORTotal("Worked On 12th of Month 2",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"),
                                    companyID,
                                    TotalType.EmployeeCount_12th2));

                totals.Add(new GALVADORTotal("Worked On 12th of Month 3",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"),
                                    companyID,
                                    TotalType.EmployeeCount_12th3));

                // Sum over the same QuarterlySutaWages column that the employee count uses.
                totals.Add(new GALVADORTotal("Total Wages Paid",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                        companyID,
                                                        TotalType.GrossWages));

                // Excess wages come from their own column, QuarterlySutaExcessWages, and nothing
                // here derives them from gross or taxable wages.
                totals.Add(new GALVADORTotal("Excess Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"),
                                                        companyID,
                                                        TotalType.ExcessWages));

                // Read directly from QuarterlyTaxableWages rather than computed as gross minus
                // excess.
                totals.Add(new GALVADORTotal("Quarterly Taxable Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                        companyID,
                                                        TotalType.TaxableWages));

                totals.Add(new GALVADORTotal("Unemployment Tax Rate",
                                                        taxRate,
                                                        companyID,
                                                        TotalType.TaxRate));

                // Only the employer share is tagged TaxLiab; interest, penalty and the total are
                // NotAdded.
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability",
                                                        employerLiability,
                                                        companyID,
                                                        TotalType.TaxLiab));

                // Shows the sign-flipped credit, so a stored -30 appears here as 30. Entries are
                // appended in code order, so this line comes before interest and penalty, unlike
                // in the District of Columbia list.
                totals.Add(new GALVADORTotal("Credit",
                                                        Credit,
                                                        companyID,
                                                        TotalType.Credit));

                // Already included in totalLiability, and listed here only for display.
                totals.Add(new GALVADORTotal("Interest",
                                                        interestLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Penalty",
                                                        penaltyLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // If the stored credit total is positive, Credit becomes negative and this total
                // rises; for example, a stored 5 adds 5.
                totals.Add(new GALVADORTotal("Total Amount Due",
                                                        totalLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Any difference between payments and the total due is recorded in
                // additionalErrors for this company.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalLiability, paidAmount, additionalErrors, companyName);
            }

            // Any payment mismatch is left in additionalErrors rather than returned.
            return totals;
        }
    }
}
