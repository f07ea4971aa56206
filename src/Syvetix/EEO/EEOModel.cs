using System;
using System.Collections.Generic;

namespace Syvetix.EEO
{
    /// <summary>
    /// The EEO-1 job categories, in the order the survey file lists them.
    /// </summary>
    public enum JobClassification
    {
        ExecutiveOrSeniorManagers,
        FirstOrMidManagers,
        Professionals,
        Technicians,
        SalesWorkers,
        ClericalOffice,
        CraftWorkers,
        Operatives,
        ServiceWorkers,
        UnskilledLaborers
    }

    /// <summary>
    /// The EEO-1 race and ethnicity categories; White to AmericanIndian are the races the totals list.
    /// </summary>
    public enum EthnicOrigin
    {
        Hispanic,
        White,
        Black,
        NativeHawaiian,
        Asian,
        AmericanIndian,
        TwoOrMoreRaces,
        Other
    }

    public enum Gender { Male, Female }

    public enum MaritalStatus { Single, Married }

    /// <summary>
    /// One employee of the survey, as the payroll export gives it.
    /// </summary>
    public class TypicaEmployee
    {
        public string EmployeeID;
        public bool Include;
        public string Address1;
        public string Address2;
        public string City;
        public string State;
        public string Zip;
        public string ZipExtension;
        public DateTime BirthDate;
        public DateTime HireDate;
        public DateTime RehireDate;
        public DateTime TerminationDate;
        public EthnicOrigin Ethnicity = EthnicOrigin.Other;
        public Gender Gender;
        public JobClassification JobClass;
        public MaritalStatus MaritalStatus;
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string SSN;
        public string HomePhone;
        public string WorkPhone;
        public string LocationID;

        public string FirstAndLastName
        {
            get { return FirstName + " " + LastName; }
        }
    }

    /// <summary>
    /// The company that files the survey, with its employees.
    /// </summary>
    public class TypicaCompany
    {
        public List<TypicaEmployee> IncludedEmployees = new List<TypicaEmployee>();
        public string CompanyID;
        public string CompanyName;
        public string Address1;
        public string Address2;
        public string City;
        public string County;
        public string State;
        public string Zip;
        public string EIN;
        public string Contact;
        public string ContactTitle;
        public string Email;
        public string Fax;
        public string Phone;
    }

    /// <summary>
    /// One establishment (work site) of the survey; the survey lists them by status code (3 the
    /// primary one), then by id.
    /// </summary>
    public class LocationInformation : IComparable
    {
        public string LocationID;
        public string Address1;
        public string Address2;
        public string City;
        public string County;
        public string State;
        public string Zip;
        public string Phone;
        public string EstablishmentName;
        public string UnitNumber;
        public bool FirstTime;
        public int StatusCode;

        public LocationInformation(string id)
        {
            LocationID = id;
        }

        public int CompareTo(object obj)
        {
            LocationInformation other = (LocationInformation)obj;
            return StatusCode != other.StatusCode ? StatusCode.CompareTo(other.StatusCode) : String.Compare(LocationID, other.LocationID, StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// What the EEO-1 survey is built from: the company, its establishments and its answers.
    /// </summary>
    public class EEOState
    {
        public TypicaCompany CompanyInformation;
        public Dictionary<string, LocationInformation> MultiLocations;
        public bool MultiSiteEmployer;
        public string PrimaryLocation;
        public DateTime EEOStart;
        public DateTime EEOEnd;
        public bool q11a;
        public bool q11b;
        public bool q11c;
        public string CompanyNumber;
        public string NAICS;
    }
}
