/*
 * Wraps one employee node and, as it is built, feeds the parent company with state and local-code
 * lists. The constructor first compares hire, rehire and contract first-payment dates against the
 * company's new-hire window and records a state for each match. It then reads the Suta, StateW2,
 * StateOther, LocalW2, LocalOther and Dependents lists so their lazy getters run while the file is
 * being read; those getters fill private caches from the child nodes and call StoreOnCompany for
 * every period with positive wages. RebuildLocalCaches redoes the local caches, and GetData merges
 * in the employee's worksite data from the company.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    public class XmlEmployeeData : XmlDataWithStateChildInfo
    {
        /// <summary>
        /// For efficiency reasons, we'll cache this information.
        /// </summary>
        private List<XmlEmployeeSutaData> _sutaCache;
        /// <summary>
        /// Each cache stays null until its getter first runs; a null field means not built, while
        /// an empty list means built with no matching children.
        /// </summary>
        private List<XmlEmployeeStateW2Data> _stateW2Cache;
        private List<XmlEmployeeStateOtherData> _stateOtherCache;
        private List<XmlEmployeeLocalW2Data> _localW2Cache;
        private List<XmlEmployeeLocalOther> _localOtherCache;
        private List<XmlEmployeeLocalData> _employeeLocalsCache;
        private List<XmlDependentData> _dependentsCache;

        public XmlEmployeeData(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
            #region NewHire
            // The new-hire window, the worksite lookup and the fallback cState all come from the
            // company object returned by GetCompanyData.
            XmlCompanyData parentRef = GetCompanyData();
            // DateTime.MinValue marks an unset date, so both window ends must be set. Since the
            // start then lies above MinValue, an employee whose date is missing (also MinValue)
            // can never fall inside the window.
            if (parentRef.NewHireStartDate != DateTime.MinValue && parentRef.NewHireEndDate != DateTime.MinValue)
            {
                // Bounds are inclusive and either date is enough: with a window of 1 March to 31
                // March, a hire date of 10 January and a rehire date of 31 March still matches.
                if ((parentRef.NewHireStartDate <= HireDate && HireDate <= parentRef.NewHireEndDate) ||
                    (parentRef.NewHireStartDate <= RehireDate && RehireDate <= parentRef.NewHireEndDate))
                {
                    // The worksite's wState is used only when the employee has a WorksiteID and
                    // the company's worksite data holds a non-null wState; otherwise the company's
                    // cState is recorded.
                    if (WorksiteID != null && parentRef.GetWorksiteData(WorksiteID).ContainsKey("wState") && parentRef.GetWorksiteData(WorksiteID)["wState"] != null)
                    {
                        StoreOnCompany("NewHireStates", parentRef.GetWorksiteData(WorksiteID)["wState"].ToString());
                    }
                    else
                    {
                        StoreOnCompany("NewHireStates", parentRef.cState);
                    }
                }

                // Checked separately from the hire test, so one employee can add a state to both
                // NewHireStates and ContractorNewHireStates.
                if (parentRef.NewHireStartDate <= ContractFirstPaymentDate && ContractFirstPaymentDate <= parentRef.NewHireEndDate)
                {
                    if (WorksiteID != null && parentRef.GetWorksiteData(WorksiteID).ContainsKey("wState") && parentRef.GetWorksiteData(WorksiteID)["wState"] != null)
                    {
                        StoreOnCompany("ContractorNewHireStates", parentRef.GetWorksiteData(WorksiteID)["wState"].ToString());

                    }
                    else
                    {
                        StoreOnCompany("ContractorNewHireStates", parentRef.cState);
                    }
                }
            }
            #endregion

            // This is a bit hacky, but we'll build our cache now to take advantage of the fact
            // that the xml file has been accessed. By doing it now, we'll get the information
            // we need to store in the company so that other logic can get to it.
            object temp = this.Suta;
            temp = this.StateW2;
            temp = this.StateOther;
            // EmployeeLocals is left unbuilt; its getter later combines the LocalW2 and LocalOther
            // caches filled by these reads.
            temp = this.LocalW2;
            temp = this.LocalOther;
            temp = this.Dependents;

            // StateEmployed is recorded with no date check, so it reaches NewHireStates even when
            // no new-hire window is set or the dates fall outside it.
            if (!string.IsNullOrEmpty(StateEmployed))
            {
                StoreOnCompany("NewHireStates", StateEmployed);
            }
        }

        /// <summary>
        /// Each local cache is nulled and immediately rebuilt from the current child lists,
        /// repeating the StoreOnCompany calls. EmployeeLocals comes last because it copies LocalW2
        /// and LocalOther; rebuilding it before the other two are reset would copy the old lists.
        /// </summary>
        public void RebuildLocalCaches()
        {
            _localOtherCache = null;
            object temp = this.LocalOther;

            _localW2Cache = null;
            temp = this.LocalW2;

            _employeeLocalsCache = null;
            temp = this.EmployeeLocals;
        }

        public string EmployeeID
        {
            get
            {
                return GetValueOnMeOrInMyParents("EmployeeID").ToString();
            }
        }

        public DateTime HireDate
        {
            get
            {
                DateTime hireDate;

                // Returns DateTime.MinValue when the key is absent, null or not parseable under
                // the current culture; the constructor's new-hire test relies on that value
                // meaning no date.
                if (this.Data.ContainsKey("HireDate") && this.Data["HireDate"] != null && DateTime.TryParse(this.Data["HireDate"].ToString(), out hireDate))
                {
                    return hireDate;
                }

                return DateTime.MinValue;
            }
        }

        public bool Has1095CInfo
        {
          get
          {
            // Matches on substring, case-sensitively, so any key containing EmployeeShareMonth
            // anywhere in its name makes this true; the values are not examined.
            if (this.Data.Keys.Where(k => k.Contains("EmployeeShareMonth")).Count() > 0)
            {
              return true;
            }

            return false;
          }
        }

        public DateTime ContractFirstPaymentDate
        {
            get
            {
                DateTime contractFirstPaymentDate;

                // Same MinValue fallback as HireDate; the constructor uses it for the contractor
                // new-hire check.
                if (this.Data.ContainsKey("ContractFirstPaymentDate") && this.Data["ContractFirstPaymentDate"] != null && DateTime.TryParse(this.Data["ContractFirstPaymentDate"].ToString(), out contractFirstPaymentDate))
                {
                    return contractFirstPaymentDate;
                }

                return DateTime.MinValue;
            }
        }

        public DateTime RehireDate
        {
            get
            {
                DateTime rehireDate;

                // Same MinValue fallback as HireDate; the constructor treats a rehire inside the
                // window like a hire.
                if (this.Data.ContainsKey("RehireDate") && this.Data["RehireDate"] != null && DateTime.TryParse(this.Data["RehireDate"].ToString(), out rehireDate))
                {
                    return rehireDate;
                }

                return DateTime.MinValue;
            }
        }

        public DateTime TerminationDate
        {
            get
            {
                DateTime terminationDate;

                // Same MinValue fallback as HireDate, so MinValue means no usable termination
                // date.
                if (this.Data.ContainsKey("TerminationDate") && this.Data["TerminationDate"] != null && DateTime.TryParse(this.Data["TerminationDate"].ToString(), out terminationDate))
                {
                    return terminationDate;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// String getters here return null when the key is absent; a stored value that is not a
        /// string makes the cast throw InvalidCastException.
        /// </summary>
        public string eAddress1
        {
            get
            {
                if (this.Data.ContainsKey("eAddress1"))
                {
                    return ((string)this.Data["eAddress1"]);
                }
                return null;
            }
        }

        public string eAddress2
        {
            get
            {
                if (this.Data.ContainsKey("eAddress2"))
                {
                    return ((string)this.Data["eAddress2"]);
                }
                return null;
            }
        }

        public string eCity
        {
            get
            {
                if (this.Data.ContainsKey("eCity"))
                {
                    return ((string)this.Data["eCity"]);
                }
                return null;
            }
        }

        public string eState
        {
            get
            {
                if (this.Data.ContainsKey("eState"))
                {
                    return ((string)this.Data["eState"]);
                }
                return null;
            }
        }

        /// <summary>
        /// Read by the constructor, which adds any non-empty value to the company's NewHireStates.
        /// </summary>
        public string StateEmployed
        {
            get
            {
                if (this.Data.ContainsKey("StateEmployed"))
                {
                    return ((string)this.Data["StateEmployed"]);
                }
                return null;
            }
        }

        public string eZip
        {
            get
            {
                if (this.Data.ContainsKey("eZip"))
                {
                    return ((string)this.Data["eZip"]);
                }
                return null;
            }
        }

        public string eZipExtension
        {
            get
            {
                if (this.Data.ContainsKey("eZipExtension"))
                {
                    return ((string)this.Data["eZipExtension"]);
                }
                return null;
            }
        }

        public string ePSDCode
        {
            get
            {
                if (this.Data.ContainsKey("ePSDCode"))
                {
                    return ((string)this.Data["ePSDCode"]);
                }
                return null;
            }
            set
            {
                // Writes through AddData with false as the third argument, unlike the LocalCode
                // and MunicipalityCode setters on local data, which pass true.
                this.AddData("ePSDCode", value, false);
            }
        }

        /// <summary>
        /// Selects which company worksite supplies wState for new-hire states and the extra fields
        /// merged in by GetData.
        /// </summary>
        public string WorksiteID
        {
            get
            {
                if (this.Data.ContainsKey("WorksiteID"))
                {
                    return ((string)this.Data["WorksiteID"]);
                }
                return null;
            }
            set
            {
                this.AddData("WorksiteID", value, false);
            }
        }

        /// <summary>
        /// Merges the employee's own entries with the company's data for its worksite, leaving out
        /// that data's CompanyID and WorksiteID. The merge runs only when WorksiteID is present and
        /// non-null and WorksiteName is absent; otherwise the base result is returned.
        /// </summary>
        public override Dictionary<string, object> GetData()
        {
            if (this.Data.ContainsKey("WorksiteID") && !this.Data.ContainsKey("WorksiteName"))
            {
                string worksiteID = (string)this.Data["WorksiteID"];

                if (worksiteID != null)
                {
                    // Parent must be the XmlCompanyData itself here or the cast throws; the
                    // constructor instead goes through GetCompanyData.
                    XmlCompanyData cd = (XmlCompanyData)Parent;
                    // Builds a new dictionary on each call without changing Data. ToDictionary
                    // rejects duplicate keys, so no other worksite key may also exist on the
                    // employee; an employee key wState alongside the worksite's wState would throw
                    // ArgumentException.
                    return this.Data.Concat(cd.GetWorksiteData(worksiteID).Where(w => w.Key != "CompanyID" && w.Key != "WorksiteID")).ToDictionary(d => d.Key, d => d.Value);
                }
            }

            return base.GetData();
        }

        #region Wage And Tax Info

        /// <summary>
        /// Decimal getters return 0 when the key is absent; the stored value must be a boxed
        /// decimal, since unboxing any other type throws.
        /// </summary>
        public decimal FederalWages
        {
            get
            {
                if (this.Data.ContainsKey("FederalWages"))
                {
                    return ((decimal)this.Data["FederalWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal FederalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("FederalTaxWithheld"))
                {
                    return ((decimal)this.Data["FederalTaxWithheld"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Built on first read: every Suta child is cached, and each period with wages above zero
        /// adds the child's State to that period's company list. A child with annual wages 500 and
        /// zero quarterly and monthly wages adds its State to AnnualSutaStates only.
        /// </summary>
        public List<XmlEmployeeSutaData> Suta
        {
            get
            {
                if (this._sutaCache == null)
                {
                    this._sutaCache = new List<XmlEmployeeSutaData>();

                    if (this.Children.ContainsKey("Suta"))
                    {
                        // The foreach casts each child to XmlEmployeeSutaData, so a child of
                        // another type under Suta throws InvalidCastException.
                        foreach (XmlEmployeeSutaData item in (this.Children["Suta"] as List<XmlData>))
                        {
                            if (item.AnnualSutaWages > new decimal(0))
                            {
                                StoreOnCompany("AnnualSutaStates", item.State);
                            }
                            if (item.QuarterlySutaWages > new decimal(0))
                            {
                                StoreOnCompany("QuarterlySutaStates", item.State);
                            }
                            if (item.MonthlySutaWages > new decimal(0))
                            {
                                StoreOnCompany("MonthlySutaStates", item.State);
                            }

                            this._sutaCache.Add(item);
                        }
                    }
                }
                return this._sutaCache;
            }
        }

        /// <summary>
        /// Same pattern as Suta, recording states with positive annual, quarterly or monthly state
        /// wages in the StateW2 company lists.
        /// </summary>
        public List<XmlEmployeeStateW2Data> StateW2
        {
            get
            {
                if (this._stateW2Cache == null)
                {
                    this._stateW2Cache = new List<XmlEmployeeStateW2Data>();

                    if (this.Children.ContainsKey("StateW2"))
                    {
                        foreach (XmlEmployeeStateW2Data item in (this.Children["StateW2"] as List<XmlData>))
                        {
                            if (item.AnnualStateWages > new decimal(0))
                            {
                                StoreOnCompany("AnnualStateW2States", item.State);
                            }
                            if (item.QuarterlyStateWages > new decimal(0))
                            {
                                StoreOnCompany("QuarterlyStateW2States", item.State);
                            }
                            if (item.MonthlyStateWages > new decimal(0))
                            {
                                StoreOnCompany("MonthlyStateW2States", item.State);
                            }

                            this._stateW2Cache.Add(item);
                        }
                    }

                }
                return this._stateW2Cache;
            }
        }

        /// <summary>
        /// Only caches the StateOther children; unlike Suta and StateW2, nothing is stored on the
        /// company.
        /// </summary>
        public List<XmlEmployeeStateOtherData> StateOther
        {
            get
            {
                if (this._stateOtherCache == null)
                {
                    this._stateOtherCache = new List<XmlEmployeeStateOtherData>();

                    if (this.Children.ContainsKey("StateOther"))
                    {
                        foreach (XmlEmployeeStateOtherData item in (this.Children["StateOther"] as List<XmlData>))
                        {
                            this._stateOtherCache.Add(item);
                        }
                    }
                }
                return this._stateOtherCache;
            }
        }

        /// <summary>
        /// Like Suta, but each positive period records both the child's State and its LocalCode, so
        /// a period's state list and local-code list are added to together.
        /// </summary>
        public List<XmlEmployeeLocalW2Data> LocalW2
        {
            get
            {
                if (this._localW2Cache == null)
                {
                    this._localW2Cache = new List<XmlEmployeeLocalW2Data>();

                    if (this.Children.ContainsKey("LocalW2"))
                    {
                        foreach (XmlEmployeeLocalW2Data item in (this.Children["LocalW2"] as List<XmlData>))
                        {
                            if (item.AnnualLocalWages > new decimal(0))
                            {
                                StoreOnCompany("AnnualLocalW2States", item.State);
                                StoreOnCompany("AnnualLocalW2LocalCodes", item.LocalCode);
                            }
                            if (item.QuarterlyLocalWages > new decimal(0))
                            {
                                StoreOnCompany("QuarterlyLocalW2States", item.State);
                                StoreOnCompany("QuarterlyLocalW2LocalCodes", item.LocalCode);
                            }
                            if (item.MonthlyLocalWages > new decimal(0))
                            {
                                StoreOnCompany("MonthlyLocalW2States", item.State);
                                StoreOnCompany("MonthlyLocalW2LocalCodes", item.LocalCode);
                            }

                            this._localW2Cache.Add(item);
                        }
                    }
                }
                return this._localW2Cache;
            }
        }

        /// <summary>
        /// Mirrors LocalW2, using the LocalOther company keys.
        /// </summary>
        public List<XmlEmployeeLocalOther> LocalOther
        {
            get
            {
                if (this._localOtherCache == null)
                {
                    this._localOtherCache = new List<XmlEmployeeLocalOther>();

                    if (this.Children.ContainsKey("LocalOther"))
                    {
                        foreach (XmlEmployeeLocalOther item in (this.Children["LocalOther"] as List<XmlData>))
                        {
                            if (item.AnnualLocalWages > new decimal(0))
                            {
                                StoreOnCompany("AnnualLocalOtherStates", item.State);
                                StoreOnCompany("AnnualLocalOtherLocalCodes", item.LocalCode);
                            }
                            if (item.QuarterlyLocalWages > new decimal(0))
                            {
                                StoreOnCompany("QuarterlyLocalOtherStates", item.State);
                                StoreOnCompany("QuarterlyLocalOtherLocalCodes", item.LocalCode);

                            }
                            if (item.MonthlyLocalWages > new decimal(0))
                            {
                                StoreOnCompany("MonthlyLocalOtherStates", item.State);
                                StoreOnCompany("MonthlyLocalOtherLocalCodes", item.LocalCode);
                            }

                            this._localOtherCache.Add(item);
                        }
                    }
                }
                return this._localOtherCache;
            }
        }

        /// <summary>
        /// Holds the same objects as the LocalW2 and LocalOther caches, LocalW2 items first;
        /// reading it builds those caches if needed. It is not refreshed when they change, which is
        /// why RebuildLocalCaches resets it too.
        /// </summary>
        public List<XmlEmployeeLocalData> EmployeeLocals
        {
            get
            {
                if (this._employeeLocalsCache == null)
                {
                    this._employeeLocalsCache = new List<XmlEmployeeLocalData>();
                    this._employeeLocalsCache.AddRange(this.LocalW2);
                    this._employeeLocalsCache.AddRange(this.LocalOther);
                }
                return this._employeeLocalsCache;
            }
        }

        /// <summary>
        /// Caches the Dependent children (the child key is singular) without any company side
        /// effects.
        /// </summary>
        public List<XmlDependentData> Dependents
        {
            get
            {
                if (this._dependentsCache == null)
                {
                    this._dependentsCache = new List<XmlDependentData>();

                    if (this.Children.ContainsKey("Dependent"))
                    {
                        foreach (XmlDependentData item in (this.Children["Dependent"] as List<XmlData>))
                        {
                            this._dependentsCache.Add(item);
                        }
                    }

                }
                return this._dependentsCache;
            }
        }

        #endregion


        /// <summary>
        /// Public wrapper that passes its arguments unchanged to the inherited
        /// GetDataForLocalProtected.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> GetDataForLocal(string state, string localCode, string municipalityCode)
        {
            return GetDataForLocalProtected(state, localCode, municipalityCode);
        }

        /// <summary>
        /// Same as GetDataForLocal but with a tax type, forwarded to GetDataForLocalOtherProtected.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> GetDataForLocalOther(string state, string localCode, string municipalityCode, string taxType)
        {
            return GetDataForLocalOtherProtected(state, localCode, municipalityCode, taxType);
        }
    }
}
