/*
 * Supplies the data-provider overrides of TotalMyselfDataProvider by reading the per-company
 * editor collections of one PTSEditForm and yielding each record as a string-keyed dictionary.
 * Company records are built by layering several editors' dictionaries with CombineDictionaries,
 * where the first layer to set a key keeps it; the state and local views stack further layers on
 * top of Companies. Most other members walk an editor collection keyed by company ID, skip keys
 * that differ from a non-empty companyID, and pass the caller's arguments on to that editor. The
 * federal and state employee queries fall back from federal to 1094 to state to local editors when
 * a higher tier collection is empty, and they deduplicate the rows they derive. Every sequence is
 * produced lazily, so the form's editors are read when the caller enumerates, not when a method is
 * called.
 */
using Syvetix.GALVADOR.Editor;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Overrides data provider class and implements all the interface methods.
    /// </summary>
    /// <seealso cref="T:TotalMyselfDataProvider"/>
    public class PTSEditorDataProvider : TotalMyselfDataProvider
    {
        /// <summary>
        /// Sole source of data for every query in this class. It is set once in the constructor and
        /// never reassigned, so the provider always reflects the current contents of that form's
        /// editors at enumeration time.
        /// </summary>
        private PTSEditForm EditorForm;

        /// <summary>
        /// The form is stored without a null check. Because the queries are iterators, a null form
        /// surfaces as a NullReferenceException only when a sequence that touches it is first
        /// enumerated, not here.
        /// </summary>
        public PTSEditorDataProvider(PTSEditForm editorForm)
        {
            EditorForm = editorForm;
        }

        /// <summary>
        /// Merges the second dictionary into the first in place and returns the first instance,
        /// which callers ignore. Keys already present in the first dictionary are kept, so earlier
        /// layers take precedence. For example, a first dictionary of {Name: A} combined with
        /// {Name: B, City: C} ends as {Name: A, City: C}. A null second dictionary leaves the first
        /// unchanged. The first dictionary must not be null whenever the second has entries.
        /// </summary>
        private Dictionary<string, object> CombineDictionaries(Dictionary<string, object> firstDictionary, Dictionary<string, object> secondDictionary)
        {
            // A null layer is allowed, so the callers can pass an editor's dictionary without
            // checking it first.
            if (secondDictionary != null)
            {
                foreach (string key in secondDictionary.Keys)
                {
                    // Dictionary.Add would throw on a duplicate key; this check turns duplicates
                    // into first-writer-wins instead.
                    if (!firstDictionary.ContainsKey(key))
                        firstDictionary.Add(key, secondDictionary[key]);
                }
            }

            return firstDictionary;
        }

        #region Companies

        /// <summary>
        /// Filters Companies down to records flagged as submitters. A record without an
        /// "IsSubmitter" key is skipped. A record whose value is not a boxed bool makes the cast
        /// throw InvalidCastException during enumeration.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Submitter
        {
            get
            {
                foreach (Dictionary<string, object> company in Companies)
                {
                    // The ContainsKey test runs first, so the unconditional cast only happens when
                    // the key exists.
                    if (company.ContainsKey("IsSubmitter") && (bool)company["IsSubmitter"])
                    {
                        yield return company;
                    }
                }
            }
        }

        /// <summary>
        /// Same submitter filter as Submitter, applied to the CompaniesForCanada sequence of the
        /// base class.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForCanada
        {
            get
            {
                foreach (Dictionary<string, object> company in CompaniesForCanada)
                {
                    if (company.ContainsKey("IsSubmitter") && (bool)company["IsSubmitter"])
                    {
                        yield return company;
                    }
                }
            }
        }

        /// <summary>
        /// Same submitter filter, applied to the state-layered company records, so the state
        /// layer's own "IsSubmitter" value counts only when the company-wide layers did not set
        /// that key.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForState(string state)
        {
            foreach (Dictionary<string, object> company in CompaniesForState(state))
            {
                if (company.ContainsKey("IsSubmitter") && (bool)company["IsSubmitter"])
                {
                    yield return company;
                }
            }
        }

        /// <summary>
        /// Same submitter filter over the local-layered records from CompaniesForLocal for the
        /// given state and local code.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForLocal(string state, string localCode)
        {
            foreach (Dictionary<string, object> company in CompaniesForLocal(state, localCode))
            {
                if (company.ContainsKey("IsSubmitter") && (bool)company["IsSubmitter"])
                {
                    yield return company;
                }
            }
        }

        /// <summary>
        /// Builds one dictionary per company key in CompanyInfoEditors. Companies that appear only
        /// in the other editor collections are never yielded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Companies
        {
            get
            {
                foreach (string companyID in EditorForm.CompanyInfoEditors.Keys)
                {
                    // A fresh dictionary per company, so adding or removing keys on a yielded
                    // record does not change the editors' own dictionaries.
                    var data = new Dictionary<string, object>();

                    // Order of merging sets precedence: core company info first, then ALE member,
                    // designated entity, additional and contact info. If CompanyInfo sets "Phone"
                    // to X and ContactInfo sets it to Y, the record keeps X. Reordering these
                    // calls changes which value wins.
                    CombineDictionaries(data, EditorForm.CompanyInfoEditors[companyID].CompanyInfo);

                    // Each later layer is optional and merged only when its editor collection has
                    // an entry for the same company key.
                    if (EditorForm.CompanyALEMemberInfoEditors.ContainsKey(companyID))
                        CombineDictionaries(data, EditorForm.CompanyALEMemberInfoEditors[companyID].CompanyALEMemberInfo);

                    if (EditorForm.DesignatedEntityInfoEditors.ContainsKey(companyID))
                        CombineDictionaries(data, EditorForm.DesignatedEntityInfoEditors[companyID].DesignatedEntityInfo);

                    if (EditorForm.CompanyAdditionalInfoEditors.ContainsKey(companyID))
                        CombineDictionaries(data, EditorForm.CompanyAdditionalInfoEditors[companyID].CompanyAdditionalInfo);

                    if (EditorForm.ContactInfoEditors.ContainsKey(companyID))
                        CombineDictionaries(data, EditorForm.ContactInfoEditors[companyID].ContactInfo);

                    yield return data;
                }
            }
        }

        /// <summary>
        /// Extends each company record with state-specific values from the company's
        /// additional-info editor. Because that layer is merged last, company-wide keys win over
        /// state keys with the same name.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> CompaniesForState(string state)
        {
            foreach (Dictionary<string, object> company in Companies)
            {
                // Every record from Companies must carry a "CompanyID" string. A missing key
                // throws KeyNotFoundException, and a non-string value makes the cast throw.
                string companyID = (string)company["CompanyID"];
                var data = new Dictionary<string, object>();

                // The record is copied into a new dictionary first, so the state layer is added to
                // this copy and not to the dictionary yielded by Companies.
                CombineDictionaries(data, company);

                // Companies without an additional-info editor are still yielded, just without
                // state values.
                if (EditorForm.CompanyAdditionalInfoEditors.ContainsKey(companyID))
                    CombineDictionaries(data, EditorForm.CompanyAdditionalInfoEditors[companyID].CompanyStateInfo(companyID, state));

                yield return data;
            }
        }

        /// <summary>
        /// Adds a local layer on top of the state-layered records. The result has the precedence
        /// company-wide over state over local: if all three set "Rate", the company-wide value is
        /// kept.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> CompaniesForLocal(string state, string localCode)
        {
            foreach (Dictionary<string, object> company in CompaniesForState(state))
            {
                // Relies on CompaniesForState keeping the "CompanyID" key from Companies;
                // CombineDictionaries never removes keys, so it is still present.
                string companyID = (string)company["CompanyID"];
                var data = new Dictionary<string, object>();

                CombineDictionaries(data, company);

                // The local info is looked up with the same state and local code the caller gave,
                // so records for other localities never enter this layer.
                if (EditorForm.CompanyAdditionalInfoEditors.ContainsKey(companyID))
                    CombineDictionaries(data, EditorForm.CompanyAdditionalInfoEditors[companyID].CompanyLocalInfo(companyID, state, localCode));

                yield return data;
            }
        }

        #endregion

        #region Employees

        /// <summary>
        /// Concatenates dependents from every 1094 editor. Unlike the other queries there is no
        /// filter on the editor's company key; each editor is asked with the caller's companyID and
        /// employeeID and decides what matches. When there are no 1094 editors the sequence is
        /// empty.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Dependents(string companyID, string employeeID)
        {
            if (EditorForm.Employee1094InfoEditors.Any())
            {
                foreach (var key in EditorForm.Employee1094InfoEditors.Keys)
                {
                    foreach (var dependent in EditorForm.Employee1094InfoEditors[key].Dependents(companyID, employeeID))
                    {
                        yield return dependent;
                    }
                }
            }
        }

        /// <summary>
        /// Employees is the same sequence as FederalEmployees, including its fallback chain.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Employees(string companyID)
        {
            return FederalEmployees(companyID);
        }

        /// <summary>
        /// Chooses one source by tier. Federal editors are used if the collection has any entry at
        /// all, otherwise 1094 editors, otherwise records derived from state data. The choice does
        /// not depend on companyID: if federal editors exist only for company A, a query for
        /// company B yields nothing and does not fall back.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID)
        {
            if (EditorForm.EmployeeFederalInfoEditors.Any())
            {
                foreach (var key in EditorForm.EmployeeFederalInfoEditors.Keys)
                {
                    // A null or empty companyID selects every company key; otherwise only the
                    // matching key is read. The editor still receives companyID as given, which
                    // may be null.
                    if (!string.IsNullOrEmpty(companyID) && companyID != key)
                        continue;

                    foreach (var employee in EditorForm.EmployeeFederalInfoEditors[key].FederalEmployees(companyID))
                    {
                        yield return employee;
                    }
                }
            }

            else if (EditorForm.Employee1094InfoEditors.Any())
            {
                foreach (var key in EditorForm.Employee1094InfoEditors.Keys)
                {
                    if (!string.IsNullOrEmpty(companyID) && companyID != key)
                        continue;

                    foreach (var employee in EditorForm.Employee1094InfoEditors[key].FederalEmployees(companyID))
                    {
                        yield return employee;
                    }
                }
            }

            else
            {
                // Fallback path: state rows can repeat an employee once per state, so only the
                // first row for each EmployeeID is yielded. For state rows (E1, NY), (E1, NJ),
                // (E2, NY), the result is the E1 NY row and the E2 NY row.
                var employees = new List<string>();

                // A null state is passed down to EmployeeForState, so the state editors or the
                // local fallback receive null as their state argument.
                foreach (var employee in EmployeesForState(companyID, null))
                {
                    // The "as" cast gives null for a non-string ID, so all such rows share the
                    // null ID and only the first of them is yielded. A row without an "EmployeeID"
                    // key throws KeyNotFoundException.
                    var employeeID = employee["EmployeeID"] as string;
                    // List.Contains scans the list, so this check costs time proportional to the
                    // number of distinct employees already seen.
                    if (employees.Contains(employeeID))
                        continue;

                    employees.Add(employeeID);

                    yield return employee;
                }
            }
        }

        /// <summary>
        /// Passes a null employeeID to EmployeeForState, which its editors receive unchanged.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForState(string companyID, string state)
        {
            return EmployeeForState(companyID, null, state);
        }

        /// <summary>
        /// Uses the state editors if the collection has any entry, otherwise derives state rows
        /// from local data. As in FederalEmployees, the tier is chosen by whether the collection is
        /// empty, not by whether it holds the requested company.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state)
        {
            if (EditorForm.EmployeeStateInfoEditors.Any())
            {
                foreach (var key in EditorForm.EmployeeStateInfoEditors.Keys)
                {
                    if (!string.IsNullOrEmpty(companyID) && companyID != key)
                        continue;

                    foreach (var employee in EditorForm.EmployeeStateInfoEditors[key].EmployeeForState(companyID, employeeID, state))
                    {
                        yield return employee;
                    }
                }
            }

            else
            {
                // Local rows can repeat an employee once per locality within a state, so rows are
                // reduced to one per (EmployeeID, State) pair. For local rows (E1, NY, city A),
                // (E1, NY, city B), (E1, NJ, city C), the first and third are yielded.
                var employees = new List<System.Tuple<string, string>>();

                // Local and municipality codes are passed as null, so the local editors receive
                // null for both.
                foreach (var employee in EmployeeForLocal(companyID, employeeID, state, null, null))
                {
                    var id = employee["EmployeeID"] as string;
                    // Tuple.Create gives a Tuple whose Equals compares both items by value, which
                    // is what lets the Contains check below find an earlier row with the same ID
                    // and state.
                    var tuple = System.Tuple.Create(id, employee["State"] as string);
                    if (employees.Contains(tuple))
                        continue;

                    employees.Add(tuple);

                    yield return employee;
                }
            }
        }

        /// <summary>
        /// Passes a null employeeID to EmployeeForLocal, which its editors receive unchanged.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForLocal(string companyID, string state, string localCode, string municipalityCode)
        {
            return EmployeeForLocal(companyID, null, state, localCode, municipalityCode);
        }

        /// <summary>
        /// Lowest tier of the employee chain; it has no fallback, so with no local editors every
        /// fallback above ends up empty.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForLocal(string companyID, string employeeID, string state, string localCode, string municipalityCode)
        {
            foreach (var localCompanyID in EditorForm.EmployeeLocalInfoEditors.Keys)
            {
                // A null or empty companyID reads all local editors; the editor still receives the
                // caller's companyID.
                if (!string.IsNullOrEmpty(companyID) && companyID != localCompanyID)
                    continue;

                foreach (var employee in EditorForm.EmployeeLocalInfoEditors[localCompanyID].EmployeeForLocal(companyID, employeeID, state, localCode, municipalityCode))
                {
                    yield return employee;
                }
            }
        }

        /// <summary>
        /// Passes a null employeeID to EmployeeForLocalOther, which its editors receive unchanged.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForLocalOther(string companyID, string state, string localCode, string municipalityCode, string taxType)
        {
            return EmployeeForLocalOther(companyID, null, state, localCode, municipalityCode, taxType);
        }

        /// <summary>
        /// Same company-key filter as EmployeeForLocal, reading the same local editors but calling
        /// EmployeeForLocalOther with the extra tax type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForLocalOther(string companyID, string employeeID, string state, string localCode, string municipalityCode, string taxType)
        {
            foreach (var localCompanyID in EditorForm.EmployeeLocalInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != localCompanyID)
                    continue;

                foreach (var employee in EditorForm.EmployeeLocalInfoEditors[localCompanyID].EmployeeForLocalOther(companyID, employeeID, state, localCode, municipalityCode, taxType))
                {
                    yield return employee;
                }
            }
        }

        #endregion

        #region Payments

        /// <summary>
        /// DateTime.MinValue and MaxValue span the whole DateTime range, so this is the
        /// between-dates query with no date bound.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Liabilities(string companyID, string jurisdiction, string type, string subType)
        {
            return LiabilitiesBetweenDates(companyID, jurisdiction, type, subType, System.DateTime.MinValue, System.DateTime.MaxValue);
        }

        /// <summary>
        /// Yields an empty sequence for any arguments, so Liabilities is empty as well.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> LiabilitiesBetweenDates(string companyID, string jurisdiction, string type, string subType, System.DateTime start, System.DateTime end)
        {
            yield break;
        }

        /// <summary>
        /// Unbounded date range over PaymentsBetweenDates.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Payments(string companyID, string jurisdiction, string type, string subType)
        {
            return PaymentsBetweenDates(companyID, jurisdiction, type, subType, System.DateTime.MinValue, System.DateTime.MaxValue);
        }

        /// <summary>
        /// Yields an empty sequence for any arguments, so Payments is empty as well.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentsBetweenDates(string companyID, string jurisdiction, string type, string subType, System.DateTime start, System.DateTime end)
        {
            yield break;
        }

        /// <summary>
        /// Unbounded date range over PaymentHistoriesBetweenDates.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentHistories(string companyID, string jurisdiction, string type, string subType)
        {
            return PaymentHistoriesBetweenDates(companyID, jurisdiction, type, subType, System.DateTime.MinValue, System.DateTime.MaxValue);
        }

        /// <summary>
        /// Yields an empty sequence for any arguments, so PaymentHistories is empty as well.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentHistoriesBetweenDates(string companyID, string jurisdiction, string type, string subType, System.DateTime start, System.DateTime end)
        {
            yield break;
        }

        #endregion

        #region Totals

        /// <summary>
        /// Concatenates worksites from each worksite editor whose company key matches a non-empty
        /// companyID, or from all of them when companyID is null or empty.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Worksites(string companyID)
        {
            foreach (var worksiteCompanyID in EditorForm.WorksiteInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != worksiteCompanyID)
                    continue;

                foreach (var worksite in EditorForm.WorksiteInfoEditors[worksiteCompanyID].Worksites(companyID))
                {
                    yield return worksite;
                }
            }
        }

        /// <summary>
        /// Passes a null state, so OverrideTotalsForState hands null as the state to each totals
        /// editor.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> OverrideTotals(string companyID)
        {
            return OverrideTotalsForState(companyID, null);
        }

        /// <summary>
        /// Reads totals from the local-totals editors. The third argument to Totals is passed as
        /// null here.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> OverrideTotalsForState(string companyID, string state)
        {
            foreach (var totalsCompanyID in EditorForm.TotalsLocalInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != totalsCompanyID)
                    continue;

                foreach (var total in EditorForm.TotalsLocalInfoEditors[totalsCompanyID].Totals(companyID, state, null))
                {
                    yield return total;
                }
            }
        }

        #endregion

        #region Vendors

        /// <summary>
        /// Core vendor records from each matching vendor editor. The vendor form queries below use
        /// the same company-key filter but ask Vendor1099Info for a single form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendors(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].VendorCoreInfo(companyID))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// The state argument is not passed to Vendor1099Info, so every state value gives the same
        /// rows. The form type string is the only thing that separates this method from the other
        /// vendor form queries.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Miscs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-MISC"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-DIV" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Divs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-DIV"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-INT" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ints(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-INT"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-OID" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Oids(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-OID"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-PATR" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Patrs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-PATR"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-K" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ks(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-K"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-R" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Rs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-R"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-B" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Bs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-B"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Served by the same vendor editors with the "W-2G" form type; state is not forwarded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> VendorW2Gs(string companyID, string state)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "W-2G"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-S" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ss(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-S"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1099-C" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Cs(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1099-C"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1098" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098s(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1098"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1098-C" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Cs(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1098-C"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1098-E" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Es(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1098-E"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1098-T" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Ts(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1098-T"))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Same pattern with the "1042-S" form type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1042Ss(string companyID)
        {
            foreach (var vendorCompanyID in EditorForm.VendorInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != vendorCompanyID)
                    continue;

                foreach (var vendor in EditorForm.VendorInfoEditors[vendorCompanyID].Vendor1099Info(companyID, "1042-S"))
                {
                    yield return vendor;
                }
            }
        }

        #endregion

        #region Recipients

        /// <summary>
        /// Core recipient records from each matching recipient editor. The form-specific recipient
        /// queries below use the same filter with a form type string.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Recipients(string companyID)
        {
            foreach (var recipientCompanyID in EditorForm.RecipientInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != recipientCompanyID)
                    continue;

                foreach (var vendor in EditorForm.RecipientInfoEditors[recipientCompanyID].RecipientCoreInfo(companyID))
                {
                    yield return vendor;
                }
            }
        }

        /// <summary>
        /// Recipient rows for the "T4" form type from each matching recipient editor.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT4s(string companyID)
        {
            foreach (var recipientCompanyID in EditorForm.RecipientInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != recipientCompanyID)
                    continue;

                foreach (var recipient in EditorForm.RecipientInfoEditors[recipientCompanyID].RecipientInfo(companyID, "T4"))
                {
                    yield return recipient;
                }
            }
        }

        /// <summary>
        /// Recipient rows for the "T4A" form type from each matching recipient editor.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT4As(string companyID)
        {
            foreach (var recipientCompanyID in EditorForm.RecipientInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != recipientCompanyID)
                    continue;

                foreach (var recipient in EditorForm.RecipientInfoEditors[recipientCompanyID].RecipientInfo(companyID, "T4A"))
                {
                    yield return recipient;
                }
            }
        }

        /// <summary>
        /// Recipient rows for the "T5" form type from each matching recipient editor.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT5s(string companyID)
        {
            foreach (var recipientCompanyID in EditorForm.RecipientInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != recipientCompanyID)
                    continue;

                foreach (var recipient in EditorForm.RecipientInfoEditors[recipientCompanyID].RecipientInfo(companyID, "T5"))
                {
                    yield return recipient;
                }
            }
        }

        #endregion

        /// <summary>
        /// Yields an empty sequence for any company.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company940StateCreditReductions(string companyID)
        {
            yield break;
        }

        /// <summary>
        /// Reads the CompanyOtherALEMemberInfo property, which takes no arguments, so the only
        /// company selection is the key filter below.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company1094COtherALEMembers(string companyID)
        {
            foreach (var aleMemberCompanyID in EditorForm.CompanyOtherALEMemberInfoEditors.Keys)
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != aleMemberCompanyID)
                    continue;

                foreach (var member in EditorForm.CompanyOtherALEMemberInfoEditors[aleMemberCompanyID].CompanyOtherALEMemberInfo)
                {
                    yield return member;
                }
            }
        }

        /// <summary>
        /// Yields an empty sequence for any company.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company940ScheduleRs(string companyID)
        {
            yield break;
        }

        /// <summary>
        /// Always empty.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Dictionary<string, object>> EncryptedFields
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// Concatenates e-parameters from every company's additional-info editor. No company filter
        /// applies because the property takes no companyID.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Dictionary<string, object>> EParameters
        {
            get
            {
                foreach (var eparameterCompanyID in EditorForm.CompanyAdditionalInfoEditors.Keys)
                {
                    foreach (var eparameter in EditorForm.CompanyAdditionalInfoEditors[eparameterCompanyID].EParameters)
                    {
                        yield return eparameter;
                    }
                }
            }
        }

        /// <summary>
        /// Yields an empty sequence for any company.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> WorkersCompensations(string companyID)
        {
            yield break;
        }
        /// <summary>
        /// Does nothing when a submission completes; no editor state is changed or cleared.
        /// </summary>
        public override void SubmissionCompleted()
        {
        }
    }
}
