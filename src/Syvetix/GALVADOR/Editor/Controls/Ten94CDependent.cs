/*
 * Holds one dependent of a Ten94CEmployee: names, SSN, birth date and twelve monthly coverage
 * flags. One constructor starts a new dependent with a fresh GUID id. The other loads a stored
 * dependent from a dictionary keyed by "d"-prefixed field names and coverage-month names.
 * ToDictionary writes those same keys back, adding CompanyID and the parent's EmployeeID.
 * CoverageAllIndicator is derived only by the loading constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class Ten94CDependent
    {

        /// <summary>
        /// Creates a new dependent with a fresh GUID string as DependentID and a preset SSN string
        /// rather than null. The name fields stay null and BirthDate stays DateTime.MinValue.
        /// </summary>
        public Ten94CDependent(string companyID, Ten94CEmployee parent)
        {
            this.CompanyID = companyID;
            this.Parent = parent;
            this.DependentID = System.Guid.NewGuid().ToString();
            this.SSN = "000000000";
        }


        /// <summary>
        /// Reads the keys that ToDictionary writes, except CompanyID and EmployeeID, which come
        /// from the companyID and parent arguments.
        /// </summary>
        public Ten94CDependent(string companyID, Ten94CEmployee parent, Dictionary<string, object> dependent)
        {
            this.CompanyID = companyID;
            this.DependentID = dependent.GetString("DependentID");
            this.FirstName = dependent.GetString("dFirstName");
            this.MiddleName = dependent.GetString("dMiddleName");
            this.LastName = dependent.GetString("dLastName");
            this.SSN = dependent.GetString("dSSN");
            this.BirthDate = dependent.GetDateTime("dBirthDate");
            this.CoverageMonth1Indicator = dependent.GetBoolean("CoverageMonth1Indicator");
            this.CoverageMonth2Indicator = dependent.GetBoolean("CoverageMonth2Indicator");
            this.CoverageMonth3Indicator = dependent.GetBoolean("CoverageMonth3Indicator");
            this.CoverageMonth4Indicator = dependent.GetBoolean("CoverageMonth4Indicator");
            this.CoverageMonth5Indicator = dependent.GetBoolean("CoverageMonth5Indicator");
            this.CoverageMonth6Indicator = dependent.GetBoolean("CoverageMonth6Indicator");
            this.CoverageMonth7Indicator = dependent.GetBoolean("CoverageMonth7Indicator");
            this.CoverageMonth8Indicator = dependent.GetBoolean("CoverageMonth8Indicator");
            this.CoverageMonth9Indicator = dependent.GetBoolean("CoverageMonth9Indicator");
            this.CoverageMonth10Indicator = dependent.GetBoolean("CoverageMonth10Indicator");
            this.CoverageMonth11Indicator = dependent.GetBoolean("CoverageMonth11Indicator");
            this.CoverageMonth12Indicator = dependent.GetBoolean("CoverageMonth12Indicator");
            // True only when all twelve months are true; for example, months 1 to 6 true and 7 to
            // 12 false give false. The value is computed once here and is not recomputed if a
            // month property changes later.
            this.CoverageAllIndicator = this.CoverageMonth1Indicator && this.CoverageMonth2Indicator && this.CoverageMonth3Indicator &&
                this.CoverageMonth4Indicator && this.CoverageMonth5Indicator && this.CoverageMonth6Indicator && this.CoverageMonth7Indicator &&
                this.CoverageMonth8Indicator && this.CoverageMonth9Indicator && this.CoverageMonth10Indicator && this.CoverageMonth11Indicator &&
                    this.CoverageMonth12Indicator;
            this.Parent = parent;
        }

        /// <summary>
        /// Writes the fields under the keys the loading constructor reads, plus EmployeeID taken
        /// from Parent, so Parent must be set. CoverageAllIndicator is not written; a reload
        /// derives it again from the twelve months.
        /// </summary>
        public Dictionary<string, object> ToDictionary()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["CompanyID"] = this.CompanyID;
            dict["EmployeeID"] = this.Parent.EmployeeID;
            dict["DependentID"] = this.DependentID;
            dict["dFirstName"] = this.FirstName;
            dict["dMiddleName"] = this.MiddleName;
            dict["dLastName"] = this.LastName;
            dict["dSSN"] = this.SSN;
            dict["dBirthDate"] = this.BirthDate;
            dict["CoverageMonth1Indicator"] = this.CoverageMonth1Indicator;
            dict["CoverageMonth2Indicator"] = this.CoverageMonth2Indicator;
            dict["CoverageMonth3Indicator"] = this.CoverageMonth3Indicator;
            dict["CoverageMonth4Indicator"] = this.CoverageMonth4Indicator;
            dict["CoverageMonth5Indicator"] = this.CoverageMonth5Indicator;
            dict["CoverageMonth6Indicator"] = this.CoverageMonth6Indicator;
            dict["CoverageMonth7Indicator"] = this.CoverageMonth7Indicator;
            dict["CoverageMonth8Indicator"] = this.CoverageMonth8Indicator;
            dict["CoverageMonth9Indicator"] = this.CoverageMonth9Indicator;
            dict["CoverageMonth10Indicator"] = this.CoverageMonth10Indicator;
            dict["CoverageMonth11Indicator"] = this.CoverageMonth11Indicator;
            dict["CoverageMonth12Indicator"] = this.CoverageMonth12Indicator;
            return dict;
        }

        public string CompanyID { get; set; }
        public string DependentID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string SSN { get; set; }
        public DateTime BirthDate { get; set; }
        /// <summary>
        /// Set only by the loading constructor; a dependent created with the other constructor
        /// keeps it false.
        /// </summary>
        public Boolean CoverageAllIndicator { get; set; }
        public Boolean CoverageMonth1Indicator { get; set; }
        public Boolean CoverageMonth2Indicator { get; set; }
        public Boolean CoverageMonth3Indicator { get; set; }
        public Boolean CoverageMonth4Indicator { get; set; }
        public Boolean CoverageMonth5Indicator { get; set; }
        public Boolean CoverageMonth6Indicator { get; set; }
        public Boolean CoverageMonth7Indicator { get; set; }
        public Boolean CoverageMonth8Indicator { get; set; }
        public Boolean CoverageMonth9Indicator { get; set; }
        public Boolean CoverageMonth10Indicator { get; set; }
        public Boolean CoverageMonth11Indicator { get; set; }
        public Boolean CoverageMonth12Indicator { get; set; }

        /// <summary>
        /// Owning employee, whose EmployeeID is written by ToDictionary.
        /// </summary>
        public Ten94CEmployee Parent { get; set; }
    }
}
