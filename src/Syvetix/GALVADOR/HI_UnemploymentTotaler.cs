/*
 * Builds the Hawaii unemployment filing totals. The support checks accept only filing submissions,
 * the "Unemployment" type and the exact code "US-HI". GetTotals then walks every company the data
 * provider returns for state "HI". For each company it reads category liabilities, the payment
 * history and two employment-and-training parameters, derives the rate, net and total amounts, and
 * appends a fixed sequence of labelled GALVADORTotal entries tagged with the company ID. After
 * each company's entries it passes that company's total liability and paid amount to
 * ValidationHelper along with the caller's additionalErrors list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Implements IEFPTotaler for one jurisdiction; the class has no fields, and every member
    /// except GetTotals returns a constant answer.
    /// </summary>
    class HI_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Accepts Filing and FilingAndPayment; every other SubmissionType value falls to default
        /// and returns false.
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
        /// Matching is an exact, case-sensitive string comparison, so "unemployment" or a null
        /// value falls to default and returns false.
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
        /// Only the literal "US-HI" matches; the default totaler's broader "US-" check also accepts
        /// this code.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-HI":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fixed value 2, between the Pennsylvania totaler's 1 and the default totaler's 3.
        /// </summary>
        public int Priority
        {
            get { return 2; }
        }

        /// <summary>
        /// Jurisdiction and state are fixed strings rather than read from eFiling, so this method
        /// produces Hawaii totals whatever filing is passed.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            string jurisdiction = "US-HI";
            string state = "HI";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // The indexer throws KeyNotFoundException if a key is absent, and the cast throws
                // if the value is not a string, so each company row must carry string CompanyID
                // and CompanyName values.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                decimal taxRate = companyInfo.GetDecimal("SutaTaxRate");
                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                decimal penaltyLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                decimal interestLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                // The Credit category total is negated: a category total of -50 gives Credit 50,
                // which is then subtracted in the net and total amounts below.
                decimal Credit = -dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Credit");
                decimal employmentTraningLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employment Training");
                // Both employment-and-training parameters are read inside the loop, once per
                // company.
                decimal empAndTrainRate = dataProvider.GetEParameterDecimal("EmploymentAndTrainingRate");
                bool INCLUDE_EandT = dataProvider.GetEParameterBoolean("IsEmploymentAndTrainingRateIncludedInSutaTaxRate");
                // Example: employer 1,000 and Credit 50 give net tax due 950; adding penalty 20,
                // interest 10 and employment training 30 makes the total liability 1,010.
                decimal netTaxDue = employerLiability - Credit;
                decimal totalLiability = employerLiability + penaltyLiability + interestLiability + employmentTraningLiability - Credit;
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

                // When the parameter says employment and training is included in the stored SUTA
                // rate, that share is removed so the reported rate excludes it, e.g. 3.0 with 0.01
                // becomes 2.99; otherwise the stored rate is reported unchanged.
                if (INCLUDE_EandT == true)
                    taxRate = taxRate - empAndTrainRate;


                // The employee count uses the QuarterlySutaWages column, the same column that is
                // summed for Total Wages Paid below.
                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

                // The three 12th-of-month counts come from separate WorkedOn12th columns, one for
                // each of months 1 to 3.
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

                totals.Add(new GALVADORTotal("Total Wages Paid",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                        companyID,
                                                        TotalType.GrossWages));

                totals.Add(new GALVADORTotal("Excess Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"),
                                                        companyID,
                                                        TotalType.ExcessWages));

                totals.Add(new GALVADORTotal("Quarterly Taxable Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                        companyID,
                                                        TotalType.TaxableWages));

                // Reports taxRate after the optional adjustment above, not the raw SutaTaxRate
                // value.
                totals.Add(new GALVADORTotal("Unemployment Tax Rate",
                                                        taxRate,
                                                        companyID,
                                                        TotalType.TaxRate));

                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability",
                                                        employerLiability,
                                                        companyID,
                                                        TotalType.TaxLiab));

                // The entries tagged NotAdded carry the training rate, the training amount, the
                // net tax, interest, penalty and the grand total alongside the typed totals.
                totals.Add(new GALVADORTotal("Employment Traning Rate",
                                                        empAndTrainRate,
                                                        companyID,
                                                        TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Employment Traning Rate",
                                                        employmentTraningLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Credit is reported as the negated value computed above, so a category total of
                // -50 appears here as 50.
                totals.Add(new GALVADORTotal("Credit",
                                                        Credit,
                                                        companyID,
                                                        TotalType.Credit));

                totals.Add(new GALVADORTotal("Net Tax Due",
                                                        netTaxDue,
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

                // Total Amount Due is the same totalLiability value that is checked against the
                // payment history below.
                totals.Add(new GALVADORTotal("Total Amount Due",
                                                        totalLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Runs after all sixteen entries for this company are added, receiving the company
                // name rather than its ID, together with the caller-owned additionalErrors list.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalLiability, paidAmount, additionalErrors, companyName);
            }

            // Holds one block of sixteen entries per company, in the order CompaniesForState
            // yields them; it is empty when no company is returned.
            return totals;
        }
    }
}
