/*
 * Produces the 1042-S summary totals for US filings. For every company from the data provider, it
 * adds one payee count and seven box totals, each obtained by asking the provider to sum a named
 * 1042-S column for that company. Nothing here computes amounts itself; the labels, column names
 * and TotalType members are paired by hand, line by line.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Ten42STotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "1042-S";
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
                // A CompanyID holding a non-string value makes this cast throw, whereas the
                // Canadian totalers use ToString instead.
                var companyID = (string) company["CompanyID"];

                // Total 1042S Info
                totals.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Generic_Payee_Total_Payees));
                // The column name is a plain string, so it must match what Total1042SColumn
                // recognises, and a misspelling is not caught at compile time.
                totals.Add(new GALVADORTotal("Box 2: Gross Income", dataProvider.Total1042SColumn(companyID, "GrossIncome"), companyID, TotalType.Atlas_11_1042S_Data_Box_2_Gross_Income));
                totals.Add(new GALVADORTotal("Box 4: Net Income", dataProvider.Total1042SColumn(companyID, "NetIncome"), companyID, TotalType.Atlas_11_1042S_Data_Box_4_Net_Income));
                // Box 7 and Box 23 map to generic TotalType members rather than 1042-S specific
                // ones, so they share those types with other totalers, such as the W-2G federal
                // and state withholding totals.
                totals.Add(new GALVADORTotal("Box 7: Federal Income Tax Withheld", dataProvider.Total1042SColumn(companyID, "FederalTaxWithheld"), companyID, TotalType.Generic_Total_Federal_Income_Tax_Withheld));
                totals.Add(new GALVADORTotal("Box 8: Withholding by Other Agents", dataProvider.Total1042SColumn(companyID, "WithholdingByOtherAgents"), companyID, TotalType.Atlas_11_1042S_Data_Box_8_Withholding_by_Other_Agents));
                totals.Add(new GALVADORTotal("Box 9: Total Withholding Credit", dataProvider.Total1042SColumn(companyID, "TotalWithholdingCredit"), companyID, TotalType.Atlas_11_1042S_Data_Box_9_Total_Withholding_Credit));
                totals.Add(new GALVADORTotal("Box 10: Amount Repaid", dataProvider.Total1042SColumn(companyID, "AmountRepaid"), companyID, TotalType.Atlas_11_1042S_Data_Box_10_Amount_Repaid));
                totals.Add(new GALVADORTotal("Box 23: State Tax Withheld", dataProvider.Total1042SColumn(companyID, "StateTaxWithheld"), companyID, TotalType.Generic_Total_State_Tax));
            }

            return totals;
        }

        #endregion
    }
}
