/*
 * Identifies one employee's state within a company and compares the three strings field by field,
 * so instances can serve as dictionary or set keys.
 */
using System;

namespace Syvetix.GALVADOR
{
    internal class CompanyEmployeeStateKey : IEquatable<CompanyEmployeeStateKey>
    {
        public CompanyEmployeeStateKey() { }

        public string CompanyID { get; set; }
        public string EmployeeID { get; set; }
        public string State { get; set; }

        public override string ToString()
        {
            return string.Format("C:{0} E:{1} S:{2}", CompanyID, EmployeeID, State);
        }

        public override int GetHashCode()
        {
            // Equal fields always produce the same formatted text, so equal keys share a hash
            // code; a null field formats as empty text.
            return this.ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is CompanyEmployeeStateKey) && Equals((CompanyEmployeeStateKey)obj);
        }

        public bool Equals(CompanyEmployeeStateKey other)
        {
            return this.CompanyID == other.CompanyID
                && this.EmployeeID == other.EmployeeID
                && this.State == other.State;
        }
    }
}
