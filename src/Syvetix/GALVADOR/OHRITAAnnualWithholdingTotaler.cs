/*
 * Builds annual local-withholding totals for the Ohio RITA filing, both per company and per
 * municipality within each company. GetTotals walks the companies returned for the state and skips
 * repeated company IDs. For each company it reads the employee rows for the RITA locality and adds
 * positive tax and wage amounts into three dictionaries, all keyed by municipality code. It then
 * emits three company-wide totals that sum those dictionaries, followed by three custom totals for
 * each municipality in sorted order. The Supports members and Priority return fixed answers:
 * filings with or without payment, the "Annual Withholding" type, and exactly "US-OH-RITA".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class OHRITAAnnualWithholdingTotaler : IEFPTotaler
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
            if (jurisdiction == "US-OH-RITA")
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
            // For the only supported jurisdiction, "US-OH-RITA", characters 3 and 4 give "OH". A
            // jurisdiction shorter than five characters would throw here.
            string taxState = eFiling.Jurisdiction.Substring(3, 2);

            List<string> companyIDs = new List<string>();
            // The locality argument is null, so companies are requested for the whole state rather
            // than for one locality.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, null))
            {
                string companyID = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");
                // Contains on a list is a linear scan. A company ID that was already seen is
                // skipped, so its totals are emitted only once.
                if (!companyIDs.Contains(companyID))
                {
                    companyIDs.Add(companyID);
                    // These dictionaries are recreated for each company and share the municipality
                    // code as key, so the district loop below can read all three with the same
                    // key.
                    Dictionary<string, int> numEmployees = new Dictionary<string, int>();
                    Dictionary<string, decimal> annualWages = new Dictionary<string, decimal>();
                    Dictionary<string, decimal> annualWitholding = new Dictionary<string, decimal>();

                    foreach (Dictionary<string, object> row in dataProvider.EmployeesForLocal(companyID, "OH", "US-OH-RITA", null))
                    {
                        string district = "Unkown";
                        // An employee with a missing or null code falls into the "Unkown" bucket,
                        // which then gets per-district totals like any other code.
                        if (row.ContainsKey("MunicipalityCode") && row["MunicipalityCode"] != null)
                        {
                            district = row["MunicipalityCode"].ToString();
                        }
                        else
                        {
                            district = "Unkown";
                        }

                        
                        decimal localTax = 0;
                        // The value must be a boxed decimal. A boxed int or double fails the is
                        // test and leaves localTax at 0. Zero or negative amounts are read but
                        // never added to a bucket.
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

                        // An employee counts once if either amount is positive. Example: rows (tax
                        // 10, wages 100), (tax 0, wages 50) and (tax 0, wages 0) in one district
                        // give 2 employees, 150 wages and 10 tax.
                        if (localTax > 0 || localWages > 0)
                        {
                            if (!numEmployees.ContainsKey(district))
                            {
                                numEmployees[district] = 0;
                            }
                            numEmployees[district] = numEmployees[district] + 1;
                        }
                    }

                    // Sum over an empty dictionary is 0, so a company with no qualifying rows
                    // still gets these three totals, all zero, and no district totals.
                    totals.Add(new GALVADORTotal("Total Employees", numEmployees.Values.Sum(), companyID, TotalType.NumberOfEmployees));
                    totals.Add(new GALVADORTotal("Total Local Wages", annualWages.Values.Sum(), companyID, TotalType.Number));
                    totals.Add(new GALVADORTotal("Total Local Tax Withheld", annualWitholding.Values.Sum(), companyID, TotalType.Amount));
                    // Every district with positive tax or wages also has an employee-count entry,
                    // so these keys cover every district. The default string comparer orders them.
                    foreach (string district in numEmployees.Keys.OrderBy(k => k))
                    {
                        totals.Add(new GALVADORTotal("(" + district + ") Total Employees", numEmployees[district], companyID, TotalType.Custom));
                        decimal districtWages = 0;
                        // A district can have wages but no tax, or tax but no wages, so the
                        // missing side falls back to 0.
                        if (annualWages.ContainsKey(district))
                        {
                            districtWages = annualWages[district];
                        }
                        decimal districtTaxWithheld = 0;
                        if (annualWitholding.ContainsKey(district))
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
