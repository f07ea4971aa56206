/*
 * Identifies a liability by calendar day, jurisdiction, type and subtype, with value equality so
 * two separately built keys compare equal and hash alike.
 */
using System;

namespace Syvetix.GALVADOR
{
    internal class LiabilityKey : IEquatable<LiabilityKey>
    {
        /// <summary>
        /// The Liability Date
        /// </summary>
        public DateTime LiabilityDate { get; set; }

        /// <summary>
        /// The jurisdiction code.
        /// </summary>
        public string Jurisdiction { get; set; }

        /// <summary>
        /// The liability type, for example 'Oil and Gas'.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The liability subtype, for example 'Severance'.
        /// </summary>
        public string SubType { get; set; }

        public bool Equals(LiabilityKey other)
        {
            if (other == null)
                return false;

            // The time of day is dropped, so 09:00 and 17:30 on the same day match; string.Equals
            // is ordinal and case-sensitive, and two nulls count as equal.
            return (this.LiabilityDate.Date.Equals(other.LiabilityDate.Date) && string.Equals(this.Jurisdiction, other.Jurisdiction) && string.Equals(this.Type, other.Type) && string.Equals(this.SubType, other.SubType));
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is LiabilityKey))
                return false;

            var key = (LiabilityKey) obj;
            return Equals(key);
        }

        public override int GetHashCode()
        {
            // Hashes the same four parts as Equals, with the date cut to its day, so keys that
            // compare equal always hash equal.
            return string.Format("{0}|{1}|{2}|{3}", this.LiabilityDate.Date, this.Jurisdiction, this.Type, this.SubType).GetHashCode();
        }

        public override string ToString()
        {
            // Shows the full LiabilityDate, time included, even though equality ignores the time.
            return string.Format("LiabilityDate:{0}, Jurisdiction:{1}, Type:{2}, SubType{3}", this.LiabilityDate, this.Jurisdiction,
                this.Type, this.SubType);
        }
    }
}
