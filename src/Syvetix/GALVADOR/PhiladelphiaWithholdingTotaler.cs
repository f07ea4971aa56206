/*
 * Builds per-company Philadelphia withholding totals: employee count, wages and tax withheld split
 * into resident and non-resident parts, and payments made. Companies come from a state-wide
 * lookup. Employee figures are filtered to Philadelphia and then to one of two locality codes.
 * Each company's resident plus non-resident withholding is checked against its payments, and any
 * error goes to additionalErrors. This totaler returns Priority 1 and handles only the
 * "Withholding" type for "US-PA-Philadelphia".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class PhiladelphiaWithholdingTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
            {
                return true;
            }
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-PA-Philadelphia")
            {
                return true;
            }
            return false;
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            string galvadorJur = eFiling.Jurisdiction;
            // For "US-PA-Philadelphia", characters 3 and 4 give "PA".
            string taxState = eFiling.Jurisdiction.Substring(3, 2);

            List<string> companyIDs = new List<string>();
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, null))
            {
                string companyID = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");
                // A repeated company ID is skipped, so each company's totals appear once.
                if (!companyIDs.Contains(companyID))
                {
                    companyIDs.Add(companyID);

                    // The count is filtered to Philadelphia, so it covers only Philadelphia employees
                    // with quarterly local wages.
                    int numEmployees = dataProvider.CountEmployeesForLocalColumn(companyID, taxState, "US-PA-Philadelphia", null, "QuarterlyLocalWages");

                    // The fourth argument selects a locality code. The code ending
                    // "PhiladlephiaCity" feeds the resident figures, and the "(PhilCounty)" code
                    // feeds the non-resident ones.
                    decimal liabilityResidence = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, "US-PA-Philadelphia", "US-PA-PhiladelphiaCitySchoolDistrict/PhiladlephiaCity", "QuarterlyLocalWages");
                    decimal liabilityNonResidence = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, "US-PA-Philadelphia", "US-PA-Philadelphia(PhilCounty)", "QuarterlyLocalWages");

                    // The same two codes are applied to the tax-withheld column. This variable
                    // feeds the resident tax total and the next one feeds the non-resident total.
                    decimal liabilityEmployeesWorkOutsideResidence = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, "US-PA-Philadelphia", "US-PA-PhiladelphiaCitySchoolDistrict/PhiladlephiaCity", "QuarterlyLocalTaxWithheld");
                    decimal liabilityEmployeesWorkInsideResidence = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, "US-PA-Philadelphia", "US-PA-Philadelphia(PhilCounty)", "QuarterlyLocalTaxWithheld");

                    // Payments are totalled for this jurisdiction only.
                    decimal paymentDateRange = dataProvider.TotalPaymentHistory(companyID, galvadorJur, "Withholding", null);

                    totals.Add(new GALVADORTotal("Total Employees", numEmployees, companyID, TotalType.NumberOfEmployees));
                    totals.Add(new GALVADORTotal("Quarterly Local Wages (Resident)", liabilityResidence, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Quarterly Local Wages (Non-Resident)", liabilityNonResidence, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Quarterly Local Tax Withheld (Resident)", liabilityEmployeesWorkOutsideResidence, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Quarterly Local Tax Withheld (Non-Resident)", liabilityEmployeesWorkInsideResidence, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Quarterly Local Payments Made", paymentDateRange, companyID, TotalType.AmountPaid));
                    // Payments are checked against the sum of both withheld totals. Example: 300
                    // resident plus 200 non-resident withheld against 500 paid is equal.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(liabilityEmployeesWorkInsideResidence + liabilityEmployeesWorkOutsideResidence, paymentDateRange, additionalErrors, companyName);

                }
            }

            return totals;
        }

        #endregion
    }
}
