/*
 * Builds the row sequences that report and filing loops walk over. Each public method asks an
 * IDataProvider for employee, worksite or vendor rows, which are dictionaries of column name to
 * value. It then filters them, merges several rows per employee into one primary row followed by
 * extra rows, or returns them straight through. Most methods are iterators, so nothing is fetched
 * until the result is enumerated, and each new enumeration calls the provider again. Many methods
 * add or remove keys on the dictionaries the provider hands back. Two lookup tables come from the
 * web service client once and stay cached in static fields, and four static lists name the columns
 * to strip and the locals to skip.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Every member is static. The only state is the two cached lookup arrays, which this class
    /// never clears once they are filled.
    /// </summary>
    public class LoopingMethodHelper
    {
        #region Private Static Members
        /// <summary>
        /// Backing field for KentonLocalCodes. Null means the table has not been fetched yet.
        /// </summary>
        private static LocalCodeDetails[] _kentonLocalCodes = null;
        /// <summary>
        /// Backing field for OHAlphaCodeMappings. Null means the mappings have not been fetched
        /// yet.
        /// </summary>
        private static ReportingJurisdictionMapping[] _ohAlphaCodeMappings = null;

        #endregion

        #region Private Static Properties
        /// <summary>
        /// Calls the web service on the first read and returns the same array afterwards. If the
        /// service returns null, the field stays null and the next read calls the service again.
        /// </summary>
        private static LocalCodeDetails[] KentonLocalCodes
        {
            get
            {
                if (_kentonLocalCodes == null)
                    _kentonLocalCodes = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService.Client.GetKentonLocalTaxDetails();

                return _kentonLocalCodes;
            }
        }

        /// <summary>
        /// Uses the same lazy cache as KentonLocalCodes for the mapping table that
        /// AddLocalInformationToCincyReturnData searches. A null result is fetched again on the
        /// next read.
        /// </summary>
        private static ReportingJurisdictionMapping[] OHAlphaCodeMappings
        {
            get
            {
                if (_ohAlphaCodeMappings == null)
                    _ohAlphaCodeMappings = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService.Client.GetOHEntityAlphaCodeMappings();

                return _ohAlphaCodeMappings;
            }
        }

        #endregion

        /// <summary>
        /// Keeps only the federal employee rows that contain an EmployeeShareMonth1 key, whatever
        /// value that key holds. Rows are yielded unchanged and in the order the provider gives
        /// them.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEach1094CEmployee(IDataProvider dataProvider, string CompanyID)
        {

            var federalEmployees = dataProvider.FederalEmployees(CompanyID);

            foreach (var emp in federalEmployees)
            {
                if (emp.ContainsKey("EmployeeShareMonth1"))
                {   // Kludge, assumes insurance data are issued
                    yield return emp;
                }
            }
        } // end of ForEach1094CEmployee()

        /// <summary>
        /// Picks the one date that decides whether an employee counts as a new hire between
        /// StartDate and EndDate, both ends inclusive. Matching rows are yielded with HireDate and
        /// HireDateToCheck both overwritten by that date. The candidates are tried in order: the
        /// hire date, then a rehire date inside the range, then a created date inside the range
        /// when the hire date is before StartDate. A later rule replaces an earlier one when both
        /// apply.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachNewHireEmployee(IDataProvider dataProvider, string CompanyID, DateTime StartDate, DateTime EndDate)
        {
            var employees = dataProvider.Employees(CompanyID);
            foreach (var employee in employees)
            {
                // The checks below treat DateTime.MinValue as an absent date, so an absent rehire
                // or created date never replaces the hire date.
                DateTime hireDate = employee.GetDateTime("HireDate");
                DateTime reHireDate = employee.GetDateTime("RehireDate");
                DateTime createdDate = employee.GetDateTime("eCreatedDate");

                DateTime hireDateToUse = hireDate;
                // A rehire date outside the range is ignored. An employee rehired after EndDate is
                // therefore still judged by the original hire date and usually drops out.
                if (reHireDate != DateTime.MinValue && reHireDate >= StartDate && reHireDate <= EndDate)
                {
                    hireDateToUse = reHireDate;
                }

                // if the employee's hire date is before the selected Date Range, use the created date (ie. previous onboarded employees)
                if (createdDate != DateTime.MinValue && createdDate >= StartDate && createdDate <= EndDate && hireDate < StartDate)
                {
                    // This rule runs after the rehire rule, so it also replaces an in-range rehire
                    // date. Example: hired before StartDate, rehired and created inside the range
                    // gives the created date.
                    hireDateToUse = createdDate;
                }

                // Only the chosen date is tested. An employee hired inside the range whose rehire
                // and created dates lie outside it is still yielded, with the hire date.
                if (hireDateToUse >= StartDate && hireDateToUse <= EndDate)
                {
                    // The write goes into the provider's dictionary, so the caller reads the
                    // chosen date under HireDate in place of the stored hire date.
                    employee["HireDate"] = hireDateToUse;
                    employee["HireDateToCheck"] = hireDateToUse;
                    yield return employee;
                }
            }
        }

        /// <summary>
        /// Groups rows by EmployeeID. Each employee's state row becomes the first entry and writes
        /// the RW record. Local rows for the same employee are either merged into that first row or
        /// appended as extra entries with WriteRW false. When LocalCode is given, only rows flagged
        /// HasLocal are yielded, so employees with state data but no matching local row drop out.
        /// When LocalCode is null or empty, every grouped row is yielded. Rows come out employee by
        /// employee, with each employee's rows kept together.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachSpecialStateAnnualWithholdingWithLocalInfo(IDataProvider dataProvider, String CompanyID, string State, string LocalCode = null)
        {
            // The key is EmployeeID. The first list entry is the row that writes the RW record,
            // and any later entries are extra local rows for the same employee.
            Dictionary<String, List<Dictionary<string, object>>> returnEmployees = new Dictionary<String, List<Dictionary<string, object>>>();
            var employeesForState = dataProvider.EmployeesForState(CompanyID, State);
            foreach (var emp in employeesForState)
            {
                var empID = (String)emp["EmployeeID"];
                // WriteRW is removed and then added again so the state row always ends with true,
                // whatever value the provider supplied. Add alone would throw on an existing key.
                if (emp.ContainsKey("WriteRW"))
                {
                    emp.Remove("WriteRW");
                }

                emp.Add("WriteRW", true);
                // Dictionary.Add throws ArgumentException if the state query returns two rows with
                // the same EmployeeID, so this pass expects one state row per employee.
                returnEmployees.Add(empID,
                    new List<Dictionary<string, object>>()
                    {
                        emp
                    });
            }


            // LocalCode is passed to the provider as given, null included.
            foreach (var emp in dataProvider.EmployeesForLocal(CompanyID, State, LocalCode))
            {
                var empID = (String)emp["EmployeeID"];
                // An employee with a local row but no state row gets that local row as its own
                // first entry. It writes the RW record and counts as having local data.
                if (!returnEmployees.ContainsKey(empID))
                {
                    emp["WriteRW"] = true;
                    emp["HasLocal"] = true;
                    returnEmployees.Add(empID, new List<Dictionary<string, object>>() { emp });
                    continue;
                }

                // The first local row for an employee who has a state row is folded into the state
                // row. Only keys the state row lacks are copied, so state values win where both
                // rows hold a key. HasLocal is set on the local row before the copy. If the state
                // row lacks HasLocal, it gains true, and later local rows then no longer merge. If
                // the state row already holds HasLocal false, the copy leaves false in place.
                if ((returnEmployees[empID].Count == 1) && (!returnEmployees[empID][0].ContainsKey("HasLocal") || !(Boolean)returnEmployees[empID][0]["HasLocal"]))
                {
                    emp["HasLocal"] = true;

                    foreach (var key in emp.Keys)
                    {
                        if (!returnEmployees[empID][0].ContainsKey(key))
                        {
                            returnEmployees[empID][0].Add(key, emp[key]);
                        }
                    }

                    continue;
                }

                // Any further local row is appended as a separate entry that keeps only local
                // data. The federal, optional federal and annual state columns are stripped, so
                // those amounts stay only on the employee's first row.
                foreach (var fedCol in FederalWageColumns)
                {
                    if (emp.ContainsKey(fedCol))
                    {
                        emp.Remove(fedCol);
                    }
                }

                foreach (var optFedCol in OptionalFederalEFW2Fields)
                {
                    if (emp.ContainsKey(optFedCol))
                    {
                        emp.Remove(optFedCol);
                    }
                }

                if (emp.ContainsKey("AnnualStateWages"))
                {
                    emp.Remove("AnnualStateWages");
                }

                if (emp.ContainsKey("AnnualStateTaxWithheld"))
                {
                    emp.Remove("AnnualStateTaxWithheld");
                }

                emp["HasLocal"] = true;
                // WriteRW false marks the row as an extra entry. HasLocal true keeps it visible
                // when LocalCode filtering is on.
                emp["WriteRW"] = false;
                returnEmployees[empID].Add(emp);
            }

            foreach (var empLists in returnEmployees.Values)
            {
                foreach (var returnRow in empLists)
                {
                    // With a LocalCode filter, a state row that never received HasLocal true is
                    // skipped. Without a filter, every row in every group is returned.
                    if (String.IsNullOrEmpty(LocalCode) || ((returnRow.ContainsKey("HasLocal")) && (bool)returnRow["HasLocal"]))
                    {
                        yield return returnRow;
                    }
                }
            }
        }


        /// <summary>
        /// Builds one group for each employee who has a row for the US-OH-CincinnatiCity local. The
        /// first such row becomes the primary row, with OHEntityAlphaCode set to CINCI. The
        /// employee's OH state row then fills in any keys the primary row lacks. OH and KY rows for
        /// other locals are appended through AddLocalInformationToCincyReturnData. Employees
        /// without a Cincinnati city row are never yielded, even if they have state or other local
        /// rows.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachSpecialCincinnatiAnnualWithholdingWithLocalInfo(IDataProvider dataProvider, String CompanyID)
        {
            Dictionary<String, List<Dictionary<string, object>>> returnEmployees = new Dictionary<String, List<Dictionary<string, object>>>();
            var employeesForLocal = dataProvider.EmployeesForLocal(CompanyID, "OH", "US-OH-CincinnatiCity");
            foreach (var cincyEmp in employeesForLocal)
            {
                var empID = (String)cincyEmp["EmployeeID"];
                // Later Cincinnati city rows for an employee already seen are dropped entirely;
                // their amounts are not added to the first row.
                if (!returnEmployees.ContainsKey(empID))
                {
                    // An existing WriteRW value from the provider is kept.
                    // ForEachSpecialStateAnnualWithholdingWithLocalInfo, by contrast, forces it to
                    // true.
                    if (!cincyEmp.ContainsKey("WriteRW"))
                    {
                        cincyEmp.Add("WriteRW", true);
                    }

                    cincyEmp["OHEntityAlphaCode"] = "CINCI";
                    returnEmployees.Add(empID,
                        new List<Dictionary<string, object>>()
                        {
                            cincyEmp
                        });
                }
            }

            Dictionary<string, Dictionary<string, object>> stateInfo = new Dictionary<String, Dictionary<String, object>>();
            var employeesForState = dataProvider.EmployeesForState(CompanyID, "OH");
            foreach (var emp in employeesForState)
            {
                var empID = (String)emp["EmployeeID"];
                // State rows only enrich employees found in the Cincinnati pass. Keys already on
                // the primary row are kept, so its local values and the CINCI code win over the
                // state values.
                if (returnEmployees.ContainsKey(empID))
                {
                    stateInfo[empID] = emp;
                    foreach (var key in emp.Keys)
                    {
                        if (!returnEmployees[empID][0].ContainsKey(key))
                        {
                            returnEmployees[empID][0].Add(key, emp[key]);
                        }
                    }
                }
            }

            // OH rows are appended before KY rows, so each employee's extra entries follow the
            // primary row in that order. Both calls must come after the merge above, because the
            // helper only adds to employees already present in returnEmployees.
            AddLocalInformationToCincyReturnData(dataProvider, CompanyID, "OH", returnEmployees);
            AddLocalInformationToCincyReturnData(dataProvider, CompanyID, "KY", returnEmployees);

            // Every grouped row is yielded with the primary row first. Unlike the state method,
            // there is no HasLocal filter here.
            foreach (var empLists in returnEmployees.Values)
            {
                foreach (var returnRow in empLists)
                {
                    yield return returnRow;
                }
            }
        } // end of ForEachSpecialCincinnatiAnnualWithholdingWithLocalInfo()

        /// <summary>
        /// Walks the KY rows for the US-KY-KentonCountyCollection local. For each row it stores
        /// over-cap amounts on the row and builds a per-employee table keyed by readable
        /// jurisdiction name, holding TotalEarnings, ExcludedEarnings, SubjectEarnings, CityTaxRate
        /// and FeeDue. All rows of one employee are merged into that employee's first row, later
        /// values replacing earlier ones, so each employee yields a single row. A second pass then
        /// totals the jurisdictions into OtherJurisdictionEarnings and GrossJurisdictionEarnings
        /// and sets VariousCities.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachSpecialKentonCountyWithholdingWithLocalInfo(IDataProvider dataProvider, String CompanyID)
        {
            Dictionary<String, List<Dictionary<string, object>>> returnEmployees = new Dictionary<String, List<Dictionary<string, object>>>();
            // The nesting is EmployeeID, then readable jurisdiction name, then figure name, then
            // amount.
            Dictionary<String, Dictionary<String, Dictionary<String, Decimal>>> employeesJurisdictions = new Dictionary<string, Dictionary<string, Dictionary<string, decimal>>>();
            // Reading the property here triggers the one-time service fetch. The same array is
            // then used for every row.
            LocalCodeDetails[] kentonLocalDetails = KentonLocalCodes;

            dataProvider.EmployeesForLocal(CompanyID, "KY", "US-KY-KentonCountyCollection");

            foreach (var emp in dataProvider.EmployeesForLocal(CompanyID, "KY", "US-KY-KentonCountyCollection"))
            {
                var empID = (String)emp["EmployeeID"];
                var muniCode = emp["MunicipalityCode"].ToString().Trim();
                // Fallback cap used when the table has no value for a code, or holds 0 for it.
                decimal maxTaxWage = 118250.0M;

                // The ?? fallback applies when the entry's MaxYTDTaxableWages is null. A stored 0
                // is replaced by the fallback just below.
                decimal kentonMaxTaxWage = kentonLocalDetails.FirstOrDefault(l => l.ReportingCode == "KNTCYA")
                .MaxYTDTaxableWages ?? maxTaxWage;

                if (kentonMaxTaxWage == 0)
                {
                    kentonMaxTaxWage = maxTaxWage;
                }

                // SingleOrDefault, unlike FirstOrDefault, throws InvalidOperationException if more
                // than one table entry carries this reporting code.
                decimal crestviewMaxTaxWage = kentonLocalDetails.SingleOrDefault(l => l.ReportingCode == "CRSTVW")
                .MaxYTDTaxableWages ?? maxTaxWage;

                if (crestviewMaxTaxWage == 0)
                {
                    crestviewMaxTaxWage = maxTaxWage;
                }

                decimal parkHillsMaxTaxWage = kentonLocalDetails.SingleOrDefault(l => l.ReportingCode == "PARKHL")
                .MaxYTDTaxableWages ?? maxTaxWage;

                if (parkHillsMaxTaxWage == 0)
                {
                    parkHillsMaxTaxWage = maxTaxWage;
                }

                // Example: QuarterlyLocalWages of 130000 against a 118250 cap gives OverKentonMax
                // 11750. Wages of 100000 give 0, never a negative amount. A value the row already
                // holds is kept.
                if (muniCode == "KNTCYB" ||
                    muniCode == "KNTCYA"
                    )
                {
                    if (!emp.ContainsKey("OverKentonMax"))
                    {
                        var x = (decimal)emp["QuarterlyLocalWages"] - kentonMaxTaxWage;

                        if (x < 0)
                        {
                            x = 0.0M;
                        }

                        emp.Add("OverKentonMax", x);
                    }
                }

                // CRSTVW and PARKHL rows both store their over-cap amount under OverCrestviewMax,
                // each measured against its own cap.
                if (muniCode == "CRSTVW" ||
                    muniCode == "PARKHL")
                {
                    decimal maxTaxableWageToUse = muniCode == "CRSTVW" ? crestviewMaxTaxWage : parkHillsMaxTaxWage;

                    if (!emp.ContainsKey("OverCrestviewMax"))
                    {
                        var x = (decimal)emp["QuarterlyLocalWages"] - maxTaxableWageToUse;

                        if (x < 0)
                        {
                            x = 0.0M;
                        }

                        emp.Add("OverCrestviewMax", x);
                    }
                }

                if (!emp.ContainsKey("ReadableJurisdiction"))
                {
                    // Rows whose municipality code has no entry in the rate table, or whose
                    // name is null, get an empty name.
                    emp.Add("ReadableJurisdiction", kentonLocalDetails.FirstOrDefault(l => l.ReportingCode == muniCode)?.ReadableLocalTaxName ?? "");
                }

                // The empty string is a valid key, so every municipality code without a table
                // entry shares one jurisdiction bucket per employee.
                var readableJurisdiction = (string)emp["ReadableJurisdiction"];

                if (!employeesJurisdictions.ContainsKey(empID))
                {
                    employeesJurisdictions.Add(empID, new Dictionary<string, Dictionary<string, decimal>>());
                }

                // Figures are computed only when an employee's table first meets a jurisdiction
                // name. A later row for the same employee with the same readable name leaves the
                // stored figures as they were.
                if (!employeesJurisdictions[empID].ContainsKey(readableJurisdiction))
                {
                    employeesJurisdictions[empID].Add(readableJurisdiction, new Dictionary<string, decimal>());

                    if (!employeesJurisdictions[empID][readableJurisdiction].ContainsKey("TotalEarnings"))
                    {
                        employeesJurisdictions[empID][readableJurisdiction].Add("TotalEarnings",
                            (decimal)emp["QuarterlyLocalWages"]);
                    }
                    else
                    {
                        employeesJurisdictions[empID][readableJurisdiction]["TotalEarnings"] +=
                            (decimal)emp["QuarterlyLocalWages"];
                    }

                    // Holds the amount subtracted from wages. That is the KNTCYB minimum for
                    // KNTCYB, the limit on the excluded part for KNTCYA, and the code's cap for
                    // every other code.
                    decimal relevantMinTaxableWage = 0;

                    decimal excludedEarningsAmount = 0;

                    // Example for KNTCYB: wages of 40000 with the fallback minimum of 25000 give
                    // ExcludedEarnings 15000, so SubjectEarnings becomes 25000. There is no zero
                    // check on this branch. A stored minimum of 0 excludes all wages and leaves
                    // SubjectEarnings at 0.
                    if (muniCode == "KNTCYB")
                    {
                        relevantMinTaxableWage = kentonLocalDetails.FirstOrDefault(l => l.ReportingCode == "KNTCYB")?.MinYTDTaxableWages ?? 25000.0M;
                        excludedEarningsAmount = (decimal)emp["QuarterlyLocalWages"] - relevantMinTaxableWage;
                    }
                    else if (muniCode == "KNTCYA")
                    {
                        relevantMinTaxableWage = kentonLocalDetails.FirstOrDefault(l => l.ReportingCode == "KNTCYA").MaxYTDTaxableWages ?? maxTaxWage;

                        if (relevantMinTaxableWage == 0)
                            relevantMinTaxableWage = maxTaxWage;

                        // For KNTCYA the value computed here is the amount taken from wages minus
                        // 25000, limited to the cap. Example: with wages of 60000 and a cap of
                        // 118250, the result is 35000. Since 35000 is less than 118250, it is kept
                        // as is, and it is then clamped by the check below only if
                        // it is negative.
                        excludedEarningsAmount = (decimal)emp["QuarterlyLocalWages"] - 25000.0M;
                        // SubjectEarnings below becomes wages minus this amount. With wages of
                        // 60000 that is 60000 minus 35000, or 25000.
                        excludedEarningsAmount = (excludedEarningsAmount >= relevantMinTaxableWage) ? relevantMinTaxableWage : excludedEarningsAmount;
                    }
                    else
                    {
                        // Covers CRSTVW, PARKHL and any other code: the excluded part is whatever
                        // lies above the code's cap. Example: wages of 130000 and a cap of 118250
                        // give excluded 11750 and subject 118250. A code with no table entry uses
                        // the 118250 fallback.
                        relevantMinTaxableWage = kentonLocalDetails.SingleOrDefault(l => l.ReportingCode == muniCode)?.MaxYTDTaxableWages ?? maxTaxWage;

                        if (relevantMinTaxableWage == 0)
                            relevantMinTaxableWage = maxTaxWage;

                        excludedEarningsAmount = (decimal)emp["QuarterlyLocalWages"] - relevantMinTaxableWage;
                    }

                    // Keeps ExcludedEarnings at zero or above, so SubjectEarnings never exceeds
                    // the row's wages.
                    if (excludedEarningsAmount < 0)
                    {
                        excludedEarningsAmount = 0.0M;
                    }

                    if (!employeesJurisdictions[empID][readableJurisdiction].ContainsKey("ExcludedEarnings"))
                    {
                        employeesJurisdictions[empID][readableJurisdiction].Add("ExcludedEarnings", excludedEarningsAmount);
                    }
                    else
                    {
                        employeesJurisdictions[empID][readableJurisdiction]["ExcludedEarnings"] +=
                            excludedEarningsAmount;
                    }

                    // Subtracts the ExcludedEarnings stored a few lines above from this row's
                    // wages.
                    if (!employeesJurisdictions[empID][readableJurisdiction].ContainsKey("SubjectEarnings"))
                    {
                        employeesJurisdictions[empID][readableJurisdiction].Add("SubjectEarnings",
                            (decimal)emp["QuarterlyLocalWages"] - employeesJurisdictions[empID][readableJurisdiction]["ExcludedEarnings"]);
                    }
                    else
                    {
                        employeesJurisdictions[empID][readableJurisdiction]["SubjectEarnings"] +=
                            ((decimal)emp["QuarterlyLocalWages"] - employeesJurisdictions[empID][readableJurisdiction]["ExcludedEarnings"]);
                    }

                    // The rate is copied per jurisdiction and FeeDue is computed as
                    // SubjectEarnings times that rate. A missing rate gives 0, and so a zero fee.
                    // A missing table row also gives 0.
                    decimal cityTaxRate = kentonLocalDetails.FirstOrDefault(l => l.ReportingCode == muniCode)?.LocalTaxRate ?? 0.0M;

                    // The rate stored here is the one the FeeDue product below multiplies by.
                    if (!employeesJurisdictions[empID][readableJurisdiction].ContainsKey("CityTaxRate"))
                    {
                        employeesJurisdictions[empID][readableJurisdiction].Add("CityTaxRate", cityTaxRate);
                    }
                    else
                    {
                        employeesJurisdictions[empID][readableJurisdiction]["CityTaxRate"] = cityTaxRate;
                    }

                    // Example: SubjectEarnings of 25000 at a rate of 0.025 gives FeeDue 625.
                    if (!employeesJurisdictions[empID][readableJurisdiction].ContainsKey("FeeDue"))
                    {
                        employeesJurisdictions[empID][readableJurisdiction].Add("FeeDue",
                            employeesJurisdictions[empID][readableJurisdiction]["SubjectEarnings"] * employeesJurisdictions[empID][readableJurisdiction]["CityTaxRate"]);
                    }
                    else
                    {
                        employeesJurisdictions[empID][readableJurisdiction]["FeeDue"] +=
                            (employeesJurisdictions[empID][readableJurisdiction]["SubjectEarnings"] * employeesJurisdictions[empID][readableJurisdiction]["CityTaxRate"]);
                    }

                }
                // The row holds a reference to the employee's shared jurisdiction table, not a
                // copy. Jurisdictions added by later rows therefore also appear through this key.
                if (employeesJurisdictions.ContainsKey(empID))
                {
                    if (!emp.ContainsKey("AllOtherJurs"))
                    {
                        emp.Add("AllOtherJurs", employeesJurisdictions[empID]);
                    }
                    else
                    {
                        emp["AllOtherJurs"] = employeesJurisdictions[empID];
                    }
                }
                // The first row for an employee becomes the returned row. Each later row's keys
                // are copied onto it and replace existing values, so for keys both rows hold, such
                // as MunicipalityCode and QuarterlyLocalWages, the last row's value remains.
                if (!returnEmployees.ContainsKey(empID))
                {
                    returnEmployees.Add(empID,
                        new List<Dictionary<string, object>>()
                        {
                            emp
                        });
                }
                else
                {
                    foreach (KeyValuePair<string, Object> kvp in emp)
                    {
                        if (!returnEmployees[empID].First().ContainsKey(kvp.Key))
                        {
                            returnEmployees[empID].First().Add(kvp.Key, kvp.Value);
                        }
                        else
                        {
                            returnEmployees[empID].First()[kvp.Key] = kvp.Value;
                        }
                    }
                }
            } // end FOR loop: EmployeesForLocal
            // This second pass runs only after every row is merged, so it sees all of an
            // employee's jurisdictions. Every key in employeesJurisdictions also has a group in
            // returnEmployees.
            foreach (KeyValuePair<String, Dictionary<String, Dictionary<String, Decimal>>> kvp in employeesJurisdictions)
            {
                Dictionary<string, object> returnRow = returnEmployees[kvp.Key].First();

                // Counts other jurisdictions whatever their amount, including those with zero
                // subject earnings.
                int numLocalsWithEarnings = 0;
                foreach (KeyValuePair<String, Dictionary<String, Decimal>> innerKVP in kvp.Value)
                {
                    // A jurisdiction counts as other when its readable name contains none of
                    // Kenton, Crestview or Park Hills. The match is a case-sensitive substring
                    // test, and the empty-name bucket for unmatched codes counts as other.
                    if (!innerKVP.Key.Contains("Kenton") && !innerKVP.Key.Contains("Crestview") && !innerKVP.Key.Contains("Park Hills"))
                    {
                        ++numLocalsWithEarnings;

                        if (!returnRow.ContainsKey("OtherJurisdictionEarnings"))
                        {
                            returnRow.Add("OtherJurisdictionEarnings", innerKVP.Value["SubjectEarnings"]);
                        }
                        else
                        {
                            // The running total is read back through its text form and parsed, so
                            // any numeric value already stored under the key can be added to.
                            // ToString and Parse both use the current culture.
                            Decimal currentVal = Decimal.Parse(returnRow["OtherJurisdictionEarnings"].ToString());

                            returnRow["OtherJurisdictionEarnings"] = (currentVal + innerKVP.Value["SubjectEarnings"]);
                        }
                    }

                    // Every jurisdiction, the three named ones included, adds its TotalEarnings to
                    // GrossJurisdictionEarnings.
                    if (!returnRow.ContainsKey("GrossJurisdictionEarnings"))
                    {
                        returnRow.Add("GrossJurisdictionEarnings", innerKVP.Value["TotalEarnings"]);
                    }
                    else
                    {
                        Decimal currentVal = Decimal.Parse(returnRow["GrossJurisdictionEarnings"].ToString());

                        returnRow["GrossJurisdictionEarnings"] = (currentVal + innerKVP.Value["TotalEarnings"]);
                    }
                } // inner foreach
                if (returnRow.ContainsKey("OtherJurisdictionEarnings"))
                {
                    // The as decimal? cast gives null unless the stored value is a boxed decimal.
                    // VariousCities is set only when the total is above zero.
                    decimal? otherEarnings = returnRow["OtherJurisdictionEarnings"] as decimal?;
                    if (otherEarnings > 0 && otherEarnings != null)
                    {
                        // Example: two other jurisdictions holding 0 and 500 still give Various,
                        // because the count includes the zero one. Exactly one other jurisdiction
                        // copies the row's ReadableJurisdiction instead.
                        if (numLocalsWithEarnings > 1)
                        {
                            returnRow["VariousCities"] = "Various";
                        }
                        else
                        {
                            returnRow["VariousCities"] = returnRow["ReadableJurisdiction"];
                        }
                    }
                }

                numLocalsWithEarnings = 0;
            } // outter foreach

            foreach (var empID in returnEmployees)
            {
                foreach (var returnRow in empID.Value)
                {
                    yield return returnRow;
                }
            }
        } // end of ForEachSpecialKentonCountyWithholdingWithLocalInfo()

        /// <summary>
        /// Collapses NY local rows to one row per company, employee and state. The first row seen
        /// for a key is kept and yielded. Later rows only add their AnnualLocalTaxWithheld and
        /// QuarterlyLocalTaxWithheld to it, and all their other columns are discarded, a different
        /// local code included.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachSpecialForNyUnemploymentWithholding(IDataProvider dataProvider, String CompanyID)
        {
            // Grouping depends on CompanyEmployeeStateKey equality. Each row builds a new key from
            // CompanyID, EmployeeID and State.
            Dictionary<CompanyEmployeeStateKey, Dictionary<String, Object>> employeeStates = new Dictionary<CompanyEmployeeStateKey, Dictionary<String, Object>>();
            var annualFieldsToSum = new List<string>();
            annualFieldsToSum.Add("AnnualLocalTaxWithheld");
            annualFieldsToSum.Add("QuarterlyLocalTaxWithheld");

            // EmployeesForLocal is called with only the state, so rows for every NY local are
            // read.
            foreach (var emp in dataProvider.EmployeesForLocal(CompanyID, "NY"))
            {
                CompanyEmployeeStateKey employeeStateKey = new CompanyEmployeeStateKey();
                employeeStateKey.CompanyID = (String)emp["CompanyID"];
                employeeStateKey.EmployeeID = (String)emp["EmployeeID"];
                employeeStateKey.State = (String)emp["State"];

                if (!employeeStates.ContainsKey(employeeStateKey))
                {
                    employeeStates.Add(employeeStateKey, emp);
                    continue;
                }

                var empToBuild = employeeStates[employeeStateKey];
                foreach (var field in annualFieldsToSum)
                {
                    // A field missing from the kept row is taken from the first later row that has
                    // it, and later rows add to it from then on. Example: 100 on the first row,
                    // then 40 and 60 on later rows, gives 200.
                    if (!empToBuild.ContainsKey(field))
                    {
                        if (emp.ContainsKey(field))
                        {
                            empToBuild.Add(field, emp[field]);
                        }
                    }
                    else if (emp.ContainsKey(field))
                    {
                        var existingVal = (Decimal)empToBuild[field];
                        var valToAdd = (Decimal)emp[field];

                        empToBuild[field] = existingVal + valToAdd;
                    }
                }
            }

            // Rows are yielded only after all input has been read, so the sums are complete by
            // then.
            foreach (var emp in employeeStates.Values)
            {
                yield return emp;
            }
        }


        /// <summary>
        /// Passes through the provider's local rows. When WorksiteID is given, it keeps only rows
        /// whose WorksiteID text equals it. A null or empty WorksiteID keeps every row. When a
        /// filter is set, rows with a missing or null WorksiteID fail it.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalEmployee(IDataProvider dataProvider, string CompanyID, string State, string LocalCode, string MunicipalityCode, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocal(CompanyID, State, LocalCode, MunicipalityCode);
            foreach (var data in localEmployees)
            {
                if (string.IsNullOrEmpty(WorksiteID) || (data.ContainsKey("WorksiteID") && data["WorksiteID"] != null && data["WorksiteID"].ToString() == WorksiteID))
                {
                    yield return data;
                }
            }
        }

        /// <summary>
        /// Applies the same worksite filter as ForEachLocalEmployee to EmployeesForLocalOther rows
        /// for the given TaxType.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalOtherEmployee(IDataProvider dataProvider, string CompanyID, string State, string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocalOther(CompanyID, State, LocalCode, MunicipalityCode, TaxType);
            foreach (var data in localEmployees)
            {
                if (string.IsNullOrEmpty(WorksiteID) || (data.ContainsKey("WorksiteID") && data["WorksiteID"] != null && data["WorksiteID"].ToString() == WorksiteID))
                {
                    yield return data;
                }
            }
        }

        /// <summary>
        /// Drops PA rows whose LocalCode is missing, null or listed in PaAct32ExemptLocals. Unlike
        /// ForEachLocalEmployee, only a null WorksiteID turns the worksite filter off. An empty
        /// string keeps only rows whose WorksiteID text is empty.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee(IDataProvider dataProvider, string CompanyID, string LocalCode, string MunicipalityCode, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocal(CompanyID, "PA", LocalCode, MunicipalityCode);
            foreach (var data in localEmployees)
            {
                if (data.ContainsKey("LocalCode") && data["LocalCode"] != null)
                {
                    var localCode = data["LocalCode"].ToString();
                    // List.Contains here is an exact, case-sensitive string match.
                    if (!PaAct32ExemptLocals.Contains(localCode))
                    {
                        if (WorksiteID == null || (data.ContainsKey("WorksiteID") && data["WorksiteID"] != null && data["WorksiteID"].ToString() == WorksiteID))
                        {
                            yield return data;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters like ForEachLocalCombinedPaAct32Employee but matches the worksite on
        /// lWorksiteID. It yields new dictionaries without the worksiteInfoKeys columns, so adding
        /// or removing keys on a result leaves the provider's row as it was.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee2(IDataProvider dataProvider, string CompanyID, string LocalCode, string MunicipalityCode, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocal(CompanyID, "PA", LocalCode, MunicipalityCode);
            foreach (var data in localEmployees)
            {
                if (data.ContainsKey("LocalCode") && data["LocalCode"] != null)
                {
                    var localCode = data["LocalCode"].ToString();
                    if (!PaAct32ExemptLocals.Contains(localCode))
                    {
                        if (WorksiteID == null || (data.ContainsKey("lWorksiteID") && data["lWorksiteID"] != null && data["lWorksiteID"].ToString() == WorksiteID))
                        {
                            var toReturn = new Dictionary<string, object>();
                            foreach (var key in data.Keys)
                            {
                                if (!worksiteInfoKeys.Contains(key))
                                {
                                    toReturn[key] = data[key];
                                }
                            }

                            yield return toReturn;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Applies the PA Act32 filter to local-other rows: the same LocalCode exemption and the
        /// same null-only worksite rule, matched on WorksiteID.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee(IDataProvider dataProvider, string CompanyID, string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocalOther(CompanyID, "PA", LocalCode, MunicipalityCode, TaxType);
            foreach (var data in localEmployees)
            {
                if (data.ContainsKey("LocalCode") && data["LocalCode"] != null)
                {
                    var localCode = data["LocalCode"].ToString();
                    if (!PaAct32ExemptLocals.Contains(localCode))
                    {
                        if (WorksiteID == null || (data.ContainsKey("WorksiteID") && data["WorksiteID"] != null && data["WorksiteID"].ToString() == WorksiteID))
                        {
                            yield return data;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does for EmployeesForLocalOther rows what ForEachLocalCombinedPaAct32Employee2 does for
        /// local rows. It matches on oWorksiteID and copies each row into a new dictionary without
        /// the worksite columns.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee2(IDataProvider dataProvider, string CompanyID, string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
        {
            var localEmployees = dataProvider.EmployeesForLocalOther(CompanyID, "PA", LocalCode, MunicipalityCode, TaxType);
            foreach (var data in localEmployees)
            {
                if (data.ContainsKey("LocalCode") && data["LocalCode"] != null)
                {
                    var localCode = data["LocalCode"].ToString();
                    if (!PaAct32ExemptLocals.Contains(localCode))
                    {
                        if (WorksiteID == null || (data.ContainsKey("oWorksiteID") && data["oWorksiteID"] != null && data["oWorksiteID"].ToString() == WorksiteID))
                        {
                            var toReturn = new Dictionary<string, object>();
                            foreach (var key in data.Keys)
                            {
                                if (!worksiteInfoKeys.Contains(key))
                                {
                                    toReturn[key] = data[key];
                                }
                            }

                            yield return toReturn;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Yields each worksite that has at least one qualifying PA employee, found through
        /// ForEachLocalCombinedPaAct32Employee2 with no local or municipality code. An employee
        /// qualifies when it passes the optional LocalCode filter. If either column name is given,
        /// it also needs a value above zero in the first named column or, failing that, the second.
        /// The search stops at the first qualifying employee. Worksites without a WorksiteID key
        /// are skipped.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite2(IDataProvider dataProvider, string CompanyID, string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode)
        {
            var worksites = dataProvider.Worksites(CompanyID);
            foreach (var worksite in worksites)
            {
                bool hasPAEmployees = false;
                if (worksite.ContainsKey("WorksiteID"))
                {
                    var worksiteID = (string)worksite["WorksiteID"];

                    // Each worksite starts a fresh provider query, because a new iterator is
                    // enumerated for every worksite.
                    var act32Employees = ForEachLocalCombinedPaAct32Employee2(dataProvider, CompanyID, null, null, worksiteID);
                    foreach (var employee in act32Employees)
                    {
                        // An empty OnlyIncludeWorksitesWithLocalCode lets every employee through.
                        // Otherwise the employee's LocalCode must match it exactly.
                        bool worksiteLocalCodeFilterMatches = string.IsNullOrEmpty(OnlyIncludeWorksitesWithLocalCode);
                        if (!worksiteLocalCodeFilterMatches && employee.ContainsKey("LocalCode") && (string)employee["LocalCode"] == OnlyIncludeWorksitesWithLocalCode)
                        {
                            worksiteLocalCodeFilterMatches = true;
                        }

                        if (worksiteLocalCodeFilterMatches)
                        {
                            if (string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2))
                            {
                                hasPAEmployees = true;
                                break;
                            }
                            else
                            {
                                // The columns are unboxed with a decimal cast, so they must hold
                                // boxed decimals. Example: a first column of 0 and a second column
                                // of 12.50 still qualify through the second check.
                                if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && employee.ContainsKey(NumericEmployeeColumnToCheckFor1) && (decimal)employee[NumericEmployeeColumnToCheckFor1] > 0)
                                {
                                    hasPAEmployees = true;
                                    break;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2) && employee.ContainsKey(NumericEmployeeColumnToCheckFor2))
                                    {
                                        var val = employee[NumericEmployeeColumnToCheckFor2];
                                        var decimalVal = ((decimal)val);
                                        if (decimalVal > 0)
                                        {
                                            hasPAEmployees = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (hasPAEmployees)
                {
                    yield return worksite;
                }
            }
        }

        /// <summary>
        /// Works like ForEachPAAct32Worksite2 but over local-other rows. It adds a TaxType filter
        /// that is applied both to the provider query and to each returned row, and it parses
        /// column values from text instead of unboxing them.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachPALSTWorksite(IDataProvider dataProvider, string CompanyID, string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode, string OnlyIncludeWorksitesWithTaxType)
        {
            var worksites = dataProvider.Worksites(CompanyID);
            foreach (var worksite in worksites)
            {
                bool hasPAEmployees = false;
                if (worksite.ContainsKey("WorksiteID"))
                {
                    var worksiteID = (string)worksite["WorksiteID"];
                    
                    // only fetch for this TaxType (Local Services Tax)
                    string taxTypeFilter = null;
                    // An empty OnlyIncludeWorksitesWithTaxType leaves the filter null, so the
                    // provider receives null rather than an empty string.
                    if (!String.IsNullOrEmpty(OnlyIncludeWorksitesWithTaxType))
                    {
                        taxTypeFilter = OnlyIncludeWorksitesWithTaxType;
                    }

                    var otherEmps = ForEachLocalOtherCombinedPaAct32Employee2(dataProvider, CompanyID, null, null, taxTypeFilter, worksiteID);
                    foreach (var employee in otherEmps)
                    {
                        // check for filters
                        bool worksiteLocalCodeFilterMatches = string.IsNullOrEmpty(OnlyIncludeWorksitesWithLocalCode);
                        // An empty OnlyIncludeWorksitesWithTaxType accepts every row's TaxType.
                        bool worksiteTaxTypeFilterMatches = string.IsNullOrEmpty(OnlyIncludeWorksitesWithTaxType);

                        if (!worksiteLocalCodeFilterMatches && employee.ContainsKey("LocalCode") && (string)employee["LocalCode"] == OnlyIncludeWorksitesWithLocalCode)
                        {
                            worksiteLocalCodeFilterMatches = true;
                        }

                        // TaxType is checked again on each row, so a row returned with a different
                        // tax type does not qualify.
                        if (!worksiteTaxTypeFilterMatches && employee.ContainsKey("TaxType") && (string)employee["TaxType"] == OnlyIncludeWorksitesWithTaxType)
                        {
                            worksiteTaxTypeFilterMatches = true;
                        }

                        if (worksiteLocalCodeFilterMatches)
                        {
                            if (worksiteTaxTypeFilterMatches)
                            {
                                if (string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2))
                                {
                                    hasPAEmployees = true;
                                    break;
                                }
                                else
                                {
                                    // Values are parsed with TryParse since they are decimal in meaning but not necessarily typed as such
                                    if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && employee.ContainsKey(NumericEmployeeColumnToCheckFor1) && Decimal.TryParse(employee[NumericEmployeeColumnToCheckFor1].ToString(), out decimal decimalVal1) && decimalVal1 > 0)
                                    {
                                        hasPAEmployees = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Text that fails to parse counts as not above zero
                                        // instead of throwing.
                                        if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2) && employee.ContainsKey(NumericEmployeeColumnToCheckFor2) && Decimal.TryParse(employee[NumericEmployeeColumnToCheckFor2].ToString(), out decimal decimalVal2) && decimalVal2 > 0)
                                        {
                                            hasPAEmployees = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (hasPAEmployees)
                {
                    yield return worksite;
                }
            }
        }

        /// <summary>
        /// Applies the same worksite test as ForEachPAAct32Worksite2, but through
        /// ForEachLocalCombinedPaAct32Employee, which matches employees on WorksiteID rather than
        /// lWorksiteID. Column values are unboxed as decimals.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite(IDataProvider dataProvider, string CompanyID, string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode)
        {
            var worksites = dataProvider.Worksites(CompanyID);
            foreach (var worksite in worksites)
            {
                bool hasPAEmployees = false;
                if (worksite.ContainsKey("WorksiteID"))
                {
                    var worksiteID = (string)worksite["WorksiteID"];

                    // Null LocalCode and MunicipalityCode are passed through to the provider. The
                    // exempt locals are still removed by the called method.
                    var act32Employees = ForEachLocalCombinedPaAct32Employee(dataProvider, CompanyID, null, null, worksiteID);
                    foreach (var employee in act32Employees)
                    {
                        bool worksiteLocalCodeFilterMatches = string.IsNullOrEmpty(OnlyIncludeWorksitesWithLocalCode);
                        if (!worksiteLocalCodeFilterMatches && employee.ContainsKey("LocalCode") && (string)employee["LocalCode"] == OnlyIncludeWorksitesWithLocalCode)
                        {
                            worksiteLocalCodeFilterMatches = true;
                        }

                        if (worksiteLocalCodeFilterMatches)
                        {
                            if (string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2))
                            {
                                hasPAEmployees = true;
                                break;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor1) && employee.ContainsKey(NumericEmployeeColumnToCheckFor1) && (decimal)employee[NumericEmployeeColumnToCheckFor1] > 0)
                                {
                                    hasPAEmployees = true;
                                    break;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(NumericEmployeeColumnToCheckFor2) && employee.ContainsKey(NumericEmployeeColumnToCheckFor2))
                                    {
                                        var val = employee[NumericEmployeeColumnToCheckFor2];
                                        var decimalVal = ((decimal)val);
                                        if (decimalVal > 0)
                                        {
                                            hasPAEmployees = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (hasPAEmployees)
                {
                    yield return worksite;
                }
            }
        }

        /// <summary>
        /// This and the form methods after it are plain pass-throughs, not iterators. The provider
        /// method runs as soon as the method is called, and its sequence is returned unfiltered.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEach1099Misc(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Miscs(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099Div(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Divs(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099Int(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Ints(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099Oid(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Oids(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099Patr(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Patrs(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099B(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Bs(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099R(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Rs(CompanyID, State);
        }

        /// <summary>
        /// This and the 1099C, 1098, 1098C, 1098E, 1098T and 1042S methods pass only CompanyID,
        /// with no State filter.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEach1099S(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1099Ss(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099C(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1099Cs(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1099K(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.Vendor1099Ks(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1098(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1098s(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1098C(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1098Cs(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1098E(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1098Es(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1098T(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1098Ts(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEachW2G(IDataProvider dataProvider, string CompanyID, string State)
        {
            return dataProvider.VendorW2Gs(CompanyID, State);
        }

        public static IEnumerable<Dictionary<string, object>> ForEach1042S(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.Vendor1042Ss(CompanyID);
        }

        /// <summary>
        /// The Canada T4, T4A and T5 methods read through the provider's Recipient methods instead
        /// of the Vendor ones.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> ForEachCanadaT4(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.RecipientT4s(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEachCanadaT4A(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.RecipientT4As(CompanyID);
        }

        public static IEnumerable<Dictionary<string, object>> ForEachCanadaT5(IDataProvider dataProvider, string CompanyID)
        {
            return dataProvider.RecipientT5s(CompanyID);
        }
        #region Private Methods
        /// <summary>
        /// For each employee already grouped, appends that employee's State local rows that have an
        /// alpha-code mapping. Rows with no LocalCode, or with the US-OH-CincinnatiCity code, are
        /// skipped. The rest are looked up in OHAlphaCodeMappings by LocalCode and
        /// MunicipalityCode, and KY rows are looked up in the same table. A matched row gets the
        /// mapping's OHEntityAlphaCode, loses its federal, optional federal and annual state
        /// columns, and is added after the primary row with WriteRW false. Unmatched rows are
        /// dropped.
        /// </summary>
        private static void AddLocalInformationToCincyReturnData(IDataProvider dataProvider, String CompanyID, string State, Dictionary<String, List<Dictionary<string, object>>> returnEmployees)
        {
            foreach (var emp in dataProvider.EmployeesForLocal(CompanyID, State))
            {
                var empID = (String)emp["EmployeeID"];

                if (returnEmployees.ContainsKey(empID))
                {
                    string localCodeForMappingLookup = null;
                    string municipalityCodeForMappingLookup = null;
                    if (emp.ContainsKey("LocalCode") && emp["LocalCode"] != null)
                    {
                        // The as string cast yields null for a non-string value, and the row is
                        // then skipped.
                        localCodeForMappingLookup = emp["LocalCode"] as string;
                    }

                    if (localCodeForMappingLookup != null && localCodeForMappingLookup != "US-OH-CincinnatiCity")
                    {
                        if (emp.ContainsKey("MunicipalityCode") && emp["MunicipalityCode"] != null)
                        {
                            municipalityCodeForMappingLookup = emp["MunicipalityCode"] as string;
                        }

                        // A null or missing code compares as an empty string on both sides, so a
                        // mapping with a null ReportingCode matches a row with no municipality
                        // code. If several mappings share the same pair, the first one wins.
                        var mapping = OHAlphaCodeMappings.FirstOrDefault(f => f.ReportingJurisdiction == localCodeForMappingLookup && (f.ReportingCode ?? "") == (municipalityCodeForMappingLookup ?? "" ));

                        if (mapping != null)
                        {
                            emp["OHEntityAlphaCode"] = mapping.OHEntityAlphaCode;

                            foreach (var fedCol in FederalWageColumns)
                            {
                                if (emp.ContainsKey(fedCol))
                                {
                                    emp.Remove(fedCol);
                                }
                            }

                            foreach (var optFedCol in OptionalFederalEFW2Fields)
                            {
                                if (emp.ContainsKey(optFedCol))
                                {
                                    emp.Remove(optFedCol);
                                }
                            }

                            if (emp.ContainsKey("AnnualStateWages"))
                            {
                                emp.Remove("AnnualStateWages");
                            }

                            if (emp.ContainsKey("AnnualStateTaxWithheld"))
                            {
                                emp.Remove("AnnualStateTaxWithheld");
                            }

                            // Matched rows change the provider's dictionary in place and are then
                            // added to the employee's group.
                            emp["WriteRW"] = false;
                            returnEmployees[empID].Add(emp);
                        }
                    }
                }
            }
        }
        #endregion

        #region Public static Collections
        /// <summary>
        /// Columns stripped from extra local rows by
        /// ForEachSpecialStateAnnualWithholdingWithLocalInfo and
        /// AddLocalInformationToCincyReturnData. The list is public and mutable, so any change to
        /// it affects both callers. Names also in OptionalFederalEFW2Fields, such as AllocatedTips
        /// and Box12A, are removed by the first pass, and the ContainsKey guard turns the second
        /// pass into a no-op.
        /// </summary>
        public static List<string> FederalWageColumns = new List<string>()
        {
            "FederalWages",
            "FederalTaxWithheld",
            "SocialSecurityWages",
            "SocialSecurityTaxWithheld",
            "MedicareWages",
            "MedicareTaxWithheld",
            "SocialSecurityTips",
            "AllocatedTips",
            "DependentCareBenefits",
            "NonQualifiedPlan457",
            "NonQualifiedPlanNot457",
            "StatutoryEmployeeIndicator",
            "RetirementPlanIndicator",
            "ThirdPartySickPayIndicator",
            "Box12A",
            "Box12B",
            "Box12C",
            "Box12D",
            "Box12E",
            "Box12F",
            "Box12G",
            "Box12H",
            "Box12J",
            "Box12K",
            "Box12L",
            "Box12M",
            "Box12N",
            "Box12P",
            "Box12Q",
            "Box12R",
            "Box12S",
            "Box12T",
            "Box12V",
            "Box12Y",
            "Box12Z",
            "Box12AA",
            "Box12BB",
            "Box12CC",
            "Box12DD",
            "Box12W"
        };

        /// <summary>
        /// Stripped together with FederalWageColumns from the same extra rows. It adds names the
        /// first list lacks, such as Box12EE and the PuertoRico and VIGuam columns.
        /// </summary>
        public static List<string> OptionalFederalEFW2Fields = new List<string>()
        {
            "AllocatedTips",
            "Box12A",
            "Box12B",
            "Box12R",
            "Box12S",
            "Box12T",
            "Box12M",
            "Box12N",
            "Box12Z",
            "Box12CC",
            "Box12EE",
            "PuertoRicoWages",
            "PuertoRicoCommissions",
            "PuertoRicoAllowances",
            "PuertoRicoTips",
            "PuertoRicoTaxWithheld",
            "RetirementFundAnnualContributions",
            "VIGuamOtherWages",
            "VIGuamOtherTaxWithheld"
        };

        /// <summary>
        /// Local codes skipped by every PaAct32 method. Each entry is compared exactly with a row's
        /// LocalCode, so spelling and case must equal what the provider returns.
        /// </summary>
        public static List<string> PaAct32ExemptLocals = new List<string>()
        {
            "US-PA-Philadelphia",
            "US-PA-Philadelphia(PhilCounty)",
            "US-PA-PhiladelphiaCitySchoolDistrict/PhiladlephiaCity"
        };

        /// <summary>
        /// Columns left out of the new dictionaries built by the two Employee2 methods. Every other
        /// key is copied with its value unchanged.
        /// </summary>
        private static List<string> worksiteInfoKeys = new List<string>()
        {
            "WorksiteName",
            "wAddress1",
            "wAddress2",
            "wCity",
            "wCState",
            "wZip",
            "wZipExtension",
            "wCounty",
            "wPhone",
            "wPSDCode"
        };
        #endregion
    }
}
