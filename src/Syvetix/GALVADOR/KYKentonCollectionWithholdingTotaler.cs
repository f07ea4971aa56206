/*
 * Builds per-company backing totals for the Kenton County collection withholding filing, grouped
 * by local jurisdiction. GetTotals takes the two-letter state from the filing's jurisdiction and
 * visits each company the data provider lists for that state. For each company it walks the
 * employee rows that LoopingMethodHelper supplies. Per-local tax rates, fees and earnings are
 * gathered into dictionaries that are created fresh for each company. Those sums become one
 * record-count total plus five backing totals per local. The three Supports methods and Priority
 * describe which filings this totaler answers for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class KYKentonCollectionWithholdingTotaler : IEFPTotaler
    {
        /// <summary>
        /// Accepts Filing and FilingAndPayment; any other submission type returns false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        /// <summary>
        /// Only the exact, case-sensitive string "Withholding" matches.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Withholding")
                return true;
            return false;
        }

        /// <summary>
        /// Only the single Kenton County collection jurisdiction string matches, compared exactly.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-KY-KentonCountyCollection")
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
            // Characters 3 and 4 of the jurisdiction give the state, so
            // "US-KY-KentonCountyCollection" yields "KY". A jurisdiction shorter than five
            // characters makes Substring throw.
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
                    // The id is recorded before any work is done, so a company that
                    // CompaniesForLocal lists again is skipped and its totals are emitted once.
                    companies.Add(companyId);

                    // Returns Dictionary of TotalEarnings/ExcludedEarnings/SubjectEarnings for Local key
                    Dictionary<string, decimal> totalSubjectEarnings = new Dictionary<string, decimal>();
                    Dictionary<string, decimal> totalExcludedEarnings = new Dictionary<string, decimal>();
                    Dictionary<string, decimal> totalEarnings = new Dictionary<string, decimal>();

                    // Returns Dictionary of Local Tax Rate for Local key
                    Dictionary<string, decimal> totalTaxRates = new Dictionary<string, decimal>();

                    // Returns Dictionary of Fee Due for Local key
                    Dictionary<string, decimal> totalFees = new Dictionary<string, decimal>();

                    // The dictionaries above are new for each company, so no sum carries across
                    // companies. Each row must carry EmployeeID and ReadableJurisdiction, or the
                    // indexer throws.
                    IEnumerable<Dictionary<string, object>> employeesForCompany = LoopingMethodHelper.ForEachSpecialKentonCountyWithholdingWithLocalInfo(dataProvider, companyId);
                    foreach (Dictionary<string, object> employee in employeesForCompany)
                    {
                        var eid = employee["EmployeeID"].ToString();
                        var primaryLocal = employee["ReadableJurisdiction"].ToString();

                        // The primary local's rate comes from the first row that supplies a
                        // decimal CityTaxRate, and later rows for the same local do not overwrite
                        // it. A rate stored as any other type is skipped.
                        if (employee.ContainsKey("CityTaxRate") && employee["CityTaxRate"] is decimal
                            && !totalTaxRates.ContainsKey(primaryLocal))
                        {
                            totalTaxRates.Add(primaryLocal, (decimal)employee["CityTaxRate"]);
                        }
                        // Unlike the rate, FeeDue is summed. Two rows for the same local with 10
                        // and 15 give 25.
                        if (employee.ContainsKey("FeeDue") && employee["FeeDue"] is decimal)
                        {
                            if (!totalFees.ContainsKey(primaryLocal))
                            {
                                totalFees.Add(primaryLocal, (decimal)employee["FeeDue"]);
                            }
                            else
                            { totalFees[primaryLocal] += (decimal)employee["FeeDue"]; }
                        }

                        // AllOtherJurs must hold a Dictionary<string, Dictionary<string,
                        // decimal>>, or the cast throws. Each inner dictionary must hold
                        // TotalEarnings, ExcludedEarnings, SubjectEarnings, CityTaxRate and
                        // FeeDue, or the lookups throw.
                        if (employee.ContainsKey("AllOtherJurs"))
                        {
                            foreach (KeyValuePair<string, Dictionary<string, decimal>> kvp in (Dictionary<string, Dictionary<string, decimal>>)employee["AllOtherJurs"])
                            {
                                // Earnings, excluded earnings and subject earnings are summed per
                                // jurisdiction key in the same pass. As a result, every key in
                                // totalEarnings also has entries in the other two earnings
                                // dictionaries.
                                if (!totalEarnings.ContainsKey(kvp.Key))
                                {
                                    totalEarnings.Add(kvp.Key, kvp.Value["TotalEarnings"]);
                                }
                                else
                                { totalEarnings[kvp.Key] += kvp.Value["TotalEarnings"]; }

                                if (!totalExcludedEarnings.ContainsKey(kvp.Key))
                                {
                                    totalExcludedEarnings.Add(kvp.Key, kvp.Value["ExcludedEarnings"]);
                                }
                                else
                                { totalExcludedEarnings[kvp.Key] += kvp.Value["ExcludedEarnings"]; }

                                if (!totalSubjectEarnings.ContainsKey(kvp.Key))
                                {
                                    totalSubjectEarnings.Add(kvp.Key, kvp.Value["SubjectEarnings"]);
                                }
                                else
                                { totalSubjectEarnings[kvp.Key] += kvp.Value["SubjectEarnings"]; }

                                // Rates from the nested data follow the same first-one-wins rule.
                                // A rate already stored for a key, including one set from the
                                // primary local above, is kept.
                                if (!totalTaxRates.ContainsKey("CityTaxRate") && !totalTaxRates.ContainsKey(kvp.Key))
                                {
                                    totalTaxRates.Add(kvp.Key, kvp.Value["CityTaxRate"]);
                                }

                                if (!totalFees.ContainsKey("FeeDue"))
                                {
                                    // Nested fees add onto whatever that key already holds. A
                                    // local that is both a row's primary local and a nested key
                                    // therefore gets both fees.
                                    if (!totalFees.ContainsKey(kvp.Key))
                                    {
                                        totalFees.Add(kvp.Key, kvp.Value["FeeDue"]);
                                    }
                                    else
                                    { totalFees[kvp.Key] += kvp.Value["FeeDue"]; }
                                }
                            }
                        }
                    }

                    // Count() walks the helper's sequence again to get the number of rows. The
                    // label embeds that figure, so 12 rows give "12 Total Employees".
                    totals.Add(new GALVADORTotal($"{employeesForCompany.Count()} Total Employees", employeesForCompany.Count(), companyId, TotalType.TotalRecords));
                    // Output is driven by the keys of totalEarnings, which come only from
                    // AllOtherJurs. A primary local's rate and fee therefore appear only when that
                    // local also shows up as a nested key. Each key yields five BackingData totals
                    // labelled with the key, such as "X Fee Due".
                    foreach (KeyValuePair<string, decimal> kvp in totalEarnings)
                    {
                        totals.Add(new GALVADORTotal($"{kvp.Key} Total Earnings", kvp.Value, companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"{kvp.Key} Total Excluded Earnings", totalExcludedEarnings[kvp.Key], companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"{kvp.Key} Total Subject Earnings", totalSubjectEarnings[kvp.Key], companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"{kvp.Key} Tax Rate", totalTaxRates[kvp.Key], companyId, TotalType.BackingData));
                        totals.Add(new GALVADORTotal($"{kvp.Key} Fee Due", totalFees[kvp.Key], companyId, TotalType.BackingData));
                    }
                }
            }
            return totals;
        }
    }
}
