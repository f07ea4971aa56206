using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    /// <summary>
    /// Base payroll viewer that keeps liabilities, hire dates and residency in memory. Subclasses
    /// supply the refresh methods and may load data on background threads. The accessors wait for
    /// those threads before reading.
    /// </summary>
    public abstract class CachingPayrollViewer : IPayrollViewer
    {
        protected string _countryResidencyCache;
        protected string _stateResidencyCache;
        protected List<BasicLiability> _liabilitiesCache;
        protected Dictionary<TypeJur, List<BasicLiability>> _liabilitiesPerTypeJurCache;
        protected Thread LiabilitiesLoadThread;
        
        protected List<DateTime> _hireDatesCache;
        protected Thread HireDatesLoadThread;
        

        public abstract PayrollSources PayrollViewerID { get; }
        public abstract bool IsCombinedPALocal { get; }

        public abstract void RefreshLiabilitiesCache();
        public abstract void RefreshCorporateResidencyCache();
        public abstract void RefreshHireDatesCache();

        public abstract void Init(string[] initargs, IDeadlineTrackerInfo deadlineTrackerInfo);
        public abstract FederalUSPaymentFrequencies GetFederalUSPaymentFrequency();
        public abstract decimal GetFederalUSNextDueAmount();

        public bool IsBatchEFTPSBatchSubmitter
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Internal method to update the cache,
        /// will be used during the initial SQL query.
        /// </summary>
        /// <param name="cmd">
        ///     SqlCommand to be run to refresh the cache
        ///     This will have five columns in the form
        ///     Date, Jurisdiction, Tax Type, Amount, Balance
        /// </param>
        public void RefreshLiabilitiesCacheFromSql(SqlCommand cmd)
        {
            try
            {
                // The timings measured here are not used anywhere.
                DateTime time = DateTime.Now;

                // The caches are replaced before the query runs. If reading fails partway, they
                // are set back to null, so the lazy getters load them again.
                _liabilitiesCache = new List<BasicLiability>();
                _liabilitiesPerTypeJurCache = new Dictionary<TypeJur, List<BasicLiability>>();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    TypeJur tj;
                    DateTime checkDate;
                    decimal amount, balance;
                    BasicLiability oldLiability = null;
                    BasicLiability newLiability;

                    while (reader.Read())
                    {
                        // Column order matters: 0 is the date, 1 the jurisdiction, 2 the tax type,
                        // 3 the amount and 4 the balance. TypeJur takes the tax type first.
                        // GetDecimal and GetDateTime throw on database nulls or on other column
                        // types.
                        tj = new TypeJur(reader.GetString(2), reader.GetString(1));
                        checkDate = reader.GetDateTime(0);
                        amount = reader.GetDecimal(3);
                        balance = reader.GetDecimal(4);

                        newLiability = new BasicLiability(tj, checkDate, amount, balance);

                        // Each row is compared only with the row just before it. Equal rows are
                        // therefore merged only when the query returns them next to each other.
                        if (newLiability == oldLiability)
                        {
                            oldLiability = oldLiability + newLiability;
                        }
                        else
                        {
                            if (!_liabilitiesPerTypeJurCache.ContainsKey(tj))
                            {
                                _liabilitiesPerTypeJurCache.Add(tj, new List<BasicLiability>());
                            }
                            _liabilitiesPerTypeJurCache[tj].Add(newLiability);

                            // Make sure we add this to the list of all liabilities too.
                            _liabilitiesCache.Add(newLiability);
                            oldLiability = newLiability;
                        }
                    }
                }
                TimeSpan sqlLoadTime = DateTime.Now - time;

                time = DateTime.Now;
                // If we're successful building the cache, we should then sort the collections so that the BinarySearch magic will work.
                foreach (TypeJur type in _liabilitiesPerTypeJurCache.Keys)
                {
                    // Every search below depends on these lists being sorted in BasicLiability's
                    // order. Without the sort, the range scans stop early or start in the wrong
                    // place.
                    _liabilitiesPerTypeJurCache[type].Sort();
                }
                _liabilitiesCache.Sort();
                TimeSpan sortTime = DateTime.Now - time;
            }
            catch (Exception err)
            {
                Syvetix.GSUtils.Logger.WriteToLog("Erorr while attempting to refresh liabilities cache from sql, command sql was " + cmd.CommandText, err);
                _liabilitiesCache = null;
                _liabilitiesPerTypeJurCache = null;
                // The lazy getters load it again on the next access.
            }
        }

        /// <summary>
        /// Internal method to refresh the cache of hire dates,
        /// will be used during the initial SQL query.
        /// </summary>
        /// <param name="cmd">
        ///     SqlCommand to be run to refresh the cache
        ///     This should be a query that selects an
        ///     ordered collection of DateTimes        
        /// </param>
        public void RefreshHireDatesCacheFromSql(SqlCommand cmd)
        {
            try
            {
                DateTime time = DateTime.Now;
                // As with liabilities, a failed read sets the list back to null.
                _hireDatesCache = new List<DateTime>();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    DateTime oldDate = DateTime.MinValue;
                    DateTime newDate;
                    while (reader.Read())
                    {
                        newDate = reader.GetDateTime(0);
                        // This is something of sadness.  I want to avoid adding duplicates, but I know that there are TONS of duplicates.
                        if (newDate != oldDate)
                        {
                            _hireDatesCache.Add(newDate);
                            // Make sure we save off this value so we can avoid adding future dates too.
                            oldDate = newDate;
                        }
                    }
                }
                TimeSpan sqlLoadTime = DateTime.Now - time;

                time = DateTime.Now;
                // If we're successful building the cache, we should then sort the collections so that the BinarySearch magic will work.
                _hireDatesCache.Sort(new DateComparer());
                TimeSpan sortTime = DateTime.Now - time;
            }
            catch (Exception err)
            {
                Syvetix.GSUtils.Logger.WriteToLog("Erorr while attempting to refresh hire dates cache from sql, command sql was " + cmd.CommandText, err);
                _hireDatesCache = null;
                // The lazy getters load it again on the next access.
            }
        }


        public string GetCorporateCountryOfResidency()
        {
            // A null cache triggers a refresh. If the refresh still leaves the value null, every
            // call tries again.
            if (_countryResidencyCache == null)
            {
                RefreshCorporateResidencyCache();
            }

            return _countryResidencyCache;
        }

        public string GetCorporateStateOrProvinceOfResidency()
        {
            if (_stateResidencyCache == null)
            {
                RefreshCorporateResidencyCache();
            }

            return _stateResidencyCache;
        }

        protected List<BasicLiability> Liabilities
        {
            get
            {
                if (LiabilitiesLoadThread != null)
                {
                    // This blocks until any background load finishes, so a caller never reads a
                    // half-built list.
                    LiabilitiesLoadThread.Join();
                }

                // The refresh runs on this thread only when no background load produced a cache.
                if (_liabilitiesCache == null)
                {
                    RefreshLiabilitiesCache();
                }

                return _liabilitiesCache;
            }
        }

        protected Dictionary<TypeJur, List<BasicLiability>> LiabilityPerTypeJur
        {
            get
            {
                if (LiabilitiesLoadThread != null)
                {
                    LiabilitiesLoadThread.Join();
                }

                if (_liabilitiesPerTypeJurCache == null)
                {
                    RefreshLiabilitiesCache();
                }

                return _liabilitiesPerTypeJurCache;
            }
        }

        public List<TypeJur> GetAllGALVADORTypeJurs()
        {
            if (LiabilitiesLoadThread != null)
            {
                LiabilitiesLoadThread.Join();
            }

            if (_liabilitiesPerTypeJurCache == null)
            {
                RefreshLiabilitiesCache();
            }

            return _liabilitiesPerTypeJurCache.Keys.ToList();
        }

        public LiabilityAmount GetPaymentLiability(TypeJur pk, DateTime starting, DateTime ending)
        {
            decimal amount = 0;

            if (LiabilityPerTypeJur.ContainsKey(pk))
            {
                List<BasicLiability> jurisdictionLiabilities = LiabilityPerTypeJur[pk];
                // The -1 amounts make a search key at the start date. When BinarySearch finds no
                // exact match it returns the bitwise complement of the insertion point, which ~
                // turns back into an index.
                BasicLiability searchFor = new BasicLiability(pk, starting, -1, -1);

                int pos = jurisdictionLiabilities.BinarySearch(searchFor);

                if (pos < 0)
                {
                    pos = ~pos;
                }

                // Make sure we're not beyond the last valid index.
                while (jurisdictionLiabilities.Count > pos && jurisdictionLiabilities[pos].IsBetween(starting, ending))
                {
                    amount += jurisdictionLiabilities[pos].LiabilityAmount;
                    pos++;
                }
            }

            return new LiabilityAmount(amount);
        }

        public List<BasicLiability> GetPaymentLiabilitiesGroupedByDate(TypeJur pk, DateTime starting, DateTime ending)
        {
            List<BasicLiability> myList = new List<BasicLiability>();
            // This returns the same entries that GetPaymentLiability adds up, as a list. An
            // unknown TypeJur gives an empty list.
            if (LiabilityPerTypeJur.ContainsKey(pk))
            {
                List<BasicLiability> jurisdictionLiabilities = LiabilityPerTypeJur[pk];
                BasicLiability searchFor = new BasicLiability(pk, starting, -1, -1);

                int pos = jurisdictionLiabilities.BinarySearch(searchFor);

                if (pos < 0)
                {
                    pos = ~pos;
                }

                // Make sure we're not beyond the last valid index.
                while (jurisdictionLiabilities.Count > pos && jurisdictionLiabilities[pos].IsBetween(starting, ending))
                {
                    myList.Add(jurisdictionLiabilities[pos]);
                    pos++;
                }
            }

            return myList;
        }
        
        public bool HasEverHadOverXLiabilityInAPayroll(TypeJur pk, decimal xLiability, DateTime minimumTransactionDate)
        {
            if (LiabilityPerTypeJur.ContainsKey(pk))
            {
                List<BasicLiability> jurisdictionLiabilities = LiabilityPerTypeJur[pk];
                BasicLiability searchFor = new BasicLiability(pk, minimumTransactionDate, -1, -1);

                int pos = jurisdictionLiabilities.BinarySearch(searchFor);

                if (pos < 0)
                {
                    pos = ~pos;
                }

                // Make sure we're not beyond the last valid index.
                while (jurisdictionLiabilities.Count > pos && jurisdictionLiabilities[pos].IsBetween(minimumTransactionDate, DateTime.MaxValue))
                {
                    // The comparison uses >=, so an amount exactly equal to xLiability counts.
                    if (jurisdictionLiabilities[pos].LiabilityAmount >= xLiability)
                    {
                        return true;
                    }
                    
                    pos++;
                }
            }

            // If we didn't find it above, return false.
            return false;
        }

        public bool HasEarningsBetween(string jurisdiction, DateTime start, DateTime end)
        {
            // The null TypeJur means this searches the list holding every liability by date only.
            // The jurisdiction is then filtered inside the loop.
            BasicLiability searchFor = new BasicLiability(null, start, -1, -1);
            int pos = Liabilities.BinarySearch(searchFor);

            if (pos < 0)
            {
                pos = ~pos;
            }
            // Make sure we're not beyond the last valid or first valid index.
            while (Liabilities.Count > pos && Liabilities[pos].IsBetween(start, end))
            {
                if (Liabilities[pos].Jurisdiction == jurisdiction && Liabilities[pos].SubjectWages > 0)
                {
                    return true;
                }

                pos++;
            }

            return false;
        }

        public DateTime GetFirstDateCompanyAccruedLiability(TypeJur pk)
        {
            if (LiabilityPerTypeJur.ContainsKey(pk))
            {
                List<BasicLiability> jurisdictionLiabilities = LiabilityPerTypeJur[pk];
                // This relies on the sort order, so the first positive amount found is the
                // earliest one.
                foreach(BasicLiability l in jurisdictionLiabilities) 
                {
                    if (l.LiabilityAmount > 0)
                    {
                        return l.CheckDate;
                    }
                }
            }

            // DateTime.MinValue means the TypeJur is unknown or has no positive liability.
            return DateTime.MinValue;
        }

        public DateTime GetLatestDateCompanyAccruedLiability(TypeJur pk)
        {
            if (LiabilityPerTypeJur.ContainsKey(pk))
            {
                List<BasicLiability> jurisdictionLiabilities = LiabilityPerTypeJur[pk];
                // The scan runs backwards from the end, so the first positive amount found is the
                // latest one.
                for (int i = jurisdictionLiabilities.Count - 1; i > -1; i--)
                {
                    if (jurisdictionLiabilities[i].LiabilityAmount > 0)
                    {
                        return jurisdictionLiabilities[i].CheckDate;
                    }
                }
            }

            return DateTime.MinValue;
        }
        

        protected List<DateTime> HireDates
        {
            get
            {
                if (HireDatesLoadThread != null)
                {
                    HireDatesLoadThread.Join();
                }

                if (_hireDatesCache == null)
                {
                    RefreshHireDatesCache();
                }

                return _hireDatesCache;
            }
        }

        public DateTime GetDateOfFirstNewHireAfterLastReportingDate(DateTime lastReportingDate)
        {
            if (HireDates.Count > 0)
            {
                // By storing off all of the new hire dates in a sorted list, it becomes a lot easier to find the first new hire
                // after the last reporting date.
                int pos = HireDates.BinarySearch(lastReportingDate, new DateComparer());

                if (pos < 0)
                {
                    pos = ~pos;
                }

                while (HireDates.Count > pos)
                {
                    if (HireDates[pos] > lastReportingDate)
                    {
                        return HireDates[pos];
                    }

                    pos++;
                }
            }

            // If we didn't find it above, return a minimum value so that the calling method can see that this bit of the work did not yield any results.
            return DateTime.MinValue;
        }

        public DateTime GetDateOfLastNewHireInFilingPeriod(DateTime reportingStartDate, DateTime filingDueDate)
        {
            DateTime lastHireDate = DateTime.MinValue;
            if (HireDates.Count > 0)
            {
                // We don't feed the filing date into the binary search, the idea is that we start from the first hire during this filing period.
                int pos = HireDates.BinarySearch(reportingStartDate);

                if (pos < 0)
                {
                    pos = ~pos;
                }

                // Hires that fall on the filing due date itself are still counted.
                while (HireDates.Count > pos && HireDates[pos] <= filingDueDate)
                {
                    lastHireDate = HireDates[pos];
                    pos++;
                }
            }

            return lastHireDate;
        }

        /// <summary>
        /// This orders dates exactly the same way DateTime.CompareTo does.
        /// </summary>
        protected class DateComparer : IComparer<DateTime>
        {
            public int Compare(DateTime x, DateTime y)
            {
                int result = x.CompareTo(y);
                return result;
            }
        }
    }
}
