/*
 * Builds eighteen totals per company for 1099-K filings, all from provider calls: a vendor count,
 * then seventeen box totals read through Total1099KColumn with the company ID, a null second
 * argument and a column name. Nothing is computed locally, so each company costs one vendor count
 * and seventeen column lookups. The Supports methods and Priority only decide when this totaler
 * applies; GetTotals keeps no state, and the lines for each company are appended in the same fixed
 * box order.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for electronic 1099-K submissions in "US"; every company listed gets one vendor
    /// count and seventeen box lines.
    /// </summary>
    public class Ten99KTotaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Any submission type other than Filing returns false.
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Matches only the exact, case-sensitive string "1099-K"; "1099-k" or a null value
            // gives false.
            if (atlasType == "1099-K")
                return true;
            else
                return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Only the exact string "US" is accepted.
            if (jurisdiction == "US")
                return true;
            else
                return false;
        }

        public int Priority
        {
            // A fixed value; the other totalers here also return 1.
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            // Companies are processed in the provider's enumeration order, and each company's
            // eighteen lines stay contiguous.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, so one
                // bad company stops the whole call.
                string companyID = (string)company["CompanyID"];

                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // Box 1a is reported exactly as the provider sums it and is not checked against
                // the monthly boxes below.
                returnList.Add(new GALVADORTotal("Box 1a: Gross Merchant Payments", dataProvider.Total1099KColumn(companyID, null, "GrossMerchantPayments"), companyID, TotalType.IRSGrossMerchantPayments));
                // Box 1b is a separate column total, reported next to 1a rather than subtracted
                // from it.
                returnList.Add(new GALVADORTotal("Box 1b: Card Not Present Transactions", dataProvider.Total1099KColumn(companyID, null, "CardNotPresentTransactions"), companyID, TotalType.IRSCardNotPresentTransactions));
                // Box 3 is a transaction count, yet it comes from the same column total call as
                // the money boxes.
                returnList.Add(new GALVADORTotal("Box 3: Number Of Purchase Transactions", dataProvider.Total1099KColumn(companyID, null, "NumberOfPurchaseTransactions"), companyID, TotalType.IRSNumberOfPurchaseTransactions));
                // Federal withholding shares the FederalIncomeTaxWithheld type with the 1099-B,
                // 1099-R and W-2 totalers.
                returnList.Add(new GALVADORTotal("Box 4: Federal Income Tax Withheld", dataProvider.Total1099KColumn(companyID, null, "FederalIncomeTaxWithheld"), companyID, TotalType.FederalIncomeTaxWithheld));
                // The twelve monthly boxes, 5a to 5l, each read their own column and are not
                // summed into a yearly total here.
                returnList.Add(new GALVADORTotal("Box 5a: January Gross Payments", dataProvider.Total1099KColumn(companyID, null, "JanuaryGrossPayments"), companyID, TotalType.IRSJanuaryGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5b: February Gross Payments", dataProvider.Total1099KColumn(companyID, null, "FebruaryGrossPayments"), companyID, TotalType.IRSFebruaryGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5c: March Gross Payments", dataProvider.Total1099KColumn(companyID, null, "MarchGrossPayments"), companyID, TotalType.IRSMarchGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5d: April Gross Payments", dataProvider.Total1099KColumn(companyID, null, "AprilGrossPayments"), companyID, TotalType.IRSAprilGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5e: May Gross Payments", dataProvider.Total1099KColumn(companyID, null, "MayGrossPayments"), companyID, TotalType.IRSMayGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5f: June Gross Payments", dataProvider.Total1099KColumn(companyID, null, "JuneGrossPayments"), companyID, TotalType.IRSJuneGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5g: July Gross Payments", dataProvider.Total1099KColumn(companyID, null, "JulyGrossPayments"), companyID, TotalType.IRSJulyGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5h: August Gross Payments", dataProvider.Total1099KColumn(companyID, null, "AugustGrossPayments"), companyID, TotalType.IRSAugustGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5i: September Gross Payments", dataProvider.Total1099KColumn(companyID, null, "SeptemberGrossPayments"), companyID, TotalType.IRSSeptemberGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5j: October Gross Payments", dataProvider.Total1099KColumn(companyID, null, "OctoberGrossPayments"), companyID, TotalType.IRSOctoberGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5k: November Gross Payments", dataProvider.Total1099KColumn(companyID, null, "NovemberGrossPayments"), companyID, TotalType.IRSNovemberGrossPayments));
                returnList.Add(new GALVADORTotal("Box 5l: December Gross Payments", dataProvider.Total1099KColumn(companyID, null, "DecemberGrossPayments"), companyID, TotalType.IRSDecemberGrossPayments));
                // State withholding is the last line, so each company block ends with Box 8,
                // tagged with the shared StateIncomeTaxWithheld type.
                returnList.Add(new GALVADORTotal("Box 8: State Tax Withheld", dataProvider.Total1099KColumn(companyID, null, "StateTaxWithheld"), companyID, TotalType.StateIncomeTaxWithheld));
            }
            // Two companies give thirty-six entries; an empty provider gives an empty list.
            return returnList;
        }
        #endregion
    }
}
