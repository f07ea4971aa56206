/*
 * Builds annual local-withholding totals per company for Pennsylvania local jurisdictions. These
 * include employee count, annual wages, tax withheld for each calendar quarter, annual tax
 * withheld and payments. A combined filing queries the provider with a null jurisdiction and then
 * subtracts the "US" figures from the quarterly liabilities and payments. A non-combined filing,
 * or Philadelphia, queries its own jurisdiction with no subtraction. After building each company's
 * totals, it checks annual withholding against payments and adds any error to additionalErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class PALocalAnnualWithholdingTotaler : IEFPTotaler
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
            if (atlasType == "Annual Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Both "US-PA-X" and any other string longer than "US-PA" that starts with it are
            // accepted, while "US-PA" alone is rejected.
            if (jurisdiction.StartsWith("US-PA") && jurisdiction.Length > 5)
            {
                return true;
            }
            return false;
        }

        public int Priority
        {
            // A fixed value that differs from the other totalers, which return 1 or 2.
            get { return 3; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType) {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            string fullSchoolJur = eFiling.Jurisdiction;
            // Characters 3 and 4 of a "US-PA..." jurisdiction give "PA".
            string taxState = eFiling.Jurisdiction.Substring(3, 2);
            // Philadelphia always keeps its own jurisdiction. Other "US-PA-" jurisdictions become
            // null unless the friendly name contains "Non-Combined", and a null friendly name
            // counts as empty, so it also becomes null.
            if (fullSchoolJur.StartsWith("US-PA-") && fullSchoolJur != "US-PA-Philadelphia")
            {
                //Only send null for the jurisdiction if we're doing a combined file
                if (!(eFiling.FriendlyName ?? "").Contains("Non-Combined"))
                {
                    fullSchoolJur = null;
                }
            }
            List<string> companyIDs = new List<string>();
            // In the combined case fullSchoolJur is null here and in every provider call below, so
            // the filters cover all localities.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, fullSchoolJur))
            {
                string companyID = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");
                if (!companyIDs.Contains(companyID))
                {
                    companyIDs.Add(companyID);

                    // The baselines stay 0 unless the filing is combined. The subtractions below
                    // then leave a non-combined jurisdiction's own figures unchanged.
                    decimal liabilityFirstQ = 0.0M;
                    decimal liabilitySecondQ = 0.0M;
                    decimal liabilityThirdQ = 0.0M;
                    decimal liabilityFourthQ = 0.0M;
                    decimal paymentSeperateJurisdiction = 0.0M;

                    // In the combined case, the "US" liability for each quarter and the "US"
                    // payment total are read first so that they can be removed from the
                    // null-jurisdiction totals.
                    if (fullSchoolJur == null)
                    {
                        liabilityFirstQ = dataProvider.TotalLiabilityBetweenDates(companyID, "US", "Withholding", null, new DateTime(reportingPeriodEnd.Year, 1, 1), new DateTime(reportingPeriodEnd.Year, 3, 31));
                        liabilitySecondQ = dataProvider.TotalLiabilityBetweenDates(companyID, "US", "Withholding", null, new DateTime(reportingPeriodEnd.Year, 4, 1), new DateTime(reportingPeriodEnd.Year, 6, 30));
                        liabilityThirdQ = dataProvider.TotalLiabilityBetweenDates(companyID, "US", "Withholding", null, new DateTime(reportingPeriodEnd.Year, 7, 1), new DateTime(reportingPeriodEnd.Year, 9, 30));
                        liabilityFourthQ = dataProvider.TotalLiabilityBetweenDates(companyID, "US", "Withholding", null, new DateTime(reportingPeriodEnd.Year, 10, 1), new DateTime(reportingPeriodEnd.Year, 12, 31));
                        paymentSeperateJurisdiction = dataProvider.TotalPaymentHistory(companyID, "US", "Withholding", null);
                    }
                    
                    int numOfEmployees = dataProvider.TotalEmployeesForLocal(companyID, taxState, fullSchoolJur, null);
                    decimal liabilityAnnualTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, fullSchoolJur, null, "AnnualLocalTaxWithheld");
                    // In the combined case this is all payments minus "US" payments. Example:
                    // 1,200 paid overall with 800 to "US" leaves 400.
                    decimal paymentAllJurisdictions = dataProvider.TotalPaymentHistory(companyID, fullSchoolJur, "Withholding", null) - paymentSeperateJurisdiction;
                    decimal liabilityAnnualLocalWages = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, fullSchoolJur, null, "AnnualLocalWages");

                    // The quarters are fixed calendar ranges in the year of reportingPeriodEnd.
                    // Example: combined, Q1 liability 500 with 300 for "US" gives 200;
                    // non-combined gives the jurisdiction's own Q1 figure.
                    decimal firstQDue = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 1, 1), new DateTime(reportingPeriodEnd.Year, 3, 31)) - liabilityFirstQ;
                    decimal secondQDue = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 4, 1), new DateTime(reportingPeriodEnd.Year, 6, 30)) - liabilitySecondQ;
                    decimal thirdQDue = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 7, 1), new DateTime(reportingPeriodEnd.Year, 9, 30)) - liabilityThirdQ;
                    decimal fourthQDue = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 10, 1), new DateTime(reportingPeriodEnd.Year, 12, 31)) - liabilityFourthQ;

                    totals.Add(new GALVADORTotal("Total Employees", numOfEmployees, companyID, TotalType.NumberOfEmployees));
                    totals.Add(new GALVADORTotal("Annual Local Wages", liabilityAnnualLocalWages, companyID, TotalType.Number));
                    totals.Add(new GALVADORTotal("First Quarter Tax Withheld", firstQDue, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Second Quarter Tax Withheld", secondQDue, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Third Quarter Tax Withheld", thirdQDue, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Fourth Quarter Tax Withheld", fourthQDue, companyID, TotalType.Custom));
                    // The annual withheld figure comes from employee columns and has no "US"
                    // amount subtracted, unlike the quarterly and payment figures.
                    totals.Add(new GALVADORTotal("Total Annual Local Tax Withheld", liabilityAnnualTaxWithheld, companyID, TotalType.Amount));
                    totals.Add(new GALVADORTotal("Annual Local Payments Made", paymentAllJurisdictions, companyID, TotalType.Custom));
                    // Compares that annual withheld figure with net payments and records any
                    // mismatch under the company's name.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(liabilityAnnualTaxWithheld, paymentAllJurisdictions, additionalErrors, companyName);
                }
            }

            return totals;
        }

        #endregion
    }
}
