/*
 * Produces 1099-C totals for US filings. For each company the data provider lists, it adds a payee
 * count followed by three box totals that the provider sums from named 1099-C columns. The list
 * grows by four entries per company, in company order.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Ten99CTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "1099-C";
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
                // A non-string CompanyID makes this cast throw InvalidCastException. The ID is
                // passed unchanged to every provider call and stamped on each total.
                var companyID = (string) company["CompanyID"];

                // Total 1099C Info
                totals.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Generic_Payee_Total_Payees));
                totals.Add(new GALVADORTotal("Box 2: Amount of Debt Discharged", dataProvider.Total1099CColumn(companyID, "AmountOfDebtDischarged"), companyID, TotalType.Atlas_6_1099C_Data_Box_2_Amount_of_Debt_Discharged));
                // Box 3 reads the InterestIfIncluded column. Although its label ties it to Box 2,
                // this total is summed on its own and is neither added to nor subtracted from Box
                // 2.
                totals.Add(new GALVADORTotal("Box 3: Interest if Included in Box 2", dataProvider.Total1099CColumn(companyID, "InterestIfIncluded"), companyID, TotalType.Atlas_6_1099C_Data_Box_3_Interest_if_Included_in_Box_2));
                totals.Add(new GALVADORTotal("Box 7: Fair Market Value", dataProvider.Total1099CColumn(companyID, "FairMarketValue"), companyID, TotalType.Atlas_6_1099C_Data_Box_7_Fair_Market_Value));
            }

            return totals;
        }

        #endregion
    }
}
