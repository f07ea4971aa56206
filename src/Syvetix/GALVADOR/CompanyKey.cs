/*
 * A dictionary key for one company, equal exactly when the CompanyID strings match.
 */
namespace Syvetix.GALVADOR
{
    using System;

    internal class CompanyKey : IEquatable<CompanyKey>
    {
        public CompanyKey(string companyID)
        {
            this.CompanyID = companyID;
        }

        public string CompanyID { get; set; }

        public override int GetHashCode()
        {
            // The "C:" prefix alters no equality: keys with the same CompanyID still hash alike.
            return string.Format("C:{0}", CompanyID).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is CompanyKey) && Equals((CompanyKey)obj);
        }

        public bool Equals(CompanyKey other)
        {
            return this.CompanyID == other.CompanyID;
        }
    }
}
