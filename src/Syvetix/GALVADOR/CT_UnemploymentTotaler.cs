/*
 * Produces the per-company figures for a Connecticut unemployment filing and checks each company's
 * payments against what it owes. The three Supports methods answer true only for Filing or
 * FilingAndPayment submissions, the "Unemployment" type and jurisdiction "US-CT". GetTotals walks
 * the companies the data provider lists for CT and reads their liabilities and payments through
 * the provider. For each company it appends a fixed sequence of labelled totals tagged with the
 * company ID. It then passes the employer, penalty and interest sum, the payments,
 * additionalErrors and the company name to ValidationHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Builds the Connecticut unemployment totals. There is no credit line, and the late filing fee
    /// is kept apart from the total.
    /// </summary>
    class CT_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment return true; every other submission type falls to the
        /// default and returns false.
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
        /// Matches only the exact, case-sensitive string "Unemployment"; a null or differently
        /// cased value reaches the default and returns false.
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
        /// Only the full code "US-CT" matches, so the two-letter "CT" that GetTotals uses for its
        /// company lookups would return false here.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-CT":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fixed at 2, the same value as the Delaware and District of Columbia totalers and above
        /// the 1 returned by the Massachusetts one.
        /// </summary>
        public int Priority
        {
            get { return 2; }
        }

        /// <summary>
        /// Returns one flat list for all Connecticut companies, in the order the provider returns
        /// them, with every entry carrying its company ID. When no companies are listed, the list
        /// is empty and ValidationHelper is never called.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            // The US-prefixed code is what TotalLiability and TotalPaymentHistory receive.
            string jurisdiction = "US-CT";
            // The bare code is what CompaniesForState and the employee count and sum calls
            // receive.
            string state = "CT";

            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // The dictionary indexer throws if the key is missing, and the cast throws if the
                // value is not a string; a null value passes through as null.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                // The stored rate is reported unchanged, because nothing is subtracted from it
                // here as the Massachusetts totaler does.
                decimal taxRate = companyInfo.GetDecimal("SutaTaxRate");
                // The liability reads are separate provider calls that differ only in the category
                // string passed last.
                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                decimal penaltyLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                decimal interestLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                // The late filing fee is shown on its own line but is never added to
                // totalLiability. So it is not part of the amount checked against payments.
                decimal lateFee = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Late Filing Penalty");
                // For example, employer 500, penalty 10 and interest 3 give 513, whatever the late
                // fee is.
                decimal totalLiability = employerLiability + penaltyLiability + interestLiability;

                // Read before any totals are added and used only in the payment check at the end
                // of the loop body.
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

                // The employee count uses QuarterlySutaWages, the same column that is summed for
                // Total Wages Paid further down.
                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

                // The three Worked On 12th totals differ only in the column name and the
                // TotalType, one for each of Month 1, 2 and 3.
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

                // Uses TotalEmployeesForStateColumn, which sums the column, where the count lines
                // above use CountEmployeesForStateColumn on the same column.
                totals.Add(new GALVADORTotal("Total Wages Paid",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                        companyID,
                                                        TotalType.GrossWages));

                totals.Add(new GALVADORTotal("Quarterly Taxable Wages",
                                                         dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                         companyID,
                                                         TotalType.TaxableWages));

                totals.Add(new GALVADORTotal("Unemployment Tax Rate",
                                                        taxRate,
                                                        companyID,
                                                        TotalType.TaxRate));

                // Only the employer part is tagged TaxLiab; the fee, interest and penalty that
                // follow are all tagged NotAdded.
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability",
                                                        employerLiability,
                                                        companyID,
                                                        TotalType.TaxLiab));

                // The fee line appears only when the fee is positive. When it is zero or negative,
                // the list has one fewer entry than usual.
                if (lateFee > 0)
                {
                    totals.Add(new GALVADORTotal("Late Filing Fee",
                                                              lateFee,
                                                              companyID,
                                                              TotalType.NotAdded));
                }

                // Interest and penalty are listed on their own even though both are already inside
                // totalLiability.
                totals.Add(new GALVADORTotal("Interest",
                                                        interestLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Penalty",
                                                        penaltyLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Carries the same value that the payment check below receives, so the amount
                // shown as due and the amount checked are always equal.
                totals.Add(new GALVADORTotal("Total Amount Due",
                                                      totalLiability,
                                                       companyID,
                                                       TotalType.NotAdded));

                // The payment check uses the total that leaves out the late filing fee.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalLiability, paidAmount, additionalErrors, companyName);
            }
            // Payment mismatches are not part of the returned list; they travel only through
            // additionalErrors.
            return totals;
        }
    }
}
