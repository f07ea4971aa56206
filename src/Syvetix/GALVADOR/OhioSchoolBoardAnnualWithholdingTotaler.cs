/*
 * Builds annual local-withholding totals for the Ohio school-board filing, both per company and
 * per district code within each company. GetTotals walks the companies returned for the state and
 * skips repeated company IDs. For each company it reads the employee rows for the school-board
 * locality and adds positive tax and wage amounts into three dictionaries, all keyed by
 * municipality code. It then emits three company-wide totals that sum those dictionaries, followed
 * by three custom totals for each district. The Supports members and Priority return fixed
 * answers: filings with or without payment, the "Annual Withholding" type, and exactly
 * "US-OH-OhioSchoolBoard".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class OhioSchoolBoardAnnualWithholdingTotaler : IEFPTotaler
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
            if (jurisdiction == "US-OH-OhioSchoolBoard")
            {
                return true;
            }
            return false;
        }

        public int Priority
        {
            get { return 2; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType) {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            string galvadorJur = eFiling.Jurisdiction;
            // For "US-OH-OhioSchoolBoard", characters 3 and 4 give "OH". A jurisdiction shorter
            // than five characters would throw here.
            string taxState = eFiling.Jurisdiction.Substring(3, 2);

            List<string> companyIDs = new List<string>();
            // The locality argument is null, so every company in the state is returned, and the
            // locality filter is applied only to the employee rows.
            foreach(Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, null))
            {
                string companyID = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");
                // A company ID that was already seen is skipped, so a repeated company adds its
                // totals only once.
                if (!companyIDs.Contains(companyID))
                {
                    companyIDs.Add(companyID);
                    Dictionary<string, int> numEmployees = new Dictionary<string, int>();
                    Dictionary<string, decimal> annualWages = new Dictionary<string, decimal>();
                    Dictionary<string, decimal> annualWitholding = new Dictionary<string, decimal>();
                    foreach (Dictionary<string, object> row in dataProvider.EmployeesForLocal(companyID, "OH", "US-OH-OhioSchoolBoard", null))
                    {
                        string district = "Unkown";
                        // An employee with a missing or null code is grouped under "Unkown", and
                        // that bucket is reported like any real district.
                        if (row.ContainsKey("MunicipalityCode") && row["MunicipalityCode"] != null)
                        { 
                            district = row["MunicipalityCode"].ToString();
                        }
                        else
                        {
                            district = "Unkown";
                        }


                        decimal localTax = 0;
                        // Only a boxed decimal passes the is test. Other numeric types leave
                        // localTax at 0. Non-positive amounts are not added.
                        if (row.ContainsKey("AnnualLocalTaxWithheld") && row["AnnualLocalTaxWithheld"] is decimal)
                        {
                            localTax = (decimal)row["AnnualLocalTaxWithheld"];

                            if (localTax > 0)
                            {
                                if (!annualWitholding.ContainsKey(district))
                                {
                                    annualWitholding[district] = 0;
                                }
                                annualWitholding[district] = annualWitholding[district] + localTax;
                            }
                        }

                        decimal localWages = 0;
                        if (row.ContainsKey("AnnualLocalWages") && row["AnnualLocalWages"] is decimal)
                        {
                            localWages = (decimal)row["AnnualLocalWages"];

                            if (localWages > 0)
                            {
                                if (!annualWages.ContainsKey(district))
                                {
                                    annualWages[district] = 0;
                                }
                                annualWages[district] = annualWages[district] + localWages;
                            }
                        }

                        // The count rises once per employee with any positive amount. Example:
                        // (tax 5, wages 0) and (tax 0, wages 80) in one district give 2 employees,
                        // 80 wages and 5 tax.
                        if (localTax > 0 || localWages > 0)
                        {
                            if (!numEmployees.ContainsKey(district))
                            {
                                numEmployees[district] = 0;
                            }
                            numEmployees[district] = numEmployees[district] + 1;
                        }
                    }
                    // With no qualifying rows, these three totals are still emitted, each 0
                    // because Sum over empty values is 0.
                    totals.Add(new GALVADORTotal("Total Employees", numEmployees.Values.Sum(), companyID, TotalType.NumberOfEmployees));
                    totals.Add(new GALVADORTotal("Total Local Wages", annualWages.Values.Sum(), companyID, TotalType.Number));
                    totals.Add(new GALVADORTotal("Total Local Tax Withheld", annualWitholding.Values.Sum(), companyID, TotalType.Amount));
                    // The keys are read in the dictionary's own enumeration order, without
                    // sorting. The employee-count label uses "District" while the two amount
                    // labels use parentheses.
                    foreach (string district in numEmployees.Keys)
                    {
                        totals.Add(new GALVADORTotal("District " + district + " Total Employees", numEmployees[district], companyID, TotalType.Custom));
                        decimal districtWages = 0;
                        // The employee-count keys include every district with positive tax or
                        // wages, but a district may lack one of the two amounts, so that side
                        // defaults to 0.
                        if(annualWages.ContainsKey(district))
                        {
                            districtWages = annualWages[district];
                        }
                        decimal districtTaxWithheld = 0;
                        if(annualWitholding.ContainsKey(district))
                        {
                            districtTaxWithheld = annualWitholding[district];
                        }
                        totals.Add(new GALVADORTotal("(" + district + ") Total Local Wages", districtWages, companyID, TotalType.Custom));
                        totals.Add(new GALVADORTotal("(" + district + ") Total Local Tax Withheld", districtTaxWithheld, companyID, TotalType.Custom));
                    }
                }
            }
            
            return totals;
        }

        #endregion
    }
}
