/*
 * Works out when payroll tax liabilities are due and groups them into a sorted payment schedule. A
 * static lookup scans the executing assembly once for concrete workers and hands back the first
 * one that supports the requested type and jurisdiction, after loading that jurisdiction's payment
 * data and the payroll viewer into the shared instance. CreatePaymentSchedule takes each liability
 * through the subclass's frequency choice and CalculateActualDueDate, then through holiday,
 * weekend, Eastern-time and optional early-submission adjustments. It then rolls earlier checks
 * onto the earliest due date found and buckets the results by reporting quarter and due date. The
 * protected helpers give subclasses liability totals over calendar windows and the federal
 * semi-weekly, monthly and next-day rules.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;
using Syvetix.GSUtils;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// Base for jurisdiction-specific due-date workers. Each subclass decides frequency and raw due
    /// date, and this class supplies the shared adjustment, grouping and liability-lookup logic.
    /// Instances are cached and reused across calls.
    /// </summary>
    public abstract class PaymentWorker : DateGetter
    {
        #region Data

        /// <summary>
        /// Cache of one instance per worker subclass. It is filled lazily by
        /// ReflectLoadPaymentWorkers and read by every lookup, so all callers asking for the same
        /// worker get the same object.
        /// </summary>
        private static List<PaymentWorker> allPaymentWorkers;

        /// <summary>
        /// Set by GetPaymentWorkerBase from Main for the requested type and jurisdiction. On the
        /// shared instance it reflects the most recent lookup.
        /// </summary>
        protected EPayment paymentInformation;
        /// <summary>
        /// Frequency data for the jurisdiction of the most recent lookup, overwritten on every
        /// lookup that selects this worker.
        /// </summary>
        protected Dictionary<string, EPaymentFrequency> epay_PaymentFrequencies;

        /// <summary>
        /// Source of every liability amount and accrual date used by the helpers below. It must be
        /// assigned, through the lookup, before CreatePaymentSchedule or any Get...Liability helper
        /// is called.
        /// </summary>
        protected IPayrollViewer payrollViewer;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Does this worker support the specified type and jurisdiction?
        /// </summary>
        /// <param name="tj">Specified type and jurisdiction.</param>
        /// <returns></returns>
        public abstract bool SupportsTJ(TypeJur tj);

        /// <summary>
        /// Sets a plausible frequency for filing and paying the liability's tax.
        /// </summary>
        /// <param name="liability">The liability whose frequency is determined.</param>
        public abstract void DetermineFrequencyForLiability(TaxWithheldTransaction liability);

        /// <summary>
        /// Calculates the due date of the liability.  Only the following should be set:
        /// 
        ///     DueDate
        ///     ExplanationDueDate
        /// </summary>
        /// <param name="liability"></param>
        protected abstract bool CalculateActualDueDate(TaxWithheldTransaction liability);

        #endregion

        #region Public Methods
        /// <summary>
        /// Gives the concrete subclass's full type name, so logs and messages show which worker was
        /// picked.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().ToString();
        }

        /// <summary>
        /// Projects the configured frequency rows for the type and jurisdiction down to their
        /// names. Overrides and worker-chosen frequencies are checked against this list.
        /// </summary>
        public List<string> GetPossibleFrequencies(TypeJur tj)
        {
            return AtlasUtils.EPay_PaymentFrequencies[tj].Select(s => s.Frequency).ToList();
        }

        /// <summary>
        /// Kept only so existing call sites still compile. Any call throws at once, and callers
        /// must use the overload taking an IPayrollViewer instead.
        /// </summary>
        [Obsolete("This method is deprecated")]
        public static PaymentWorker GetPaymentWorker(TypeJur tj, PayrollSources payrollSourceID, int tenantMappingID)
        {
            throw new Exception("This method is deprecated");
        }

        /// <summary>
        /// Finds the worker for a type and jurisdiction and primes it for use. If no cached worker
        /// supports the pair, it returns null, and callers need to handle that.
        /// </summary>
        static private PaymentWorker GetPaymentWorkerBase(TypeJur TJ, IPayrollViewer payrollViewer)
        {
            // Locking on the type object makes concurrent first calls build the cache only once,
            // instead of each replacing the list while others iterate it.
            lock (typeof(PaymentWorker))
            {
                if (allPaymentWorkers == null)
                {
                    ReflectLoadPaymentWorkers();
                }
            }

            // Workers are tried in the order reflection listed them, so if two subclasses both
            // accept the same type and jurisdiction, the earlier one always wins.
            foreach (PaymentWorker pw in allPaymentWorkers)
                if (pw.SupportsTJ(TJ))
                {
                    // These assignments mutate the cached instance itself, so a later lookup that
                    // returns the same worker replaces the viewer and payment data seen by any
                    // earlier caller still holding it.
                    pw.payrollViewer = payrollViewer;
                    pw.paymentInformation = Main.GetAtlasPaymentInformationFor(TJ);
                    pw.epay_PaymentFrequencies = Main.GetPaymentFrequency(TJ); 
                    return pw;
                }
            return null;
        }

        /// <summary>
        /// Public entry point for the lookup. It returns null when no worker supports the type and
        /// jurisdiction.
        /// </summary>
        static public PaymentWorker GetPaymentWorker(TypeJur tj, IPayrollViewer payrollViewer)
        {
            return (GetPaymentWorkerBase(tj, payrollViewer));
        }

        /// <summary>
        /// Runs the subclass's raw due-date logic, then shifts the date off holidays and weekends,
        /// pins it to 11:00 Eastern expressed in UTC and, if asked, pulls it earlier for submission
        /// ahead of the agency date. The return value is whatever CalculateActualDueDate reported;
        /// the adjustments run even when it returns false.
        /// </summary>
        public bool CalculateActualDueDateWithHolidayAndWeekendAdjustments(TaxWithheldTransaction liability, bool alsoAdjustToGetDueToSyvetix)
        {
            bool result = CalculateActualDueDate(liability);
            // The frequency row supplies the Next/Previous rules for holidays, Saturdays and
            // Sundays, so liability.Frequency must already be set before this is called.
            EPaymentFrequency freq = Main.GetEPaymentFrequencyInformationFor(liability.TJ, liability.Frequency);

            // adjust for holidays
            bool neededHolidayAdjustment = false;
            // Each flag records that at least one shift of that kind happened, so the explanation
            // gets at most one sentence per kind.
            bool neededSaturdayAdjustment = false;
            bool neededSundayAdjustment = false;
            // Repeats until the date lands on a day that no rule moves. After every one-day shift
            // the holiday check runs again, so moving off a holiday onto a weekend, or off a
            // weekend onto a holiday, is caught. Example: a Saturday with Saturday "Next" and
            // Sunday "Next" moves to Sunday, then to Monday. If that Monday is a holiday with
            // "Next", the date ends on Tuesday.
            while (true)
            {
                // The holiday list is fetched again on each pass, and matching uses the whole
                // DueDate value, time of day included.
                if (Main.GetHolidaysFor(liability.TJ).Contains(liability.DueDate))
                {
                    // An adjustment value other than "Next" or "Previous" leaves the holiday date
                    // in place and falls through to the weekend checks.
                    if (freq.DueHolidayAdjustment == "Next")
                    {
                        neededHolidayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(1);
                        continue;
                    }
                    else if (freq.DueHolidayAdjustment == "Previous")
                    {
                        neededHolidayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(-1);
                        continue;
                    }
                }


                if (liability.DueDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    if (freq.DueSaturdayAdjustment == "Next")
                    {
                        neededSaturdayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(1);
                        continue;
                    }
                    else if (freq.DueSaturdayAdjustment == "Previous")
                    {
                        neededSaturdayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(-1);
                        continue;
                    }
                }
                else if (liability.DueDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (freq.DueSundayAdjustment == "Next")
                    {
                        neededSundayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(1);
                        continue;
                    }
                    else if (freq.DueSundayAdjustment == "Previous")
                    {
                        neededSundayAdjustment = true;
                        liability.DueDate = liability.DueDate.AddDays(-1);
                        continue;
                    }
                }


                // Reached only when no rule moved the date on this pass.
                break;
            }

            if (neededHolidayAdjustment)
            {
                liability.ExplanationDueDate += "  This due date has been adjusted because of a holiday.";
            }

            // Saturday and Sunday shifts share one message, and the else-if stops it from being
            // added twice when both kinds occurred.
            if (neededSaturdayAdjustment)
            {
                liability.ExplanationDueDate += "  This due date has been adjusted because of a weekend.";
            }
            else if (neededSundayAdjustment)
            {
                liability.ExplanationDueDate += "  This due date has been adjusted because of a weekend.";
            }

            // normalize
            DateTime temp = liability.DueDate.Date.AddHours(11);
            // The date part at 11:00 is read as Eastern local time and converted to UTC, so the
            // result carries daylight saving. For example, 11:00 in January (UTC-5) becomes 16:00
            // UTC, and 11:00 in July (UTC-4) becomes 15:00 UTC.
            TimeZoneInfo eastern;
            try
            {
                eastern = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            }
            catch (TimeZoneNotFoundException)
            {
                // Mono on Linux knows the zone by its IANA id only.
                eastern = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            }
            // Any time of day left by CalculateActualDueDate is discarded here, because the date
            // is rebuilt from its Date part.
            liability.DueDate = TimeZoneInfo.ConvertTimeToUtc(temp, eastern);

            // adjust substantially for Syvetix
            if (alsoAdjustToGetDueToSyvetix)
            {
                // in all cases, we need to pay by the day before (upper limit of 11AM EST).
                liability.DueDate = DTGetPreviousWeekDay(liability.DueDate, liability.TJ);


                // For these two unemployment jurisdictions, matched through TypeJur's own
                // equality, the date steps back one further weekday, giving two steps back from
                // the agency date in total.
                var jursToNotAllowEarly = new List<TypeJur>
                {
                    new TypeJur("Unemployment", "US-OR"),
                    new TypeJur("Unemployment", "US-TX")
                };

                // some need to be paid substantially before then
                if (jursToNotAllowEarly.Contains(liability.TJ))
                {
                    // subtract another day
                    liability.DueDate = DTGetPreviousWeekDay(liability.DueDate, liability.TJ);
                }

                // Set only when the early-submission flag is on. Otherwise any earlier text in
                // this property is left as it was.
                liability.ExplanationDueDateToSyvetix = "You must submit payment to Syvetix by 11AM EST the day before the payment is due to the government agency.";
            }

            // Rebuilding from year through second drops any milliseconds and ticks and gives the
            // value DateTimeKind.Unspecified.
            liability.ReportingPeriodEndDate = new DateTime(liability.ReportingPeriodEndDate.Year, liability.ReportingPeriodEndDate.Month, liability.ReportingPeriodEndDate.Day, liability.ReportingPeriodEndDate.Hour, liability.ReportingPeriodEndDate.Minute, liability.ReportingPeriodEndDate.Second);

            return result;
        }

        /// <summary>
        /// Turns viewer transactions into TaxWithheldTransaction objects stamped with the given
        /// type and jurisdiction, keeping their order, and then runs the main overload. The order
        /// matters because that overload expects the input sorted by date.
        /// </summary>
        public PaymentSchedule CreatePaymentSchedule(List<PaymentLiabilityTransaction> taxLiabilityTransactions, string paymentFrequencyOverride, TypeJur tj, TimeZoneInfo desiredTimeZone)
        {
            List<TaxWithheldTransaction> newList = new List<TaxWithheldTransaction>();
            foreach (var val in taxLiabilityTransactions)
            {
                var t = new TaxWithheldTransaction(tj, val.Amount, val.CheckDate, val.Balance, val.TaxBase, val.SpecialLiabilityIndicator, val.SpecialLiabilityInfo);
                newList.Add(t);
            }

            return CreatePaymentSchedule(newList, paymentFrequencyOverride, desiredTimeZone);
        }

        /// <summary>
        /// Fills each liability's frequency and due date. It then moves liabilities with earlier
        /// checks onto the earliest due date found and groups everything into one deadline per
        /// reporting quarter and due date. The liabilities passed in are modified in place.
        /// </summary>
        public PaymentSchedule CreatePaymentSchedule(List<TaxWithheldTransaction> taxLiabilityTransactions, string paymentFrequencyOverride, TimeZoneInfo desiredTimeZone)
        //
        // NOTE that taxLiabilityTransactions NEED to be sorted by Transaction Date!!
        {
            // MaxValue acts as "nothing found yet". If no liability's due date is calculated
            // successfully, these stay at MaxValue and the roll-up pass below changes nothing.
            DateTime earliestDueDate = DateTime.MaxValue;
            DateTime earliestCheckDate = DateTime.MaxValue; // which check coorisponds to that date
            DateTime latestCheckDate = DateTime.MaxValue; // which check coorisponds to that date
            string paymentWebsite = "SyvetixOnline.example";
            bool needToPayByLastWeekDay = true;
            // For this payroll source the explanation text names a different place, and due dates
            // are not pulled earlier for submission ahead of the agency date.
            if (payrollViewer.PayrollViewerID == PayrollSources.GSCDataSource)
            {
                paymentWebsite = "the Tax Filing Center";
                needToPayByLastWeekDay = false;
            }

            // loop though the "untargeted" transactions to get due dates
            foreach (var liability in taxLiabilityTransactions)
            {
                TaxWithheldTransaction explanationFrequencyChangedLiability = null;
                // "Unsure", an empty string and null all mean no frequency was chosen, so the
                // worker chooses one and the choice is validated against the configured list.
                if (paymentFrequencyOverride == "Unsure" || paymentFrequencyOverride == string.Empty || paymentFrequencyOverride == null)
                {
                    DetermineFrequencyForLiability(liability);
                    VerifyFrequencyIsValid(liability.Frequency, liability.TJ);

                    liability.ExplanationFrequency = string.Format("You did not choose a payment frequency when you set up {0} to track this tax liability.  We have estimated your frequency based on your liabilites as follows:<br>{1}", paymentWebsite, liability.ExplanationFrequency);

                    var calculatedDueDate = CalculateActualDueDateWithHolidayAndWeekendAdjustments(liability, needToPayByLastWeekDay);

                    // Only liabilities whose raw due date was calculated successfully can set the
                    // earliest due date or widen the check-date range.
                    if (calculatedDueDate)
                    {
                        // update earliest date (for all transactions based on just the trigger transaction)
                        if (liability.DueDate < earliestDueDate)
                        {
                            earliestDueDate = liability.DueDate;
                            earliestCheckDate = liability.TransactionDate;
                            latestCheckDate = liability.TransactionDate;
                        }

                        // A check that is later in the input but has the same earliest due date
                        // extends the range whose payments roll into that date.
                        if (liability.TransactionDate < earliestCheckDate && liability.DueDate == earliestDueDate) // in the case of the 1st of the month calculation... this tells us where to stop
                        {
                            earliestCheckDate = liability.TransactionDate;
                        }
                        if (liability.TransactionDate > latestCheckDate && liability.DueDate == earliestDueDate) // for rolling payments into one big payment
                        {
                            latestCheckDate = liability.TransactionDate;
                        }
                    }
                }
                else
                {
                    // An override missing from the configured frequencies for this type and
                    // jurisdiction stops the whole schedule with an exception.
                    if (!GetPossibleFrequencies(liability.TJ).Contains(paymentFrequencyOverride))
                    {
                        throw new Exception("The specified payment frequency for " + liability.TJ + " was not valid for this worker (" + paymentFrequencyOverride + ").");
                    }

                    liability.Frequency = paymentFrequencyOverride;
                    liability.ExplanationFrequency = string.Format("You chose a payment frequency of '{0}' when you set up {1} to track this tax liability.", paymentFrequencyOverride, paymentWebsite);

                    var calculatedDueDate = CalculateActualDueDateWithHolidayAndWeekendAdjustments(liability, needToPayByLastWeekDay);

                    if (calculatedDueDate)
                    {
                        // update earliest date (for all transactions based on just the trigger transaction)
                        if (liability.DueDate < earliestDueDate)
                        {
                            earliestDueDate = liability.DueDate;
                            earliestCheckDate = liability.TransactionDate;
                            latestCheckDate = liability.TransactionDate;
                        }

                        if (liability.TransactionDate < earliestCheckDate && liability.DueDate == earliestDueDate) // in the case of the 1st of the month calculation... this tells us where to stop
                        {
                            earliestCheckDate = liability.TransactionDate;
                        }
                        if (liability.TransactionDate > latestCheckDate && liability.DueDate == earliestDueDate) // for rolling payments into one big payment
                        {
                            latestCheckDate = liability.TransactionDate;
                        }
                    }

                    // A clone lets the worker pick its own frequency and due date without touching
                    // the liability that keeps the chosen frequency. If the worker's choice would
                    // fall due sooner, only a warning is attached.
                    explanationFrequencyChangedLiability = (TaxWithheldTransaction)liability.Clone();
                    DetermineFrequencyForLiability(explanationFrequencyChangedLiability);
                    VerifyFrequencyIsValid(liability.Frequency, liability.TJ);
                    CalculateActualDueDateWithHolidayAndWeekendAdjustments(explanationFrequencyChangedLiability, needToPayByLastWeekDay);

                    if (explanationFrequencyChangedLiability.DueDate < liability.DueDate)
                    {
                        liability.Warning = string.Format("Although you specified that your payment frequency was '{0}' when you set up {4} to track this tax liability, you perhaps should be paying on a '{1}' basis.  If so, this would mean that your payment would be due on {2}.  Here's our reasoning for this:  {3}", liability.Frequency, explanationFrequencyChangedLiability.Frequency, explanationFrequencyChangedLiability.DueDate.ToShortDateString(), explanationFrequencyChangedLiability.ExplanationFrequency, paymentWebsite);
                    }
                }
            }

            // go through them again and associate them with a due date, if they're in the range of DueDate - CheckDate
            foreach (var liability in taxLiabilityTransactions)
            {
                // Any liability whose check date is before the latest check tied to the earliest
                // due date, but which would fall due later, is moved onto that earliest date.
                // Example: a monthly check on the 5th due the 15th of next month, followed by a
                // check on the 20th due the 21st, moves the first one to the 21st.
                if (liability.TransactionDate < latestCheckDate && liability.DueDate > earliestDueDate)
                {
                    liability.ExplanationFrequency = "This payment's frequency was not used in determining its due date.  It was rolled into a later liability that had an earlier due date.  The original payment frequency for this transaction is below: <br><i>" + liability.ExplanationFrequency + "</i>";
                    // The old due date is captured before the next line overwrites it, so the
                    // explanation can show both dates.
                    liability.ExplanationDueDate = "This payment has been rolled into a later liability that had an earlier due date and required that the balance of your tax be paid on that date.  The due date has been changed from " + liability.DueDate.ToShortDateString() + " to " + earliestDueDate.ToShortDateString() + ".  The original due-date logic is as follows:<br><i>" + liability.ExplanationDueDate + "<i>";

                    liability.DueDate = earliestDueDate;
                }
            }

            // break things down into chunks... each due on their own date
            // the key is the year and quarter of the reporting period end together with the due date; the value is the list of all transactions associated with that payment
            Dictionary<Tuple<int, int, DateTime>, List<TaxWithheldTransaction>> taxLiabilityTransactionsPerDueDate = new Dictionary<Tuple<int, int, DateTime>, List<TaxWithheldTransaction>>();
            // Liabilities with the same due date but reporting periods ending in different
            // quarters or years become separate deadlines, because the quarter and year are part
            // of the key.
            foreach (var liability in taxLiabilityTransactions)
            {
                var year = liability.ReportingPeriodEndDate.Year;
                var quarter = DTGetQuarter(liability.ReportingPeriodEndDate);
                var key = Tuple.Create(year, quarter, liability.DueDate);
                if (!taxLiabilityTransactionsPerDueDate.ContainsKey(key))
                {
                    taxLiabilityTransactionsPerDueDate[key] = new List<TaxWithheldTransaction>();
                }

                taxLiabilityTransactionsPerDueDate[key].Add(liability);
            }

            // sort everything again...
            PaymentSchedule retVal = new PaymentSchedule();
            // Each bucket becomes one deadline at that due date, shown in the caller's time zone
            // and tagged with the viewer's payroll source.
            foreach (var key in taxLiabilityTransactionsPerDueDate.Keys)
            {
                EPaymentDeadline p = new EPaymentDeadline(key.Item3, desiredTimeZone);
                p.PayrollSource = payrollViewer.PayrollViewerID;

                foreach (TaxWithheldTransaction tlt in taxLiabilityTransactionsPerDueDate[key])
                {
                    p.underlyingTransactions.Add(tlt);
                }

                retVal.Add(p);
            }
            // The final order comes from the comparison PaymentSchedule uses when sorting, not
            // from the order of the dictionary.
            retVal.Sort();

            return retVal;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Queries from the first of the transaction's month to the first of the next month, for
        /// example March 1 to April 1 for a March 17 check.
        /// </summary>
        protected decimal GetMonthLiability(System.DateTime transaction, TypeJur TJ)
        {
            decimal monthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, DTGetFirstDayOfMonth(transaction), DTGetFirstDayOfNextMonth(transaction));
            return monthLiability;
        }

        /// <summary>
        /// The end bound is the day after the transaction date, for example March 1 to March 18 for
        /// a March 17 check, so checks on the transaction's own day are included.
        /// </summary>
        protected decimal GetMTDLiability(System.DateTime transaction, TypeJur TJ)
        {
            decimal mtdLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, DTGetFirstDayOfMonth(transaction), transaction.Date.AddDays(1));
            return mtdLiability;
        }

        /// <summary>
        /// Runs from January 1 of the transaction's year to the day after the transaction.
        /// </summary>
        protected decimal GetYTDLiability(System.DateTime transaction, TypeJur TJ)
        {
            decimal ytdLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, new DateTime(transaction.Year, 1, 1), transaction.Date.AddDays(1));
            return ytdLiability;
        }

        /// <summary>
        /// The window ends where this month starts. For a March 17 check it runs from February 1 to
        /// March 1.
        /// </summary>
        protected decimal GetLastMonthLiability(System.DateTime transaction, TypeJur TJ)
        {
            var dateOfFirstOfThisMonth = DTGetDayOfMonth(transaction, 1);
            var dateOfFirstOfLastMonth = dateOfFirstOfThisMonth.AddMonths(-1);
            decimal monthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, dateOfFirstOfLastMonth, dateOfFirstOfThisMonth);
            return monthLiability;
        }

        /// <summary>
        /// Going back one day from this quarter's start lands in the previous quarter, whose start
        /// becomes the lower bound. For a May 10 check the range is January 1 to April 1.
        /// </summary>
        protected decimal GetLastQtrLiability(System.DateTime transaction, TypeJur TJ)
        {
            var dateOfFirstDayOfThisQuarter = DTGetFirstDayOfQuarter(transaction);
            var dateOfFirstOfLastQuarterWeWantToGrab = DTGetFirstDayOfQuarter(dateOfFirstDayOfThisQuarter.AddDays(-1));
            decimal lastQuarterLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, dateOfFirstOfLastQuarterWeWantToGrab, dateOfFirstDayOfThisQuarter);
            return lastQuarterLiability;
        }

        /// <summary>
        /// Covers the whole previous calendar year, from January 1 of the year before through
        /// January 1 of the transaction's year.
        /// </summary>
        protected decimal GetLastCalendarYearLiability(System.DateTime transaction, TypeJur TJ)
        {
            decimal liability = (decimal)payrollViewer.GetPaymentLiability(TJ, new DateTime(transaction.AddYears(-1).Year, 1, 1), new DateTime(transaction.Year, 1, 1));
            return liability;
        }

        /// <summary>
        /// Covers one year back from the transaction date through the day after it.
        /// </summary>
        protected decimal GetLast12MonthLiability(System.DateTime transaction, TypeJur TJ)
        {
            decimal last12MonthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, transaction.Date.AddYears(-1), transaction.Date.AddDays(1));
            return last12MonthLiability;
        }

        /// <summary>
        /// Uses the window from DTGetFederalLookBack, but for the given type and jurisdiction
        /// rather than a fixed federal one.
        /// </summary>
        protected decimal GetMyLiabilityAcrossFederalLookBackPeriod(System.DateTime transaction, TypeJur TJ)
        {
            System.DateTime federalStart, federalEnd;
            DTGetFederalLookBack(transaction, out federalStart, out federalEnd);
            decimal liabilityAmount = (decimal)payrollViewer.GetPaymentLiability(TJ, federalStart, federalEnd);
            return liabilityAmount;
        }

        /// <summary>
        /// Same window as above, fixed to type "945" in jurisdiction "US".
        /// </summary>
        protected decimal GetFederal945LiabilityAcrossFederalLookBackPeriod(System.DateTime transaction)
        {
            System.DateTime federalStart, federalEnd;
            DTGetFederalLookBack(transaction, out federalStart, out federalEnd);
            decimal liabilityAmount = (decimal)payrollViewer.GetPaymentLiability(new TypeJur("945", "US"), federalStart, federalEnd);
            return liabilityAmount;
        }

        /// <summary>
        /// Same window, fixed to US withholding. Subclasses can use it to classify a depositor
        /// under the federal schedule.
        /// </summary>
        protected decimal GetFederalLiabilityAcrossFederalLookBackPeriod(System.DateTime transaction)
        {
            System.DateTime federalStart, federalEnd;
            DTGetFederalLookBack(transaction, out federalStart, out federalEnd);
            decimal liabilityAmount = (decimal)payrollViewer.GetPaymentLiability(new TypeJur("Withholding", "US"), federalStart, federalEnd);
            return liabilityAmount;
        }

        /// <summary>
        /// Underscores in the viewer's frequency name become hyphens, giving the hyphenated
        /// spelling that the frequency strings in this class use.
        /// </summary>
        public string GetFederalPaymentFrequency()
        {
            return payrollViewer.GetFederalUSPaymentFrequency().ToString().Replace("_", "-");
        }

        public decimal GetFederalNextDueAmount()
        {
            return payrollViewer.GetFederalUSNextDueAmount();
        }

        /// <summary>
        /// Sets reporting period, due date and explanation under the federal deposit schedules,
        /// then applies the next-day rule unless told to skip it. It always returns true;
        /// frequencies other than Semi-Weekly, Monthly and Quarterly throw.
        /// </summary>
        public bool FillWithFedDueDate(TaxWithheldTransaction liabilityTransaction, bool ignoreOneDayRule)
        {
            if (liabilityTransaction.Frequency == "Next-Day")
            {
                throw new Exception("Nobody should be using next-day anymore; it's been turned into a rule instead of a frequency.");
            }
            else if (liabilityTransaction.Frequency == "Semi-Weekly")
            {
                // Semi-weekly periods run from Wednesday to Friday or from Saturday to Tuesday,
                // depending on the payday.
                if (liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Wednesday ||
                    liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Thursday ||
                    liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Friday)
                {
                    liabilityTransaction.ReportingPeriodStartDate = DTGetPreviousDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Wednesday, true);
                    liabilityTransaction.ReportingPeriodEndDate = DTGetNextDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Friday, true);
                }
                else
                {
                    liabilityTransaction.ReportingPeriodStartDate = DTGetPreviousDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Saturday, true);
                    liabilityTransaction.ReportingPeriodEndDate = DTGetNextDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Tuesday, true);
                }
            }
            else if (liabilityTransaction.Frequency == "Monthly")
            {
                FillWithMonthlyReportingPeriodDates(liabilityTransaction);
            }
            else if (liabilityTransaction.Frequency == "Quarterly")
            {
                FillWithQuarterlyReportingPeriodDates(liabilityTransaction);
            }


            // Due dates are set in a second chain after the period chain above, so an unsupported
            // frequency has its reporting period left unset before the exception is thrown.
            if (liabilityTransaction.Frequency == "Semi-Weekly")
            {
                if (liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Wednesday ||
                    liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Thursday ||
                    liabilityTransaction.TransactionDate.DayOfWeek == DayOfWeek.Friday)
                {
                    liabilityTransaction.ExplanationDueDate = "This liability comes from wages paid on a " + liabilityTransaction.TransactionDate.DayOfWeek + ".  Under the Semi-Weekly deposit schedule you must deposit taxes for wages paid on Wednesday, Thursday, and/or Friday by the following Wednesday.";
                    // A Wednesday-to-Friday payday is due the following Wednesday. A
                    // Saturday-to-Tuesday payday is due the following Friday.
                    liabilityTransaction.DueDate = DTGetNextDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Wednesday, false);
                }
                else
                {
                    liabilityTransaction.ExplanationDueDate = "This liability comes from wages paid on a " + liabilityTransaction.TransactionDate.DayOfWeek + ".  Under the Semi-Weekly deposit schedule you must deposit taxes for wages paid on Saturday, Sunday, Monday, and/or Tuesday by the following Friday.";
                    liabilityTransaction.DueDate = DTGetNextDayOfWeek(liabilityTransaction.TransactionDate, DayOfWeek.Friday, false);
                }
            }
            else if (liabilityTransaction.Frequency == "Monthly")
            {
                liabilityTransaction.DueDate = DTGetDayOfNextMonth(liabilityTransaction.TransactionDate, 15);
                liabilityTransaction.ExplanationDueDate = "Under the monthly deposit schedule, deposit employment taxes on payments made during a month by the 15th day of the following month.";
            }
            else if (liabilityTransaction.Frequency == "Quarterly")
            {
                liabilityTransaction.ExplanationDueDate = "Under the Quarterly deposit schedule your taxes are due the same date as the federal 941.";
                liabilityTransaction.DueDate = DTGetLastDayOfMonthAfterQuarter(liabilityTransaction.TransactionDate);
            }
            else
            {
                throw new Exception("Could not determine federal due date and thus could not fill this due date.");
            }

            // When the next-day rule applies, it overrides whatever schedule date was set above.
            // The period ends on the payday and the due date is one banking day later.
            if (!ignoreOneDayRule)
            {
                decimal balance;
                bool needDepositNextDay = GetIsFederalNextDayDueDateRequired(liabilityTransaction, out balance);
                if (needDepositNextDay)
                {
                    liabilityTransaction.ReportingPeriodEndDate = liabilityTransaction.TransactionDate;
                    liabilityTransaction.DueDate = DTAddBankingDays(liabilityTransaction.TransactionDate, 1, liabilityTransaction.TJ);


                    // The California text quotes the accumulated federal balance from the check
                    // below. Other jurisdictions quote the liability's own Balance, formatted as
                    // currency.
                    if (liabilityTransaction.TJ.Jurisdiction == "US-CA")
                        liabilityTransaction.ExplanationDueDate = "Even though your normal payment schedule is '" + liabilityTransaction.Frequency + "', you have accumulated a federal withholding tax balance of " + balance + ".  Since that amount is over $100,000 you must remit your " + liabilityTransaction.TJ.JurisdictionName + " " + liabilityTransaction.TJ.Type + " balance the next-day.";
                    else
                        liabilityTransaction.ExplanationDueDate = "Even though your normal payment schedule is '" + liabilityTransaction.Frequency + "', you have accumulated a withholding tax balance of " + liabilityTransaction.Balance.ToString("c") + ".  Since that amount is over $100,000 you must remit the balance next-day.";
                }
            }

            // A semi-weekly period that crosses a quarter boundary is cut at the month edge on the
            // payday's side. Example: Saturday March 29 to Tuesday April 1 with a Monday March 31
            // payday ends on March 31. With a Tuesday April 1 payday it starts on April 1.
            if (liabilityTransaction.Frequency == "Semi-Weekly")
            {
                var quarterOfStart = DTGetQuarter(liabilityTransaction.ReportingPeriodStartDate);
                var quarterOfEnd = DTGetQuarter(liabilityTransaction.ReportingPeriodEndDate);
                if (quarterOfStart != quarterOfEnd)
                {
                    // the date we start or end in would do best
                    if (liabilityTransaction.TransactionDate.Month == liabilityTransaction.ReportingPeriodStartDate.Month)
                    {
                        liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfMonth(liabilityTransaction.ReportingPeriodStartDate);
                    }
                    else
                    {
                        liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfMonth(liabilityTransaction.ReportingPeriodEndDate);


                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Walks federal withholding totals by check date across the liability's reporting period
        /// and looks for a running total over 100,000 whose run includes this payday. Only
        /// Semi-Weekly and Monthly can qualify, and when none qualifies the balance reported is 0.
        /// </summary>
        private bool GetIsFederalNextDayDueDateRequired(TaxWithheldTransaction currentLiabilityTransaction, out decimal balance)
        {
            if (currentLiabilityTransaction.Frequency != "Semi-Weekly" &&
                currentLiabilityTransaction.Frequency != "Monthly")
            {
                balance = 0;
                return false;
            }

            decimal balanceSoFar = 0;
            DateTime startOfThisBalance = DateTime.MinValue;
            DateTime endOfThisBalance = DateTime.MinValue;
            int currentQuarter = -1;
            // The end bound is one day past the period end so that its last day is included. The
            // loop depends on the viewer returning rows in check-date order, because it stops at
            // the first check after the payday.
            foreach (BasicLiability bpd in payrollViewer.GetPaymentLiabilitiesGroupedByDate(new TypeJur("Withholding", "US"), currentLiabilityTransaction.ReportingPeriodStartDate, currentLiabilityTransaction.ReportingPeriodEndDate.AddDays(1)))
            {
                // skip the remaining ones
                if (bpd.CheckDate > currentLiabilityTransaction.TransactionDate)
                {
                    break;
                }

                // the quarter is over
                var thisPaymentCheckQuarter = DTGetQuarter(bpd.CheckDate);
                if (currentQuarter == -1)
                {
                    currentQuarter = thisPaymentCheckQuarter;
                }
                // A check in a different quarter from the first one seen starts a new running
                // total.
                if (thisPaymentCheckQuarter != currentQuarter)
                {
                    startOfThisBalance = DateTime.MinValue;
                    endOfThisBalance = DateTime.MinValue;
                    balanceSoFar = 0;
                }

                // go from here
                if (startOfThisBalance == DateTime.MinValue)
                {
                    startOfThisBalance = bpd.CheckDate.Date;
                }
                endOfThisBalance = bpd.CheckDate.Date;
                balanceSoFar += bpd.LiabilityAmount;

                // check if we're over
                if (balanceSoFar > 100000)
                {
                    if (currentLiabilityTransaction.TransactionDate.Date >= startOfThisBalance && currentLiabilityTransaction.TransactionDate.Date <= endOfThisBalance)
                    {
                        balance = balanceSoFar;
                        return true;
                    }
                    else
                    {
                        startOfThisBalance = DateTime.MinValue;
                        endOfThisBalance = DateTime.MinValue;
                        balanceSoFar = 0;
                    }
                }
            }

            balance = 0;
            return false;
        }

        /* Calculations on liabilities - monthly */

        protected decimal GetAverageQtrLiabilityOver12Months(System.DateTime transaction, TypeJur TJ, out string explanationString)
        {
            // Steps back one quarter at a time, at most four, while the earlier quarter starts no
            // more than 14 days before the first accrual. Example: with a first accrual on January
            // 10, a quarter starting January 1 still counts.
            System.DateTime startQtr = DTGetFirstDayOfQuarter(transaction);
            DateTime endQtr = DTGetLastDayOfQuarter(transaction);

            int numberOfQuartersCounted = 0;
            DateTime firstAccrueTime = payrollViewer.GetFirstDateCompanyAccruedLiability(TJ).Date;
            for (; numberOfQuartersCounted < 4 && startQtr.AddMonths(-3) >= firstAccrueTime.AddDays(-14); startQtr = startQtr.AddMonths(-3), numberOfQuartersCounted++)
            { }

            if (numberOfQuartersCounted == 0)
            {
                explanationString = "You have not yet been accruing tax liability for a full quarter (your first accrual was on " + firstAccrueTime.ToShortDateString() + ").  Syvetix will assume an average quarterly liability of $0.";
                return 0;
            }

            // The total runs from the earliest counted quarter start to the end of the
            // transaction's quarter, and is divided by the number of steps taken back.
            decimal totalMonthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, startQtr, endQtr);
            decimal avgQtrLiability = totalMonthLiability / numberOfQuartersCounted;

            explanationString = "You have withheld an average of " + avgQtrLiability.ToString("c") + " per quarter over the last 12 months.";
            return avgQtrLiability;
        }

        /// <summary>
        /// Backs up as in the average version, then totals each quarter in turn and keeps the
        /// largest total. With no full quarter of history it returns 0 and explains why.
        /// </summary>
        protected decimal GetMaximumQtrlyLiabilityOver12Months(System.DateTime transaction, TypeJur TJ, out string explanationString)
        {
            System.DateTime startQtr = DTGetFirstDayOfQuarter(transaction);
            DateTime endQtr = DTGetLastDayOfQuarter(transaction);

            int numberOfQuartersCounted = 0;
            DateTime firstAccrueTime = payrollViewer.GetFirstDateCompanyAccruedLiability(TJ).Date;
            for (; numberOfQuartersCounted < 4 && startQtr.AddMonths(-3) >= firstAccrueTime.AddDays(-14); startQtr = startQtr.AddMonths(-3), numberOfQuartersCounted++)
            { }

            if (numberOfQuartersCounted == 0)
            {
                explanationString = "You have not yet been accruing tax liability for a full quarter (your first accrual was on " + firstAccrueTime.ToShortDateString() + ").  Syvetix will assume an average quarterly liability of $0.";
                return 0;
            }

            decimal max = 0;
            var nextStartQtr = startQtr.AddMonths(3);
            endQtr = nextStartQtr.AddDays(-1);
            // Quarters are examined up to and including the one containing the transaction. Each
            // end bound is the day before the next quarter starts.
            while (endQtr < transaction.AddMonths(3))
            {
                decimal thisQtrLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, startQtr, endQtr);
                if (thisQtrLiability > max)
                {
                    max = thisQtrLiability;
                }

                startQtr = startQtr.AddMonths(3);
                nextStartQtr = startQtr.AddMonths(3);
                endQtr = nextStartQtr.AddDays(-1);
            }

            explanationString = "Over the past 12 months, the most liability you're accrued in any given quarter was " + max.ToString("c") + " (" + startQtr.ToShortDateString() + " - " + endQtr.ToShortDateString() + ").";
            return max;
        }

        /// <summary>
        /// Counts back up to 12 months, but only while the earlier month starts strictly after ten
        /// days before the first accrual. It then scans month by month and returns the largest
        /// total, or 0 with an explanation when no month qualifies.
        /// </summary>
        protected decimal GetMaximumMnthlyLiabilityOver12Months(System.DateTime transaction, TypeJur TJ, out string explanationString)
        {
            System.DateTime startMonth = DTGetFirstDayOfMonth(transaction);

            int numberOfMonthsCounted = 0;
            DateTime firstAccrueTime = payrollViewer.GetFirstDateCompanyAccruedLiability(TJ).Date;
            for (; numberOfMonthsCounted < 12 && startMonth.AddMonths(-1) > firstAccrueTime.AddDays(-10); startMonth = startMonth.AddMonths(-1), numberOfMonthsCounted++)
            { }

            if (numberOfMonthsCounted == 0)
            {
                explanationString = "You have not yet been accruing tax liability for a full month (your first accrual was " + firstAccrueTime.ToShortDateString() + ").  Syvetix will assume an average monthly liability of $0.";
                return 0;
            }

            decimal max = 0;
            DateTime endMonth = startMonth.AddMonths(1);
            // Each window runs from the first of one month to the first of the next. Scanning
            // stops once the next window end would be 31 or more days past the transaction.
            for (; endMonth < transaction.AddDays(31); endMonth = endMonth.AddMonths(1))
            {
                decimal thisMonthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, startMonth, endMonth);
                if (thisMonthLiability > max)
                    max = thisMonthLiability;
                startMonth = startMonth.AddMonths(1);
            }

            explanationString = "Over the past 12 months, the most liability you're accrued in any given month was " + max.ToString("c") + " (" + startMonth.ToShortDateString() + " - " + endMonth.ToShortDateString() + ").";
            return max;
        }

        /// <summary>
        /// Looks at the three months of the previous quarter, from the 1st to the last day of each
        /// month, and returns the largest month's total. A quarter with no liability gives 0.
        /// </summary>
        protected decimal GetMaximumMonthlyLiabilityForLastQuarter(DateTime transaction, TypeJur TJ)
        {

            DateTime currentQtr = DTGetFirstDayOfQuarter(transaction);
            DateTime previousDateToAssumeInLastQuarter = currentQtr.AddDays(-1);
            DateTime month = DTGetFirstDayOfQuarter(previousDateToAssumeInLastQuarter);

            decimal max = 0;
            for (int i = 0; i < 3; i++)
            {
                // Quarter starts fall in months 1, 4, 7 and 10, so adding up to 2 stays within 1
                // to 12.
                decimal monthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, new DateTime(month.Year, month.Month + i, 1), new DateTime(month.Year, (month.Month + i), DateTime.DaysInMonth(month.Year, (month.Month + i))));
                if (monthLiability > max)
                    max = monthLiability;
            }

            return max;
        }

        /// <summary>
        /// Checks each month of the year before the transaction's year and stops at the first month
        /// whose total reaches 50. Exactly 50 counts.
        /// </summary>
        protected bool HasHadAMonthlyLiabilityOver50DollarsDuringLastCalendarYear(DateTime transaction, TypeJur TJ)
        {
            var thisYear = transaction.Year - 1;
            for (int i = 1; i <= 12; i++)
            {
                DateTime thisDateStart = new DateTime(thisYear, i, 1);
                DateTime thisDateEnd = new DateTime(thisYear, i, DateTime.DaysInMonth(thisYear, i));

                decimal monthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, thisDateStart, thisDateEnd);

                if (monthLiability >= 50)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Backs up to 12 whole months, as in the maximum version, and divides the total from that
        /// start to the first of the transaction's month by the count. Example: with long history
        /// and a June 20 transaction, it averages June 1 of last year to June 1 this year over 12
        /// months.
        /// </summary>
        protected decimal GetAverageMnthlyLiabilityOver12Months(System.DateTime transaction, TypeJur TJ, out string explanationString)
        {
            System.DateTime startMonth = DTGetFirstDayOfMonth(transaction);
            System.DateTime endMonth = DTGetFirstDayOfMonth(transaction);

            int numberOfMonthsCounted = 0;
            DateTime firstAccrueTime = payrollViewer.GetFirstDateCompanyAccruedLiability(TJ).Date;
            for (; numberOfMonthsCounted < 12 && startMonth.AddMonths(-1) > firstAccrueTime.AddDays(-10); startMonth = startMonth.AddMonths(-1), numberOfMonthsCounted++)
            { }

            if (numberOfMonthsCounted == 0)
            {
                Logger.WriteToLog("GetAverageMnthlyLiabilityOver12Months found that they had not yet been filing for over a month; with nothing to average, we'll be returing a 0 liability.");

                explanationString = "You have not yet been accruing tax liability for a full month (your first accrual was " + firstAccrueTime.ToShortDateString() + ").  Syvetix will assume an average monthly liability of $0.";
                return 0;
            }

            decimal totalMonthLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, startMonth, endMonth);
            decimal avgMnthLiability = totalMonthLiability / numberOfMonthsCounted;

            explanationString = "You have withheld an average of " + avgMnthLiability.ToString("c") + " per month over the last 12 months.";
            return avgMnthLiability;
        }

        /// <summary>
        /// Reads the first and latest accrual dates from the viewer and writes both to the log.
        /// </summary>
        protected void GetTimesThisLiabilityWasAccrued(TypeJur TJ, out DateTime earliestTime, out DateTime latestTime)
        {
            earliestTime = payrollViewer.GetFirstDateCompanyAccruedLiability(TJ);
            latestTime = payrollViewer.GetLatestDateCompanyAccruedLiability(TJ);

            Logger.WriteToLog("GetTimesThisLiabilityWasAccrued returning " + earliestTime.ToString() + " for the earliest and " + latestTime.ToString() + " for the latest.");
        }

        /* Calculations on liabilities */

        protected decimal GetYearLiability(System.DateTime transaction, System.Collections.Generic.List<int> allRelevantAccounts, TypeJur TJ, SqlConnection con)
        {
            // Covers the full calendar year of the transaction, from January 1 to January 1 of the
            // next year.
            decimal yearLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, new DateTime(transaction.Year, 1, 1), new DateTime(transaction.Year + 1, 1, 1));
            return yearLiability;
        }

        protected decimal GetQtrLiability(System.DateTime transaction, TypeJur TJ)
        {
            // Runs from this quarter's first day to the next quarter's first day.
            decimal qtrLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, DTGetFirstDayOfQuarter(transaction), DTGetFirstDayOfNextQuarter(transaction));
            return qtrLiability;
        }

        protected decimal GetQTDLiability(System.DateTime transaction, TypeJur TJ)
        {
            // Runs from this quarter's start through the day after the transaction, so checks on
            // the payday are included.
            decimal qtdLiability = (decimal)payrollViewer.GetPaymentLiability(TJ, DTGetFirstDayOfQuarter(transaction), transaction.Date.AddDays(1));
            return qtdLiability;
        }

        #endregion

        #region Private / PrivateProtected Methods

        /// <summary>
        /// Replaces the cache with one instance of each PaymentWorker subclass in the executing
        /// assembly. Instances are created by full type name, which requires a public parameterless
        /// constructor. Calling this again discards the instances that callers already hold.
        /// </summary>
        public static void ReflectLoadPaymentWorkers()
        {
            allPaymentWorkers = new List<PaymentWorker>();

            // see what is possible at runtime
            Assembly[] DLLs = { Assembly.GetExecutingAssembly() };
            foreach (var assembly in DLLs)
            {
                foreach (Type t in assembly.GetTypes())
                {
                    if (t.IsSubclassOf(typeof(PaymentWorker)))
                    {
                        PaymentWorker md = (PaymentWorker)t.Assembly.CreateInstance(t.FullName);
                        allPaymentWorkers.Add(md);
                    }
                }
            }
        }

        /// <summary>
        /// Throws when a worker chose no frequency or a frequency missing from the configured list,
        /// so a bad choice never reaches the due-date step.
        /// </summary>
        protected void VerifyFrequencyIsValid(string frequency, TypeJur tj)
        {
            if (frequency == null)
                throw new Exception("The worker for " + tj + " was unable to determine the frequency for filing.");

            if (!GetPossibleFrequencies(tj).Contains(frequency))
            {
                throw new Exception("The " + tj + " worker returned a frequency I was unaware of (" + frequency + ").");
            }

        }

        protected void FillWithAnnualReportingPeriodDates(TaxWithheldTransaction liabilityTransaction)
        {
            liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfYear(liabilityTransaction.TransactionDate);
            liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfYear(liabilityTransaction.TransactionDate);
        }

        protected void FillWithSemiAnnualReportingPeriodDates(TaxWithheldTransaction liabilityTransaction)
        {
            // Months 1 to 6 map to January 1 through June 30, and months 7 to 12 map to July 1
            // through the year's end.
            if (liabilityTransaction.TransactionDate.Month < 7)
            {
                liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfYear(liabilityTransaction.TransactionDate);
                liabilityTransaction.ReportingPeriodEndDate = new DateTime(liabilityTransaction.TransactionDate.Year, 6, 30);
            }
            else
            {
                liabilityTransaction.ReportingPeriodStartDate = new DateTime(liabilityTransaction.TransactionDate.Year, 7, 1);
                liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfYear(liabilityTransaction.TransactionDate);
            }
        }

        protected void FillWithQuarterlyReportingPeriodDates(TaxWithheldTransaction liabilityTransaction)
        {
            liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfQuarter(liabilityTransaction.TransactionDate);
            liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfQuarter(liabilityTransaction.TransactionDate);
        }

        protected void FillWithMonthlyReportingPeriodDates(TaxWithheldTransaction liabilityTransaction)
        {
            liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfMonth(liabilityTransaction.TransactionDate);
            liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfMonth(liabilityTransaction.TransactionDate);
        }

        protected void FillWithSemiMonthlyReportingPeriodDates(TaxWithheldTransaction liabilityTransaction)
        {
            // Days 1 to 15 map to the 1st through the 15th. Day 16 onward maps to the 16th through
            // the month's last day.
            if (liabilityTransaction.TransactionDate.Day < 16)
            {
                liabilityTransaction.ReportingPeriodStartDate = DTGetFirstDayOfMonth(liabilityTransaction.TransactionDate);
                liabilityTransaction.ReportingPeriodEndDate = DTGetDayOfMonth(liabilityTransaction.TransactionDate, 15);
            }
            else
            {
                liabilityTransaction.ReportingPeriodStartDate = DTGetDayOfMonth(liabilityTransaction.TransactionDate, 16);
                liabilityTransaction.ReportingPeriodEndDate = DTGetLastDayOfMonth(liabilityTransaction.TransactionDate);
            }
        }

        #endregion
    }
}
