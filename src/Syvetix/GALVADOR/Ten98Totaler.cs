/*
 * Produces Form 1098 totals for US filings. For each company the data provider lists, it adds a
 * payee count and three box totals that the provider sums from named 1098 columns, giving four
 * totals per company in company order.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Ten98Totaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Because this is an exact match on "1098", the type "1098-C" is not claimed here;
            // Ten98CTotaler handles that type instead.
            return atlasType == "1098";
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
                // A CompanyID of a non-string type makes this cast throw InvalidCastException,
                // while null passes through.
                var companyID = (string) company["CompanyID"];

                // Total 1098 Info
                totals.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Generic_Payee_Total_Payees));
                // Label text and column names differ: "Mortgage Interest Received" reads
                // MortgageInterestReceivedFromBorrower. The column string, not the label, decides
                // which amount is summed.
                totals.Add(new GALVADORTotal("Box 1: Mortgage Interest Received", dataProvider.Total1098Column(companyID, "MortgageInterestReceivedFromBorrower"), companyID, TotalType.Atlas_5_1098_Data_Box_1_Mortgage_Interest_Received));
                totals.Add(new GALVADORTotal("Box 2: Points Paid On Purchase of Residence", dataProvider.Total1098Column(companyID, "PointsPaidOnPurchaseOfPrincipalResidence"), companyID, TotalType.Atlas_5_1098_Data_Box_2_Points_Paid_On_Purchase_of_Residence));
                totals.Add(new GALVADORTotal("Box 3: Refund Of Overpaid Interest", dataProvider.Total1098Column(companyID, "RefundOfOverpaidInterest"), companyID, TotalType.Atlas_5_1098_Data_Box_3_Refund_Of_Overpaid_Interest));
            }

            return totals;
        }

        #endregion
    }
}
