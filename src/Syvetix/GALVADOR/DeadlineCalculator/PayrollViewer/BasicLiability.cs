using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    /// <summary>
    /// The liability of one type and jurisdiction on one check date. Liabilities sort by check
    /// date, then amount; two are equal when type, jurisdiction and check date are.
    /// </summary>
    public class BasicLiability : IComparable<BasicLiability>
    {
        public TypeJur TJ { get; private set; }
        public DateTime CheckDate { get; private set; }
        public decimal LiabilityAmount { get; private set; }
        public decimal Balance { get; private set; }
        public decimal SubjectWages { get; set; }

        public BasicLiability(TypeJur tj, DateTime checkDate, decimal amount, decimal balance)
        {
            TJ = tj;
            CheckDate = checkDate;
            LiabilityAmount = amount;
            Balance = balance;
        }

        public string Jurisdiction
        {
            get { return TJ == null ? null : TJ.Jurisdiction; }
        }

        /// <summary>
        /// Half-open: on or after start and before end, so that a range ending on the first day
        /// of the next period covers the whole period.
        /// </summary>
        public bool IsBetween(DateTime start, DateTime end)
        {
            return CheckDate >= start && CheckDate < end;
        }

        public int CompareTo(BasicLiability other)
        {
            int result = CheckDate.CompareTo(other.CheckDate);
            return result != 0 ? result : LiabilityAmount.CompareTo(other.LiabilityAmount);
        }

        /// <summary>
        /// Adds the right liability into the left one and returns the left one.
        /// </summary>
        public static BasicLiability operator +(BasicLiability a, BasicLiability b)
        {
            a.LiabilityAmount += b.LiabilityAmount;
            a.Balance += b.Balance;
            a.SubjectWages += b.SubjectWages;
            return a;
        }

        public override bool Equals(object obj)
        {
            BasicLiability other = obj as BasicLiability;
            return !ReferenceEquals(other, null) && other.TJ == TJ && other.CheckDate == CheckDate;
        }

        public override int GetHashCode()
        {
            return CheckDate.GetHashCode() ^ (TJ == null ? 0 : TJ.GetHashCode());
        }

        public static bool operator ==(BasicLiability a, BasicLiability b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(BasicLiability a, BasicLiability b)
        {
            return !(a == b);
        }
    }
}
