/*
 * Produces the 1095-C totals for US filings. For each company it adds a count of 1095-Cs, then
 * three totals for each of months 1 to 12: the total and full-time employee counts stored on the
 * company record, and a count of full-time employees offered minimum essential coverage. That last
 * count comes from GetMECCountsByMonth, which scans the company's federal employees once and
 * returns a month-to-count map that GetTotals indexes by month.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Ten95CTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "1095-C";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US";
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.Companies)
            {
                var companyID = (string) company["CompanyID"];

                // Total Returns Filed
                totals.Add(new GALVADORTotal("Total 1095-Cs", dataProvider.Total1095Cs(companyID), companyID, TotalType.Atlas_3_Returns_Filed_1095_Cs));

                // Total Employees
                var mecCountsByMonth = GetMECCountsByMonth(companyID, dataProvider);

                // Each month emits its three totals together, so the list runs month 1's three,
                // then month 2's, and so on. The TotalType names are built as strings, e.g. i = 7
                // gives "Month_7_Full_Time_Employees".
                for (int i = 1; i <= 12; i++)
                {
                    totals.Add(new GALVADORTotal("Total Employees Month " + i, company.GetInt("TotalEmployeeCountMonth" + i), companyID, (TotalType)Enum.Parse(typeof(TotalType), "Month_" + i + "_Total_Employees")));
                    totals.Add(new GALVADORTotal("Full-Time Employees Month " + i, company.GetInt("FullTimeEmployeeCountMonth" + i), companyID, (TotalType)Enum.Parse(typeof(TotalType), "Month_" + i + "_Full_Time_Employees")));
                    // Indexing by i cannot miss a key, because GetMECCountsByMonth seeds all
                    // twelve months with zero even when the company has no employees.
                    totals.Add(new GALVADORTotal("Full-Time Employees Offered Minimum Essential Coverage Month " + i, mecCountsByMonth[i], companyID, (TotalType)Enum.Parse(typeof(TotalType), "Month_" + i + "_Full_Time_Employees_Offered_Minimum_Essential_Coverage")));
                }
            }

            return totals;
        }

        private Dictionary<int, int> GetMECCountsByMonth(string companyID, IDataProvider dataProvider)
        {
            var countsByMonth = new Dictionary<int, int>();

            // Seeding every month with zero means the map always holds keys 1 to 12, so a month in
            // which nobody was offered coverage still reports 0.
            for (int month = 1; month <= 12; month++)
                countsByMonth[month] = 0;

            foreach (var employee in dataProvider.FederalEmployees(companyID))
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (!countsByMonth.ContainsKey(i))
                        countsByMonth[i] = 0;

                    var offerOfCoverageCode = "OfferOfCoverageCodeMonth" + i;

                    // Only string values are tested; a missing key, a null or a non-string value
                    // leaves that month's count unchanged.
                    if (employee.ContainsKey(offerOfCoverageCode) && employee[offerOfCoverageCode] is string)
                    {
                        var offerOfCoverageCodeValue = (string) employee[offerOfCoverageCode];

                        // An employee adds one to a month only when that month's code is exactly
                        // one of 1A to 1F. For example, "1E" in month 3 raises month 3 by one,
                        // while "1H" or lowercase "1e" does not count.
                        if (offerOfCoverageCodeValue == "1A" || offerOfCoverageCodeValue == "1B" || offerOfCoverageCodeValue == "1C" || offerOfCoverageCodeValue == "1D" || offerOfCoverageCodeValue == "1E" || offerOfCoverageCodeValue == "1F")
                            countsByMonth[i] = countsByMonth[i] + 1;
                    }
                }
            }

            return countsByMonth;
        }

        #endregion
    }
}
