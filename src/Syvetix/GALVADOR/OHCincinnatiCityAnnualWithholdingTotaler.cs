/*
 * Builds annual withholding totals for the Cincinnati city filing, keeping employees coded to
 * Cincinnati apart from those coded to other Ohio entities. GetTotals visits each company listed
 * for the filing's state once and walks the employee rows that LoopingMethodHelper supplies for
 * it. Rows whose OHEntityAlphaCode is "CINCI" are summed per employee ID, and all other rows are
 * summed per alpha code. Cincinnati figures are reported only as company sums, and other entities
 * each get their own breakdown. Overall totals add both groups together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class OHCincinnatiCityAnnualWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Annual Withholding")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Only the exact Cincinnati jurisdiction string matches.
            if (jurisdiction == "US-OH-CincinnatiCity")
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
            // For "US-OH-CincinnatiCity" this gives "OH".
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
                    // Returns Dictionary of record count for Cincinnati employees and for other OH entity keys
                    Dictionary<string, int> totalRecords = new Dictionary<string, int>();
                    // Results are held in parallel pairs of dictionaries. The Cincinnati ones are
                    // keyed by employee ID and the other ones by alpha code, and all six are new
                    // for each company.
                    Dictionary<string, int> totalRecordsOther = new Dictionary<string, int>();

                    // ## Wages ## //
                    // Returns Dictionary of wage total for Cincinnati employees
                    Dictionary<string, decimal> companyWages = new Dictionary<string, decimal>();
                    // Returns Dictionary of wage total for other OH entity keys
                    Dictionary<string, decimal> companyWagesOther = new Dictionary<string, decimal>();

                    // ## Tax ## //
                    // Returns Dictionary of tax total for Cincinnati employees
                    Dictionary<string, decimal> companyLocalTax = new Dictionary<string, decimal>();
                    // Returns Dictionary of tax total for other OH entity keys
                    Dictionary<string, decimal> companyLocalTaxOther = new Dictionary<string, decimal>();

                    IEnumerable<Dictionary<string, object>> employeesForCompany = LoopingMethodHelper.ForEachSpecialCincinnatiAnnualWithholdingWithLocalInfo(dataProvider, companyId);
                    foreach (Dictionary<string, object> employee in employeesForCompany)
                    {
                        // ## Tax To Process ## //
                        decimal localTax = 0;
                        // EmployeeID is read for every row, so each row must carry that key.
                        // OHEntityAlphaCode is read only for rows with positive tax or wages, and
                        // those rows need it present and non-null or the lookup or ToString
                        // throws.
                        string employeeID = employee["EmployeeID"].ToString();
                        // Only a positive boxed decimal is taken; other types, zero and negative
                        // amounts add nothing.
                        if (employee.ContainsKey("AnnualLocalTaxWithheld") && employee["AnnualLocalTaxWithheld"] is decimal)
                        {
                            localTax = (decimal)employee["AnnualLocalTaxWithheld"];

                            if (localTax > 0)
                            {
                                // The comparison is exact and case-sensitive. Any other code,
                                // including a different casing of the same letters, goes to the
                                // other-entity dictionaries.
                                if (employee["OHEntityAlphaCode"].ToString() == "CINCI")
                                {
                                    if (!companyLocalTax.ContainsKey(employeeID))
                                    {
                                        companyLocalTax[employeeID] = 0;
                                    }
                                    companyLocalTax[employeeID] += localTax;
                                } else
                                {
                                    if (!companyLocalTaxOther.ContainsKey(employee["OHEntityAlphaCode"].ToString()))
                                    {
                                        companyLocalTaxOther[employee["OHEntityAlphaCode"].ToString()] = 0;
                                    }
                                    companyLocalTaxOther[employee["OHEntityAlphaCode"].ToString()] += localTax;
                                }
                            }
                        }

                        // ## Wages To Process ## //
                        decimal wages = 0;
                        if (employee.ContainsKey("AnnualLocalWages") && employee["AnnualLocalWages"] is decimal)
                        {
                            wages = (decimal)employee["AnnualLocalWages"];

                            if (wages > 0)
                            {
                                if (employee["OHEntityAlphaCode"].ToString() == "CINCI")
                                {
                                    // Several rows for one employee add into the same employee
                                    // key. Wages of 1,000 and 500 give that employee 1,500.
                                    if (!companyWages.ContainsKey(employeeID))
                                    {
                                        companyWages[employeeID] = 0;
                                    }
                                    companyWages[employeeID] += wages;
                                } else
                                {
                                    if (!companyWagesOther.ContainsKey(employee["OHEntityAlphaCode"].ToString()))
                                    {
                                        companyWagesOther[employee["OHEntityAlphaCode"].ToString()] = 0;
                                    }
                                    companyWagesOther[employee["OHEntityAlphaCode"].ToString()] += wages;
                                }
                            }
                        }

                        // ## Records ## //
                        if (localTax > 0 || wages > 0)
                        {
                            if ((employee["OHEntityAlphaCode"]).ToString() == "CINCI")
                            {
                                if (!totalRecords.ContainsKey(employeeID))
                                {
                                    totalRecords[employeeID] = 0;
                                }
                                totalRecords[employeeID]++;
                            } else
                            {
                                if (!totalRecordsOther.ContainsKey(employee["OHEntityAlphaCode"].ToString()))
                                {
                                    totalRecordsOther[employee["OHEntityAlphaCode"].ToString()] = 0;
                                }
                                totalRecordsOther[employee["OHEntityAlphaCode"].ToString()]++;
                            }
                        }
                    }

                    // Overall figures combine both groups. Cincinnati wages of 3,000 plus 500
                    // under code ABC give Overall Local Wages of 3,500.
                    decimal overallWageTotal = (companyWages.Values.Sum() + companyWagesOther.Values.Sum());
                    decimal overallTaxTotal = (companyLocalTax.Values.Sum() + companyLocalTaxOther.Values.Sum());

                    // Total Employees sums row counts from both groups. The per-employee
                    // Cincinnati counts are never emitted one by one.
                    totals.Add(new GALVADORTotal("Total Employees", (int)(totalRecords.Values.Sum() + totalRecordsOther.Values.Sum()), companyId, TotalType.TotalRecords));
                    totals.Add(new GALVADORTotal("Total Cincinnati Local Wages", companyWages.Values.Sum(), companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Total Cincinnati Local Tax Withheld", companyLocalTax.Values.Sum(), companyId, TotalType.BackingData));
                    // A positive amount always adds a record, so every key in the other-entity
                    // wage and tax dictionaries also has a count, and this loop reaches each other
                    // entity. An entity with no wage or tax entry reports 0 for that figure.
                    foreach (string key in totalRecordsOther.Keys)
                    {
                        totals.Add(new GALVADORTotal($"({key}) Total Employees", totalRecordsOther[key], companyId, TotalType.BackingData));

                        decimal employeeWages = 0;
                        if (companyWagesOther.ContainsKey(key))
                        {
                            employeeWages = companyWagesOther[key];
                        }

                        decimal employeeTotalTax = 0;
                        if (companyLocalTaxOther.ContainsKey(key))
                        {
                            employeeTotalTax = companyLocalTaxOther[key];
                        }

                        totals.Add(new GALVADORTotal($"({key}) Total Local Wages", employeeWages, companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"({key}) Total Local Tax Withheld", employeeTotalTax, companyId, TotalType.BackingData));
                    }

                    // The overall totals come after the per-entity breakdown, so they close each
                    // company's group of totals.
                    totals.Add(new GALVADORTotal("Overall Local Wages", overallWageTotal, companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Overall Local Tax Withheld", overallTaxTotal, companyId, TotalType.BackingData));

                }
            }
            return totals;
        }
    }
}
