/*
 * Produces 1098-C totals for US filings: for each company from the data provider, a payee count
 * and two box totals, each summed by the provider from a named 1098-C column.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Ten98CTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "1098-C";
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
                // The cast requires CompanyID to hold a string or null; any other type throws
                // InvalidCastException.
                var companyID = (string) company["CompanyID"];

                // Total 1098C Info
                totals.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Generic_Payee_Total_Payees));
                // Boxes 4c and 6b are the only 1098-C amounts totalled. In each call, the label,
                // the provider column name and the TotalType member must stay in step.
                totals.Add(new GALVADORTotal("Box 4c: Gross Proceeds From Sales", dataProvider.Total1098CColumn(companyID, "GrossProceedsFromSales"), companyID, TotalType.Atlas_12_1098C_Data_Box_4c_Gross_Proceeds_From_Sales));
                totals.Add(new GALVADORTotal("Box 6b: Value Of Goods And Service Provided", dataProvider.Total1098CColumn(companyID, "ValueOfGoodsAndServiceProvided"), companyID, TotalType.Atlas_12_1098C_Data_Box_6b_Value_Of_Goods_And_Service_Provided));
            }

            return totals;
        }

        #endregion
    }
}
