// The caller's part of the deadline calculator: a payroll viewer over liabilities held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.Examples
{
    /// <summary>
    /// Keeps the liabilities in a list that Add fills; the Refresh methods copy that list and the
    /// constructor's state into the inherited cache fields.
    /// </summary>
    public class InMemoryPayrollViewer : CachingPayrollViewer
    {
        private readonly List<BasicLiability> liabilities = new List<BasicLiability>();
        private readonly PayrollSources source;
        private readonly string state;
        private readonly FederalUSPaymentFrequencies federalFrequency;

        public InMemoryPayrollViewer(PayrollSources source, string state, FederalUSPaymentFrequencies federalFrequency)
        {
            this.source = source;
            this.state = state;
            this.federalFrequency = federalFrequency;
        }

        public void Add(TypeJur tj, DateTime checkDate, decimal amount)
        {
            liabilities.Add(new BasicLiability(tj, checkDate, amount, amount));
            // Both cached views are set to null so neither keeps a list without the new liability;
            // RefreshLiabilitiesCache builds them again from the full list.
            _liabilitiesCache = null;
            _liabilitiesPerTypeJurCache = null;
        }

        public override PayrollSources PayrollViewerID { get { return source; } }
        public override bool IsCombinedPALocal { get { return false; } }

        public override void RefreshLiabilitiesCache()
        {
            // Sorts by the liabilities' own ordering; the per-TypeJur table sorts each group the
            // same way and has no key for a TypeJur without liabilities.
            _liabilitiesCache = liabilities.OrderBy(l => l).ToList();
            _liabilitiesPerTypeJurCache = liabilities.GroupBy(l => l.TJ).ToDictionary(g => g.Key, g => g.OrderBy(l => l).ToList());
        }

        public override void RefreshCorporateResidencyCache()
        {
            // The country is always "US"; the state is the one given to the constructor.
            _countryResidencyCache = "US";
            _stateResidencyCache = state;
        }

        public override void RefreshHireDatesCache()
        {
            // No hire dates: an empty list, not null.
            _hireDatesCache = new List<DateTime>();
        }

        /// <summary>
        /// Ignores its arguments, since all setup comes through the constructor.
        /// </summary>
        public override void Init(string[] initargs, IDeadlineTrackerInfo deadlineTrackerInfo)
        {
        }

        public override FederalUSPaymentFrequencies GetFederalUSPaymentFrequency()
        {
            return federalFrequency;
        }

        /// <summary>
        /// Always 0, whatever the liabilities.
        /// </summary>
        public override decimal GetFederalUSNextDueAmount()
        {
            return 0;
        }
    }
}
