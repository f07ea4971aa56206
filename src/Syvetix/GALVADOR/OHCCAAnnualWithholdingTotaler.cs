/*
 * Builds annual local withholding totals for the Ohio CCA jurisdiction, broken down by employee
 * municipality. GetTotals takes the state from the filing's jurisdiction and visits each company
 * listed for that state once. For each company it reads the employees for the CCA local from the
 * data provider. Positive wages and tax are summed per municipality code, along with a count of
 * rows that had either. The sums feed three company-wide totals followed by three backing totals
 * for each municipality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class OHCCAAnnualWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Matches only "Annual Withholding", the same atlas type the Cincinnati and default
            // annual totalers in this set accept.
            if (atlasType == "Annual Withholding")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-OH-CCA")
                return true;
            return false;
        }

        public int Priority => 2;

        public List<GALVADORTotal> GetTotals(
            IDataProvider dataProvider,
            FilingInfo eFiling,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            List<GALVADORTotal> totalsFromCreator,
            List<GALVADORError> additionalErrors,
            SourceWorkspaceType sourceWorkspaceType
        )
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            string entityName = eFiling.Jurisdiction;
            // For "US-OH-CCA" this yields "OH". The employee query below passes "OH" directly
            // rather than this value.
            string state = eFiling.Jurisdiction.Substring(3, 2);

            List<String> companies = new List<string>();

            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(
                state, null))
            {
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                /* Because employees might have more than one tax, the employee companies might repeat,
                    so we want to avoid having duplicates. */
                if (!companies.Contains(companyId))
                {
                    companies.Add(companyId);

                    // ## Records ## //
                    // Returns Dictionary of record count for Local key
                    Dictionary<string, int> totalRecords = new Dictionary<string, int>();

                    // ## Wages ## //
                    // Returns Dictionary of wage total for Local on Companies record type
                    Dictionary<string, decimal> companyWages = new Dictionary<string, decimal>();

                    // ## Tax ## //
                    // Returns Dictionary of tax total for Local on Companies record type
                    Dictionary<string, decimal> companyLocalTax = new Dictionary<string, decimal>();

                    foreach (Dictionary<string, object> employee in dataProvider.EmployeesForLocal(companyId, "OH", "US-OH-CCA", null))
                    {
                        // Rows with no MunicipalityCode key, or with a null code, all fall into
                        // one shared bucket under the fallback string. They are totaled together
                        // rather than dropped.
                        string employeeMunicipality = "Unkown";
                        if (employee.ContainsKey("MunicipalityCode") && employee["MunicipalityCode"] != null)
                        {
                            employeeMunicipality = employee["MunicipalityCode"].ToString();
                        }
                        else
                        {
                            employeeMunicipality = "Unkown";
                        } 

                        // ## Tax To Process ## //
                        decimal localTax = 0;
                        // Only a boxed decimal counts. A value of another numeric type, a zero or
                        // a negative amount leaves localTax at zero and adds nothing.
                        if (employee.ContainsKey("AnnualLocalTaxWithheld") && employee["AnnualLocalTaxWithheld"] is decimal)
                        {
                            localTax = (decimal)employee["AnnualLocalTaxWithheld"];

                            if (localTax > 0)
                            {
                                if (!companyLocalTax.ContainsKey(employeeMunicipality))
                                {
                                    // The key is seeded with zero first, because += through the
                                    // indexer would throw on a missing key.
                                    companyLocalTax[employeeMunicipality] = 0;
                                }
                                companyLocalTax[employeeMunicipality] += localTax;
                            }
                        }

                        // ## Wages To Process ## //
                        decimal wages = 0;
                        if (employee.ContainsKey("AnnualLocalWages") && employee["AnnualLocalWages"] is decimal)
                        {
                            wages = (decimal)employee["AnnualLocalWages"];

                            if (wages > 0)
                            {
                                if (!companyWages.ContainsKey(employeeMunicipality))
                                {
                                    companyWages[employeeMunicipality] = 0;
                                }
                                companyWages[employeeMunicipality] += wages;
                            }
                        }

                        // ## Records ## //
                        if (localTax > 0 || wages > 0)
                        {
                            if (!totalRecords.ContainsKey(employeeMunicipality))
                            {
                                totalRecords[employeeMunicipality] = 0;
                            }
                            totalRecords[employeeMunicipality]++;
                        }
                    }

                    // The three company-wide totals are sums over all municipalities, so Total
                    // Employees equals the sum of the per-municipality counts emitted below.
                    totals.Add(new GALVADORTotal("Total Employees", (int)totalRecords.Values.Sum(), companyId, TotalType.TotalRecords));
                    totals.Add(new GALVADORTotal("Total Local Wages", companyWages.Values.Sum(), companyId, TotalType.Wages));
                    totals.Add(new GALVADORTotal("Total Local Tax Withheld", companyLocalTax.Values.Sum(), companyId, TotalType.TaxWithheld));

                    // A positive amount always adds a record, so every municipality in the wage or
                    // tax dictionaries is also in totalRecords, and looping over it covers them
                    // all. A municipality with only tax reports 0 wages: one row with tax 20 and
                    // wages 0 yields a count of 1, wages 0 and tax 20 for that code.
                    foreach (string key in totalRecords.Keys)
                    {
                        // Labels put the municipality key in parentheses, such as "(X) Total
                        // Employees".
                        totals.Add(new GALVADORTotal($"({key}) Total Employees", totalRecords[key], companyId, TotalType.BackingData));

                        decimal employeeWages = 0;
                        if (companyWages.ContainsKey(key))
                        {
                            employeeWages = companyWages[key];
                        }

                        decimal employeeTotalTax = 0;
                        if (companyLocalTax.ContainsKey(key))
                        {
                            employeeTotalTax = companyLocalTax[key];
                        }

                        totals.Add(new GALVADORTotal($"({key}) Total Local Wages", employeeWages, companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"({key}) Total Local Tax Withheld", employeeTotalTax, companyId, TotalType.BackingData));
                    }
                }
            }
            return totals;
        }
    }
}
