using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// One payment: its due date and the liabilities it pays. Deadlines sort by due date.
    /// </summary>
    public class EPaymentDeadline : IComparable
    {
        public DateTime DueDateUTC { get; private set; }
        public TimeZoneInfo DesiredTimeZone { get; private set; }
        public PayrollSources PayrollSource { get; set; }
        public List<TaxWithheldTransaction> underlyingTransactions = new List<TaxWithheldTransaction>();

        public EPaymentDeadline(DateTime dueDateUtc, TimeZoneInfo desiredTimeZone)
        {
            DueDateUTC = dueDateUtc;
            DesiredTimeZone = desiredTimeZone;
        }

        /// <summary>
        /// The due date in the caller's time zone.
        /// </summary>
        public DateTime DueDate
        {
            get { return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(DueDateUTC, DateTimeKind.Utc), DesiredTimeZone); }
        }

        public decimal Amount
        {
            get { return underlyingTransactions.Sum(t => t.Amount); }
        }

        public int CompareTo(object obj)
        {
            return DueDateUTC.CompareTo(((EPaymentDeadline)obj).DueDateUTC);
        }
    }
}
