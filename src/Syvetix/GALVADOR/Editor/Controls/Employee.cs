/*
 * Holds an employee's identity and address fields and converts them to and from a string-keyed
 * dictionary. One constructor starts a new record for a company and the other reads an existing
 * record from a dictionary. ToDictionary writes the same key names back, so a record that is read
 * and then written keeps its keys.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class Employee
    {
        public string CompanyID { get; set; }
        public string EmployeeID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string SSN { get; set; }

        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }

        /// <summary>
        /// Starts a new record with a freshly generated GUID string as the ID and nine zeros as the
        /// SSN; all name and address fields stay null.
        /// </summary>
        public Employee(string companyID)
        {
            CompanyID = companyID;
            EmployeeID = Guid.NewGuid().ToString();
            SSN = "000000000";
        }

        /// <summary>
        /// Reads a stored record; CompanyID comes from the argument, not from the dictionary,
        /// although ToDictionary does write a CompanyID key.
        /// </summary>
        public Employee(string companyID, Dictionary<string, object> employee)
        {
            CompanyID = companyID;
            EmployeeID = employee.GetString("EmployeeID");
            FirstName = employee.GetString("FirstName");
            MiddleName = employee.GetString("MiddleName");
            LastName = employee.GetString("LastName");
            SSN = employee.GetString("SSN");
            // Address keys carry an e prefix and the country is stored under CountryCode;
            // ToDictionary must use these same names or values will not round-trip.
            Address1 = employee.GetString("eAddress1");
            Address2 = employee.GetString("eAddress2");
            City = employee.GetString("eCity");
            State = employee.GetString("eState");
            Zip = employee.GetString("eZip");
            Country = employee.GetString("CountryCode");
        }

        public virtual Dictionary<string, object> ToDictionary()
        {
            Dictionary<string, object> employee = new Dictionary<string, object>();
            employee["CompanyID"] = CompanyID;
            employee["EmployeeID"] = EmployeeID;
            employee["FirstName"] = FirstName;
            employee["MiddleName"] = MiddleName;
            employee["LastName"] = LastName;
            employee["SSN"] = SSN;
            employee["eAddress1"] = Address1;
            employee["eAddress2"] = Address2;
            employee["eCity"] = City;
            employee["eState"] = State;
            employee["eZip"] = Zip;
            employee["CountryCode"] = Country;
            return employee;
        }


    }
}
