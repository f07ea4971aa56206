/*
 * Produces W-2G totals for US filings. For each company from the data provider, it adds a payee
 * count and five box totals, each summed by the provider from a named W-2G column. The box totals
 * go through TotalW2GColumn, which receives the company ID, null as its second argument on every
 * call, and the column name.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class W2GTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "W-2G";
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
                // The cast expects a string CompanyID; a value of another type throws
                // InvalidCastException.
                var companyID = (string) company["CompanyID"];

                // Total W-2G Info
                totals.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Generic_Payee_Total_Payees));
                totals.Add(new GALVADORTotal("Box 1: Gross Winnings", dataProvider.TotalW2GColumn(companyID, null, "GrossWinnings"), companyID, TotalType.Atlas_9_W_2G_Data_Box_1_Gross_Winnings));
                // Boxes 4, 15 and 17 map to generic TotalType members, and the 1042-S totaler also
                // uses the members for boxes 4 and 15. Boxes 1 and 7 use W-2G specific members.
                totals.Add(new GALVADORTotal("Box 4: Federal Income Tax Withheld", dataProvider.TotalW2GColumn(companyID, null, "FederalIncomeTaxWithheld"), companyID, TotalType.Generic_Total_Federal_Income_Tax_Withheld));
                totals.Add(new GALVADORTotal("Box 7: Winnings From Identical Wagers", dataProvider.TotalW2GColumn(companyID, null, "WinningsFromIdenticalWagers"), companyID, TotalType.Atlas_9_W_2G_Data_Box_7_Winnings_From_Identical_Wagers));
                totals.Add(new GALVADORTotal("Box 15: State Tax Withheld", dataProvider.TotalW2GColumn(companyID, null, "StateTaxWithheld"), companyID, TotalType.Generic_Total_State_Tax));
                totals.Add(new GALVADORTotal("Box 17: Local Tax Withheld", dataProvider.TotalW2GColumn(companyID, null, "LocalTaxWithheld"), companyID, TotalType.Generic_Total_Local_Tax));
            }

            return totals;
        }

        #endregion
    }
}
