/*
 * A value key made of company, employee, state, local code and municipality code, so it can key a
 * dictionary or hash set. Equality compares all five strings ordinally. The hash comes from the
 * ToString text, so equal keys always hash alike.
 */
namespace Syvetix.GALVADOR
{
    using System;

    internal class CompanyEmployeeStateLocalMuniKey : IEquatable<CompanyEmployeeStateLocalMuniKey>
    {
        public CompanyEmployeeStateLocalMuniKey(string companyID, string employeeID, string state, string localCode, string municipalityCode)
        {
            this.CompanyID = companyID;
            this.EmployeeID = employeeID;
            this.State = state;
            this.LocalCode = localCode;
            this.MunicipalityCode = municipalityCode;
        }

        /// <summary>
        /// Keep these fixed while the key is in a hashed collection: a changed field changes the
        /// hash, and lookups would then miss the entry.
        /// </summary>
        public string CompanyID { get; set; }
        public string EmployeeID { get; set; }
        public string State { get; set; }
        public string LocalCode { get; set; }
        public string MunicipalityCode { get; set; }

        public override string ToString()
        {
            return string.Format("C:{0} E:{1} S:{2} L:{3} M:{4}", CompanyID, EmployeeID, State, LocalCode, MunicipalityCode);
        }

        public override int GetHashCode()
        {
            // Equal fields give equal text and so the same hash. A null field prints as empty, so
            // null and "" hash alike without being Equal, which only costs a collision.
            return this.ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is CompanyEmployeeStateLocalMuniKey) && Equals((CompanyEmployeeStateLocalMuniKey)obj);
        }

        public bool Equals(CompanyEmployeeStateLocalMuniKey other)
        {
            // other must not be null when this is called directly; Equals(object) screens nulls
            // through its type test.
            return this.CompanyID == other.CompanyID
                && this.EmployeeID == other.EmployeeID
                && this.State == other.State
                && this.LocalCode == other.LocalCode
                && this.MunicipalityCode == other.MunicipalityCode;
        }
    }
}
