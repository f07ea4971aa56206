/*
 * Produces per-company totals for a "1098-T" filing in the "US" jurisdiction, accepting only the
 * Filing submission type. GetTotals walks every company from the data provider and asks the
 * provider for a vendor count plus six column sums. Each column sum is named by a string column
 * key and tagged with its own TotalType. Unlike the unemployment totaler, no company is skipped,
 * so each company contributes exactly seven entries in a fixed order.
 */
using System.Collections.Generic;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class Ten98TTotaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // The match is exact and case-sensitive on the literal "1098-T"; any other spelling
            // returns false.
            if (atlasType == "1098-T")
                return true;
            else
                return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;
            else
                return false;
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // Each company dictionary needs a string "CompanyID", which keys every provider
                // call below and is stamped on each total.
                string companyID = (string)company["CompanyID"];

                returnList.Add(new GALVADORTotal("Total Vendors", dataProvider.TotalVendors(companyID), companyID, TotalType.Vendors));
                // The string passed to Total1098TColumn names the column to sum and must stay
                // paired with its label and TotalType. The six column totals cover boxes 1, 2, 4,
                // 5, 6 and 10, as labelled.
                returnList.Add(new GALVADORTotal("Box 1: Payments Received For Qualified Tuition", dataProvider.Total1098TColumn(companyID, "PaymentsReceivedForQualifiedTuition"), companyID, TotalType.IRSPaymentsReceivedForQualifiedTuition));
                returnList.Add(new GALVADORTotal("Box 2: Amounts Billed For Qualified Tuition And Expenses", dataProvider.Total1098TColumn(companyID, "AmountsBilledForQualifiedTuitionAndExpenses"), companyID, TotalType.IRSAmountsBilledForQualifiedTuitionAndExpenses));
                returnList.Add(new GALVADORTotal("Box 4: Adjustments Made For Prior Year", dataProvider.Total1098TColumn(companyID, "AdjustmentsMadeForPriorYear"), companyID, TotalType.IRSAdjustmentsMadeForPriorYear));
                returnList.Add(new GALVADORTotal("Box 5: Scholarships Or Grants", dataProvider.Total1098TColumn(companyID, "ScholarshipsOrGrants"), companyID, TotalType.IRSScholarshipsOrGrants));
                returnList.Add(new GALVADORTotal("Box 6: Adjustments To Scholarships Or Grants For Prior Year", dataProvider.Total1098TColumn(companyID, "AdjustmentsToScholarshipsOrGrantsForPriorYear"), companyID, TotalType.IRSAdjustmentsToScholarshipsOrGrantsForPriorYear));
                returnList.Add(new GALVADORTotal("Box 10: Reimbursements Of Qualified Tuition From Insurance", dataProvider.Total1098TColumn(companyID, "ReimbursementsOfQualifiedTuitionFromInsurance"), companyID, TotalType.IRSReimbursementsOfQualifiedTuitionFromInsurance));

            }
            // With three companies the list holds 21 entries, grouped by company in provider
            // order.
            return returnList;
        }
        #endregion
    }
}
