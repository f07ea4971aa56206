/*
 * Builds the Pennsylvania unemployment filing totals, matching only filing submissions, the
 * "Unemployment" type and the exact code "US-PA". GetTotals takes the jurisdiction from the filing
 * and cuts the two-letter state from it. For each company the provider returns, it reads the
 * employee, employer, interest and penalty liabilities and the payment history. It appends
 * thirteen labelled totals per company, ending with a remittance total made of all four
 * liabilities. It then passes that total and the paid amount to ValidationHelper with the caller's
 * error list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    class PAUnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Accepts Filing and FilingAndPayment only; any other value returns false.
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
        /// Only the exact string "US-PA" matches; the default totaler's "US-" pattern accepts it as
        /// well.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-PA":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fixed value 1, the lowest of the three totalers in this group.
        /// </summary>
        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            // Unlike the Hawaii totaler, both codes come from eFiling; after SupportsJurisdiction
            // has passed they are "US-PA" and "PA".
            string jurisdiction = eFiling.Jurisdiction; //"US-PA";
            // Substring(3, 2) takes the two characters after "US-", so "US-PA" gives "PA"; a
            // jurisdiction shorter than five characters throws ArgumentOutOfRangeException, and a
            // null one throws NullReferenceException.
            string state = eFiling.Jurisdiction.Substring(3, 2); //"PA";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // Reads the company fields through GetString rather than the indexer and cast used
                // by the other two totalers.
                string companyID =   companyInfo.GetString("CompanyID");
                string companyName = companyInfo.GetString("CompanyName");
                decimal employeeLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employee");
                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                decimal interestLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Interest");
                decimal penaltyLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Penalty");
                // Example: employer 800, employee 60, penalty 25 and interest 15 give a total of
                // 900, while Total Contributions Due below would be 860.
                decimal totalLiability = employerLiability + employeeLiability + penaltyLiability + interestLiability;
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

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

                // Gross Wages sums the QuarterlySutaWages column, the same column that is counted
                // for Total Employees.
                totals.Add(new GALVADORTotal("Gross Wages",
                                                         dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                         companyID,
                                                         TotalType.GrossWages));

                totals.Add(new GALVADORTotal("Employee Contributions",
                                                         employeeLiability,
                                                         companyID,
                                                         TotalType.EmployeeContribution));

                // Taxable wages come from the QuarterlyTaxableWages column; this totaler produces
                // no excess-wages entry.
                totals.Add(new GALVADORTotal("Taxable Wages For Employer Contributions",
                                                            dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                            companyID,
                                                            TotalType.TaxableWages));

                // The rate is reported as stored, with no employment-and-training adjustment like
                // the one the Hawaii totaler applies.
                totals.Add(new GALVADORTotal("Employer's Tax Rate",
                                                            companyInfo.GetDecimal("SutaTaxRate"),
                                                            companyID,
                                                            TotalType.TaxRate));

                totals.Add(new GALVADORTotal("Employer Contributions Due",
                                                            employerLiability,
                                                            companyID,
                                                            TotalType.EmployerContribution));

                // Contributions cover employer plus employee only, excluding interest and penalty,
                // and are tagged NotAdded.
                totals.Add(new GALVADORTotal("Total Contributions Due",
                                                            employerLiability + employeeLiability,
                                                            companyID,
                                                            TotalType.NotAdded));

                totals.Add(new GALVADORTotal("Interest Due",
                                                            interestLiability,
                                                            companyID,
                                                            TotalType.InterestDue));

                totals.Add(new GALVADORTotal("Penalty Due",
                                                            penaltyLiability,
                                                            companyID,
                                                             TotalType.PenaltyDue));

                // Here TaxLiab carries the full remittance, including interest and penalty,
                // whereas the Hawaii totaler uses TaxLiab for the employer liability alone.
                totals.Add(new GALVADORTotal("Total Remittance Due",
                                                         totalLiability,
                                                        companyID,
                                                        TotalType.TaxLiab));

                // Compares the same totalLiability reported as Total Remittance Due against the
                // payment history.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalLiability, paidAmount, additionalErrors, companyName);
            }
            // Holds one block of thirteen entries per company, in provider order, or is empty when
            // no company is returned.
            return totals;
        }
    }
}
