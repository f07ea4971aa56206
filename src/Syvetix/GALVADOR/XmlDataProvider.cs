/*
 * Serves payroll data parsed from an XML byte payload to callers through its
 * TotalMyselfDataProvider overrides. Companies are parsed once into a shared list. Most queries
 * walk that list lazily, treat a null or empty company ID as every company, and yield each
 * record's GetData dictionary. EmployeeForLocal and FederalEmployees keep their results for the
 * provider's lifetime. ConvertOldLocalsToGALVADORLocals and AlterForPaAct32 rewrite employee
 * locals in place from web service lookups and then rebuild the local caches, so local queries
 * read after them see the rewritten codes. The Has properties and WithData lists summarize which
 * filings have data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;
using Syvetix.GALVADOR.GALVADORCommon;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Every query, cache and rewrite method works on the one companies list held here. Edits made
    /// by ConvertOldLocalsToGALVADORLocals or AlterForPaAct32, such as new worksites or changed
    /// local codes, are therefore seen by all later uncached queries on the same instance.
    /// </summary>
    public class XmlDataProvider : TotalMyselfDataProvider
    {
        /// <summary>
        /// Company records in the order they were read from the XML or given by the caller. The
        /// list constructor stores the caller's list reference itself, so later additions or
        /// removals on either side affect the same list.
        /// </summary>
        private List<XmlCompanyData> companies;
        /// <summary>
        /// Maps company ID to employee ID to a list of HTML explanation strings written during
        /// AlterForPaAct32. It is created lazily through EmployeeGuessingLogicPerAct32Local and is
        /// never cleared, so a second Act 32 run appends to the entries left by the first.
        /// </summary>
        private Dictionary<string,Dictionary<string, List<string>>> companyEmployeeAct32ChangeDescriptions;
        /// <summary>
        /// Local codes of W2-type PA locals to report. The field is replaced with a fresh list at
        /// the start of every AlterForPaAct32 run; otherwise AllPALocalW2sToReport creates it
        /// lazily on first read.
        /// </summary>
        private List<string> _paLocalW2sReportingJurisdictions;
        /// <summary>
        /// Same lifecycle as the W2 list above, but for locals of the XmlEmployeeLocalOther type.
        /// </summary>
        private List<string> _paLocalOthersReportingJurisdictions;

        /// <summary>
        /// Results of EmployeeForLocal keyed by its five arguments. Entries are kept for the life
        /// of the provider, and the key type's equality decides whether a later call reuses an
        /// entry.
        /// </summary>
        private Dictionary<CompanyEmployeeStateLocalMuniKey, List<Dictionary<string, object>>> _employeeForLocalCache;
        /// <summary>
        /// Results of FederalEmployees keyed by company ID. Like the local cache, it is filled on
        /// the first call for a key and then only replayed.
        /// </summary>
        private Dictionary<CompanyKey, List<Dictionary<string, object>>> _federalEmployeesCache;

        /// <summary>
        /// Backing field for IncorrectToCorrectLocalSpellings. Each key is a local code to search
        /// for, and each value is the code written into LocalCode in its place.
        /// </summary>
        private Dictionary<string, string> _incorrectToCorrectLocalSpellings;

        /// <summary>
        /// Guard tested at the top of LookFor1099Data before any vendor is scanned.
        /// </summary>
        private bool _haveTraversedfor1099Data;
        /// <summary>
        /// One flag per form type, each starting false. LookFor1099Data sets a flag to true once
        /// any form of that type reports HasDataForFiling, and no code here sets a flag back to
        /// false.
        /// </summary>
        private bool _hasAnnual1099MiscData;
        private bool _hasAnnual1099IntData;
        private bool _hasAnnual1099DivData;
        private bool _hasAnnual1099SData;
        /// <summary>
        /// HasAnnual1042SData returns this field as it stands. Because the field also takes part in
        /// LookFor1099Data's exit test, its value decides whether that exit can ever fire.
        /// </summary>
        private bool _hasAnnual1042SData;
        private bool _hasAnnual1098Data;
        private bool _hasAnnual1098CData;
        private bool _hasAnnual1098EData;
        private bool _hasAnnual1098TData;
        private bool _hasAnnual1099BData;
        private bool _hasAnnual1099CData;
        private bool _hasAnnual1099KData;
        private bool _hasAnnual1099OIDData;
        private bool _hasAnnual1099PATRData;
        private bool _hasAnnual1099RData;
        private bool _hasAnnualW2GData;

        /// <summary>
        /// Reads every non-empty Company element in document order; each XmlCompanyData is built
        /// from the reader positioned on that element.
        /// </summary>
        public XmlDataProvider(byte[] xmlFile)
        {
            // The list exists before parsing starts, so a payload with no usable Company element
            // gives an empty provider whose queries yield nothing instead of throwing.
            companies = new List<XmlCompanyData>();
            // The byte array is read from memory. Both the stream and the reader are disposed when
            // the using blocks end, also when parsing throws on malformed XML.
            using (var stream = new System.IO.MemoryStream(xmlFile))
            using (var xr = new XmlTextReader(stream))
            {
                // External resources such as DTD references are not fetched while parsing.
                xr.XmlResolver = null;
                // Read moves one node at a time. XmlCompanyData is handed the same reader
                // positioned on a Company start tag, and this loop carries on from wherever that
                // constructor leaves the reader.
                while (xr.Read())
                {
                    // Self-closing Company elements are skipped because they carry no content.
                    // Name is the qualified name and the test is case-sensitive, so a prefixed or
                    // differently cased company element is not picked up.
                    if (xr.Name == "Company" && xr.NodeType == XmlNodeType.Element && !xr.IsEmptyElement)
                    {
                        companies.Add(new XmlCompanyData(xr));
                    }
                }
            }
        }

        /// <summary>
        /// Uses an already built list without parsing. The list is used as given; a null list makes
        /// each company query throw once enumeration starts.
        /// </summary>
        public XmlDataProvider(List<XmlCompanyData> companies)
        {
            this.companies = companies;
        }

        /// <summary>
        /// Hands the same parameter list to every company, each of which prunes its own data. An
        /// empty list skips the loop, so nothing is removed, while a null list throws on Count.
        /// </summary>
        public void RemoveAnyDataThatDoesntMatchSearchParameters(List<SearchParameter> searchParameters)
        {
            if(searchParameters.Count > 0)
            {
                foreach(var xcompany in companies)
                {
                    xcompany.RemoveAnyDataThatDoesntMatchSearchParameters(searchParameters);
                }
            }
        }

        /// <summary>
        /// Created empty on first read so callers can index and add without a null check. The outer
        /// key is a company ID and the inner key an employee ID.
        /// </summary>
        public Dictionary<string,Dictionary<string, List<string>>> EmployeeGuessingLogicPerAct32Local
        {
            get
            {
                if (companyEmployeeAct32ChangeDescriptions == null)
                {
                    companyEmployeeAct32ChangeDescriptions = new Dictionary<string, Dictionary<string, List<string>>>();
                }
                return companyEmployeeAct32ChangeDescriptions;
            }
        }

        /// <summary>
        /// Every read returns the same instance until AlterForPaAct32 replaces the backing field. A
        /// reference taken before a run therefore keeps pointing at the old list and does not see
        /// codes added later.
        /// </summary>
        public List<string> AllPALocalW2sToReport
        {
            get
            {
                if (_paLocalW2sReportingJurisdictions == null)
                {
                    _paLocalW2sReportingJurisdictions = new List<string>();
                }
                return _paLocalW2sReportingJurisdictions;
            }
        }

        /// <summary>
        /// Behaves like AllPALocalW2sToReport, over the list for XmlEmployeeLocalOther locals.
        /// </summary>
        public List<string> AllPALocalOthersToReport
        {
            get
            {
                if (_paLocalOthersReportingJurisdictions == null)
                {
                    _paLocalOthersReportingJurisdictions = new List<string>();
                }
                return _paLocalOthersReportingJurisdictions;
            }
        }

        /// <summary>
        /// Duplicate entries in utilizedData make Dictionary.Add throw before anything is removed.
        /// </summary>
        public void RemoveUnutilizedData(List<string> utilizedData)
        {
            // The dictionary works as a set of utilized names that each company can look up
            // quickly; the bool values are all true and carry no meaning.
            var dataHash = new Dictionary<string,bool>();
            foreach(var data in utilizedData)
            {
                dataHash.Add(data, true);
            }

            // Every company receives the same set and prunes its own data against it.
            foreach (var company in companies)
            {
                company.RemoveUnutilizedData(dataHash);
            }
        }

        /// <summary>
        /// Yields only the first company marked as submitter, or nothing if none is.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Submitter
        {
            get
            {
                foreach (var company in companies)
                {
                    if (company.IsSubmitter)
                    {
                        // GetData runs only when the iterator reaches the submitter, so the
                        // dictionary reflects the company as it is at enumeration time, not when
                        // the property was read.
                        yield return company.GetData();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Yields every state record of the first submitter company for the given state, without
        /// merging in company fields as CompaniesForState does. The sequence is empty when no
        /// company is the submitter or the submitter has no matching state data.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForState(string state)
        {
            foreach (var company in companies)
            {
                if (company.IsSubmitter)
                {
                    foreach (var xstateData in company.GetDataForState(state))
                    {
                        yield return xstateData;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Yields the same single dictionary as Submitter; no Canada-specific selection is made
        /// here.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForCanada
        {
            get
            {
                foreach (var company in companies)
                {
                    if (company.IsSubmitter)
                    {
                        yield return company.GetData();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// One dictionary per company in list order, with no filtering at all.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Companies
        {
            get
            {
                foreach (var company in companies)
                {
                    yield return company.GetData();
                }
            }
        }

        /// <summary>
        /// Each state record is merged with the company record for the output.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> CompaniesForState(string state)
        {
            // Companies without matching state data contribute nothing, so a company appears once
            // per state record it has.
            foreach (var company in companies)
            {
                foreach (var xstateData in company.GetDataForState(state))
                {
                    // A fresh company dictionary is fetched for each state record. For example, a
                    // company with two state records for the state yields two merged dictionaries,
                    // each built from its own GetData call.
                    yield return XmlData.CombineDictionaries(company.GetData(), xstateData);
                }
            }
        }

        /// <summary>
        /// Identical to Companies; every company is yielded whatever its country data holds.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> CompaniesForCanada
        {
            get
            {
                foreach (var company in companies)
                {
                    yield return company.GetData();
                }
            }
        }
        /// <summary>
        /// Like SubmitterForState, but yields the submitter's local records for the state and local
        /// code, unmerged with company data.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> SubmitterForLocal(string state, string localCode)
        {
            foreach (var company in companies)
            {
                if (company.IsSubmitter)
                {
                    foreach (var xlocalData in company.GetDataForLocal(state, localCode))
                    {
                        yield return xlocalData;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Local records from every company for the state and local code. There is no company ID
        /// filter and no merging with company data.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> CompaniesForLocal(string state, string localCode)
        {
            foreach (var company in companies)
            {
                foreach (var xlocalData in company.GetDataForLocal(state, localCode))
                {
                    yield return xlocalData;
                }
            }
        }

        /// <summary>
        /// Yields an employee's local records matching state, local code and municipality code. A
        /// null or empty company ID matches every company, and a null employee ID every employee.
        /// Records come from each employee's GetDataForLocal and are then filtered a second time on
        /// their own keys.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForLocal(string companyID, string employeeID, string state, string localCode, string municipalityCode)
        {
            // Results are cached per company, employee, state, local and municipality key; the
            // cache is not cleared when locals are altered, so calls made before
            // ConvertOldLocalsToGALVADORLocals or AlterForPaAct32 keep returning the old records.
            if (_employeeForLocalCache == null)
            {
                _employeeForLocalCache = new Dictionary<CompanyEmployeeStateLocalMuniKey, List<Dictionary<string, object>>>();
            }

            // Built from all five arguments exactly as passed, so the key type's equality alone
            // decides which calls share an entry.
            var cacheKey = new CompanyEmployeeStateLocalMuniKey(companyID, employeeID, state, localCode, municipalityCode);

            if (!_employeeForLocalCache.ContainsKey(cacheKey))
            {
                // The entry is stored before the scan and filled in place, so the key maps to a
                // list even when nothing matches.
                _employeeForLocalCache[cacheKey] = new List<Dictionary<string, object>>();

                XmlCompanyData company;
                List<XmlData> empDataToLookThrough;
                foreach (var xcompany in companies)
                {
                    // Because an empty company ID selects all companies, one cached list can hold
                    // records from several companies.
                    if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                    {
                        company = xcompany;
                        empDataToLookThrough = new List<XmlData>();
                        // A null employee ID scans all employees, while an empty one looks up
                        // GetEmployee with the empty ID.
                        if (employeeID == null)
                        {
                            // With a null ID the company's own Employees list is iterated directly
                            // rather than copied.
                            empDataToLookThrough = company.Employees;
                        }
                        else
                        {
                            // For any non-null ID, including an empty one, only the employee that
                            // GetEmployee returns is examined; the ID test below then checks it
                            // again.
                            empDataToLookThrough.Add(company.GetEmployee(employeeID));
                        }

                        XmlEmployeeData employee;
                        foreach (var xempData in empDataToLookThrough)
                        {
                            employee = (XmlEmployeeData)xempData;
                            // For a non-empty ID this re-check rejects the GetEmployee result when
                            // its EmployeeID differs. An empty ID accepts whatever GetEmployee
                            // returned for it.
                            if (employeeID == null || employeeID.Length == 0 || employee.EmployeeID == employeeID)
                            {
                                foreach (var xlocal in employee.GetDataForLocal(state, localCode, municipalityCode))
                                {
                                    // The returned records are filtered again here; a null or
                                    // empty filter value matches everything.
                                    if (string.IsNullOrEmpty(state) || (xlocal.ContainsKey("State") && (string)xlocal["State"] == state))
                                    {
                                        if (string.IsNullOrEmpty(localCode) || (xlocal.ContainsKey("LocalCode") && (string)xlocal["LocalCode"] == localCode))
                                        {
                                            if ((string.IsNullOrEmpty(municipalityCode) || (xlocal.ContainsKey("MunicipalityCode") && (string)xlocal["MunicipalityCode"] == municipalityCode)))
                                            {
                                                // The records are stored by reference, so later
                                                // edits to these dictionaries show through the
                                                // cache, while records added to the employee
                                                // afterwards do not.
                                                _employeeForLocalCache[cacheKey].Add(xlocal);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // Every enumeration, the first included, replays the cached list, so callers always
            // read from the cache once the fill has finished.
            foreach (var cachedLocal in _employeeForLocalCache[cacheKey])
            {
                yield return cachedLocal;
            }
        }

        /// <summary>
        /// Uses the same company and employee selection as EmployeeForLocal and adds a TaxType
        /// filter. Nothing is cached, and records are yielded as they are found, so each
        /// enumeration reflects the current data.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForLocalOther(string companyID, string employeeID, string state, string localCode, string municipalityCode, string taxType)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    var empDataToLookThrough = new List<XmlData>();
                    if (employeeID == null)
                    {
                        empDataToLookThrough = company.Employees;
                    }
                    else
                    {
                        // As in EmployeeForLocal, only GetEmployee's result is examined for a
                        // non-null ID.
                        empDataToLookThrough.Add(company.GetEmployee(employeeID));
                    }
                    foreach (var xempData in empDataToLookThrough)
                    {
                        var employee = (XmlEmployeeData)xempData;
                        if (employeeID == null || employeeID.Length == 0 || employee.EmployeeID == employeeID)
                        {
                            foreach (var xlocalData in employee.GetDataForLocalOther(state, localCode, municipalityCode, taxType))
                            {
                                // The (string) casts here and below throw InvalidCastException
                                // when a stored value under that key is not a string.
                                if (string.IsNullOrEmpty(state) || (xlocalData.ContainsKey("State") && (string)xlocalData["State"] == state))
                                {
                                    if (string.IsNullOrEmpty(localCode) || (xlocalData.ContainsKey("LocalCode") && (string)xlocalData["LocalCode"] == localCode))
                                    {
                                        if ((string.IsNullOrEmpty(municipalityCode) || (xlocalData.ContainsKey("MunicipalityCode") && (string)xlocalData["MunicipalityCode"] == municipalityCode)))
                                        {
                                            // A null or empty tax type matches every record;
                                            // otherwise the record needs a TaxType key whose value
                                            // equals it exactly, case included.
                                            if (string.IsNullOrEmpty(taxType) || (xlocalData.ContainsKey("TaxType") && (string)xlocalData["TaxType"] == taxType))
                                            {
                                                yield return xlocalData;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes a null employee ID, so EmployeeForLocal scans every employee of the selected
        /// companies and caches the result under a key with a null employee ID.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForLocal(string companyID, string state, string localCode, string municipalityCode)
        {
            return this.EmployeeForLocal(companyID, null, state, localCode, municipalityCode);
        }

        /// <summary>
        /// A null employee ID selects every employee; unlike EmployeesForLocal, the result is not
        /// cached.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForLocalOther(string companyID, string state, string localCode, string municipalityCode, string taxType)
        {
            return this.EmployeeForLocalOther(companyID, null, state, localCode, municipalityCode, taxType);
        }

        /// <summary>
        /// Yields each employee's dictionary for the selected companies with no caching, so it
        /// always reflects current data. FederalEmployees returns the same kind of records from a
        /// cache.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Employees(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var employee in company.Employees)
                    {
                        yield return employee.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Both IDs act as wildcards when null or empty, because every employee is scanned and
        /// tested by ID rather than looked up with GetEmployee.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Dependents(string companyID, string employeeID)
        {
              foreach (var xcompany in companies)
              {
                  if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                  {
                      var company = xcompany;
                      foreach (var xemployee in company.Employees)
                      {
                          var employee = (XmlEmployeeData)xemployee;
                          if (employeeID == null || employeeID.Length == 0 || employee.EmployeeID == employeeID)
                          {
                              // Each matching employee's dependents are yielded in the order of
                              // that employee's Dependents list.
                              foreach (var dependent in employee.Dependents)
                              {
                                  yield return dependent.GetData();
                              }
                          }
                      }
                  }
              }
        }
          
        public override IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID)
        {
            // Cached per company ID; later changes to employees are not reflected for a key
            // already cached.
            if (_federalEmployeesCache == null)
            {
                _federalEmployeesCache = new Dictionary<CompanyKey, List<Dictionary<string, object>>>();
            }

            var cacheKey = new CompanyKey(companyID);
            if (!_federalEmployeesCache.ContainsKey(cacheKey))
            {
                // The entry exists before the scan, so a company ID matching no company caches an
                // empty list and returns it from then on.
                _federalEmployeesCache[cacheKey] = new List<Dictionary<string, object>>();


                foreach (var xcompany in companies)
                {
                    if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                    {
                        var company = (XmlCompanyData)xcompany;
                        foreach (var employee in company.Employees)
                        {
                            // GetData runs once per employee during the fill; later calls return
                            // those same dictionary instances.
                            _federalEmployeesCache[cacheKey].Add(employee.GetData());
                        }
                    }
                }
            }

            foreach (var cachedFederalEmployee in _federalEmployeesCache[cacheKey])
            {
                yield return cachedFederalEmployee;
            }
        }

        /// <summary>
        /// Yields state records for the selected employees. A null or empty state matches every
        /// record that GetDataForState returns; otherwise the record's State must equal the
        /// argument exactly.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = (XmlCompanyData)xcompany;
                    List<XmlData> empDataToLookThrough = new List<XmlData>();
                    if (employeeID == null)
                    {
                        empDataToLookThrough = company.Employees;
                    }
                    else
                    {
                        // Only the employee GetEmployee returns is examined for a non-null ID,
                        // then re-checked by ID below.
                        empDataToLookThrough.Add(company.GetEmployee(employeeID));
                    }
                    foreach (var xempData in empDataToLookThrough)
                    {
                        var employee = (XmlEmployeeData)xempData;
                        if (employeeID == null || employeeID.Length == 0 || employee.EmployeeID == employeeID)
                        {
                            foreach (var stateData in employee.GetDataForState(state))
                            {
                                if (state == null || state.Length == 0 || (stateData.ContainsKey("State") && (string)stateData["State"] == state))
                                {
                                    yield return stateData;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null employee ID selects every employee of the matching companies.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EmployeesForState(string companyID, string state)
        {
            return this.EmployeeForState(companyID, null, state);
        }

        /// <summary>
        /// Passes the widest DateTime range, leaving jurisdiction, type and subtype as the only
        /// tests applied by IsMatch.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Liabilities(string companyID, string jurisdiction, string type, string subType)
        {
            return this.LiabilitiesBetweenDates(companyID, jurisdiction, type, subType, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Walks each selected company's Liabilities and keeps those IsMatch accepts. The foreach
        /// casts each entry to XmlLiabilityPaymentOrPaymentHistoryData, so an entry of another type
        /// throws InvalidCastException.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> LiabilitiesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlLiabilityPaymentOrPaymentHistoryData liability in company.Liabilities)
                    {
                        if (liability.IsMatch(jurisdiction, type, subType, start, end))
                        {
                            yield return liability.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the widest DateTime range, the same way Liabilities does.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Payments(string companyID, string jurisdiction, string type, string subType)
        {
            return this.PaymentsBetweenDates(companyID, jurisdiction, type, subType, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Same selection as LiabilitiesBetweenDates, applied to each company's Payments list with
        /// the same IsMatch test.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentsBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlLiabilityPaymentOrPaymentHistoryData payment in company.Payments)
                    {
                        if (payment.IsMatch(jurisdiction, type, subType, start, end))
                        {
                            yield return payment.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the widest DateTime range, the same way Liabilities does.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentHistories(string companyID, string jurisdiction, string type, string subType)
        {
            return this.PaymentHistoriesBetweenDates(companyID, jurisdiction, type, subType, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Same selection as LiabilitiesBetweenDates, applied to each company's PaymentHistories
        /// list.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> PaymentHistoriesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlLiabilityPaymentOrPaymentHistoryData paymentHistory in company.PaymentHistories)
                    {
                        if (paymentHistory.IsMatch(jurisdiction, type, subType, start, end))
                        {
                            yield return paymentHistory.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields every Company940StateCreditReductions entry of the selected companies in list
        /// order, with no further filter.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company940StateCreditReductions(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var creditReduction in company.Company940StateCreditReductions)
                    {
                        yield return creditReduction.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern over Company940ScheduleRs.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company940ScheduleRs(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var creditReduction in company.Company940ScheduleRs)
                    {
                        yield return creditReduction.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern over Company1094COtherALEMembers.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Company1094COtherALEMembers(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var aleMember in company.Company1094COtherALEMembers)
                    {
                        yield return aleMember.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Reads each company's Worksites list when enumerated, so worksites added by
        /// AlterForPaAct32 appear here once it has run.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Worksites(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var worksite in company.Worksites)
                    {
                        yield return worksite.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Worksites, over WorkersCompensations.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> WorkersCompensations(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var worksite in company.WorkersCompensations)
                    {
                        yield return worksite.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Yields every Totals entry of the selected companies, whatever state each one has.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> OverrideTotals(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var override_totals in company.Totals)
                    {
                        yield return override_totals.GetData();
                    }
                }
            }
        }

        public override IEnumerable<Dictionary<string, object>> OverrideTotalsForState(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    // Each entry is cast to XmlTotalData to read State. A null or empty state
                    // matches all entries; otherwise the match is exact.
                    foreach (XmlTotalData override_totals in company.Totals)
                    {
                        if (state == null || state.Length == 0 || override_totals.State == state)
                        {
                            yield return override_totals.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Not filtered by company: entries from all companies are yielded in list order.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EncryptedFields
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = xcompany;
                    foreach (var encryptedField in company.EncryptedFields)
                    {
                        yield return encryptedField.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Like EncryptedFields, yields the EParameters entries of every company with no company
        /// filter.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> EParameters
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = xcompany;
                    foreach (var eParameter in company.EParameters)
                    {
                        yield return eParameter.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Yields the vendor records of the selected companies; the form queries below walk the
        /// same Vendors lists.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendors(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var vendor in company.Vendors)
                    {
                        yield return vendor.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Walks each vendor's Form1099Misc records and keeps those whose State equals the argument
        /// exactly. A null or empty state keeps every record.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Miscs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099MiscData form1099 in vendor.Form1099Misc)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Vendor1099Miscs over Form1099Div, reading State through the shared
        /// XmlForm1099WithStateData type.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Divs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099Div)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099Int.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ints(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099Int)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099OID.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Oids(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099OID)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099PATR.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Patrs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099PATR)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099K.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ks(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099K)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099R.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Rs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099R)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over Form1099B.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Bs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.Form1099B)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same state-filtered pattern over FormW2G; each entry must cast to
        /// XmlForm1099WithStateData.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> VendorW2Gs(string companyID, string state)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlForm1099WithStateData form1099 in vendor.FormW2G)
                        {
                            if (state == null || state.Length == 0 || state == form1099.State)
                            {
                                yield return form1099.GetData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes no state argument: every Form1099S record of every vendor of the selected
        /// companies is yielded.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Ss(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1099S)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered by state, like Vendor1099Ss, over Form1099C.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1099Cs(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1099C)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered by state, over Form1098.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098s(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1098)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered by state, over Form1098C.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Cs(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1098C)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered by state, over Form1098E.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Es(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1098E)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered by state, over Form1098T.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Vendor1098Ts(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlVendorData vendor in company.Vendors)
                    {
                        foreach (XmlData form1099 in vendor.Form1098T)
                        {
                            yield return form1099.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields the recipient records of the selected companies; the Canada queries below flatten
        /// the same lists.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> Recipients(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (var recipient in company.Recipients)
                    {
                        yield return recipient.GetData();
                    }
                }
            }
        }

        /// <summary>
        /// Flattens each recipient's CanadaT4s records. Recipients are cast to XmlRecipientData, so
        /// another entry type throws.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT4s(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlRecipientData recipient in company.Recipients)
                    {
                        foreach (XmlCanadaData canada in recipient.CanadaT4s)
                        {
                            yield return canada.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flattening over CanadaT4As.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT4As(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlRecipientData recipient in company.Recipients)
                    {
                        foreach (XmlCanadaData canada in recipient.CanadaT4As)
                        {
                            yield return canada.GetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flattening over CanadaT5s.
        /// </summary>
        public override IEnumerable<Dictionary<string, object>> RecipientT5s(string companyID)
        {
            foreach (var xcompany in companies)
            {
                if (companyID == null || companyID.Length == 0 || xcompany.CompanyID == companyID)
                {
                    var company = xcompany;
                    foreach (XmlRecipientData recipient in company.Recipients)
                    {
                        foreach (XmlCanadaData canada in recipient.CanadaT5s)
                        {
                            yield return canada.GetData();
                        }
                    }
                }
            }
        }

        public override void SubmissionCompleted()
        {
        }

        private List<PSDReportingInfo> GetPSDInfosForTesting()
        {
            var toreturn = new List<PSDReportingInfo>();
            var info = new PSDReportingInfo();
            info.PSDCode = "550101";
            info.ReportingJurisdiction = "US-PA-SnyderCollection";
            info.ResidentJurisdiction = "US-PA-MiddWest/Adams";
            info.ResidentName = "Midd West School District / Adams Township (Snyder County) Total EIT";
            info.ResidentTaxRate = 0.023m;
            info.NonResidentJurisdiction = "US-PA-Adams(SnyderCounty)";
            info.NonResidentName = "Adams Township (Snyder County) NR EIT";
            info.NonResidentTaxRate = 0.005m;
            toreturn.Add(info);

            info = new PSDReportingInfo();
            info.PSDCode = "631401";
            info.ReportingJurisdiction = "US-PA-WashingtonCollection";
            info.ResidentJurisdiction = "US-PA-Washington/EastWshngtn";
            info.ResidentName = "Washington School District / East Washington Boro (Washington County) Total EIT";
            info.ResidentTaxRate = 0.01m;
            info.NonResidentJurisdiction = "US-PA-EastWshngtn(WshngtnCounty)";
            info.NonResidentName = "East Washington Boro (Washington County) NR EIT";
            info.NonResidentTaxRate = 0.005m;
            toreturn.Add(info);

            info = new PSDReportingInfo();
            info.PSDCode = "631402";
            info.ReportingJurisdiction = "US-PA-WashingtonCollection";
            info.ResidentJurisdiction = "US-PA-Washington/Washington";
            info.ResidentName = "Washington School District / Washington City (Washington County) Total EIT";
            info.ResidentTaxRate = 0.01635m;
            info.NonResidentJurisdiction = "US-PA-WashingtonCity(WashingtonCounty)";
            info.NonResidentName = "Washington City (Washington County) NR EIT";
            info.NonResidentTaxRate = 0.01635m;
            toreturn.Add(info);

            info = new PSDReportingInfo();
            info.PSDCode = "650707";
            info.ReportingJurisdiction = "US-PA-WestmorelandCollection";
            info.ResidentJurisdiction = "US-PA-Hempfield/Youngwood";
            info.ResidentName = "Hempfield Area School District / Youngwood Boro (Westmoreland County) Total EIT";
            info.ResidentTaxRate = 0.01m;
            info.NonResidentJurisdiction = "US-PA-Youngwood(WstmrlndCounty)";
            info.NonResidentName = "Youngwood Boro (Westmoreland County) NR EIT";
            info.NonResidentTaxRate = 0.01m;
            toreturn.Add(info);

            info = new PSDReportingInfo();
            info.PSDCode = "671401";
            info.ReportingJurisdiction = "US-PA-YorkCollection";
            info.ResidentJurisdiction = "US-PA-YorkCity/York";
            info.ResidentName = "York City School District / York City (York County) Total EIT";
            info.ResidentTaxRate = 0.01m;
            info.NonResidentJurisdiction = "US-PA-YorkCity(YorkCounty)";
            info.NonResidentName = "York City (York County) NR EIT";
            info.NonResidentTaxRate = 0.01m;
            toreturn.Add(info);

            return toreturn;

        }

        /// <summary>
        /// Built once on first read. ConvertOldLocalsToGALVADORLocals iterates its keys and writes
        /// each key's value into the first matching local's LocalCode.
        /// </summary>
        private Dictionary<string, string> IncorrectToCorrectLocalSpellings
        {
            get
            {
                if (this._incorrectToCorrectLocalSpellings == null)
                {
                    this._incorrectToCorrectLocalSpellings = new Dictionary<string, string>();
                    this._incorrectToCorrectLocalSpellings.Add("US-MI-Detroit", "US-MI-Detriot");
                }

                return this._incorrectToCorrectLocalSpellings;
            }
        }

        /// <summary>
        /// Renames listed misspelled local codes, then converts locals whose code does not start
        /// with "US-" through the lookup service, and rebuilds the local caches if anything
        /// changed.
        /// </summary>
        public void ConvertOldLocalsToGALVADORLocals()
        {
            // Local and municipality pairs are gathered from every company's employees before any
            // lookup is made.
            var localCodesToConvert = new List<GALVADOROldLocalMuni>();
            // Set when any local changes, whether by rename or by conversion, and decides whether
            // the caches are rebuilt at the end.
            var rebuildCLocalHash = false;

            foreach (var xcompany in this.companies)
            {
                // The foreach casts each employee entry to XmlEmployeeData, so another entry type
                // throws InvalidCastException.
                foreach (XmlEmployeeData emp in xcompany.Employees)
                {
                    // The keys are copied with ToList before iterating. The lambda assigns the
                    // captured rebuild flag, which is seen after the loop.
                    this.IncorrectToCorrectLocalSpellings.Keys.ToList().ForEach(l =>
                    {
                        // Only the first local with each listed code is renamed per employee.
                        var loc = emp.EmployeeLocals.Where(el => el.LocalCode == l).FirstOrDefault();
                        if (loc != null)
                        {
                            loc.LocalCode = this.IncorrectToCorrectLocalSpellings[l];
                            rebuildCLocalHash = true;
                        }
                    });
                    
                    //if any of the local codes don't begin with "US-" then we need to convert to new logic
                    if (emp != null && emp.EmployeeLocals != null && emp.EmployeeLocals.Where(e => !e.LocalCode.StartsWith("US-")).ToList().Count() != 0)
                    {
                        // All of the employee's locals are queued, not only the old-format ones;
                        // duplicates are removed below by value.
                        localCodesToConvert.AddRange(emp.EmployeeLocals.Select(e => new GALVADOROldLocalMuni() { LocalCode = e.LocalCode, MunicipalityCode = e.MunicipalityCode}).Where(lc => !localCodesToConvert.Contains(lc)));
                    }
                }
            }

            // Keeps the first occurrence of each local and municipality pair in order. For
            // example, two employees holding the same old local with the same municipality produce
            // a single pair in the request.
            var distinctLocalCodes = new List<GALVADOROldLocalMuni>();
            foreach (var locMuni in localCodesToConvert)
            {
                if (distinctLocalCodes.Where(l => l.LocalCode == locMuni.LocalCode && l.MunicipalityCode == locMuni.MunicipalityCode).FirstOrDefault() == null)
                {
                    distinctLocalCodes.Add(locMuni);
                }
            }
            localCodesToConvert = distinctLocalCodes;

            // With no old-format locals, the service is never called, and only renames can trigger
            // a rebuild.
            if (localCodesToConvert.Count > 0)
            {
                var localsToConvert = new List<GALVADOROldToNewLocalMappingInfo>();
                // One service call covers all distinct local and municipality pairs.
                localsToConvert.AddRange(GALVADORCommon.GALVADORWebService.Client.GetOldToNewLocalCodeConversionMapping(localCodesToConvert.ToArray()));


                // An empty mapping result changes nothing. Any returned mapping forces the
                // rebuild, even if no local ends up matching it.
                if (localsToConvert.Count > 0)
                {
                    rebuildCLocalHash = true;
                    foreach (XmlCompanyData xcompany in this.companies)
                    {
                        foreach (XmlEmployeeData empData in xcompany.Employees)
                        {
                            var emp = (XmlEmployeeData)empData;
                            // An employee qualifies when at least one local code lacks the "US-"
                            // prefix. The test is case-sensitive, so a code starting "us-" counts
                            // as old format.
                            if (emp != null && emp.EmployeeLocals != null && emp.EmployeeLocals.Where(e => !e.LocalCode.StartsWith("US-")).ToList().Count() != 0)
                            {
                                // The old-format locals are copied to a list before the loop, so
                                // the set visited is fixed before any LocalCode is changed.
                                foreach (var local in emp.EmployeeLocals.Where(e => !e.LocalCode.StartsWith("US-")).ToList())
                                {
                                    // Both codes must match exactly. If the service returned
                                    // several mappings for a pair, the first one is used.
                                    var mapping = localsToConvert.Where(m => m.LocalCode == local.LocalCode && m.MunicipalityCode == local.MunicipalityCode).FirstOrDefault();
                                    // A mapping with an empty TaxType leaves the local unchanged.
                                    if (mapping != null && !string.IsNullOrEmpty(mapping.TaxType))
                                    {
                                        local.LocalCode = mapping.TaxType;
                                        local.MunicipalityCode = mapping.ReportingJurisdiction;
                                        // For OH and PA the municipality becomes the reporting
                                        // jurisdiction; other states use the trimmed GS local tax
                                        // code.
                                        if (mapping.State != "OH" && mapping.State != "PA")
                                        {
                                            // For states other than OH and PA, a null
                                            // GSLocalTaxCode makes Trim throw, which stops the
                                            // conversion partway through.
                                            local.MunicipalityCode = mapping.GSLocalTaxCode.Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The caches are also rebuilt when only spelling renames happened.
            if (rebuildCLocalHash == true)
            {
                foreach (var xcompany in this.companies)
                {
                    // Every company is rebuilt, not only those whose locals changed.
                    xcompany.RebuildLocalCaches();
                }
            }
        } //End ConvertOldLocalsToGALVADORLocals

        /// <summary>
        /// Returns the employee's own EmployeeLocals list, so changes made to it alter the
        /// provider's data. An unknown company or employee yields a new empty list instead of null.
        /// </summary>
        public List<XmlEmployeeLocalData> GetEmployeeLocalData(string company, string employeeId)
        {
            // Only the first company with this ID is searched. A null argument matches only a
            // company whose CompanyID is null.
            var xcompany = companies.Where(c => c.CompanyID == company).FirstOrDefault();
            if (xcompany != null)
            {
                // Cast throws InvalidCastException if any employee entry is not XmlEmployeeData;
                // the first employee with the ID wins.
                var xemployee = xcompany.Employees.Cast<XmlEmployeeData>().Where(e => e.EmployeeID == employeeId).FirstOrDefault();
                if (xemployee != null)
                {
                    return xemployee.EmployeeLocals;
                }
            }
            return new List<XmlEmployeeLocalData>();
        }

        /// <summary>
        /// Descriptions with an empty company ID, employee ID or text are dropped.
        /// </summary>
        private void AddEmployeeAct32GuessingLogicDescription(string companyid, string employeeid, string description)
        {
            if(string.IsNullOrEmpty(companyid)){return;}
            if(string.IsNullOrEmpty(employeeid)) { return; }
            if (string.IsNullOrEmpty(description)) { return; }

            // Each level is created on demand, so descriptions are appended in call order. The
            // same text added twice is stored twice.
            if (!EmployeeGuessingLogicPerAct32Local.ContainsKey(companyid))
            {
                EmployeeGuessingLogicPerAct32Local.Add(companyid, new Dictionary<string, List<string>>());
            }

            if (!EmployeeGuessingLogicPerAct32Local[companyid].ContainsKey(employeeid))
            {
                EmployeeGuessingLogicPerAct32Local[companyid].Add(employeeid, new List<string>());
            }

            EmployeeGuessingLogicPerAct32Local[companyid][employeeid].Add(description);

        }

        /// <summary>
        /// Adds a local's code to the W2 or other report list once, depending on the local's type.
        /// </summary>
        private void AddPALocalToListOfLocalsToReport(XmlEmployeeLocalData local)
        {
            // Locals of neither type are not added to either list, and codes are compared by exact
            // string.
            if (local is XmlEmployeeLocalW2Data && !AllPALocalW2sToReport.Contains(local.LocalCode))
            {
                AllPALocalW2sToReport.Add(local.LocalCode);
            }
            if (local is XmlEmployeeLocalOther && !AllPALocalOthersToReport.Contains(local.LocalCode))
            {
                AllPALocalOthersToReport.Add(local.LocalCode);
            }
        }

        /// <summary>
        /// Rewrites every Pennsylvania local (other than Philadelphia) so its LocalCode becomes a
        /// reporting jurisdiction looked up by PSD code, and records a per-employee HTML
        /// explanation of each choice. Any failure, including unrecognized PSD codes, is rethrown
        /// wrapped in a plain Exception whose message carries the inner stack trace.
        /// </summary>
        public void AlterForPaAct32()
        {

            // The whole run sits in one try, so any exception, the collected
            // UnrecognizedPSDException included, leaves wrapped. Changes made to the data before a
            // failure are not undone.
            try
            {
                // Both report lists are reset on every run so a second call does not keep
                // jurisdictions from the first.
                _paLocalW2sReportingJurisdictions = new List<string>();
                _paLocalOthersReportingJurisdictions = new List<string>();

                // Unrecognized PSD codes are collected here instead of thrown at once, so one run
                // reports every bad code; it is thrown only after all locals are altered and
                // caches rebuilt.
                var unrecognizedPSDException = new UnrecognizedPSDException();

                // Fallback PSD code used whenever a code is missing or absent from PSDHash.
                var UNKNOWN_PSD = "990000";
                // Blank info stored under UNKNOWN_PSD when the service returns none. Its
                // jurisdictions are empty and its rates zero, so rate comparisons made with it see
                // 0.
                var UnknownPSDInfo = new PSDReportingInfo()
                {
                    PSDCode = UNKNOWN_PSD,
                    ReportingJurisdiction = "",
                    NonResidentJurisdiction = "",
                    NonResidentName = "",
                    NonResidentTaxRate = 0m,
                    ResidentJurisdiction = "",
                    ResidentName = "",
                    ResidentTaxRate = 0m
                };

                // Second fallback code, given to worksites with no PSD and to non-PA residents
                // with no home PSD.
                var DEFAULT_PSD = "880000";
                // Blank info for DEFAULT_PSD, with the same empty fields and zero rates as the
                // unknown info.
                var DefaultPSDInfo = new PSDReportingInfo()
                {
                    PSDCode = DEFAULT_PSD,
                    ReportingJurisdiction = "",
                    NonResidentJurisdiction = "",
                    NonResidentName = "",
                    NonResidentTaxRate = 0m,
                    ResidentJurisdiction = "",
                    ResidentName = "",
                    ResidentTaxRate = 0m
                };

                var allPSDCodes = new List<string>();
                foreach (var xcompany in companies)
                {
                    // Each company's stored PSDCode values are deduplicated per company here and
                    // again across companies below.
                    allPSDCodes.AddRange(xcompany.GetCompanyStorage("PSDCode").Distinct());
                }

                // With no stored PSD codes at all, nothing is changed, the lookup service is never
                // called and the report lists stay empty.
                if (allPSDCodes.Count == 0)
                {
                    return;
                }

                allPSDCodes = allPSDCodes.Distinct().ToList();

                // The unknown code is sent with the request so the service may supply real info
                // for it; the blank info below is only used when it does not.
                if (!allPSDCodes.Contains(UNKNOWN_PSD))
                {
                    allPSDCodes.Add(UNKNOWN_PSD);
                }

                //build a single table of PSD Reporting Info, appended with dummy stuff if not returned from the client 
                //and hashed by PSD code
                //this allows us to perform a lookup on any local whose PSD code might not have been returned
                var PSDHash = new Dictionary<string, PSDReportingInfo>();

                // One service call returns reporting info for all requested codes. Codes the
                // service omits are missing from PSDHash and are reported as unrecognized when met
                // below.
                var PSDInfosToChange = GALVADORWebService.Client.GetPSDReportingInfos(allPSDCodes.ToArray());

                foreach (var info in PSDInfosToChange)
                {
                    // The first info returned for a PSD code wins; later duplicates are ignored.
                    if (!PSDHash.ContainsKey(info.PSDCode))
                    {
                        PSDHash.Add(info.PSDCode, info);
                    }
                }

                // These two entries guarantee every later PSDHash lookup on UNKNOWN_PSD or
                // DEFAULT_PSD succeeds.
                if (!PSDHash.ContainsKey(UNKNOWN_PSD))
                {
                    PSDHash.Add(UNKNOWN_PSD, UnknownPSDInfo);
                }

                if (!PSDHash.ContainsKey(DEFAULT_PSD))
                {
                    PSDHash.Add(DEFAULT_PSD, DefaultPSDInfo);
                }
                //for each company, determine the worksite psd codes and the effective psd,
                //which is the psd of the worksite most employees are being reported at
                foreach (var xcompany in this.companies)
                {
                    // An HQ PSD code that the service did not recognize is reported but leaves
                    // HQReportingJurisdiction unset, so LocalCodesForAct32CombinedReporting falls
                    // back to MainReportingJurisdiction for that company.
                    if (!string.IsNullOrEmpty(xcompany.cPSDCode))
                    {
                        // An HQ PSD code is validated only when the company has one; an empty
                        // cPSDCode stores nothing and reports nothing.
                        if (PSDHash.ContainsKey(xcompany.cPSDCode))
                        {
                            xcompany.StoreOnCompany("HQReportingJurisdiction", PSDHash[xcompany.cPSDCode].ReportingJurisdiction);
                        }
                        else
                        {
                            unrecognizedPSDException.AddUnrecognizedPSDInfo(xcompany.CompanyName, "HQ", xcompany.CompanyID, xcompany.cPSDCode);
                        }
                    }


                    // worksiteIDsPerCount starts each known worksite at 1 and adds one per
                    // assigned employee, so a worksite with 3 employees counts 4. Employees
                    // pointing at unlisted worksite IDs get entries too, but those have no PSD and
                    // are skipped when picking the effective PSD.
                    var worksiteIDsPerCount = new Dictionary<string, int>();
                    var worksitePSDs = new Dictionary<string, string>();
                    foreach (var xworksite in xcompany.Worksites)
                    {
                        // Entries that are not XmlWorksiteData are skipped and take no part in
                        // choosing the effective PSD.
                        var worksite = xworksite as XmlWorksiteData;
                        if (worksite != null)
                        {
                            // Worksites with no PSD code are written back with DEFAULT_PSD, which
                            // changes the worksite data itself.
                            if (string.IsNullOrEmpty(worksite.wPSDCode))
                            {
                                worksite.wPSDCode = DEFAULT_PSD;
                            }

                            // Dictionary.Add throws on a duplicate WorksiteID, which aborts the
                            // whole run through the outer catch.
                            worksitePSDs.Add(worksite.WorksiteID, worksite.wPSDCode);
                            if (!worksiteIDsPerCount.ContainsKey(worksite.WorksiteID))
                            {
                                worksiteIDsPerCount.Add(worksite.WorksiteID, 1);
                            }
                        }
                    }
                    foreach (XmlEmployeeData emp in xcompany.Employees)
                    {
                        // Employees with no WorksiteID are not counted toward any worksite.
                        if (emp.WorksiteID != null)
                        {
                            if (!worksiteIDsPerCount.ContainsKey(emp.WorksiteID))
                            {
                                worksiteIDsPerCount.Add(emp.WorksiteID, 1);
                            }
                            else
                            {
                                // Example: worksites A and B are listed, two employees sit at A,
                                // one at B, and one at an unlisted C. The counts become A 3, B 2
                                // and C 1.
                                worksiteIDsPerCount[emp.WorksiteID] += 1;
                            }
                        }
                    }
                    // The effective PSD is the recognized worksite PSD with the highest count;
                    // ties keep the first worksite found because the comparison is strictly
                    // greater. It stays UNKNOWN_PSD when no worksite PSD is recognized, and then
                    // MainReportingJurisdiction is not stored.
                    var effectivePSD = UNKNOWN_PSD;
                    var count = 0;
                    foreach (var worksiteID in worksiteIDsPerCount.Keys)
                    {
                        if (worksitePSDs.ContainsKey(worksiteID))
                        {
                            var worksitePSD = worksitePSDs[worksiteID];
                            if (PSDHash.ContainsKey(worksitePSD))
                            {
                                if (worksiteIDsPerCount[worksiteID] > count)
                                {
                                    effectivePSD = worksitePSD;
                                    count = worksiteIDsPerCount[worksiteID];
                                }
                            }
                            else
                            {
                                // A worksite whose PSD the service did not return is reported here
                                // once per company, and may be reported again below for each local
                                // of an employee assigned to it.
                                unrecognizedPSDException.AddUnrecognizedPSDInfo(xcompany.CompanyName, "Worksite", worksiteID, worksitePSD);
                            }
                        }
                    }

                    // The inner try only rewraps a storage failure with its own message; the outer
                    // catch then wraps it once more.
                    try
                    {
                        if (effectivePSD != UNKNOWN_PSD)
                        {
                            xcompany.StoreOnCompany("MainReportingJurisdiction", PSDHash[effectivePSD].ReportingJurisdiction);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error storing main reporting jurisdiction in company store", e);
                    }

                    foreach (XmlEmployeeData emp in xcompany.Employees)
                    {
                        // Only employees with at least one PA local are processed; State is
                        // upper-cased, so a null State on any local throws here.
                        if (emp != null && emp.EmployeeLocals != null && emp.EmployeeLocals.Where(e => e.State.ToUpper() == "PA").ToList().Count() != 0)
                        {
                            // Starts null so that an unlisted or missing worksite falls through to
                            // UNKNOWN_PSD below.
                            string worksitePSD = null;
                            // A null WorksiteID is looked up as an empty string so ContainsKey
                            // does not throw.
                            if (worksitePSDs.ContainsKey(emp.WorksiteID ?? string.Empty))
                            {
                                worksitePSD = worksitePSDs[emp.WorksiteID];
                            }

                            // Example: an employee whose WorksiteID is not among the listed
                            // worksites gets UNKNOWN_PSD as the worksite PSD, and so the blank
                            // unknown info when the service did not supply one.
                            if (worksitePSD == null)
                            {
                                worksitePSD = UNKNOWN_PSD;
                            }

                            // A missing home PSD becomes DEFAULT_PSD for non-PA residents and
                            // UNKNOWN_PSD for PA residents, so a PA resident with no PSD is
                            // reported as unrecognized only if UNKNOWN_PSD was not found in
                            // PSDHash, which cannot happen after the inserts above.
                            if (emp.ePSDCode == null)
                            {
                                // eState is compared exactly, so "pa" counts as non-PA here, while
                                // the local State test above upper-cases before comparing.
                                if (emp.eState != "PA")
                                {
                                    emp.ePSDCode = DEFAULT_PSD;
                                }
                                else
                                {
                                    emp.ePSDCode = UNKNOWN_PSD;
                                }
                            }


                            // Each local is handled on its own, but a worksite created for one
                            // local is seen by the next through worksitePSDs and the company's
                            // Worksites list.
                            foreach (var local in emp.EmployeeLocals)
                            {
                                // Collects this local's HTML explanation; at the end it is wrapped
                                // with the local's new code and original municipality code.
                                var empLocalDescription = "";

                                // Locals with no PSD code, non-PA locals and Philadelphia are left
                                // untouched; Philadelphia still gets an explanation entry.
                                if (string.IsNullOrEmpty(local.PSDCode))
                                {
                                    continue;
                                }

                                // Codes without the "US-PA-" prefix, including old-format ones,
                                // are skipped, so they are altered only if converted beforehand.
                                if (!local.LocalCode.StartsWith("US-PA-"))
                                {
                                    continue;
                                }
                                if (local.LocalCode == "US-PA-Philadelphia")
                                {
                                    empLocalDescription = string.Format("[{0}~{1}]: <div style=\"padding-left:20px;\">{2}</div>",
                                                         local.LocalCode, local.MunicipalityCode, "<p>The effective PSD is Philadelphia.  Since Philadelphia does not fall under Act 32, this local will remain unaffected by this process and should be included in the Philadelphia report.</p>");
                                    AddEmployeeAct32GuessingLogicDescription(xcompany.CompanyID, emp.EmployeeID, empLocalDescription);

                                    continue;
                                }
                                // Without an employee worksite the local is skipped with no
                                // description, before any PSD is validated.
                                if (emp.WorksiteID == null)
                                {
                                    // This test comes after the Philadelphia case, so Philadelphia
                                    // locals still get their description when the employee has no
                                    // worksite.
                                    continue;
                                }

                                // Each unrecognized code is reported, then replaced by UNKNOWN_PSD
                                // so the three PSDHash lookups below cannot throw. The local's and
                                // employee's PSD codes are overwritten in the data.
                                if (!PSDHash.ContainsKey(local.PSDCode))
                                {
                                    // The local's code is reported and overwritten for every local
                                    // that carries it, so one bad code can appear several times in
                                    // the collected exception.
                                    unrecognizedPSDException.AddUnrecognizedPSDInfo(xcompany.CompanyName, "Local Code", local.LocalCode, local.PSDCode);
                                    local.PSDCode = UNKNOWN_PSD;
                                }
                                if (!PSDHash.ContainsKey(worksitePSD))
                                {
                                    unrecognizedPSDException.AddUnrecognizedPSDInfo(xcompany.CompanyName, "Worksite", emp.WorksiteID, worksitePSD);
                                    worksitePSD = UNKNOWN_PSD;
                                }
                                if (!PSDHash.ContainsKey(emp.ePSDCode))
                                {
                                    unrecognizedPSDException.AddUnrecognizedPSDInfo(xcompany.CompanyName, "Employee", emp.EmployeeID, emp.ePSDCode);
                                    emp.ePSDCode = UNKNOWN_PSD;
                                }

                                var effectivePSDInfo = PSDHash[local.PSDCode];
                                var lworksitePSDInfo = PSDHash[worksitePSD];
                                var homePSDInfo = PSDHash[emp.ePSDCode];

                                #region determine relevant information                                             
                                //try to figure out the otherWorksiteID
                                //this is a worksite that isn't the current worksite associated with the employee
                                //but should ultimately clear act32 penalties if it is determined to be the proper place 
                                //to report at
                                //of the worksites with the local's psd, grab the one with the highest employee count
                                string otherWorksiteID = null;
                                // Zero start means any counted worksite, which always has a count
                                // of at least 1, can win.
                                int highestEmpCount = 0;

                                // Other worksites that share the local's PSD, excluding the
                                // employee's own; the one with the most employees is kept as the
                                // alternative worksite.
                                var matchingWorksiteIDs = worksitePSDs.Where(p => p.Value == local.PSDCode && p.Key != emp.WorksiteID)
                                        .Select(l => l.Key).ToList();

                                // Example: worksites W2 and W5 share the local's PSD with counts 3
                                // and 5, so W5 is kept. On a tie the earlier one stays because the
                                // test is strictly greater.
                                foreach (var worksiteID in matchingWorksiteIDs)
                                {
                                    //this is to determine which worksite is most valuable
                                    if (worksiteIDsPerCount.ContainsKey(worksiteID) && worksiteIDsPerCount[worksiteID] > highestEmpCount)
                                    {
                                        highestEmpCount = worksiteIDsPerCount[worksiteID];
                                        otherWorksiteID = worksiteID;
                                    }
                                }

                                //try to figure out the worksiteIDWithSamePSDasHomePSD
                                //this is a worksite whose psd is the psd associated with the employee's home address
                                var homePSDWorksiteIDs = worksitePSDs.Where(p => p.Value == homePSDInfo.PSDCode).Select(l => l.Key).ToList();
                                // The first worksite whose PSD equals the employee's home PSD. If
                                // there is none, a new worksite is created and added to the
                                // company even if the guessing logic below never uses it.
                                var worksiteIDWithSamePSDasHomePSD = homePSDWorksiteIDs.FirstOrDefault();
                                // homePSDInfo.PSDCode is compared against worksitePSDs, which
                                // already holds worksites created earlier in this run.
                                if (string.IsNullOrEmpty(worksiteIDWithSamePSDasHomePSD))
                                {
                                    // The new worksite starts with the company address and is then
                                    // overwritten with the employee's home address.
                                    var w = CreateAndAddNewWorksiteWithCompanyAddress(xcompany, homePSDInfo);
                                    w.wAddress1 = emp.eAddress1;
                                    w.wAddress2 = emp.eAddress2;
                                    w.wCity = emp.eCity;
                                    w.wState = emp.eState;
                                    w.wZip = emp.eZip;
                                    w.wZipExtension = emp.eZipExtension;

                                    worksiteIDWithSamePSDasHomePSD = w.WorksiteID;
                                    // Registering the new worksite at once means the next local of
                                    // any employee in this company with the same home PSD reuses
                                    // it instead of creating another.
                                    worksitePSDs[w.WorksiteID] = w.wPSDCode;
                                }

                                // Decided once per local from its tax type or rates, and shared by
                                // both guessing steps below.
                                var IsResident = IsResidentTax(local, effectivePSDInfo);
                                #endregion

                                string worksiteGuessDescription = "";
                                // Returns the worksite chosen for the local; when the local
                                // already had a WorksiteID it is returned unchanged.
                                var localWorksiteID = ApplyWorksiteGuessingLogic(xcompany, emp, worksitePSD, local,
                                                                effectivePSDInfo, lworksitePSDInfo, homePSDInfo, otherWorksiteID,
                                                                worksiteIDWithSamePSDasHomePSD, IsResident, out worksiteGuessDescription);

                                // Descriptions are appended to whatever the local already held,
                                // separated by two spaces, so repeated runs accumulate text.
                                local.Description += worksiteGuessDescription + "  ";
                                empLocalDescription += "<p>" + worksiteGuessDescription + "</p>";

                                // A worksite chosen by the guessing logic may have just been
                                // created, so its PSD is added to worksitePSDs for the later
                                // lookups and for the next locals of this company.
                                if (!worksitePSDs.ContainsKey(localWorksiteID))
                                {
                                    var newWorksite = xcompany.Worksites.Cast<XmlWorksiteData>().Where(w => w.WorksiteID == localWorksiteID).FirstOrDefault();
                                    if (newWorksite != null)
                                    {
                                        worksitePSDs.Add(localWorksiteID, newWorksite.wPSDCode);
                                    }
                                    else
                                    {
                                        // An ID not found among the company's worksites, such as a
                                        // pre-set local WorksiteID that is not listed, is recorded
                                        // with UNKNOWN_PSD.
                                        worksitePSDs.Add(localWorksiteID, UNKNOWN_PSD);
                                    }
                                }

                                var localWorksitePSDCode = worksitePSDs[localWorksiteID];
                                // A worksite PSD the service does not know falls back to the blank
                                // unknown info, whose ReportingJurisdiction is empty.
                                if (!PSDHash.ContainsKey(localWorksitePSDCode))
                                {
                                    localWorksitePSDCode = UNKNOWN_PSD;
                                }

                                var localWorksitePSDInfo = PSDHash[localWorksitePSDCode];

                                string addressGuessDescription = "";
                                // Receives the chosen worksite's info, not the employee's assigned
                                // worksite info, so its rate comparisons use the worksite the
                                // local will report at.
                                ApplyLocalHomeAddressGuessingLogic(UNKNOWN_PSD, emp, local, effectivePSDInfo, homePSDInfo, IsResident, localWorksitePSDInfo, out addressGuessDescription);

                                local.Description += addressGuessDescription + "  ";
                                empLocalDescription += "<p>" + addressGuessDescription + "</p>";

                                // The first description passes local.PSDCode and the worksite PSD
                                // as {2} and {3}, while the HTML version passes the worksite PSD
                                // and then the effective PSD, so the two texts can name the codes
                                // differently.
                                if (local.LocalCode != localWorksitePSDInfo.ReportingJurisdiction)
                                {
                                    // The comparison is against the chosen worksite's
                                    // jurisdiction. When that jurisdiction is empty, this text is
                                    // still added even though LocalCode ends up unchanged below.
                                    local.Description += string.Format("The worksite PSD {2} for this local is different from the effective PSD {3}. " +
                                        "The reporting jurisdiction will be set to the reporting jurisdiction associated with the worksite PSD. From {0} to {1}.",
                                                    local.LocalCode, localWorksitePSDInfo.ReportingJurisdiction, local.PSDCode, localWorksitePSDInfo.PSDCode);
                                    empLocalDescription += "<p>" + string.Format("The worksite PSD {2} for this local is different from the effective PSD {3}. " +
                                        "The reporting jurisdiction will be set to the reporting jurisdiction associated with the worksite PSD. <b>From {0} to {1}.</b>",
                                                    local.LocalCode, localWorksitePSDInfo.ReportingJurisdiction, localWorksitePSDInfo.PSDCode, effectivePSDInfo.PSDCode) + "</p>";
                                }
                                else
                                {
                                    local.Description += string.Format("The reporting jurisdiction of this local will remain unchanged.");
                                    empLocalDescription += "<p>" + string.Format("<b>The reporting jurisdiction of this local will remain unchanged.</b>") + "</p>";
                                }


                                var reportingJurisdiction = localWorksitePSDInfo.ReportingJurisdiction;
                                // The fallback to the effective PSD's jurisdiction is taken only
                                // when the worksite's PSD code is DEFAULT_PSD.
                                if (localWorksitePSDInfo.PSDCode == DEFAULT_PSD)
                                {
                                    // Example: a chosen worksite holding DEFAULT_PSD takes the
                                    // effective PSD's jurisdiction. A worksite holding UNKNOWN_PSD
                                    // with blank info gives an empty jurisdiction, which is then
                                    // not applied.
                                    reportingJurisdiction = effectivePSDInfo.ReportingJurisdiction;
                                }

                                // An empty jurisdiction, as from the unknown or default info,
                                // leaves the LocalCode as it was.
                                if (!string.IsNullOrEmpty(reportingJurisdiction))
                                {
                                    local.LocalCode = reportingJurisdiction;
                                }

                                // The original municipality code is kept only for the description
                                // text; the local gets a new GUID so locals that now share a
                                // reporting jurisdiction stay separate records.
                                var munTax = local.MunicipalityCode;
                                local.MunicipalityCode = Guid.NewGuid().ToString(); //this will cause the local info to never combine since we are making the muni code unique

                                // The wrapper shows the local's new LocalCode together with the
                                // municipality code it had before the GUID replaced it.
                                empLocalDescription = string.Format("[{0}~{1}]: <div style=\"padding-left:20px;\">{2}</div>",
                                    local.LocalCode, munTax, empLocalDescription);
                                AddEmployeeAct32GuessingLogicDescription(xcompany.CompanyID, emp.EmployeeID, empLocalDescription);
                            }
                        }
                    }
                }

                // Local caches are rebuilt after LocalCode and MunicipalityCode changes so later
                // queries see the new values; this runs before any unrecognized-PSD exception is
                // thrown.
                foreach (var xcompany in this.companies)
                {
                    // Runs for every company even when no local was altered.
                    xcompany.RebuildLocalCaches();
                }

                // When set, the collected codes are thrown, and the catch below turns them into
                // the inner exception of a plain Exception.
                if (unrecognizedPSDException.ThrowMe)
                {
                    throw unrecognizedPSDException;
                }
            }
            catch (Exception exc)
            {
                // Every failure is wrapped here, including the Exception from the
                // main-jurisdiction step, so callers may see two levels of wrapping above the
                // original.
                throw new Exception("Error during alter for act 32. See inner exception for details. Stack trace:\r\n"
                + exc.StackTrace, exc);
            }
        }

        /// <summary>
        /// Fills in the home address and HomePSDCode of a local, only when those fields are empty.
        /// Rules RA to RC pick the effective PSD whenever the tax is at the resident rate; RD picks
        /// the employee's home PSD for non-resident tax when the worksite PSD equals the effective
        /// PSD and the home resident rate is no higher than the worksite non-resident rate;
        /// anything else gets UNKNOWN_PSD.
        /// </summary>
        private static void ApplyLocalHomeAddressGuessingLogic(string UNKNOWN_PSD, XmlEmployeeData emp, XmlEmployeeLocalData local, PSDReportingInfo effectivePSDInfo, PSDReportingInfo homePSDInfo, bool isResident, PSDReportingInfo lworksitePSDInfo, out string addressGuessDescription)
        {
            // The whole address is copied from the employee only when Address1 is empty, so a
            // partial local address is kept as is.
            if (string.IsNullOrEmpty(local.Address1))
            {
                // Address fields are copied straight from the employee, null values included.
                local.Address1 = emp.eAddress1;
                local.Address2 = emp.eAddress2;
                local.City = emp.eCity;
                local.HomeState = emp.eState;
                local.Zip = emp.eZip;
                local.ZipExtension = emp.eZipExtension;
            }

            // An existing HomePSDCode is never replaced, so a second run keeps the first run's
            // choice and reports that no guessing was used.
            if (string.IsNullOrEmpty(local.HomePSDCode))
            {


                // Example: resident tax, effective and home PSD both 671401 at a 0.01 resident
                // rate against a worksite non-resident rate of 0.01 gives RA because 0.01 >= 0.01.
                if (isResident && effectivePSDInfo.PSDCode == homePSDInfo.PSDCode && homePSDInfo.ResidentTaxRate >= lworksitePSDInfo.NonResidentTaxRate)
                {
                    // RA and RB store the same code; RA is a narrower case that only produces a
                    // more detailed description.
                    local.HomePSDCode = effectivePSDInfo.PSDCode;
                    addressGuessDescription = string.Format("[RA] The local home PSD code has been determined to be the effective PSD code ({0}) for the following reasons: The tax is being withheld at the resident rate ({1})," +
                        " the effective PSD code is the same as the employee's home PSD code ({2}), and the resident rate ({3}) associated with the employee's home PSD code is greater " +
                        "than or equal to the non-resident rate ({4}) associated with the local worksite PSD code ({5}).",
                        effectivePSDInfo.PSDCode, effectivePSDInfo.ResidentTaxRate, homePSDInfo.PSDCode, homePSDInfo.ResidentTaxRate, lworksitePSDInfo.NonResidentTaxRate, lworksitePSDInfo.PSDCode);
                }
                else if (isResident && effectivePSDInfo.ResidentTaxRate >= lworksitePSDInfo.NonResidentTaxRate)
                {

                    // Example: resident tax with effective resident rate 0.01635, a home PSD
                    // different from the effective one, and worksite non-resident rate 0.005. RA
                    // fails, and RB holds because 0.01635 >= 0.005.
                    local.HomePSDCode = effectivePSDInfo.PSDCode;
                    addressGuessDescription = string.Format("[RB] The local home PSD code has been determined to be the effective PSD code ({0}) for the following reasons: The tax is being withheld at the resident rate ({1}) and the resident rate associated with the effective PSD code is greater than or equal to the non-resident rate ({2}) associated with the local worksite PSD code.({3})", effectivePSDInfo.PSDCode, effectivePSDInfo.ResidentTaxRate, lworksitePSDInfo.NonResidentTaxRate, lworksitePSDInfo.PSDCode);
                }
                else if (isResident)
                {
                    // Every resident local not caught by RA or RB lands here, so each resident
                    // local gets the effective PSD as its HomePSDCode.
                    local.HomePSDCode = effectivePSDInfo.PSDCode;
                    addressGuessDescription = string.Format("[RC] The local home PSD code has been determined to be the effective PSD code ({0}) because the tax is being withheld at the resident rate ({1}).", effectivePSDInfo.PSDCode, effectivePSDInfo.ResidentTaxRate);
                }
                else if (!isResident && lworksitePSDInfo.PSDCode == effectivePSDInfo.PSDCode && homePSDInfo.ResidentTaxRate <= lworksitePSDInfo.NonResidentTaxRate)
                {
                    // Example: non-resident tax, chosen worksite PSD equal to the effective PSD,
                    // home resident rate 0.01 and worksite non-resident rate 0.01. RD holds
                    // because 0.01 <= 0.01.
                    local.HomePSDCode = homePSDInfo.PSDCode;
                    addressGuessDescription = string.Format("[RD] The local home PSD code has been determined to be the employee's home PSD code ({0}) for the following reasons: The tax is being withheld " +
                        "at the non-resident rate ({1}), the effective PSD code ({2}) is the same as the local worksite PSD code, and the resident rate ({3}) associated with the employee's home PSD code " +
                        "is less than or equal to the non-resident rate ({4}) associated with the local worksite PSD code.", homePSDInfo.PSDCode, effectivePSDInfo.NonResidentTaxRate, effectivePSDInfo.PSDCode, homePSDInfo.ResidentTaxRate,
                        lworksitePSDInfo.NonResidentTaxRate);
                }
                else
                {
                    // A non-resident local whose chosen worksite PSD differs from the effective
                    // PSD always ends here.
                    local.HomePSDCode = UNKNOWN_PSD;
                    addressGuessDescription = "[RU] The local home PSD code is being set to the 'Unknown' PSD code because we are unable to determine a valid suggestion based on the available data.";
                }
            }
            else
            {
                addressGuessDescription = "No local home PSD guessing logic was used.";
            }
        }


        /// <summary>
        /// Picks a WorksiteID for a local that has none, in rule order R1 to R6, and writes it to
        /// the local. localPSD is the PSD of the employee's assigned worksite.
        /// </summary>
        private static string ApplyWorksiteGuessingLogic(XmlCompanyData company, XmlEmployeeData emp, string localPSD, XmlEmployeeLocalData local,
                                                        PSDReportingInfo effectivePSDInfo, PSDReportingInfo worksitePSDInfo, PSDReportingInfo homePSDInfo,
                                                        string otherWorksiteID, string worksiteIDWithSamePSDasHomePSD, bool isResident, out string worksiteGuessDescription)
        {
            // A pre-set WorksiteID is kept, so only locals without one go through the rules. On
            // later runs assigned locals get the no-guessing description.
            if (string.IsNullOrEmpty(local.WorksiteID))
            {
                // R1 compares the local's PSD code to the employee's worksite PSD code.
                if (!isResident && local.PSDCode == localPSD)
                {
                    // localPSD here is the PSD of the employee's assigned worksite, passed in as
                    // worksitePSD by the caller.
                    local.WorksiteID = emp.WorksiteID;
                    worksiteGuessDescription = "[R1] The local worksite id has been determined to be the employee's worksite for the following reasons: The tax is being withheld at a non-resident rate and the effective PSD code matches the employee's worksite PSD code.";
                }
                else if (!isResident && otherWorksiteID != null && homePSDInfo.ResidentTaxRate <= effectivePSDInfo.NonResidentTaxRate)
                {
                    // Example: non-resident tax with home resident rate 0.005, effective
                    // non-resident rate 0.01 and an alternative worksite found; R2 picks it
                    // because 0.005 <= 0.01.
                    local.WorksiteID = otherWorksiteID;
                    worksiteGuessDescription = string.Format("[R2] The local worksite id has been determined to be a worksite ID ({0}) with the same PSD ({1}) as the effective PSD but not assigned to the employee for the following reasons: The tax is being withheld at a non-resident rate and the resident rate ({2}) associated with the employee's home PSD code is less than or equal to the non-resident rate ({3}) associated with the effective PSD code.",
                        otherWorksiteID, effectivePSDInfo.PSDCode, homePSDInfo.ResidentTaxRate, effectivePSDInfo.NonResidentTaxRate);

                }
                else if (isResident && effectivePSDInfo.PSDCode == homePSDInfo.PSDCode && effectivePSDInfo.PSDCode == worksitePSDInfo.PSDCode)
                {
                    // worksitePSDInfo is the info for the employee's assigned worksite, so R3
                    // needs effective, home and assigned PSDs to all be equal.
                    local.WorksiteID = emp.WorksiteID;
                    worksiteGuessDescription = string.Format("[R3] The local worksite id has been determined to be the employee's current worksite ID ({0}) for the following reasons: The tax is being withheld at a resident rate, the effective PSD code ({1}) is the same as the employee's home PSD code, and the effective PSD code matches the employee's worksite PSD code.", emp.WorksiteID, effectivePSDInfo.PSDCode);

                }
                else if (isResident && effectivePSDInfo.PSDCode == homePSDInfo.PSDCode && effectivePSDInfo.ResidentTaxRate <= worksitePSDInfo.NonResidentTaxRate)
                {
                    // R4 may assign the worksite created earlier from the employee's home address.
                    local.WorksiteID = worksiteIDWithSamePSDasHomePSD;
                    // The assigned ID may be one created moments earlier from the employee's home
                    // address, when no listed worksite shares the home PSD.
                    worksiteGuessDescription = string.Format("[R4] The local worksite id has been determined to be a worksite ID ({0}) with the same PSD ({1}) as the employee's home PSD but not the current worksite assigned to the employee ({4}) for the following reasons: The tax is being withheld at a resident rate, the effective PSD code matches the employee's home PSD code, and the resident rate ({2}) associated with the effective PSD code is less than or equal to the non-resident rate ({3}) associated with the employee's current worksite PSD code.", worksiteIDWithSamePSDasHomePSD, homePSDInfo.PSDCode, effectivePSDInfo.ResidentTaxRate, worksitePSDInfo.NonResidentTaxRate, emp.WorksiteID ?? "Null");

                }
                else if (isResident)
                {
                    // Every resident local ends in R3, R4 or R5, so only non-resident locals can
                    // reach R6.
                    local.WorksiteID = emp.WorksiteID;
                    worksiteGuessDescription = "[R5] The local worksite id has been determined to be the employee's worksite ID because the tax is being withheld at a resident rate and this is the most valid option given the available data.";
                }
                else
                {
                    // The new ID is "GSWS" plus the worksite count plus one, e.g. "GSWS4" when
                    // three worksites exist. An existing worksite with that same ID is not checked
                    // for.
                    string gsWorkSiteId = "GSWS" + (company.Worksites.Count + 1).ToString();
                    // The worksite takes the effective PSD and the company address, and is built
                    // with the company it belongs to.
                    var w = new XmlWorksiteData(company, gsWorkSiteId);
                    w.wPSDCode = effectivePSDInfo.PSDCode;
                    w.wAddress1 = company.cAddress1;
                    w.wAddress2 = company.cAddress2;
                    w.wCity = company.cCity;
                    w.wState = company.cState;
                    w.wZip = company.cZip;
                    w.wZipExtension = company.cZipExtension;
                    // Adding it to company.Worksites makes it visible to Worksites queries and to
                    // the PSD lookup that AlterForPaAct32 performs next for this local.
                    company.Worksites.Add(w);

                    local.WorksiteID = gsWorkSiteId;

                    worksiteGuessDescription = string.Format("[R6] There was not a worksite available to assign to this local so one was created ({0}) using the effective PSD and the Company's address info. The tax is being withheld at a non-resident rate and the effective PSD code is not equal to the PSD code of the worksite currently assigned to the employee.", gsWorkSiteId);
                }
            }
            else
                worksiteGuessDescription = "No worksite guessing logic was applied";
            // Returns the local's WorksiteID whichever branch ran, including a value that was
            // already set.
            return local.WorksiteID;
        }

        /// <summary>
        /// Creates a worksite for the given PSD at the company address and adds it to the company,
        /// using the same "GSWS" plus count plus one ID scheme as above.
        /// </summary>
        private static XmlWorksiteData CreateAndAddNewWorksiteWithCompanyAddress(XmlCompanyData company, PSDReportingInfo PSDInfo)
        {
            // Example: with 4 worksites the new ID is "GSWS5". The count grows with each add, so
            // consecutive calls give consecutive IDs.
            string gsWorkSiteId = "GSWS" + (company.Worksites.Count + 1).ToString();
            var worksite = new XmlWorksiteData(company, gsWorkSiteId);
            worksite.wPSDCode = PSDInfo.PSDCode;
            worksite.wAddress1 = company.cAddress1;
            worksite.wAddress2 = company.cAddress2;
            worksite.wCity = company.cCity;
            worksite.wState = company.cState;
            worksite.wZip = company.cZip;
            worksite.wZipExtension = company.cZipExtension;
            company.Worksites.Add(worksite);
            return worksite;
        }

        /// <summary>
        /// Decides whether a local is withheld at the resident rate. "Local Services" and any tax
        /// type containing "nonresident" are non-resident; "nonresident" must be checked first
        /// because it also contains "resident". With no telling tax type, the effective rate is
        /// compared with both PSD rates and ties count as resident.
        /// </summary>
        private static bool IsResidentTax(XmlEmployeeLocalData local, PSDReportingInfo effectivePSDInfo)
        {
            // Starts as resident, so equal rate differences leave the result true.
            bool toReturn = true;
            // Exact, case-sensitive comparison, unlike the lower-cased tests that follow.
            if (local.TaxType == "Local Services")
            {
                return false;
            }

            if (local.TaxType != null && local.TaxType.ToLower().Contains("nonresident"))
            {
                return false;
            }

            // Any tax type containing "resident" in any casing, such as "Resident EIT", counts as
            // resident once the non-resident test has failed.
            if (local.TaxType != null && local.TaxType.ToLower().Contains("resident"))
            {
                return true;
            }

            // Example: rates 0.023 resident and 0.005 non-resident with an effective rate of 0.005
            // gives differences 0.018 and 0, so the tax is non-resident.
            var residentTaxDifference = Math.Abs(effectivePSDInfo.ResidentTaxRate - local.EffectiveTaxRate);
            // Both differences are absolute, so an effective rate between the two PSD rates goes
            // to whichever it is closer to.
            var nonResidentTaxDifference = Math.Abs(effectivePSDInfo.NonResidentTaxRate - local.EffectiveTaxRate);

            if (residentTaxDifference > nonResidentTaxDifference)
            {
                toReturn = false;
            }
            return toReturn;

        }

        /// <summary>
        /// Name of the first submitter company, or null when no company is the submitter.
        /// </summary>
        public string SubmitterCompanyName
        {
            get
            {
                foreach (var xCompany in companies)
                {
                    if (xCompany.IsSubmitter)
                    {
                        return xCompany.CompanyName;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns MinValue when there is no submitter, which a caller cannot tell apart from a
        /// submitter whose date is MinValue.
        /// </summary>
        public DateTime ReportingDate
        {
            get
            {
                foreach (var xCompany in companies)
                {
                    if (xCompany.IsSubmitter)
                    {
                        return xCompany.ReportingDate;
                    }
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Payment frequency of the first submitter company, or null when none is marked.
        /// </summary>
        public string PaymentFrequency
        {
            get
            {
                foreach (var xCompany in companies)
                {
                    if (xCompany.IsSubmitter)
                    {
                        return xCompany.PaymentFrequency;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// First submitter's new-hire start date, or MinValue when there is no submitter.
        /// </summary>
        public DateTime NewHireStartDate
        {
            get
            {
                foreach (var xCompany in companies)
                {
                    if (xCompany.IsSubmitter)
                    {
                        return xCompany.NewHireStartDate;
                    }
                }
                return DateTime.MinValue;
            }
        }


        /// <summary>
        /// First submitter's new-hire end date, or MinValue when there is no submitter.
        /// </summary>
        public DateTime NewHireEndDate
        {
            get
            {
                foreach (var xCompany in companies)
                {
                    if (xCompany.IsSubmitter)
                    {
                        return xCompany.NewHireEndDate;
                    }
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// True once any PA local other than Philadelphia has annual wages above zero; the loop
        /// body returns on the first match.
        /// </summary>
        public bool HasAnnualAct32Data
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        // Codes are tested in their current form, so after AlterForPaAct32 the
                        // rewritten PA jurisdictions are what is checked. A null LocalCode throws
                        // on StartsWith.
                        foreach (var local in employee.EmployeeLocals.Where(el => el.LocalCode.StartsWith("US-PA-") && el.LocalCode != "US-PA-Philadelphia" && el.AnnualLocalWages > 0))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same test as HasAnnualAct32Data, using QuarterlyLocalWages.
        /// </summary>
        public bool HasQuarterlyAct32Data
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        foreach (var local in employee.EmployeeLocals.Where(el => el.LocalCode.StartsWith("US-PA-") && el.LocalCode != "US-PA-Philadelphia" && el.QuarterlyLocalWages > 0))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same test as HasAnnualAct32Data, using MonthlyLocalWages.
        /// </summary>
        public bool HasMonthlytAct32Data
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        foreach (var local in employee.EmployeeLocals.Where(el => el.LocalCode.StartsWith("US-PA-") && el.LocalCode != "US-PA-Philadelphia" && el.MonthlyLocalWages > 0))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True on the first positive sign of annual data: company payments or Form 945 tax,
        /// employee federal wages, 1095-C info, annual state or local wages, or any 1099-family
        /// flag.
        /// </summary>
        public bool HasAnnualData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    if (company.TotalPayments > 0)
                    {
                        return true;
                    }
                    if (company.Total945TaxAmount > 0)
                    {
                        return true;
                    }

                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        if (employee.FederalWages > 0)
                        {
                            return true;
                        }
                        if (employee.Has1095CInfo)
                        {
                            return true;
                        }
                        foreach (XmlEmployeeStateW2Data state in employee.StateW2)
                        {
                            if (state.AnnualStateWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalW2)
                        {
                            if (local.AnnualLocalWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalOther)
                        {
                            if (local.AnnualLocalWages > 0)
                            {
                                return true;
                            }
                        }
                    }

                    // Reading any of these properties triggers the vendor scan in LookFor1099Data.
                    if (this.HasAnnual1099MiscData ||
                        this.HasAnnual1099IntData ||
                        this.HasAnnual1099DivData ||
                        this.HasAnnual1099SData ||
                        this.HasAnnual1042SData ||
                        this.HasAnnual1098Data ||
                        this.HasAnnual1098CData ||
                        this.HasAnnual1098EData ||
                        this.HasAnnual1098TData ||
                        this.HasAnnual1099BData ||
                        this.HasAnnual1099CData ||
                        this.HasAnnual1099KData ||
                        this.HasAnnual1099OIDData ||
                        this.HasAnnual1099PATRData ||
                        this.HasAnnual1099RData ||
                        this.HasAnnualW2GData)
                    {
                        // The 1099 check does not depend on the current company, so it repeats for
                        // each company that reaches it, and each repeat runs LookFor1099Data
                        // across all companies.
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when any company has Form 941 wages or any employee has positive quarterly SUTA,
        /// state or local wages.
        /// </summary>
        public bool HasQuarterlyData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;

                    if (company.Total941Wages > 0)
                    {
                        return true;
                    }
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        foreach (XmlEmployeeSutaData suta in employee.Suta)
                        {
                            if (suta.QuarterlySutaWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeStateW2Data state in employee.StateW2)
                        {
                            if (state.QuarterlyStateWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalW2)
                        {
                            if (local.QuarterlyLocalWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalOther)
                        {
                            if (local.QuarterlyLocalWages > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// No company-level total is checked for monthly data; only employee SUTA, state and local
        /// wages count.
        /// </summary>
        public bool HasMonthlyData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        foreach (XmlEmployeeSutaData suta in employee.Suta)
                        {
                            if (suta.MonthlySutaWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeStateW2Data state in employee.StateW2)
                        {
                            if (state.MonthlyStateWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalW2)
                        {
                            if (local.MonthlyLocalWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalOther)
                        {
                            if (local.MonthlyLocalWages > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Uses TotalPayments alone, the same company test that HasAnnualData starts with.
        /// </summary>
        public bool HasAnnual940Data
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    if (company.TotalPayments > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Covers the employee wage checks of HasAnnualData without the 1095-C test, company totals
        /// or vendor forms.
        /// </summary>
        public bool HasAnnualWithholdingData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        if (employee.FederalWages > 0)
                        {
                            return true;
                        }
                        foreach (XmlEmployeeStateW2Data state in employee.StateW2)
                        {
                            if (state.AnnualStateWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalW2)
                        {
                            if (local.AnnualLocalWages > 0)
                            {
                                return true;
                            }
                        }
                        foreach (XmlEmployeeLocalData local in employee.LocalOther)
                        {
                            if (local.AnnualLocalWages > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True as soon as any employee of any company has positive federal wages.
        /// </summary>
        public bool HasAnnualFederalWithholdingData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        if (employee.FederalWages > 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Scans vendors once, setting a flag per form type that has filing data; skipped loops
        /// avoid rescanning types already found.
        /// </summary>
        private void LookFor1099Data()
        {
            // The traversed flag is never set, so every call rescans while any form type is still
            // missing.
            if (!_haveTraversedfor1099Data)
            {
                // Every vendor of every company is visited, and all form types are checked per
                // vendor before the exit test.
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xVendorData in company.Vendors)
                    {
                        var vendor = (XmlVendorData)xVendorData;
                        // Each type's loop is skipped once its flag is true. Inside a loop, every
                        // form is still visited after the first match.
                        if (!_hasAnnual1099MiscData)
                        {
                            foreach (var xdata in vendor.Form1099Misc)
                            {
                                // Each entry is cast to its specific form type to read
                                // HasDataForFiling, so an entry of another type throws
                                // InvalidCastException.
                                if (((XmlForm1099MiscData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099MiscData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099IntData)
                        {
                            foreach (var xdata in vendor.Form1099Int)
                            {
                                if (((XmlForm1099IntData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099IntData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099DivData)
                        {
                            foreach (var xdata in vendor.Form1099Div)
                            {
                                if (((XmlForm1099DivData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099DivData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099SData)
                        {
                            foreach (var xdata in vendor.Form1099S)
                            {
                                if (((XmlForm1099SData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099SData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1098Data)
                        {
                            foreach (var xdata in vendor.Form1098)
                            {
                                if (((XmlForm1098Data)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1098Data = true;
                                }
                            }
                        }
                        if (!_hasAnnual1098CData)
                        {
                            foreach (var xdata in vendor.Form1098C)
                            {
                                if (((XmlForm1098CData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1098CData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1098EData)
                        {
                            foreach (var xdata in vendor.Form1098E)
                            {
                                if (((XmlForm1098EData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1098EData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1098TData)
                        {
                            foreach (var xdata in vendor.Form1098T)
                            {
                                if (((XmlForm1098TData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1098TData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099BData)
                        {
                            foreach (var xdata in vendor.Form1099B)
                            {
                                if (((XmlForm1099BData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099BData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099CData)
                        {
                            foreach (var xdata in vendor.Form1099C)
                            {
                                if (((XmlForm1099CData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099CData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099KData)
                        {
                            foreach (var xdata in vendor.Form1099K)
                            {
                                if (((XmlForm1099KData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099KData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099OIDData)
                        {
                            foreach (var xdata in vendor.Form1099OID)
                            {
                                if (((XmlForm1099OIDData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099OIDData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099PATRData)
                        {
                            foreach (var xdata in vendor.Form1099PATR)
                            {
                                if (((XmlForm1099PATRData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099PATRData = true;
                                }
                            }
                        }
                        if (!_hasAnnual1099RData)
                        {
                            foreach (var xdata in vendor.Form1099R)
                            {
                                if (((XmlForm1099RData)xdata).HasDataForFiling)
                                {
                                    _hasAnnual1099RData = true;
                                }
                            }
                        }
                        if (!_hasAnnualW2GData)
                        {
                            foreach (var xdata in vendor.FormW2G)
                            {
                                if (((XmlFormW2GData)xdata).HasDataForFiling)
                                {
                                    _hasAnnualW2GData = true;
                                }
                            }
                        }

                        // Early exit needs every flag, including the 1042-S flag, which this scan
                        // never sets, so the exit is never taken and all vendors are always
                        // scanned.
                        if (_hasAnnual1099MiscData
                            && _hasAnnual1099IntData
                            && _hasAnnual1099DivData
                            && _hasAnnual1099SData
                            && _hasAnnual1042SData
                            && _hasAnnual1098Data
                            && _hasAnnual1098CData
                            && _hasAnnual1098EData
                            && _hasAnnual1098TData
                            && _hasAnnual1099BData
                            && _hasAnnual1099CData
                            && _hasAnnual1099KData
                            && _hasAnnual1099OIDData
                            && _hasAnnual1099PATRData
                            && _hasAnnual1099RData
                            && _hasAnnualW2GData)
                        {
                            return;
                        }
                    }
                }
            }
        }

        public bool HasAnnual1099MiscData
        {
            get
            {
                // Every read rescans first, so a flag reflects vendor data at read time. A flag
                // that became true stays true even if that data is later removed.
                this.LookFor1099Data();
                return _hasAnnual1099MiscData;
            }
        }

        public bool HasAnnual1099IntData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099IntData;
            }
        }

        public bool HasAnnual1099DivData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099DivData;
            }
        }

        public bool HasAnnual1099PATRData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099PATRData;
            }
        }

        public bool HasAnnual1099SData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099SData;
            }
        }

        public bool HasAnnual1042SData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1042SData;
            }
        }

        public bool HasAnnual1098Data
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1098Data;
            }
        }

        public bool HasAnnual1098CData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1098CData;
            }
        }

        public bool HasAnnual1098EData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1098EData;
            }
        }

        public bool HasAnnual1098TData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1098TData;
            }
        }

        public bool HasAnnual1099BData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099BData;
            }
        }

        public bool HasAnnual1099CData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099CData;
            }
        }

        public bool HasAnnual1099KData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099KData;
            }
        }

        public bool HasAnnual1099OIDData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099OIDData;
            }
        }

        public bool HasAnnual1099RData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnual1099RData;
            }
        }

        public bool HasAnnualW2GData
        {
            get
            {
                this.LookFor1099Data();
                return _hasAnnualW2GData;
            }
        }

        /// <summary>
        /// True as soon as any employee of any company reports 1095-C info.
        /// </summary>
        public bool HasAnnual1095CData
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    foreach (var xemployee in company.Employees)
                    {
                        var employee = (XmlEmployeeData)xemployee;
                        if (employee.Has1095CInfo)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The state lists below merge stored values from all companies and remove duplicates.
        /// </summary>
        public List<string> AnnualStateWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    // Values are combined in company order, and Distinct keeps the position of
                    // each value's first occurrence.
                    toReturn.AddRange(company.GetCompanyStorage("AnnualStateW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Same merge as the annual withholding list, under the annual SUTA storage key.
        /// </summary>
        public List<string> AnnualStateSutaStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualSutaStates"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Same merge under the annual local W2 states key.
        /// </summary>
        public List<string> AnnualLocalWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualLocalW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Same merge under the annual local other states key.
        /// </summary>
        public List<string> AnnualLocalOtherStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualLocalOtherStates"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// True when any company's Form 941 wages are positive.
        /// </summary>
        public bool HasQuarterly941Data
        {
            get
            {
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    if (company.Total941Wages > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same merge as the annual lists, under the quarterly storage keys.
        /// </summary>
        public List<string> QuarterlyStateWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlyStateW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> QuarterlyStateSutaStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlySutaStates"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> QuarterlyLocalWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlyLocalW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> QuarterlyLocalOtherStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlyLocalOtherStates"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Same merge under the monthly storage keys.
        /// </summary>
        public List<string> MonthlyStateWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("MonthlyStateW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> MonthlyStateSutaStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("MonthlySutaStates"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> MonthlyLocalWithholdingStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("MonthlyLocalW2States"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> AnnualLocalWithholdingLocalCombinedCodesToShow
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualLocalW2LocalCodes"));
                }

                // Pennsylvania codes other than Philadelphia are replaced by the companies'
                // combined Act 32 reporting jurisdictions, only when at least one was removed.
                int numPALocalsRemoved = toReturn.RemoveAll(jurisdiction => jurisdiction.StartsWith("US-PA-") && jurisdiction != "US-PA-Philadelphia");

                // Example: stored "US-PA-Philadelphia", "US-PA-X" and "US-OH-Y" become
                // "US-PA-Philadelphia" and "US-OH-Y" plus the Act 32 jurisdictions. Before
                // AlterForPaAct32 has stored any, removed codes are replaced by nothing.
                if (numPALocalsRemoved > 0)
                {
                    toReturn.AddRange(this.LocalCodesForAct32CombinedReporting);
                }

                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Unlike the combined list, PA codes are returned as stored, with no Act 32 replacement.
        /// </summary>
        public List<string> AnnualLocalWithholdingLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualLocalW2LocalCodes"));
                }

                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Returns stored codes as they are, with no Act 32 replacement, unlike the monthly list.
        /// </summary>
        public List<string> QuarterlyLocalWithholdingLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlyLocalW2LocalCodes"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Per company, the HQ reporting jurisdiction wins; MainReportingJurisdiction is used only
        /// when no HQ value was stored. Both are set by AlterForPaAct32, so this is empty before it
        /// runs.
        /// </summary>
        public List<string> LocalCodesForAct32CombinedReporting
        {
            get
            {
                var toReturn = new List<string>();

                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    List<string> hqReportingJurisdictions = company.GetCompanyStorage("HQReportingJurisdiction");
                    // A company with an HQ value contributes only that value, so its main
                    // jurisdiction is not listed even when it differs.
                    if (hqReportingJurisdictions == null || hqReportingJurisdictions.Count == 0)
                    {
                        List<string> mainreportingjurisdiction = company.GetCompanyStorage("MainReportingJurisdiction");
                        if (mainreportingjurisdiction != null && mainreportingjurisdiction.Count > 0)
                        {
                            toReturn.AddRange(mainreportingjurisdiction);
                        }

                    }
                    else
                    {
                        toReturn.AddRange(hqReportingJurisdictions);
                    }

                }

                return toReturn.Distinct().ToList();
            }
        }

        public List<string> MonthlyLocalWithholdingLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();

                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("MonthlyLocalW2LocalCodes"));
                }

                // Applies the same Act 32 replacement as
                // AnnualLocalWithholdingLocalCombinedCodesToShow, with the same empty result for
                // PA before that run.
                int numPALocalsRemoved = toReturn.RemoveAll(jurisdiction => jurisdiction.StartsWith("US-PA-") && jurisdiction != "US-PA-Philadelphia");

                if (numPALocalsRemoved > 0)
                {
                    toReturn.AddRange(this.LocalCodesForAct32CombinedReporting);
                }

                return toReturn.Distinct().ToList();
            }
        }

        /// <summary>
        /// Merged and deduplicated across companies, with PA codes kept as stored.
        /// </summary>
        public List<string> AnnualLocalOtherLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("AnnualLocalOtherLocalCodes"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> QuarterlyLocalOtherLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("QuarterlyLocalOtherLocalCodes"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> MonthlyLocalOtherLocalCodesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;
                    toReturn.AddRange(company.GetCompanyStorage("MonthlyLocalOtherLocalCodes"));
                }
                return toReturn.Distinct().ToList();
            }
        }

        public List<string> NewHireStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;

                    // Only the submitter's dates are checked; a non-submitter without dates still
                    // contributes its states.
                    if (company.IsSubmitter)
                    {
                        // When the submitter has no new-hire start or end date, the result is
                        // empty even if earlier companies already added states.
                        if (company.NewHireStartDate == DateTime.MinValue || company.NewHireEndDate == DateTime.MinValue)
                        {
                            return new List<string>();
                        }
                    }


                    toReturn.AddRange(company.GetCompanyStorage("NewHireStates"));
                    // Called with null as the state argument; each returned record's SutaTaxRate
                    // is parsed from its string form.
                    foreach (var stateData in company.GetDataForState(null))
                    {
                        var rate = 0m;
                        // Besides stored new-hire states, any state with a positive parseable SUTA
                        // tax rate is included.
                        if (stateData.ContainsKey("State") && stateData.ContainsKey("SutaTaxRate")
                            && stateData["State"] != null && stateData["SutaTaxRate"] != null
                            && decimal.TryParse(stateData["SutaTaxRate"].ToString(), out rate) && rate > 0
                            )
                        {
                            // Example: a SutaTaxRate of "0.027" parses to 0.027 under a culture
                            // using a period decimal separator and adds the state; "0" or
                            // unparseable text adds nothing.
                            toReturn.Add(stateData["State"].ToString());
                        }
                    }
                }
                return toReturn.Distinct().ToList();

            }
        }


        /// <summary>
        /// Same rules as NewHireStatesWithData, but reading the ContractorNewHireStates storage
        /// key. States with a positive SUTA rate are included here too.
        /// </summary>
        public List<string> ContractorNewHireStatesWithData
        {
            get
            {
                var toReturn = new List<string>();
                foreach (var xcompany in companies)
                {
                    var company = (XmlCompanyData)xcompany;

                    if (company.IsSubmitter)
                    {
                        if (company.NewHireStartDate == DateTime.MinValue || company.NewHireEndDate == DateTime.MinValue)
                        {
                            return new List<string>();
                        }
                    }

                    toReturn.AddRange(company.GetCompanyStorage("ContractorNewHireStates"));
                    foreach (var stateData in company.GetDataForState(null))
                    {
                        var rate = 0m;
                        if (stateData.ContainsKey("State") && stateData.ContainsKey("SutaTaxRate")
                            && stateData["State"] != null && stateData["SutaTaxRate"] != null
                            && decimal.TryParse(stateData["SutaTaxRate"].ToString(), out rate) && rate > 0
                            )
                        {
                            toReturn.Add(stateData["State"].ToString());
                        }
                    }
                }
                return toReturn.Distinct().ToList();
            }
        }
    }
}
