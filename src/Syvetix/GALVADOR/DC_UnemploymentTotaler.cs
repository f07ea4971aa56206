/*
 * Produces the per-company figures for a District of Columbia unemployment filing and checks each
 * company's payments against the net amount due. The Supports methods accept only Filing or
 * FilingAndPayment submissions, the "Unemployment" type and "US-DC". For each company listed for
 * DC, GetTotals reads the employer, penalty, interest, admin assessment and credit liabilities
 * from the data provider. It appends a fixed sequence of labelled totals tagged with the company
 * ID, then passes the net amount, payments, additionalErrors and company name to ValidationHelper.
 * Unlike the Connecticut totaler, it has both a credit line and an extra charge that feeds the
 * total.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Builds the District of Columbia unemployment totals. The admin assessment is added to the
    /// amount due.
    /// </summary>
    class DC_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment return true; any other submission type returns false
        /// through the default.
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
        /// Exact, case-sensitive match on "Unemployment"; null or any other text returns false.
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
        /// Only "US-DC" matches; the two-letter "DC" used for company lookups would not.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-DC":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns 2, the same as the Connecticut and Delaware totalers.
        /// </summary>
        public int Priority
        {
            get { return 2; }
        }

        /// <summary>
        /// Builds one flat list for every DC company in provider order, each entry tagged with its
        /// company ID. With no companies it returns an empty list and makes no validation call.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            // Full code used for the liability and payment reads.
            string jurisdiction = "US-DC";
            // Two-letter code used for CompaniesForState and the employee count and sum calls.
            string state = "DC";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            // Each pass appends the same sequence of entries, so every company contributes the
            // same count of totals.
            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // Throws if the key is missing or the value is not a string; a stored null becomes
                // a null ID.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                decimal taxRate = companyInfo.GetDecimal("SutaTaxRate");
                // The five liability reads are separate provider calls that differ only in the
                // category string.
                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                decimal penaltyLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                decimal interestLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                // "Assesment" is spelled this way in the liability key and the label. Changing the
                // spelling would stop the lookup from matching.
                decimal adminAssesmentLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Admin Assesment");
                // The sign is flipped so that subtracting the credit below reduces the amount due.
                decimal Credit = -dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Credit");
                // For example, employer 600, penalty 0, admin assessment 12, interest 0 and credit
                // 20 give 592.
                decimal netTotalLiability = employerLiability +
                                                                penaltyLiability +
                                                                adminAssesmentLiability +
                                                                interestLiability -
                                                                Credit;

                // Used only for the payment check at the end of this company's pass.
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

                // Counts employees on the QuarterlySutaWages column, the same column that is
                // summed for Total Wages Paid.
                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

                // The three 12th-of-month counts differ only in the column name and the TotalType.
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

                // Sums the column with TotalEmployeesForStateColumn, whereas the lines above count
                // employees on the columns they name.
                totals.Add(new GALVADORTotal("Total Wages Paid",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                        companyID,
                                                        TotalType.GrossWages));

                totals.Add(new GALVADORTotal("Quarterly Taxable Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                        companyID,
                                                        TotalType.TaxableWages));

                // Reported as stored, with no part of the rate taken out.
                totals.Add(new GALVADORTotal("Unemployment Tax Rate",
                                                        taxRate,
                                                        companyID,
                                                        TotalType.TaxRate));

                // Only the employer share carries TaxLiab; the other parts of the amount due are
                // added as NotAdded or Credit entries.
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability",
                                                        employerLiability,
                                                        companyID,
                                                        TotalType.TaxLiab));

                // Tagged NotAdded but still included in netTotalLiability, so it reaches both
                // Total Amount Due and the payment check.
                totals.Add(new GALVADORTotal("Admin Assesment",
                                                        adminAssesmentLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Interest",
                                                        interestLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Penalty",
                                                        penaltyLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Shows the sign-flipped value, so a stored -20 appears here as 20 with
                // TotalType.Credit.
                totals.Add(new GALVADORTotal("Credit",
                                                        Credit,
                                                        companyID,
                                                        TotalType.Credit));

                // The direction depends on the stored sign: a stored credit of +5 makes Credit -5,
                // and subtracting it raises the total by 5.
                totals.Add(new GALVADORTotal("Total Amount Due",
                                                        netTotalLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // The check uses the net total, meaning after the credit is subtracted.
                ValidationHelper.ValidatePaymentsEqualLiabilities(netTotalLiability, paidAmount, additionalErrors, companyName);
            }
           
            // Mismatch errors are reported only through additionalErrors, not in this list.
            return totals;
        }
    }
}
