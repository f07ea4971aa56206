/*
 * Builds the annual local withholding totals for a filing's jurisdiction. It derives the state
 * code from the jurisdiction string and asks the data provider for the companies tied to that
 * locality. For each distinct company it reads the employee count, annual wages, annual tax
 * withheld, payment history and four quarterly liabilities, and appends eight totals per company
 * to the returned list. Payment mismatches go into the caller's additionalErrors list, which this
 * method extends in place. The Supports methods and Priority describe which submissions, atlas
 * types and jurisdictions this totaler claims.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// The annual withholding totaler for every non-PA local jurisdiction, filtered to the filing's
    /// exact jurisdiction.
    /// </summary>
    public class _DefaultLocalAnnualWithholdingTotaler : IEFPTotaler
    {
        /// <summary>
        /// This list is never read here, so "US-MI-Lansing" still gets the payment check.
        /// </summary>
        List<string> nonValidJurs = new List<string>() {"US-MI-Lansing"};

        #region IEFPTotaler Members

        /// <summary>
        /// Only Filing and FilingAndPayment return true; every other submission type is rejected.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An exact, case-sensitive match on "Annual Withholding"; any other spelling or casing
        /// returns false.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Annual Withholding")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The length test rejects a bare state code such as "US-MI" (five characters), so only
        /// state-plus-locality strings like "US-MI-Lansing" pass.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            //Everything that starts with "US-" but is not "US-PA-"
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length > 5 && !jurisdiction.StartsWith("US-PA-"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Priority 4 is the highest value here, so the narrower Ohio totalers at 2 appear to rank
        /// ahead of this catch-all.
        /// </summary>
        public int Priority
        {
            // A constant value, the same for every jurisdiction this totaler accepts.
            get { return 4; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType) {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            string fullSchoolJur = eFiling.Jurisdiction;
            // Characters 3 and 4 of the jurisdiction are the state code: "US-MI-Lansing" gives
            // "MI". A jurisdiction shorter than five characters makes Substring throw.
            string taxState = eFiling.Jurisdiction.Substring(3, 2);

            List<string> companyIDs = new List<string>();
            // Each row is a column dictionary read with GetString, so one company can appear in
            // several rows.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, fullSchoolJur))
            {
                string companyID = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");
                // Duplicate rows are skipped, so each company is totaled once, under the name from
                // its first row.
                if (!companyIDs.Contains(companyID))
                {
                    companyIDs.Add(companyID);

                    // Employee count, wages and withheld all come from the full school
                    // jurisdiction, not from the state alone.
                    int numOfEmployees = dataProvider.TotalEmployeesForLocal(companyID, taxState, fullSchoolJur, null);
                    decimal liabilityAnnualLocalWages = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, fullSchoolJur, null, "AnnualLocalWages");
                    decimal liabilityAnnualTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, taxState, fullSchoolJur, null, "AnnualLocalTaxWithheld");
                    

                    // Payments for the jurisdiction are not limited to the reporting period.
                    decimal paymentAllJurisdictions = dataProvider.TotalPaymentHistory(companyID, fullSchoolJur, "Withholding", null);

                    // Quarters are the calendar quarters of reportingPeriodEnd's year, whatever
                    // period is filed.
                    decimal liabilityFirstQ = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 1, 1), new DateTime(reportingPeriodEnd.Year, 3, 31));
                    // Each quarter spans its first through last calendar day, so a period end in
                    // year Y gives April 1 to June 30 of Y here.
                    decimal liabilitySecondQ = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 4, 1), new DateTime(reportingPeriodEnd.Year, 6, 30));
                    decimal liabilityThirdQ = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 7, 1), new DateTime(reportingPeriodEnd.Year, 9, 30));
                    decimal liabilityFourthQ = dataProvider.TotalLiabilityBetweenDates(companyID, fullSchoolJur, "Withholding", null, new DateTime(reportingPeriodEnd.Year, 10, 1), new DateTime(reportingPeriodEnd.Year, 12, 31));

                    // The eight totals keep a fixed order per company: employees, wages, four
                    // quarters, annual withheld, then payments.
                    totals.Add(new GALVADORTotal("Total Employees", numOfEmployees, companyID, TotalType.NumberOfEmployees));
                    totals.Add(new GALVADORTotal("Annual Local Wages", liabilityAnnualLocalWages, companyID, TotalType.Number));
                    // The quarterly and payment totals use the Custom type, while only the annual
                    // withheld total is an Amount.
                    totals.Add(new GALVADORTotal("First Quarter Tax Withheld", liabilityFirstQ, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Second Quarter Tax Withheld", liabilitySecondQ, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Third Quarter Tax Withheld", liabilityThirdQ, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Fourth Quarter Tax Withheld", liabilityFourthQ, companyID, TotalType.Custom));
                    totals.Add(new GALVADORTotal("Total Annual Local Tax Withheld", liabilityAnnualTaxWithheld, companyID, TotalType.Amount));
                    totals.Add(new GALVADORTotal("Annual Local Payments Made", paymentAllJurisdictions, companyID, TotalType.Custom));
                    // A payment total that differs from annual tax withheld adds an error for this
                    // company.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(liabilityAnnualTaxWithheld, paymentAllJurisdictions, additionalErrors, companyName);
                }
            }
            // With no matching companies the list comes back empty and no errors are added.
            return totals;
        }


        #endregion
    }
}
