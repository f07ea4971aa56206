/*
 * Extends the employee record with twelve monthly rows of coverage codes and employee share, a
 * dependent list and a yes/no indicator. Both constructors build the rows through
 * GenerateCoverageInfo. When a dictionary is given, it reads each month from that dictionary and
 * normalizes every code against a fixed code list with CleanCode. It also puts a month-0 summary
 * row in front. ToDictionary writes only the twelve real months back under per-month keys, on top
 * of the base fields. Dependents start empty and are neither read from nor written to the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class Ten94CEmployee : Employee
    {
        /// <summary>
        /// After either constructor this holds 13 rows: index 0 is the Month 0 summary, and indexes
        /// 1 to 12 are months 1 to 12 in order.
        /// </summary>
        public BindingList<Ten94CCoverageInfo> CoverageInfo { get; set; }
        public BindingList<Ten94CDependent> Dependents { get; set; }
        public bool EmployerProvidedCoverageIndicator { get; set; }

        /// <summary>
        /// Allowed offer codes; CleanCode falls back to the first entry, so an unknown or missing
        /// offer code read from a dictionary becomes 1A.
        /// </summary>
        public static List<CodeAndDescription> offerOfCoverageCodes = new List<CodeAndDescription>
        {
            new CodeAndDescription("1A", "1A. MEC with MV Full Qualifying Offer"),
            new CodeAndDescription("1B", "1B. MEC with MV to EE only"),
            new CodeAndDescription("1C", "1C. MV to EE, MEC to Dependents"),
            new CodeAndDescription("1D", "1D. MV to EE, MEC to Spouse"),
            new CodeAndDescription("1E", "1E. MV to EE, MEC to Dependents & Spouse"),
            new CodeAndDescription("1F", "1F. MEC without MV"),
            new CodeAndDescription("1G", "1G. EE was not Full Time"),
            new CodeAndDescription("1H", "1H. No Offer of MEC"),
            new CodeAndDescription("1I", "1I. Qualifying Offer Transition Relief"),
        };

        /// <summary>
        /// The first entry has an empty code, so CleanCode turns an unknown or missing 4980H value
        /// into an empty string.
        /// </summary>
        public static List<CodeAndDescription> section4980HCodes = new List<CodeAndDescription>
        {
            new CodeAndDescription("", "No code applies for this month"),
            new CodeAndDescription("2A", "2A. Employee not employed during the month"),
            new CodeAndDescription("2B", "2B. Employee not a full-time employee"),
            new CodeAndDescription("2C", "2C. Employee enrolled in coverage offered"),
            new CodeAndDescription("2D", "2D. Employee in a section 4980H(b) Limited Non-Assessment Period"),
            new CodeAndDescription("2E", "2E. Multiemployer interim rule relief"),
            new CodeAndDescription("2F", "2F. Section 4980H affordability Form W-2 safe harbor"),
            new CodeAndDescription("2G", "2G. Section 4980H affordability federal poverty line safe harbor"),
            new CodeAndDescription("2H", "2H. Section 4980H affordability rate of pay safe harbor"),
            new CodeAndDescription("2I", "2I. Non-calendar year transition relief"),
        };

        /// <summary>
        /// With no dictionary to read, every month gets empty codes and a share of 0, and the
        /// summary row mirrors those values.
        /// </summary>
        public Ten94CEmployee(string companyID)
            : base(companyID)
        {
            Dependents = new BindingList<Ten94CDependent>();
            CoverageInfo = GenerateCoverageInfo();
        }

        /// <summary>
        /// The base constructor reads the identity and address fields first; the monthly rows and
        /// the indicator then come from the same dictionary.
        /// </summary>
        public Ten94CEmployee(string companyID, Dictionary<string, object> employee)
            : base(companyID, employee)
        {
            Dependents = new BindingList<Ten94CDependent>();
            CoverageInfo = GenerateCoverageInfo(employee);

            // This flag is written back under the same key by ToDictionary.
            EmployerProvidedCoverageIndicator = employee.GetBoolean("EmployerProvidedCoverageIndicator");
        }

        /// <summary>
        /// With a null dictionary, codes are left empty without going through CleanCode and shares
        /// are 0. Otherwise month i reads keys ending in i; for example, month 3 reads
        /// OfferOfCoverageCodeMonth3, EmployeeShareMonth3 and Section4980HCodeMonth3.
        /// </summary>
        private BindingList<Ten94CCoverageInfo> GenerateCoverageInfo(Dictionary<string, object> employee = null)
        {
            var coverageInfo = new BindingList<Ten94CCoverageInfo>();
            for (int i = 1; i <= 12; i++)
            {
                coverageInfo.Add(new Ten94CCoverageInfo
                {
                    Month = i,
                    OfferOfCoverageCode = employee == null ? "" : CleanCode(employee.GetString("OfferOfCoverageCodeMonth" + i), offerOfCoverageCodes),
                    EmployeeShare = employee == null ? 0 : employee.GetDecimal("EmployeeShareMonth" + i),
                    Section4980HCode = employee == null ? "" : CleanCode(employee.GetString("Section4980HCodeMonth" + i), section4980HCodes),
                });
            }

            // Builds the Month 0 row by comparing every month with month 1. A field is copied only
            // if all twelve months hold the same value; otherwise codes become empty and the share
            // becomes null. For example, twelve months of 1A give 1A, but if month 7 is 1B the
            // summary code is empty.
            var toCompare = coverageInfo[0];
            var updateAllCoverages = new Ten94CCoverageInfo
            {
                Month = 0,
                OfferOfCoverageCode = coverageInfo.All(s => s.OfferOfCoverageCode == toCompare.OfferOfCoverageCode) ? toCompare.OfferOfCoverageCode : "",
                EmployeeShare = coverageInfo.All(s => s.EmployeeShare == toCompare.EmployeeShare) ? toCompare.EmployeeShare : null,
                Section4980HCode = coverageInfo.All(s => s.Section4980HCode == toCompare.Section4980HCode) ? toCompare.Section4980HCode : "",
            };

            // Inserted only after the loop and comparison, which moves the monthly rows to indexes
            // 1 to 12; ToDictionary finds rows by Month, not by index.
            coverageInfo.Insert(0, updateAllCoverages);

            return coverageInfo;
        }

        /// <summary>
        /// Matches value against the option codes ignoring case and returns it upper-cased, so 2c
        /// becomes 2C. A null or unlisted value matches nothing, and the first option's code is
        /// returned instead.
        /// </summary>
        private string CleanCode(string value, List<CodeAndDescription> options)
        {
            if (options.Any(o => string.Equals(o.Code, value, StringComparison.OrdinalIgnoreCase)))
            {
                return value.ToUpper();
            }
            return options[0].Code;
        }

        /// <summary>
        /// Adds 36 per-month keys and the indicator to the base dictionary. Add is used, so a key
        /// the base already wrote would throw. The summary row is skipped because only Months 1 to
        /// 12 are looked up.
        /// </summary>
        public override Dictionary<string, object> ToDictionary()
        {
            var employee = base.ToDictionary();

            // Single requires exactly one row per month; a missing month or a duplicate Month
            // value throws InvalidOperationException.
            employee.Add("OfferOfCoverageCodeMonth1", CoverageInfo.Single(s => s.Month == 1).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth2", CoverageInfo.Single(s => s.Month == 2).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth3", CoverageInfo.Single(s => s.Month == 3).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth4", CoverageInfo.Single(s => s.Month == 4).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth5", CoverageInfo.Single(s => s.Month == 5).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth6", CoverageInfo.Single(s => s.Month == 6).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth7", CoverageInfo.Single(s => s.Month == 7).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth8", CoverageInfo.Single(s => s.Month == 8).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth9", CoverageInfo.Single(s => s.Month == 9).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth10", CoverageInfo.Single(s => s.Month == 10).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth11", CoverageInfo.Single(s => s.Month == 11).OfferOfCoverageCode);
            employee.Add("OfferOfCoverageCodeMonth12", CoverageInfo.Single(s => s.Month == 12).OfferOfCoverageCode);
            // Shares are stored as nullable decimals, so a null share is written as null rather
            // than 0.
            employee.Add("EmployeeShareMonth1", CoverageInfo.Single(s => s.Month == 1).EmployeeShare);
            employee.Add("EmployeeShareMonth2", CoverageInfo.Single(s => s.Month == 2).EmployeeShare);
            employee.Add("EmployeeShareMonth3", CoverageInfo.Single(s => s.Month == 3).EmployeeShare);
            employee.Add("EmployeeShareMonth4", CoverageInfo.Single(s => s.Month == 4).EmployeeShare);
            employee.Add("EmployeeShareMonth5", CoverageInfo.Single(s => s.Month == 5).EmployeeShare);
            employee.Add("EmployeeShareMonth6", CoverageInfo.Single(s => s.Month == 6).EmployeeShare);
            employee.Add("EmployeeShareMonth7", CoverageInfo.Single(s => s.Month == 7).EmployeeShare);
            employee.Add("EmployeeShareMonth8", CoverageInfo.Single(s => s.Month == 8).EmployeeShare);
            employee.Add("EmployeeShareMonth9", CoverageInfo.Single(s => s.Month == 9).EmployeeShare);
            employee.Add("EmployeeShareMonth10", CoverageInfo.Single(s => s.Month == 10).EmployeeShare);
            employee.Add("EmployeeShareMonth11", CoverageInfo.Single(s => s.Month == 11).EmployeeShare);
            employee.Add("EmployeeShareMonth12", CoverageInfo.Single(s => s.Month == 12).EmployeeShare);
            employee.Add("Section4980HCodeMonth1", CoverageInfo.Single(s => s.Month == 1).Section4980HCode);
            employee.Add("Section4980HCodeMonth2", CoverageInfo.Single(s => s.Month == 2).Section4980HCode);
            employee.Add("Section4980HCodeMonth3", CoverageInfo.Single(s => s.Month == 3).Section4980HCode);
            employee.Add("Section4980HCodeMonth4", CoverageInfo.Single(s => s.Month == 4).Section4980HCode);
            employee.Add("Section4980HCodeMonth5", CoverageInfo.Single(s => s.Month == 5).Section4980HCode);
            employee.Add("Section4980HCodeMonth6", CoverageInfo.Single(s => s.Month == 6).Section4980HCode);
            employee.Add("Section4980HCodeMonth7", CoverageInfo.Single(s => s.Month == 7).Section4980HCode);
            employee.Add("Section4980HCodeMonth8", CoverageInfo.Single(s => s.Month == 8).Section4980HCode);
            employee.Add("Section4980HCodeMonth9", CoverageInfo.Single(s => s.Month == 9).Section4980HCode);
            employee.Add("Section4980HCodeMonth10", CoverageInfo.Single(s => s.Month == 10).Section4980HCode);
            employee.Add("Section4980HCodeMonth11", CoverageInfo.Single(s => s.Month == 11).Section4980HCode);
            employee.Add("Section4980HCodeMonth12", CoverageInfo.Single(s => s.Month == 12).Section4980HCode);
            employee.Add("EmployerProvidedCoverageIndicator", EmployerProvidedCoverageIndicator);
            return employee;
        }

        

    }

    /// <summary>
    /// One row of coverage data; Month is 1 to 12 for the real months and 0 for the summary row
    /// built by GenerateCoverageInfo.
    /// </summary>
    public class Ten94CCoverageInfo
    {
        public int Month { get; set; }
        public string OfferOfCoverageCode { get; set; }
        /// <summary>
        /// Nullable because the summary row holds null when the monthly shares differ.
        /// </summary>
        public decimal? EmployeeShare { get; set; }
        public string Section4980HCode { get; set; }
    }
}
