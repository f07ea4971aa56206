/*
 * Supplies generic state unemployment totals for any jurisdiction code made of "US-" plus two
 * characters, for filing submissions of the "Unemployment" type. GetTotals derives the state from
 * the filing's jurisdiction. For each company the provider returns, it reads one uncategorised
 * liability figure and the payment history. It then appends twelve labelled totals covering
 * employee counts, wage sums, the stored tax rate, liability, payments, hours, weeks and the three
 * 12th-of-month counts. Finally it passes the liability and payment amounts to ValidationHelper
 * with the caller's error list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    class _DefaultStateUnemploymentTotaler : IEFPTotaler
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
        /// Accepts any five-character code starting with "US-", so "US-HI" and "US-PA", which the
        /// specific totalers also accept, match here too, while "US-P" and "US-PAX" do not; a null
        /// jurisdiction throws NullReferenceException.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length == 5)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fixed value 3, the highest of the three totalers in this group.
        /// </summary>
        public int Priority
        {
            get { return 3; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            string jurisdiction = eFiling.Jurisdiction; //"US-PA";
            // When SupportsJurisdiction has passed, its length check guarantees that Substring(3,
            // 2) has two characters to take, e.g. "US-TX" gives "TX".
            string state = eFiling.Jurisdiction.Substring(3, 2); //"PA";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();


            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // The indexer throws if a key is absent, and the cast throws if the value is not a
                // string.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                // Uses the three-argument TotalLiability with no category name, unlike the
                // state-specific totalers, which add named categories themselves.
                decimal totalLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment");
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");

                totals.Add(new GALVADORTotal("Total Employees",
                    dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                    companyID,
                    TotalType.EmployeeCount));

                totals.Add(new GALVADORTotal("Quarterly Suta Wages",
                                                         dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                         companyID,
                                                         TotalType.GrossWages));

                totals.Add(new GALVADORTotal("Quarterly Suta Excess Wages",
                                                         dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"),
                                                         companyID,
                                                         TotalType.ExcessWages));

                totals.Add(new GALVADORTotal("Quarterly Suta Taxable Wages",
                                                         dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                          companyID,
                                                          TotalType.TaxableWages));

                // The stored SutaTaxRate is reported without any adjustment.
                totals.Add(new GALVADORTotal("Unemployment Tax Rate",
                                                         companyInfo.GetDecimal("SutaTaxRate"),
                                                         companyID,
                                                         TotalType.TaxRate));

                // Emits both the liability and the payments, so the output shows the two figures
                // that the validation below compares.
                totals.Add(new GALVADORTotal("Quarterly Suta Tax Liability",
                                                         totalLiability,
                                                         companyID,
                                                         TotalType.TaxLiab));

                totals.Add(new GALVADORTotal("Quarterly Suta Payments Made",
                                                         paidAmount,
                                                         companyID,
                                                         TotalType.PaymentsMade));

                // The (int) cast drops any fraction, so summed hours of 37.5 become 37; weeks
                // below are cast the same way.
                totals.Add(new GALVADORTotal("Hours Worked",
                                                         (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "HoursWorked"),
                                                         companyID,
                                                         TotalType.HoursWorked));


                totals.Add(new GALVADORTotal("Weeks Worked",
                                                         (int)dataProvider.TotalEmployeesForStateColumn(companyID, state, "WeeksWorked"),
                                                         companyID,
                                                         TotalType.WeeksWorked));

                // These labels differ from the other totalers' "Worked On 12th of Month" text, but
                // the TotalType values are the same.
                totals.Add(new GALVADORTotal("Worked On 12th 1",
                                                         dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"),
                                                         companyID,
                                                         TotalType.EmployeeCount_12th1));

                totals.Add(new GALVADORTotal("Worked On 12th 2",
                                                         dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"),
                                                         companyID,
                                                         TotalType.EmployeeCount_12th2));

                totals.Add(new GALVADORTotal("Worked On 12th 3",
                                                         dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"),
                                                         companyID,
                           								TotalType.EmployeeCount_12th3));

                // Runs after this company's twelve entries are added and receives the company name
                // rather than its ID.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalLiability, paidAmount, additionalErrors, companyName);
            }
            // Empty when CompaniesForState yields no company; otherwise holds twelve entries per
            // company in provider order.
            return totals;
        }
    }
}
