using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;


namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Base class for EFileCreators.  Sits on top of XmlExecutor and extends it's capabilities as XmlExecutor is specificly designed to be general to create any non-binary file
    /// </summary>
    public abstract class EFileCreator : XmlExecutor
    {
        /// <summary>
        /// Specifies the specification we were provided to create the file
        /// </summary>
        protected int specLine = 0;
        /// <summary>
        /// specPosition is kept alongside specLine to locate the current point in the spec.
        /// </summary>
        protected int specPosition = 0;

        /// <summary>
        /// returns the type of creator (be default the class name)
        /// </summary>
        public abstract string CreatorType { get; }

        /// <summary>
        /// Creates the e-file from the specification and the data provider.
        /// </summary>
        public abstract byte[] CreateEFile(byte[] spec, IDataProvider dataProvider, out byte[] friendlyEFile, bool validateOnly = false);

        #region Default Properties

        /// <summary>
        /// Specifies the output file name (if the spec doesn't set it) default is file.txt
        /// </summary>
        #region FileName
        string fileName = "file.txt";

        /// <summary>
        /// USED INTERNALLY - Hack to make the t4a output speced to PrintToFile when we run the engine to create the file
        /// </summary>
        public string FileName
        {
            // Any file name containing "T4A" is reported as "file.xml", whatever the spec set. The
            // stored name itself is not changed.
            get { if (fileName.Contains("T4A")) return "file.xml" ; else return fileName; }
            set { fileName = value; }
        }
        #endregion


        /// <summary>
        /// Holds all of the creation validation totals that were accumulated during the file creation (SSN Count, etc)
        /// </summary>
        protected List<GALVADORTotal> validationTotals = new List<GALVADORTotal>();

        /// <summary>
        /// Holds list of TotalTyoes that need to have int storage
        /// </summary>
        private List<TotalType> intTotalTypes = new List<TotalType>()
        {
            TotalType.SSNCount,
            TotalType.TotalStateWages,
            TotalType.TotalLocalWages,
            TotalType.TotalLocalTaxWithheld,
            TotalType.EmployeeCount,
            TotalType.Box14Amount1,
            TotalType.Box14Amount2,
            TotalType.Box14Amount3,
            TotalType.Box14Amount4,
            TotalType.EmployeesEligibleForTrainingTaxCredit,
            TotalType.BirthDateCount,
            TotalType.EndorsementCode,
            TotalType.QualifiedBusinessIncomeAmount,
            TotalType.Section199AIndicator,
            TotalType.PostPaymentYear,
            TotalType.MaximumMonthEmployeeCount,
            TotalType.NumberOfW2Records,
            TotalType.RecordCount,
            TotalType.NumberOfDataRecordsPartB,
            TotalType.SortOrderNumber

        };

        /// <summary>
        /// Holds the valid second distribution codes allowed in combination with each first 1099-R distribution code
        /// </summary>
        private Dictionary<string, List<string>> valid1099RDistributionCodesCombinations = new Dictionary<string, List<string>>()
        {
            { "1", new List<string>() { "8", "B", "D", "L", "P" } },
            { "2", new List<string>() { "8", "B", "D", "P" } },
            { "3", new List<string>() { "D" } },
            { "4", new List<string>() { "8", "A", "B", "D", "G", "H", "L", "P" } },
            { "5", new List<string>() },
            { "6", new List<string>() { "W" } },
            { "7", new List<string>() { "A", "B", "D" } },
            { "8", new List<string>() { "1", "2", "4", "B", "J" } },
            { "9", new List<string>() },
            { "A", new List<string>() { "4", "7" } },
            { "B", new List<string>() { "1", "2", "4", "7", "8", "G", "L", "P", "U" } },
            { "D", new List<string>() { "1", "2", "3", "4", "7" } },
            { "E", new List<string>() },
            { "F", new List<string>() },
            { "G", new List<string>() { "4", "B" } },
            { "H", new List<string>() { "4" } },
            { "J", new List<string>() { "8", "P" } },
            { "L", new List<string>() { "1", "4", "B" } },
            { "N", new List<string>() },
            { "P", new List<string>() { "1", "2", "4", "B", "J" } },
            { "Q", new List<string>() },
            { "R", new List<string>() },
            { "S", new List<string>() },
            { "T", new List<string>() },
            { "U", new List<string>() { "B" } },
            { "W", new List<string>() { "6" } }
        };

        /// <summary>
        /// Gets the ValidationTotals used by the Engine to save to database for validation of what is later imported
        /// </summary>
        public List<GALVADORTotal> Totals
        {
            // This returns the live list, so totals accumulated later are visible to the caller.
            get
            {
                return validationTotals;
            }
        }
        #endregion

        #region T-Methods (customization of dataprovider to handle special scenarios)

        /// <summary>
        /// Overrides base functionality to add customization for T- methods
        /// </summary>
        [XmlExecutor.Method("Gets the data (typed) from either our stored variables or from the underlying data stack for the column name defined in the value. If it does not exist at the top of the data stack, it will continue to look into the stack until it finds the data.  If the column exists no where it returns null.")]
        [XmlExecutor.TextMethod()]
        public override Object Get(String value)
        {
            // This adds nothing beyond the base lookup. It exists so that derived creators have
            // one place to intercept reads.
            object rt = base.Get(value);

            return rt;
        }
        #endregion

        #region Custom W-2 Functions
        /// <summary>
        /// Gets the Box 14 label/amount pairs of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets Box 14 amounts for RalreRia W-2 File.")]
        public string RalreRiaGetBox14Amounts()
        {
            string result = string.Empty;
            // Box 14 slots 1 through 10 are read. Slots with an empty label or a zero or null
            // amount are skipped.
            for (int i = 1; i < 11; i++)
            {
                string label = (string)Get("Box14Label" + i);
                decimal? amount = (decimal?)Get("Box14Amount" + i);
                if (!string.IsNullOrEmpty(label) && (amount ?? 0) != 0)
                {
                    if (result.Length > 0)
                        result += "&";
                    // Each pair is written as "label amount", for example "UNION 125.00". Pairs
                    // are joined by "&".
                    result += string.Format("{0} {1}", label.Trim(), amount.Value.ToString("f2"));
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the state/state id pairs of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets State IDs for RalreRia W-2 File.")]
        public string RalreRiaGetStateIDs()
        {
            string result = string.Empty;
            // A null state asks for every state the current employee has.
            foreach (Dictionary<string, object> stateRow in ForEachStateForEmployee(null))
            {
                if (stateRow.ContainsKey("State"))
                {
                    string state = (string)stateRow["State"];
                    foreach (Dictionary<string, object> company in ForEachStateCompany(state))
                    {
                        if (result.Length > 0)
                            result += "&";
                        string stateId = string.Empty;
                        if (company.ContainsKey("StateW2ID"))
                            stateId = (string)company["StateW2ID"];
                        // Each company found for the state adds a "state|id" pair. A missing
                        // StateW2ID leaves the id empty, for example "CA|".
                        result += string.Format("{0}|{1}", state, stateId ?? string.Empty);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the annual state wages of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Method("Custom: Gets State Wages for RalreRia W-2 File.")]
        [XmlExecutor.Jurisdiction("RalreRia")]
        public string RalreRiaGetStateWages()
        {
            string result = string.Empty;
            foreach (Dictionary<string, object> stateRow in ForEachStateForEmployee(null))
            {
                if (stateRow.ContainsKey("State"))
                {
                    decimal amount = 0;
                    // Rows without AnnualStateWages throw on the indexer, because only "State" is
                    // checked with ContainsKey. A null value is written as 0.00.
                    if (stateRow["AnnualStateWages"] != null)
                        amount = (decimal)stateRow["AnnualStateWages"];
                    if (result.Length > 0)
                        result += "&";
                    result += amount.ToString("f2");
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the annual state tax withheld of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets State Tax Withheld for RalreRia W-2 File.")]
        public string RalreRiaGetStateTaxWithheld()
        {
            string result = string.Empty;
            foreach (Dictionary<string, object> stateRow in ForEachStateForEmployee(null))
            {
                if (stateRow.ContainsKey("State"))
                {
                    decimal amount = 0;
                    if (stateRow["AnnualStateTaxWithheld"] != null)
                        amount = (decimal)stateRow["AnnualStateTaxWithheld"];
                    if (result.Length > 0)
                        result += "&";
                    result += amount.ToString("f2");
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the local codes of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Method("Custom: Gets Local Names for RalreRia W-2 File.")]
        [XmlExecutor.Jurisdiction("RalreRia")]
        public string RalreRiaGetLocalNames()
        {
            string result = string.Empty;
            // All three filters are null, so every local of the current employee is listed.
            foreach (Dictionary<string, object> localRow in ForEachLocalForEmployee(null, null, null))
            {
                if (localRow.ContainsKey("LocalCode"))
                {
                    string localCode = (string)localRow["LocalCode"];
                    if (result.Length > 0)
                        result += "&";
                    result += localCode ?? string.Empty;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the annual local wages of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets Local Wages for RalreRia W-2 File.")]
        public string RalreRiaGetLocalWages()
        {
            string result = string.Empty;
            foreach (Dictionary<string, object> localRow in ForEachLocalForEmployee(null, null, null))
            {
                if (localRow.ContainsKey("LocalCode"))
                {
                    decimal amount = 0;
                    // A null amount is written as 0.00, keeping positions aligned with the local
                    // names list.
                    if (localRow["AnnualLocalWages"] != null)
                        amount = (decimal)localRow["AnnualLocalWages"];
                    if (result.Length > 0)
                        result += "&";
                    result += amount.ToString("f2");
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the annual local tax withheld of the current employee separated by '&amp;'
        /// </summary>
        [XmlExecutor.Method("Custom: Gets Local Tax Withheld for RalreRia W-2 File.")]
        [XmlExecutor.Jurisdiction("RalreRia")]
        public string RalreRiaGetLocalTaxWithheld()
        {
            string result = string.Empty;
            foreach (Dictionary<string, object> localRow in ForEachLocalForEmployee(null, null, null))
            {
                if (localRow.ContainsKey("LocalCode"))
                {
                    decimal amount = 0;
                    if (localRow["AnnualLocalTaxWithheld"] != null)
                        amount = (decimal)localRow["AnnualLocalTaxWithheld"];
                    if (result.Length > 0)
                        result += "&";
                    result += amount.ToString("f2");
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the Nth positive Box 12 code/amount pair from the top of the data stack
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets Box 12 amounts for RalreRia W-2 File.")]
        public string RalreRiaGetBox12(int Number)
        {
            int index = 1;
            string result = string.Empty;
            try
            {
                // An empty stack or a non-Stack dataStack throws here. The catch then records a
                // fatal specification error and returns "".
                Dictionary<string, object> row = ((Stack<Dictionary<string, object>>)dataStack).Peek();
                foreach (string key in row.Keys)
                {
                    // Only Box12 columns holding a positive decimal count toward Number. Zero or
                    // null columns are skipped, so Number 2 means the second positive code.
                    if (key.StartsWith("Box12") && row[key] != null && (decimal)row[key] > 0)
                    {
                        // A Number larger than the count of positive codes returns "".
                        if (index == Number)
                        {
                            // The code is the text after "Box12". For example, "Box12D" holding
                            // 500 gives "D|500.00".
                            result = key.Substring(5) + "|" + ((decimal)row[key]).ToString("f2");
                            break;
                        }
                        index++;
                    }
                }
            }
            catch
            {
                Errors.Add(new GALVADORError("You added the RalreRiaGetBox12() function in a place where their is no data on the stack.  It cannot function.", GALVADORErrorType.Specification, GALVADORErrorSeverity.FatalFileError));
            }
            return result;
        }

        /// <summary>
        /// Gets the statutory/retirement/third party sick pay indicators separated by '|'
        /// </summary>
        [XmlExecutor.Jurisdiction("RalreRia")]
        [XmlExecutor.Method("Custom: Gets S_R_T (statutory/retirment/third party) field for RalreRia W-2 File.")]
        public string RalreRiaGetSRT(int Number)
        {
            string result = string.Empty;
            object statutory = Get("StatutoryEmployeeIndicator");
            object retirement = Get("RetirementPlanIndicator");
            object thirdParty = Get("ThirdPartySickPayIndicator");

            // Flags are joined with "|" in S, R, T order. For example, statutory plus third-party
            // gives "S|T". The Number parameter is not used.
            if (statutory != null && (bool)statutory)
                result += "S";

            if (retirement != null && (bool)retirement)
            {
                if (result.Length > 0)
                    result += "|";
                result += "R";
            }

            if (thirdParty != null && (bool)thirdParty)
            {
                if (result.Length > 0)
                    result += "|";
                result += "T";
            }

            return result;
        }
        #endregion


        #region Default UI Functions
        /// <summary>
        /// Checks if any of the ValueX parameters are greater than the GreaterThan parameter. (Genereally used to check if any wage fields are greater than zero to include the employee)
        /// </summary>
        /// <param name="GreaterThan">Threshold for ValueX values to compare against (usually 0) for inclusion</param>
        /// <param name="Value1">Value to comparae to GreaterThan</param>
        /// <param name="Value2">Value to comparae to GreaterThan</param>
        /// <param name="Value3">Value to comparae to GreaterThan</param>
        /// <param name="Value4">Value to comparae to GreaterThan</param>
        /// <param name="Value5">Value to comparae to GreaterThan</param>
        /// <param name="Value6">Value to comparae to GreaterThan</param>
        /// <param name="Value7">Value to comparae to GreaterThan</param>
        /// <param name="Value8">Value to comparae to GreaterThan</param>
        /// <param name="Value9">Value to comparae to GreaterThan</param>
        /// <returns>True if any of the ValueX parameters are greater than the 'GreaterThan' parameter, false otherwise</returns>
        [XmlExecutor.ConditionalMethod("Checks if any of the ValueX parameters are greater than the GreaterThan parameter. (Genereally used to check if any wage fields are greater than zero to include the employee)")]
        public bool AnyGreaterThan(decimal GreaterThan, decimal Value1, decimal Value2 = 0, decimal Value3 = 0, decimal Value4 = 0,
                                    decimal Value5 = 0, decimal Value6 = 0, decimal Value7 = 0, decimal Value8 = 0, decimal Value9 = 0)
        {
            // Unpassed values default to 0. With a negative threshold those defaults count as
            // greater than it, so the result is true.
            if (Value1 > GreaterThan) return true;
            if (Value2 > GreaterThan) return true;
            if (Value3 > GreaterThan) return true;
            if (Value4 > GreaterThan) return true;
            if (Value5 > GreaterThan) return true;
            if (Value6 > GreaterThan) return true;
            if (Value7 > GreaterThan) return true;
            if (Value8 > GreaterThan) return true;
            if (Value9 > GreaterThan) return true;
            return false;
        }


        /// <summary>
        /// Gets or sets the default SSN Format for the file. Note: Passing a format to a TextMethod will override the value from the default.
        /// </summary>
        public SsnFormat DefaultSsnFormat { get; set; }

        /// <summary>
        /// Gets or sets the default EIN Format for the file. Note: Passing a format to a TextMethod will override the value from the default.
        /// </summary>
        public EinFormat DefaultEinFormat { get; set; }

        /// <summary>
        /// Gets or sets the default Phone Format for the file. Note: Passing a format to a TextMethod will override the value from the default.
        /// </summary>
        public PhoneFormat DefaultPhoneFormat { get; set; }

        /// <summary>
        /// Sets the output File Name for this file.
        /// </summary>
        [XmlExecutor.Method("Sets the output File Name for this file.")]
        public void SetFileName(string value)
        {
            // FileName applies the T4A override on read, so setting a name containing "T4A" still
            // yields "file.xml".
            FileName = value;
        }

        /// <summary>
        /// Sets the Default SSN Format for the file.
        /// </summary>
        [XmlExecutor.Method("Sets the Default SSN Format for the file.")]
        public void SetDefaultSsnFormat(SsnFormat value)
        {
            DefaultSsnFormat = value;
        }

        /// <summary>
        /// Sets the Default EIN Format for the file.
        /// </summary>
        [XmlExecutor.Method("Sets the Default EIN Format for the file.")]
        public void SetDefaultEinFormat(EinFormat value)
        {
            DefaultEinFormat = value;
        }

        /// <summary>
        /// Sets the Default Phone Format for the file.
        /// </summary>
        [XmlExecutor.Method("Sets the Default Phone Format for the file.")]
        public void SetDefaultPhoneFormat(PhoneFormat value)
        {
            DefaultPhoneFormat = value;
        }
        #endregion

        #region IRS Helper Core Functions
        /// <summary>
        /// Store a list of Stated Fips Codes as key values pairs. Uses the State's 2 letter Abbreviation as the key and the FIPS number as the Value.
        /// </summary>
        protected Dictionary<string,int> _stateFipsCodes = new Dictionary<string,int>();

        /// <summary>
        /// Accessor for StateFips Codes, populates list for them.
        /// </summary>
        protected Dictionary<string, int> StateFipsCodes { 
            get 
            {
                
                // The table is rebuilt only when null or empty, so it is filled once per instance
                // on first access.
                if ((_stateFipsCodes == null) || (_stateFipsCodes.Count  == 0))
                {
                    _stateFipsCodes = new Dictionary<string, int>();
                    _stateFipsCodes.Add("AL",01);
                    _stateFipsCodes.Add("AK",02);
                    _stateFipsCodes.Add("AZ",04);
                    _stateFipsCodes.Add("AR",05);
                    _stateFipsCodes.Add("CA",06);
                    _stateFipsCodes.Add("CO",08);
                    _stateFipsCodes.Add("CT",09);
                    _stateFipsCodes.Add("DE",10);
                    _stateFipsCodes.Add("DC",11);
                    _stateFipsCodes.Add("FL",12);
                    _stateFipsCodes.Add("GA",13);
                    _stateFipsCodes.Add("HI",15);
                    _stateFipsCodes.Add("ID",16);
                    _stateFipsCodes.Add("IL",17);
                    _stateFipsCodes.Add("IN",18);
                    _stateFipsCodes.Add("IA",19);
                    _stateFipsCodes.Add("KS",20);
                    _stateFipsCodes.Add("KY",21);
                    _stateFipsCodes.Add("LA",22);
                    _stateFipsCodes.Add("ME",23);
                    _stateFipsCodes.Add("MD",24);
                    _stateFipsCodes.Add("MA",25);
                    _stateFipsCodes.Add("MI",26);
                    _stateFipsCodes.Add("MN",27);
                    _stateFipsCodes.Add("MS",28);
                    _stateFipsCodes.Add("MO",29);
                    _stateFipsCodes.Add("MT",30);
                    _stateFipsCodes.Add("NE",31);
                    _stateFipsCodes.Add("NV",32);
                    _stateFipsCodes.Add("NH",33);
                    _stateFipsCodes.Add("NJ",34);
                    _stateFipsCodes.Add("NM",35);
                    _stateFipsCodes.Add("NY",36);
                    _stateFipsCodes.Add("NC",37);
                    _stateFipsCodes.Add("ND",38);
                    _stateFipsCodes.Add("OH",39);
                    _stateFipsCodes.Add("OK",40);
                    _stateFipsCodes.Add("OR",41);
                    _stateFipsCodes.Add("PA",42);
                    _stateFipsCodes.Add("RI",44);
                    _stateFipsCodes.Add("SC",45);
                    _stateFipsCodes.Add("SD",46);
                    _stateFipsCodes.Add("TN",47);
                    _stateFipsCodes.Add("TX",48);
                    _stateFipsCodes.Add("UT",49);
                    _stateFipsCodes.Add("VT",50);
                    _stateFipsCodes.Add("VA",51);
                    _stateFipsCodes.Add("WA",53);
                    _stateFipsCodes.Add("WV",54);
                    _stateFipsCodes.Add("WI",55);
                    _stateFipsCodes.Add("WY",56);
                    _stateFipsCodes.Add("AS",60);
                    _stateFipsCodes.Add("GU",66);
                    _stateFipsCodes.Add("MP",69);
                    _stateFipsCodes.Add("PR",72);
                    _stateFipsCodes.Add("VI",78);
                    
                }
                
                return _stateFipsCodes;
            }
        }

       

        /// <summary>
        /// Gets the correct settlement date for CA fset returns
        /// </summary>
        /// <returns></returns>
        #region Get CA Settlement Date
        [XmlExecutor.Method("Gets the correct settlement date for CA fset returns")]
        public DateTime GetCASettlementDate()
        {
            // "Pacific Standard Time" is the Windows time zone id; elsewhere (Mono) the zone is
            // "America/Los_Angeles". Conversion follows Pacific daylight rules, so the 3 PM cutoff
            // is local Pacific time all year.
            TimeZoneInfo pacific;
            try { pacific = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time"); }
            catch (TimeZoneNotFoundException) { pacific = TimeZoneInfo.FindSystemTimeZoneById("America/Los_Angeles"); }
            DateTime cst = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, pacific);
            DateTime settlement = GetRelativeDate(cst, RelativeDateType.BussinessDateTwoAfter);

            // At or after 3 PM Pacific, a further two business days are added on top of the first
            // two.
            if (cst.Hour >= 15) // 3:00 pm in PST
                settlement = GetRelativeDate(settlement, RelativeDateType.BussinessDateTwoAfter);

            return settlement;                       

        }
        #endregion

        /// <summary>
        /// Gets the two digit numerical state code for a 2 character US State Postal Code
        /// </summary>
        /// <param name="value">2 character state postal code</param>
        /// <returns></returns>
        #region Get US State FIPS Code
        [XmlExecutor.Method("Gets the two digit numerical state code for a 2 character US State Postal Code")]
        public int GetStateFipsCode(string value)
        {
            var state = value ?? String.Empty;
            // A state missing from the table, or null, returns 0 rather than throwing.
            if (StateFipsCodes.ContainsKey(state))
                return StateFipsCodes[state];
            else return 0;
        }

        /// <summary>
        /// Gets the two digit numerical state code for a 2 character US State Postal Code
        /// </summary>
        /// <param name="value">2 character state postal code</param>
        /// <returns></returns>
        #region Get US State FIPS Code for 1099 Combined Reporting
        [XmlExecutor.Method("Gets the two digit numerical state code for a 2 character US State Postal Code")]
        public string GetStateFipsCodesFor1099CombinedReporting(string value)
        {
            var state = value ?? string.Empty;
            // Unlisted or null states return two spaces, so the fixed-width field keeps its
            // length.
            if (ValidCombinedReportingStates.ContainsKey(state))
                return ValidCombinedReportingStates[state];
            else return "  ";
        }
        #endregion

        #endregion

        /// <summary>
        /// Gets the transmitter control code for 1099 type filings
        /// </summary>
        /// <param name="FilingType">Filing type</param>
        /// <returns></returns>
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.TextMethod()]
        [XmlExecutor.Method("Transmitter Control code for 1099 type filings")]
        public string GetTransmitterControlCode(string FilingType)
        {
            return GALVADORCommon.GALVADORWebService.Client.GetTransmitterControlCode(FilingType);
        }

        /// <summary>
        /// Formats the VendorName into a valid VendorNameControl (first four significant characters)
        /// </summary>
        /// <param name="TINType">Type of TIN (SSN or other)</param>
        /// <param name="value">Vendor name</param>
        /// <returns></returns>
        [XmlExecutor.Method("Formats the VendorName into a valid VendorNameControl")]
        [XmlExecutor.Jurisdiction("US")]
        public string FormatVendorNameControl(string TINType, string value)
        {
            // A null name produces "" and so returns an empty control.
            value = value ?? string.Empty;
            value = value.ToUpper();
            // Non-ASCII characters and "?" are removed before the punctuation list, so they cannot
            // survive to the four-character result.
            value = StripCharacters("?", RemoveNonASCII(value));

            List<string> invalidCharacters = new List<string>() { "<", ">", ";", ":", "\"", "'", ",", ".", "+", "~", "!", "@", "#", "$", "%", "^", "*", "(", ")", "+", "=", "_", "[", "]", "{", "}", "/", "?", "`" };
            foreach (string invalidCharacter in invalidCharacters)
                value = value.Replace(invalidCharacter, string.Empty);

            // For SSN payees the control comes from the last name after formatting, for example
            // the first four letters of the surname.
            if (TINType == "SSN")
            {
                value = FormatName(value, NameFormat.LastName);
                return value.Substring(0, value.Length < 4 ? value.Length : 4);
            }

            // A leading "THE " is removed only when the name has other than exactly two words.
            // "THE BANK" keeps it and yields "THE ". Replace removes every "THE" in the name, not
            // just the leading one.
            if (value.StartsWith("THE "))
            {
                string[] words = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Count() != 2)
                    value = value.Replace("THE", "");
            }

            // Names shorter than four characters are returned whole rather than padded.
            return value.Substring(0, value.Length < 4 ? value.Length : 4);
        }
        #endregion


        #region IN State Helpers
        private Dictionary<String, String> _inCountyCodeMapping;

        //Dictionary mapping the String value of an IN County to its appropriate IN County Code for Indiana W2s
        private Dictionary<String, String> INCountyCodeMapping
        {
            get
            {
                if (_inCountyCodeMapping == null || _inCountyCodeMapping.Count < 1)
                {
                    _inCountyCodeMapping = new Dictionary<String, String> {
                    {"US-IN-AdamsCounty", "01"},
                    {"US-IN-AllenCounty", "02"},
                    {"US-IN-BartholomewCounty", "03"},
                    {"US-IN-BentonCounty", "04"},
                    {"US-IN-BlackfordCounty", "05"},
                    {"US-IN-BooneCounty", "06"},
                    {"US-IN-BrownCounty", "07"},
                    {"US-IN-CarrollCounty", "08"},
                    {"US-IN-CassCounty", "09"},
                    {"US-IN-ClarkCounty", "10"},
                    {"US-IN-ClayCounty", "11"},
                    {"US-IN-ClintonCounty", "12"},
                    {"US-IN-CrawfordCounty", "13"},
                    {"US-IN-DaviessCounty", "14"},
                    {"US-IN-DearbornCounty", "15"},
                    {"US-IN-DecaturCounty", "16"},
                    {"US-IN-DekalbCounty", "17"},
                    {"US-IN-DelawareCounty", "18"},
                    {"US-IN-DuboisCounty", "19"},
                    {"US-IN-ElkhartCounty", "20"},
                    {"US-IN-FayetteCounty", "21"},
                    {"US-IN-FloydCounty", "22"},
                    {"US-IN-FountainCounty", "23"},
                    {"US-IN-FranklinCounty", "24"},
                    {"US-IN-FultonCounty", "25"},
                    {"US-IN-GibsonCounty", "26"},
                    {"US-IN-GrantCounty", "27"},
                    {"US-IN-GreeneCounty", "28"},
                    {"US-IN-HamiltonCounty", "29"},
                    {"US-IN-HancockCounty", "30"},
                    {"US-IN-HarrisonCounty", "31"},
                    {"US-IN-HendricksCounty", "32"},
                    {"US-IN-HendrickCounty", "32"},
                    {"US-IN-HenryCounty", "33"},
                    {"US-IN-HowardCounty", "34"},
                    {"US-IN-HuntingtonCounty", "35"},
                    {"US-IN-JacksonCounty", "36"},
                    {"US-IN-JasperCounty", "37"},
                    {"US-IN-JayCounty", "38"},
                    {"US-IN-JeffersonCounty", "39"},
                    {"US-IN-JenningsCounty", "40"},
                    {"US-IN-JohnsonCounty", "41"},
                    {"US-IN-KnoxCounty", "42"},
                    {"US-IN-KosciuskoCounty", "43"},
                    {"US-IN-LaGrangeCounty", "44"},
                    {"US-IN-LakeCounty", "45"},
                    {"US-IN-LaPorteCounty", "46"},
                    {"US-IN-LawrenceCounty", "47"},
                    {"US-IN-MadisonCounty", "48"},
                    {"US-IN-MarionCounty", "49"},
                    {"US-IN-MarshallCounty", "50"},
                    {"US-IN-MartinCounty", "51"},
                    {"US-IN-MiamiCounty", "52"},
                    {"US-IN-MonroeCounty", "53"},
                    {"US-IN-MontgomeryCounty", "54"},
                    {"US-IN-MorganCounty", "55"},
                    {"US-IN-NewtonCounty", "56"},
                    {"US-IN-NobleCounty", "57"},
                    {"US-IN-OhioCounty", "58"},
                    {"US-IN-OrangeCounty", "59"},
                    {"US-IN-OwenCounty", "60"},
                    {"US-IN-ParkeCounty", "61"},
                    {"US-IN-PerryCounty", "62"},
                    {"US-IN-PikeCounty", "63"},
                    {"US-IN-PorterCounty", "64"},
                    {"US-IN-PoseyCounty", "65"},
                    {"US-IN-PulaskiCounty", "66"},
                    {"US-IN-PutnamCounty", "67"},
                    {"US-IN-RandolphCounty", "68"},
                    {"US-IN-RipleyCounty", "69"},
                    {"US-IN-RushCounty", "70"},
                    {"US-IN-St.JosephCounty", "71"},
                    {"US-IN-ScottCounty", "72"},
                    {"US-IN-ShelbyCounty", "73"},
                    {"US-IN-SpencerCounty", "74"},
                    {"US-IN-StarkeCounty", "75"},
                    {"US-IN-SteubenCounty", "76"},
                    {"US-IN-SullivanCounty", "77"},
                    {"US-IN-SwitzerlandCounty", "78"},
                    {"US-IN-TippecanoeCounty", "79"},
                    {"US-IN-TiptonCounty", "80"},
                    {"US-IN-UnionCounty", "81"},
                    {"US-IN-VanderburghCounty", "82"},
                    {"US-IN-VermillionCounty", "83"},
                    {"US-IN-VigoCounty", "84"},
                    {"US-IN-WabashCounty", "85"},
                    {"US-IN-WarrenCounty", "86"},
                    {"US-IN-WarrickCounty", "87"},
                    {"US-IN-WashingtonCounty", "88"},
                    {"US-IN-WayneCounty", "89"},
                    {"US-IN-WellsCounty", "90"},
                    {"US-IN-WhiteCounty", "91"},
                    {"US-IN-WhitleyCounty", "92"}};
                }

                return _inCountyCodeMapping;
            }
        }

        /// <summary>
        /// Converts an ndicana county text to a county code based on the appropriate key/value pairings.
        /// </summary>
        /// <param name="value">The Indiana County (String).</param>
        /// <returns>Returns the appropriate value string for an Indiana County."</returns>
        #region Convert INCountyToCountyCode
        [XmlExecutor.Method("Converts the county jurisdiction text to a valid IN county code per the IN W2 spec")]
        public String ConvertINCountyJurisdictionToCountyCode(String value)
        {
            // A null county is looked up as "", which is not a key, so null returns "".
            if (INCountyCodeMapping.Keys.Contains(value ?? ""))
                return INCountyCodeMapping[value];
            else
                return "";
        }

        #endregion
        #endregion


        #region US State Specific A.C.H. Credit Codes

        private Dictionary<string, string> _gaCreditCodes = new Dictionary<string, string>();
        private Dictionary<string, string> GaCreditCodes
        {
            get
            {
                // The code table is filled once, on first access, and only when still empty.
                if (!_gaCreditCodes.Any())
                {
                    _gaCreditCodes.Add("Clean Energy Credit", "CLNNRGCRD");
                    _gaCreditCodes.Add("Film Credit", "FLMTAXCRD");
                    _gaCreditCodes.Add("Headquarters Credit", "HDQTRSCRD");
                    _gaCreditCodes.Add("Job Tax Credit", "JOBTAXCRD");
                    _gaCreditCodes.Add("Quality Jobs Tax Credit", "QLJOBSCRD");
                    _gaCreditCodes.Add("Research Tax Credit", "RSCHTXCRD");
                }
                return _gaCreditCodes;
            }
        }

        /// <summary>
        /// Returns the code of the biggest GA special tax liability credit for a month in a quarter.
        /// </summary>
        /// <param name="Month">Tax Quarter Month (1, 2, 3)</param>
        /// <param name="Index">Tax credit to use.  The biggest is used unless index is passed 2 (Second Biggest) </param>
        /// <returns>string</returns>
        [XmlExecutor.Method("Returns the code of the largest GA special liability credit for the month of the quarter (if you want second best pass Index = 2")]
        [XmlExecutor.Jurisdiction("US-GA")]
        public string GaBestCreditCode(int Month, int Index = 1)
        {
            // If the Index is outside of the 1-2 range, let's track an error.
            if (Index < 1 || Index > 2)
            {
                // Index is 1-based and only 1 or 2 are allowed, because at most the two largest
                // credits are read.
                Errors.Add(new GALVADORError("You passed an invalid value for Index.  This is a 1 based index.  You must pass either a 1 or a 2", GALVADORErrorType.Unknown, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetString("EmployeeID"), GetFriendlyCompanyName(), null, null,5003));
                return String.Empty;
            }

            // Let's set the variables we need to get the data from our DataProvider.
            var totals = new Dictionary<string, decimal>();

            string jurisdiction = "US-GA";
            string type = "Withholding";

            var reportingDate = GetReportingDate();
            var startingMonth = Month - 3;
            // The same month-of-quarter rule applies here. With a March reporting date, Month 1
            // covers January 1 through January 31.
            var beginDate = new DateTime(reportingDate.Year, reportingDate.Month, 1).AddMonths(startingMonth);
            var endDate = beginDate.AddMonths(1).AddDays(-1);

            // Let's fill our totals Dictionary with the results of each credit code.
            foreach (var code in this.GaCreditCodes.Keys)
                totals.Add(code, dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), jurisdiction, type, code, beginDate, endDate));

            // Now let's retrieve & return to result we need by sorting the Dictionary from Highest to Lowest and pulling the Index value requested.
            var largestCode = totals.OrderByDescending(a => a.Value).ToArray()[Index - 1].Value;
            var result = totals.OrderByDescending(a => a.Value).ToArray()[Index - 1].Key;

            // Return the code, if we didn't find ANY tax liabilities, the result will be empty.
            return (largestCode != 0) ? this.GaCreditCodes[result] : String.Empty;
            
        }

        /// <summary>
        /// Returns the amount of the biggest GA special tax liability credit setup for a date range and a month in a quarter.
        /// </summary>
        /// <param name="Month">Tax Quarter Month (1, 2, 3)</param>
        /// <param name="Index">Tax credit to use.  The biggest is used unless index is passed 2 (Second Biggest) </param>
        /// <returns>decimal</returns>
        [XmlExecutor.Method("Returns the amount of the largest GA special liability credit for the month of the quarter (if you want second best pass Index = 2")]
        [XmlExecutor.Jurisdiction("US-GA")]
        public decimal GaTotalBestCreditAmount(int Month, int Index = 1)
        {
            // If the Index is outside of the 1-2 range, let's track an error.
            if (Index < 1 || Index > 2)
            {
                Errors.Add(new GALVADORError("You passed an invalid value for Index.  This is a 1 based index.  You must pass either a 1 or a 2", GALVADORErrorType.Unknown, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetString("EmployeeID"), GetFriendlyCompanyName(), null, null, 5003));
                return 0;
            }

            // Let's set the variables we need to get the data from our DataProvider.
            var totals = new Dictionary<string, decimal>();

            string jurisdiction = "US-GA";
            string type = "Withholding";

            var reportingDate = GetReportingDate();
            var startingMonth = Month - 3;
            var beginDate = new DateTime(reportingDate.Year, reportingDate.Month, 1).AddMonths(startingMonth);
            var endDate = beginDate.AddMonths(1).AddDays(-1);

            // Let's fill our totals Dictionary with the results of each credit code.
            foreach (var code in this.GaCreditCodes.Keys)
                totals.Add(code, dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), jurisdiction, type, code, beginDate, endDate));

            // Now let's retrieve & return to result we need by sorting the Dictionary from Highest to Lowest and pulling the Index value requested.
            var result = totals.OrderByDescending(a => a.Value).ToArray()[Index - 1].Value;
            // Unlike GaBestCreditCode, a zero amount is returned as 0 rather than being treated as
            // not found.
            return result;
        }

        #endregion

        #region Monthly Helpers for spesial websites with multiple reporting frequency

        /// <summary>
        /// Returns a sum of all tax liabilities with the given jur/type/subtype data for the month of the quarter in the reporting date
        /// </summary>
        /// <param name="Month">1, 2 or 3 (for month of the quarter)</param>
        /// <param name="Jurisdiction">jurisdiction from spec</param>
        /// <param name="Type">type from spec</param>
        /// <param name="SubType">subtype from spec</param>
        /// <returns>sum of matching tax liability amounts</returns>
        [XmlExecutor.Method("Returns the total tax liability for the jur/type/subtype in the Month of the quarter.")]
        [TextMethod()]
        public decimal TotalMonthlyTaxLiabilityInQuarter(int Month, string Jurisdiction, string Type, string SubType)
        {
            DateTime dt = GetReportingDate();
            // This assumes the reporting date falls in the last month of the quarter. With a
            // September reporting date, Month 2 gives August 1 through August 31.
            int monthInQuarter = Month - 3; //i.e. -2, -1, 0
            DateTime monthBegin = new DateTime(dt.Year, dt.Month, 1).AddMonths(monthInQuarter); //first day of the month requested
            // Adding one month and stepping back a day gives the true last day, for example
            // February 28 or 29.
            DateTime monthEnd = monthBegin.AddMonths(1).AddDays(-1.0); //last day of the month requested

            return dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, monthBegin, monthEnd);
        }

        /// <summary>
        /// Returns a sum of all tax liabilities with the given jur/type/subtype data for the month of the year in the reporting date
        /// </summary>
        /// <param name="Month">1 - 12 (for month of the year)</param>
        /// <param name="Jurisdiction">jurisdiction from spec</param>
        /// <param name="Type">type from spec</param>
        /// <param name="SubType">subtype from spec</param>
        /// <returns>sum of matching tax liability amounts</returns>
        [XmlExecutor.Method("Returns the total tax liability for the jur/type/subtype in the Month of the year.")]
        [TextMethod()]
        public decimal TotalMonthlyTaxLiabilityInYear(int Month, string Jurisdiction, string Type, string SubType)
        {
            DateTime dt = GetReportingDate();
            // Month must be 1 to 12. Any other value throws from the DateTime constructor because
            // no range check is made here.
            DateTime monthBegin = new DateTime(dt.Year, Month, 1);
            DateTime monthEnd = monthBegin.AddMonths(1).AddDays(-1.0); //last day of the month requested

            return dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, monthBegin, monthEnd);
        }

        /// <summary>
        /// Returns a sum of all tax payments with the given jur/type/subtype data for the month of the quarter in the reporting date
        /// </summary>
        /// <param name="Month">1, 2 or 3 (for month of the quarter)</param>
        /// <param name="Jurisdiction">jurisdiction from spec</param>
        /// <param name="Type">type from spec</param>
        /// <param name="SubType">subtype from spec</param>
        /// <returns>sum of matching tax payment amounts</returns>
        [XmlExecutor.Method("Returns the total payment history for the jur/type/subtype in the Month of the quarter.")]
        [TextMethod()]
        public decimal TotalMonthlyPaymentHistoryInQuarter(int Month, string Jurisdiction, string Type, string SubType)
        {
            DateTime dt = GetReportingDate();
            int monthInQuarter = Month - 3; //i.e. -2, -1, 0
            DateTime monthBegin = new DateTime(dt.Year, dt.Month, 1).AddMonths(monthInQuarter); //first day of the month requested
            DateTime monthEnd = monthBegin.AddMonths(1).AddDays(-1.0); //last day of the month requested

            return dataProvider.TotalPaymentHistoryBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, monthBegin, monthEnd);
        }

        /// <summary>
        /// Returns a sum of all tax liabilities with the given jur/type/subtype data for a specific day to a particular month of the quarter
        /// </summary>
        /// <param name="Month">1, 2 or 3 (for month of the quarter)</param>
        /// <param name="Day">day 1 - 31 of month requested</param>
        /// <param name="Jurisdiction">jurisdiction from spec</param>
        /// <param name="Type">type from spec</param>
        /// <param name="SubType">subtype from spec</param>
        /// <returns>sum of matching tax liability amounts</returns>
        [XmlExecutor.Method("Returns the total tax liability for the jur/type/subtype for a Day in the Month of the quarter.")]
        [TextMethod()]
        public decimal TotalTaxLiabilityOnDayInQuarter(int Month, int Day, string Jurisdiction, string Type, string SubType)
        {
            // Out-of-range months and days return 0 with no error, unlike the quarter-end check
            // below.
            if (Month < 1 || Month > 3)
                return 0; //if it's not 1 of the 3 allowed month inputs, return 0

            if (Day < 1 || Day > 31)
                return 0; //if it's not a proper day, return 0

            DateTime dt = GetReportingDate();
            // Only reporting months 3, 6, 9 and 12 are accepted, so the month arithmetic below
            // always stays within the same year.
            if (dt.Month % 3 != 0)
            {
                Errors.Add(new GALVADORError("The spec called TotalTaxLiabilityOnDayInQuarter() with a reporting date that was NOT a quarter end.", GALVADORErrorType.Unknown, GALVADORErrorSeverity.FatalFileError, null, null, null, null, null, 5004));
                return 0;
            }

            int monthInQuarter = Month - 3; //i.e. -2, -1, 0
            int m = dt.Month + monthInQuarter;
            DateTime monthBegin = new DateTime(dt.Year, m, 1); //first day of the month requested

            // Day is added as an offset from the first of the month. A day past the month's end
            // rolls into the next month. For example, February 30 becomes March 1 or 2.
            monthBegin = monthBegin.AddDays(Day - 1);

            //quick check to make sure day input wasn't greater than last day of that month
            if (monthBegin.Month != m)
                return 0;


            // The start and end date are the same, so this sums a single day.
            return dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, monthBegin, monthBegin);
        }

        #endregion



        #region Datastack functions

        #region Total Methods
        /// <summary>
        /// Returns the total number of companies in the file.
        /// </summary>
        [XmlExecutor.Method("Returns the total number of companies in the file.")]
        public int TotalCompanies()
        {
            return dataProvider.TotalCompanies();
        }

        /// <summary>
        /// Returns the total number of employees for current company on the data stack (if no company on stack, returns total number of employees)
        /// </summary>
        /// <returns></returns>
        #region TotalEmployees
        [XmlExecutor.Method("Returns the total number of employees for current company on the data stack (if no company on stack, returns total number of employees)")]
        public int TotalEmployees()
        {
            var companyId = GetString("CompanyID");

            // With no company on the stack the CompanyID is null, and the provider counts across
            // all companies.
            return dataProvider.TotalEmployees(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of vendors for current company on the data stack (if no company on stack, returns total number of vendors)
        /// </summary>
        /// <returns></returns>
        #region TotalVendors
        [XmlExecutor.Method("Returns the total number of vendors for current company on the data stack (if no company on stack, returns total number of vendors)")]
        public int TotalVendors()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalVendors(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of worksites for current company on the data stack (if no company on stack, returns total number of worksites)
        /// </summary>
        /// <returns></returns>
        #region TotalWorksites
        [XmlExecutor.Method("Returns the total number of worksites for current company on the data stack (if no company on stack, returns total number of worksites)")]
        public int TotalWorksites()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalWorksites(companyId);
        }
        #endregion

        #region 1099's
        /// <summary>
        /// Returns the total number of 1099Miscs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Miscs
        [XmlExecutor.Method("Returns the total number of 1099Miscs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-MISC")]
        public int Total1099Miscs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Miscs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Divs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Divs
        [XmlExecutor.Method("Returns the total number of 1099Divs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-DIV")]
        public int Total1099Divs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Divs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Ints for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Ints
        [XmlExecutor.Method("Returns the total number of 1099Ints for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-INT")]
        public int Total1099Ints(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Ints(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Patrs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Patrs
        [XmlExecutor.Method("Returns the total number of 1099Patrs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-PATR")]
        public int Total1099Patrs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Patrs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Oids for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Oids
        [XmlExecutor.Method("Returns the total number of 1099Oids for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-OID")]
        public int Total1099Oids(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Oids(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Bs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Bs
        [XmlExecutor.Method("Returns the total number of 1099Bs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-B")]
        public int Total1099Bs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Bs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Rs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Rs
        [XmlExecutor.Method("Returns the total number of 1099Rs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-R")]
        public int Total1099Rs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Rs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Ks for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Ks
        [XmlExecutor.Method("Returns the total number of 1099Ks for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-K")]
        public int Total1099Ks(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Ks(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of W-2Gs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region TotalW2Gs
        [XmlExecutor.Method("Returns the total number of W-2Gs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("W-2G")]
        public int TotalW2Gs(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalW2Gs(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Ss for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Ss
        [XmlExecutor.Method("Returns the total number of 1099Ss for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-S")]
        public int Total1099Ss()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Ss(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1099Cs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1099Cs
        [XmlExecutor.Method("Returns the total number of 1099Cs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-C")]
        public int Total1099Cs()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099Cs(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1098s for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1098s
        [XmlExecutor.Method("Returns the total number of 1098s for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098")]
        public int Total1098s()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098s(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1098Cs for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1098Cs
        [XmlExecutor.Method("Returns the total number of 1098Cs for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-C")]
        public int Total1098Cs()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098Cs(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1098Es for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1098Es
        [XmlExecutor.Method("Returns the total number of 1098Es for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-E")]
        public int Total1098Es()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098Es(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1098Ts for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1098Ts
        [XmlExecutor.Method("Returns the total number of 1098Ts for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-T")]
        public int Total1098Ts()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098Ts(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of 1042Ss for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region Total1042Ss
        [XmlExecutor.Method("Returns the total number of 1042Ss for current company on the data stack.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1042-S")]
        public int Total1042Ss()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1042Ss(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099Misc table.
        /// </summary>
        /// <returns></returns>
        #region Total1099MiscColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099Misc table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-MISC")]
        public Decimal Total1099MiscColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099MiscColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099Div table.
        /// </summary>
        /// <returns></returns>
        #region Total1099DivColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099Div table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-DIV")]
        public Decimal Total1099DivColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099DivColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099Int table.
        /// </summary>
        /// <returns></returns>
        #region Total1099IntColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099Int table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-INT")]
        public Decimal Total1099IntColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099IntColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099Oid table.
        /// </summary>
        /// <returns></returns>
        #region Total1099OidColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099Oid table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-OID")]
        public Decimal Total1099OidColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099OidColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099Patr table.
        /// </summary>
        /// <returns></returns>
        #region Total1099PatrColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099Patr table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-PATR")]
        public Decimal Total1099PatrColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099PatrColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099R table.
        /// </summary>
        /// <returns></returns>
        #region Total1099RColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099R table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-R")]
        public Decimal Total1099RColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099RColumn(companyId, State, value);
        }
        #endregion


        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099K table.
        /// </summary>
        /// <returns></returns>
        #region Total1099KColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099K table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-K")]
        public Decimal Total1099KColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099KColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099S table.
        /// </summary>
        /// <returns></returns>
        #region Total1099SColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099S table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-S")]
        public Decimal Total1099SColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099SColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099C table.
        /// </summary>
        /// <returns></returns>
        #region Total1099CColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099C table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-S")]
        public Decimal Total1099CColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099CColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1099B table.
        /// </summary>
        /// <returns></returns>
        #region Total1099BColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1099B table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-B")]
        public Decimal Total1099BColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1099BColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the W-2G table.
        /// </summary>
        /// <returns></returns>
        #region TotalW2GColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the W-2G table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("W-2G")]
        public Decimal TotalW2GColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalW2GColumn(companyId, State, value);
        }
        #endregion


        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1098 table.
        /// </summary>
        /// <returns></returns>
        #region Total1098Column
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1098 table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098")]
        public Decimal Total1098Column(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098Column(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1098C table.
        /// </summary>
        /// <returns></returns>
        #region Total1098CColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1098C table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-C")]
        public Decimal Total1098CColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098CColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1098E table.
        /// </summary>
        /// <returns></returns>
        #region Total1098EColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1098E table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-E")]
        public Decimal Total1098EColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098EColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1098T table.
        /// </summary>
        /// <returns></returns>
        #region Total1098TColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1098T table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1098-T")]
        public Decimal Total1098TColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1098TColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 1042S table.
        /// </summary>
        /// <returns></returns>
        #region Total1042SColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 1042S table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1042-S")]
        public Decimal Total1042SColumn(string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Total1042SColumn(companyId, value);
        }
        #endregion

        /// <summary>
        /// Returns the number of distinct 1099 states for combined reporting.
        /// </summary>
        /// <returns></returns>
        /// <param name="ten99Type">1099 Type.</param>
        #region Count1099CombinedReportingStates
        [XmlExecutor.Method("Returns the number of distinct 1099 states for combined reporting.")]
        [XmlExecutor.Jurisdiction("US")]
        public int Count1099CombinedReportingStates(string ten99Type) 
        {
            var count = 0;
       
            // This enumerates the full 1099 loop for the type just to count distinct qualifying
            // states.
            foreach(Dictionary<string,object> states in this.ForEach1099State(ten99Type))
                count++;
  
            return count;
        }
        #endregion

        /// <summary>
        /// Returns the count (total) of a numeric column on the 1099Misc table.
        /// </summary>
        /// <returns></returns>
        #region Count1099MiscColumn
        [XmlExecutor.Method("Returns the count (total) of a numeric column on the 1099Misc table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-MISC")]
        public Int32 Count1099MiscColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Count1099MiscColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the count (total) of a numeric column on the 1099Div table.
        /// </summary>
        /// <returns></returns>
        #region Count1099DivColumn
        [XmlExecutor.Method("Returns the count (total) of a numeric column on the 1099Div table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-DIV")]
        public Int32 Count1099DivColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Count1099DivColumn(companyId, State, value);
        }
        #endregion

        /// <summary>
        /// Returns the count (total) of a numeric column on the 1099Int table.
        /// </summary>
        /// <returns></returns>
        #region Count1099IntColumn
        [XmlExecutor.Method("Returns the count (total) of a numeric column on the 1099Int table.")]
        [XmlExecutor.Jurisdiction("US")]
        [XmlExecutor.AtlasType("1099-INT")]
        public Int32 Count1099IntColumn(string State, string value)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.Count1099IntColumn(companyId, State, value);
        }
        #endregion
        #endregion

        #region T4s/A/5s
        #region ...Total
        /// <summary>
        /// Returns the total number of T4s for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the total number of T4s for current company on the data stack.")]
        public int TotalCanadaT4s()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalRecipientT4s(companyId);
        }

        /// <summary>
        /// Returns the total number of T4As for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the total number of T4As for current company on the data stack.")]
        public int TotalCanadaT4As()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalRecipientT4As(companyId);
        }

        /// <summary>
        /// Returns the total number of T5s for current company on the data stack.
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the total number of T5s for current company on the data stack.")]
        public int TotalCanadaT5s()
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalRecipientT5s(companyId);
        }
        #endregion

        #region ...Totals

        /// <summary>
        /// Returns the sum (total) of a numeric column on the T4s table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the T4s table")]
        [TextMethod()]
        public Decimal TotalCanadaT4Column(string value)
        {
            return dataProvider.TotalRecipientT4Column(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the sum (total) of a numeric column on the T4As table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the T4As table")]
        [TextMethod()]
        public Decimal TotalCanadaT4AColumn(string value)
        {
            return dataProvider.TotalRecipientT4AColumn(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the sum (total) of a numeric column on the T5s table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the T5s table")]
        [TextMethod()]
        public Decimal TotalCanadaT5Column(string value)
        {
            return dataProvider.TotalRecipientT5Column(GetString("CompanyID"), value);
        }
        #endregion

        #region ...Counts
        /// <summary>
        /// Returns the count (total) of a column on the T4s table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the count (total) of a column on the T4s table")]
        [TextMethod()]
        public Decimal CountCanadaT4Column(string value)
        {
            return dataProvider.CountRecipientT4Column(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the count (total) of a column on the T4As table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the count (total) of a column on the T4As table")]
        [TextMethod()]
        public Decimal CountCanadaT4AColumn(string value)
        {
            return dataProvider.CountRecipientT4AColumn(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the count (total) of a column on the T5s table
        /// </summary>
        /// <returns></returns>
        [XmlExecutor.Method("Returns the count (total) of a column on the T5s table")]
        [TextMethod()]
        public Decimal CountCanadaT5Column(string value)
        {
            return dataProvider.CountRecipientT5Column(GetString("CompanyID"), value);
        }
        #endregion
        #endregion

        #region WithholdingFilings
        /// <summary>
        /// Returns the total number of employees  with hire dates between the start and end dates for current company on the data stack (if no company on stack, returns total number of employees)
        /// </summary>
        /// <returns></returns>
        #region TotalNewHireEmployees
        [XmlExecutor.Method("Returns the total number of employees  with hire dates between the start and end dates for current company on the data stack (if no company on stack, returns total number of employees)")]
        public int TotalNewHireEmployees(DateTime StartDate, DateTime EndDate)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalNewHireEmployees(companyId, StartDate, EndDate);
        }
        #endregion

        /// <summary>
        /// Returns the total number of employees with Federal info for current company on the data stack (if no company on stack, returns total number of employees)
        /// </summary>
        /// <returns></returns>
        #region TotalFederalEmployees
        [XmlExecutor.Method("Returns the total number of employees with Federal info for current company on the data stack (if no company on stack, returns total number of employees)")]
        public int TotalFederalEmployees(string filingOrPayment = null)
        {
            var companyId = GetString("CompanyID");

            // filingOrPayment is accepted but not passed on.
            return dataProvider.TotalFederalEmployees(companyId);
        }
        #endregion

        /// <summary>
        /// Returns the total number of employees with state info for current company on the data stack (if no company on stack, returns total number of employees)
        /// </summary>
        /// <returns></returns>
        #region TotalEmployees
        [XmlExecutor.Method("Returns the total number of employees with state info for current company on the data stack (if no company on stack, returns total number of employees)")]
        public int TotalStateEmployees(string State)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalEmployeesForState(companyId, State);
        }
        #endregion

        /// <summary>
        /// Returns the total number of employees with local info for current company on the data stack (if no company on stack, returns total number of employees)
        /// </summary>
        /// <returns></returns>
        #region TotalEmployees
        [XmlExecutor.Method("Returns the total number of employees with state info for current company on the data stack (if no company on stack, returns total number of employees)")]
        public int TotalLocalEmployees(string State, string LocalCode, string MunicipalityCode)
        {
            var companyId = GetString("CompanyID");

            return dataProvider.TotalEmployeesForLocal(companyId, State, LocalCode, MunicipalityCode);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the federal employee table
        /// </summary>
        /// <returns></returns>
        #region TotalFederalEmployeeColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the federal employee table")]
        [TextMethod()]
        public Decimal TotalFederalEmployeeColumn(string value)
        {
            return dataProvider.TotalFederalEmployeeColumn(GetString("CompanyID"), value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the state employee table
        /// </summary>
        /// <returns></returns>
        #region TotalStateEmployeeColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the state employee table")]
        [TextMethod()]
        public Decimal TotalStateEmployeeColumn(string State, string value)
        {
            return dataProvider.TotalEmployeesForStateColumn(GetString("CompanyID"), State, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the local employee table
        /// </summary>
        /// <returns></returns>
        #region TotalLocalEmployeeColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the local employee table")]
        [TextMethod()]
        public Decimal TotalLocalEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string value)
        {
            return dataProvider.TotalEmployeesForLocalColumn(GetString("CompanyID"), State, LocalCode, MunicipalityCode, value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the local other employee table
        /// </summary>
        /// <returns></returns>
        #region TotalLocalOtherEmployeeColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the local other employee table")]
        [TextMethod()]
        public Decimal TotalLocalOtherEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string TaxType, string value)
        {
            return dataProvider.TotalEmployeesForLocalOtherColumn(GetString("CompanyID"), State, LocalCode, MunicipalityCode, TaxType, value);
        }
        #endregion

        /// <summary>
        /// Gets the total of an amount to for a particular jurisdiction and tax type for the current reporting date, but ONLY for localities in PA that are relevant to PA Act 32 aggregated monthly reporting (exempts some localities from aggregation)
        /// </summary>
        /// <param name="value">Name of the data line to total.</param>
        /// <param name="LocalCode">Local code of the locality to limit to (typically empty)</param>
        /// <param name="MunicipalityCode">Locality code to limit to (typically empty)</param>
        /// <returns></returns>
        #region TotalLocalCombinedPaAct32Column
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the local employee table, but it ONLY includes localities that apply to PA Act 32 (exempts Philadelphia amounts)")]
        [TextMethod()]
        public Decimal TotalLocalCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode)
        {
            Decimal total = dataProvider.TotalEmployeesForLocalColumn(GetString("CompanyID"), "PA", LocalCode, MunicipalityCode, value);
            // Without a local code, the PA-wide total has the exempt locals subtracted. With a
            // specific local code the total is used as is.
            if (string.IsNullOrEmpty(LocalCode))
            {
                //spec called routine without specifying a locality, exclude Philadelphia
                Decimal philadelphiaTotal = 0;
                foreach (String localCode in LoopingMethodHelper.PaAct32ExemptLocals)
                {
                    philadelphiaTotal = philadelphiaTotal + dataProvider.TotalEmployeesForLocalColumn(GetString("CompanyID"), "PA", localCode, MunicipalityCode, value);
                }

                total = total - philadelphiaTotal;
            }


            return total;
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the local other employee table
        /// </summary>
        /// <returns></returns>
        #region TotalLocalOtherEmployeeColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the local other employee table, but it ONLY includes localities that apply to PA Act 32 (exempts Philadelphia amounts)")]
        [TextMethod()]
        public Decimal TotalLocalOtherCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode, string TaxType)
        {
            Decimal total = dataProvider.TotalEmployeesForLocalOtherColumn(GetString("CompanyID"), "PA", LocalCode, MunicipalityCode, TaxType, value);
            // This is the same exemption rule as TotalLocalCombinedPaAct32Column, applied to the
            // local-other table for the given tax type.
            if (string.IsNullOrEmpty(LocalCode))
            {
                //spec called routine without specifying a locality, exclude Philadelphia
                Decimal philadelphiaTotal = 0;
                foreach (String localCode in LoopingMethodHelper.PaAct32ExemptLocals)
                {
                    philadelphiaTotal = philadelphiaTotal + dataProvider.TotalEmployeesForLocalOtherColumn(GetString("CompanyID"), "PA", localCode, MunicipalityCode, TaxType, value);
                }

                total = total - philadelphiaTotal;
            }

            return total;
        }
        #endregion
        #endregion

        #region 940/941
        /// <summary>
        /// Returns the sum (total) of a numeric column on the 940StateCreditReductions company table
        /// </summary>
        /// <returns></returns>
        #region Total940StateCreditReductionColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 940StateCreditReductions company table")]
        [TextMethod()]
        public Decimal Total940StateCreditReductionColumn(string value)
        {
            return dataProvider.Total940StateCreditReductionColumn(GetString("CompanyID"), value);
        }
        #endregion

        /// <summary>
        /// Returns the sum (total) of a numeric column on the 940 schedule R company table
        /// </summary>
        /// <returns></returns>
        #region Total940ScheduleRColumn
        [XmlExecutor.Method("Returns the sum (total) of a numeric column on the 940 schedule R company table")]
        [TextMethod()]
        public Decimal Total940ScheduleRColumn(string value)
        {
            return dataProvider.Total940ScheduleRColumn(GetString("CompanyID"), value);
        }
        #endregion
        #endregion

        #region TaxLiabilities
        /// <summary>
        /// Returns the Total Tax Liability for the given Jurisdiction and Type.
        /// </summary>
        /// <param name="Jurisdiction">Jurisdiction.</param>
        /// <param name="Type">Name of the data line to total.</param>
        /// <returns>Decimal</returns>
        #region TotalTaxLiability
        [XmlExecutor.Method("Returns the Total Tax Liability for the given Jurisdiction and Type.")]
        [TextMethod()]
        public Decimal TotalTaxLiability(string Jurisdiction, string Type, string SubType)
        {
            return dataProvider.TotalLiability(GetString("CompanyID"), Jurisdiction, Type, SubType);
        }
        #endregion

        /// <summary>
        /// Returns the Total Tax Payment.
        /// </summary>
        /// <param name="Jurisdiction">Jurisdiction.</param>
        /// <param name="Type">Name of the data line to total.</param>
        /// <returns>Decimal</returns>
        #region TotalTaxPayment
        [XmlExecutor.Method("Returns the Total Tax Payment for the given Jurisdiction and Type.")]
        [TextMethod()]
        public Decimal TotalTaxPayment(string Jurisdiction, string Type, string SubType)
        {
            return dataProvider.TotalPayment(GetString("CompanyID"), Jurisdiction, Type, SubType);
        }
        #endregion

        /// <summary>
        /// Returns the Total Tax Payment History.
        /// </summary>
        /// <param name="Jurisdiction">Jurisdiction.</param>
        /// <param name="Type">Name of the data line to total.</param>
        /// <returns>Decimal</returns>
        #region TotalTaxPaymentHistory
        [XmlExecutor.Method("Returns the Total Tax Payment History for the given Jurisdiction and Type.")]
        [TextMethod()]
        public Decimal TotalTaxPaymentHistory(string Jurisdiction, string Type, string SubType)
        {
            return dataProvider.TotalPaymentHistory(GetString("CompanyID"), Jurisdiction, Type, SubType);
        }
        #endregion

        /// <summary>
        /// Returns the Total subject wages used to calculate the tax
        /// </summary>
        /// <param name="Jurisdiction">Jurisdiction.</param>
        /// <param name="Type">Name of the data line to total.</param>
        /// <returns>Decimal</returns>
        #region TotalSubjectWages
        [XmlExecutor.Method("Returns the Total subject wages used to calculate a tax liability for the given Jurisdiction and Type.")]
        [TextMethod()]
        public Decimal TotalSubjectWages(string Jurisdiction, string Type, string SubType)
        {
            return dataProvider.TotalSubjectWages(GetString("CompanyID"), Jurisdiction, Type, SubType);
        }
        #endregion

        /// <summary>
        /// Returns the Total Tax Liability for the given Jurisdiction and Type.
        /// </summary>
        /// <param name="Jurisdiction">Jurisdiction.</param>
        /// <param name="Type">Name of the data line to total.</param>
        /// <returns>Decimal</returns>
        #region TotalTaxLiabilityBetween
        [XmlExecutor.Method("Returns the Total Tax Liability for the given Jurisdiction and Type between the specified dates (inclusive).")]
        [TextMethod()]
        public Decimal TotalTaxLiabilityBetween(string Jurisdiction, string Type, string SubType, DateTime StartDate, DateTime EndDate)
        {
            return dataProvider.TotalLiabilityBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, StartDate, EndDate);
        }
        #endregion
        #endregion

        #region Count Methods
        /// <summary>
        /// Returns the count of a column on the federal employee table
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the federal employee table (we count bool info if true, numeric info > 0, and string info with a value)")]
        public int CountFederalEmployeeColumn(string value)
        {
            return dataProvider.CountFederalEmployeeColumn(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the count of a column on the state employee table
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the state employee table (we count bool info if true, numeric info > 0, and string info with a value)")]
        public int CountStateEmployeeColumn(string State, string value, string AdditionalColumn = null)
        {
            return dataProvider.CountEmployeesForStateColumn(GetString("CompanyID"), State, value, AdditionalColumn);
        }

        /// <summary>
        /// Returns the count of a column on the local employee table
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the local employee table (we count bool info if true, numeric info > 0, and string info with a value)")]
        public int CountLocalEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string value)
        {
            return dataProvider.CountEmployeesForLocalColumn(GetString("CompanyID"), State, LocalCode, MunicipalityCode, value);
        }

        /// <summary>
        /// Returns the count of a column on the local employee table, but ONLY for localities that apply to PA Act 32
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the local employee table (we count bool info if true, numeric info > 0, and string info with a value) for only Act 32 localities (not Philadelphia).")]
        public int CountLocalCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode)
        {
            int count = dataProvider.CountEmployeesForLocalColumn(GetString("CompanyID"), "PA", LocalCode, MunicipalityCode, value);
            // The same exemption rule applies to counts. Exempt locals' counts are subtracted only
            // when no local code is given.
            if (string.IsNullOrEmpty(LocalCode))
            {
                //spec called routine without specifying a locality, exclude Philadelphia
                int philadelphiaCount = 0;
                foreach (String localCode in LoopingMethodHelper.PaAct32ExemptLocals)
                {
                    philadelphiaCount = philadelphiaCount + dataProvider.CountEmployeesForLocalColumn(GetString("CompanyID"), "PA", localCode, MunicipalityCode, value);
                }

                count = count - philadelphiaCount;
            }

            return count;
        }

        /// <summary>
        /// Returns the count of a column on the 940 credit reductions company table
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the 940 credit reductions company table (we count bool info if true, numeric info > 0, and string info with a value)")]
        public int CountCompany940StateCreditReductionColumn(string value)
        {
            return dataProvider.Count940StateCreditReductionColumn(GetString("CompanyID"), value);
        }

        /// <summary>
        /// Returns the count of a column on the 940 schedule R company table
        /// </summary>
        [XmlExecutor.Method("Returns the count of a column on the 940 schedule R company table (we count bool info if true, numeric info > 0, and string info with a value)")]
        public int CountCompany940ScheduleRColumn(string value)
        {
            return dataProvider.Count940ScheduleRColumn(GetString("CompanyID"), value);
        }
        #endregion

        #region Validation Methods
        /// <summary>
        /// Adds an error when the company's Suta wages and worked on the 12th data do not agree
        /// </summary>
        [XmlExecutor.Method("Checks to make sure the current company on the data stack doesn't have Suta Wages but is missing all 3 months of worked on the 12th.  If there are wages and no worked on 12th data, an error is is generated.")]
        public void ValidateSutaWagesAndWorkedOn12th(string State)
        {
            bool hasSutaWages = TotalStateEmployeeColumn(State, "QuarterlySutaWages") > 0;
            // Each month's flag count is checked separately, so any one of the three months
            // satisfies the check.
            bool hasWorkedOn12th = CountStateEmployeeColumn(State, "WorkedOn12th1") > 0 || CountStateEmployeeColumn(State, "WorkedOn12th2") > 0 || CountStateEmployeeColumn(State, "WorkedOn12th3") > 0;

            // The error is raised only when there are wages but no worked-on-the-12th flags.
            // Flags with zero wages do not trigger it.
            if (hasSutaWages && !hasWorkedOn12th)
                Errors.Add(new GALVADORError("The company has Suta Wages but has no employees marked as worked on the 12th of the month.", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), null, GetFriendlyCompanyName(), null, null, 5011));
        }

        /// <summary>
        /// No longer used, kept so that existing specs still run
        /// </summary>
        [XmlExecutor.Method("OBSELETE - This is no longer used because Validate Total is smart enough to total per CompanyID")]
        public void ResetTotalForValidation(TotalType value)
        {
        }

        /// <summary>
        /// Accumulates the value into the validation total of the current company and returns the value
        /// </summary>
        [XmlExecutor.Method("Accumulates the sum of the values passed into the Method over the course of the file creation so that the amount can be checked against a total function at the end of the file creation. If the value is a bool (true), then we will add 1 (can be used for Employees or Worked on 12th).")]
        public object TotalForValidation(TotalType Name, object value)
        {
            if (value != null)
            {
                // The display name replaces underscores with spaces, for example
                // "Total_State_Wages" becomes "Total State Wages".
                string totalName = Name.ToString().Replace("_", " ");
                // A missing CompanyID is stored as "" so totals accumulated outside any company
                // still share one key.
                string companyID = GetString("CompanyID") ?? "";

                // A total's storage type is set by the first value that creates it. Bool, int
                // and any type in intTotalTypes start as an int; everything else starts as a
                // decimal. Later additions cast total.Value to that type, so one total must be fed
                // consistently typed values.
                object startValue = 0m;
                // The int start value matters because the branches below cast total.Value with
                // (int). That cast only succeeds when the entry was created as an int.
                if (value is bool || value is int || intTotalTypes.Contains(Name))
                    startValue = 0;

                // There is at most one entry per CompanyID and TotalType pair, and SingleOrDefault
                // relies on that. Totals for different companies stay separate, which is why a
                // reset between companies is not needed.
                GALVADORTotal total = validationTotals.SingleOrDefault(t => t.CompanyID == companyID && t.TypeOfTotal == Name);
                if (total == null)
                {
                    // The entry is created before the value is checked, so even a false bool
                    // leaves a zero total for this company and type.
                    total = new GALVADORTotal(totalName, startValue, companyID, Name);
                    validationTotals.Add(total);
                }

                // A true bool counts as 1, for example to count employees or worked-on-the-12th
                // flags. A false bool adds nothing.
                if (value is bool && (bool)value)
                {
                    total.Value = (int)total.Value + 1;
                }
                else if (value is int)
                {
                    // Adding an int to a total created as a decimal would fail the (int) cast. An
                    // int value only reaches an int total when the first value was also an int, a
                    // bool, or an intTotalTypes type.
                    total.Value = (int)total.Value + (int)value;
                }
                else
                {
                    decimal decimalValue = 0;
                    int intValue = 0;
                    // For int-stored types, strings and other objects are parsed as whole numbers
                    // first. A value such as "12.50" fails int.TryParse and then falls to the
                    // decimal branch. That branch converts the total to a decimal, and later
                    // values for that total also go to the decimal branch.
                    if (intTotalTypes.Contains(Name) && total.Value is int && int.TryParse(value.ToString(), out intValue))
                        total.Value = (int)total.Value + intValue;
                    else if (decimal.TryParse(value.ToString(), out decimalValue))
                        total.Value = Convert.ToDecimal(total.Value) + decimalValue;
                }
            }

            // The input is returned unchanged so the spec can accumulate and write the same value
            // in one call.
            return value;
        }

        /// <summary>
        /// Gets the accumulated total for the current company or for the whole file
        /// </summary>
        [XmlExecutor.Method("Gets the current value of the accumulated total specified.")]
        public object GetRunningTotal(TotalType Name, TotalClassification TotalType)
        {
            // Company totals are looked up only when a CompanyID is on the stack. Otherwise this
            // falls through to the 0m default.
            if (TotalType == TotalClassification.Company)
            {
                string companyID = GetString("CompanyID");
                if (companyID != null)
                {
                    GALVADORTotal total = validationTotals.SingleOrDefault(t => t.CompanyID == companyID && t.TypeOfTotal == Name);
                    if (total != null)
                        return total.Value;
                }
            }
            else if (TotalType == TotalClassification.Overall)
            {
                // Overall totals sum every company's entry of this type. Int and decimal entries
                // are summed separately.
                int intTotal = 0;
                decimal decimalTotal = 0;
                bool hasInt = false;
                bool hasDecimal = false;

                foreach (GALVADORTotal total in validationTotals.Where(t => t.TypeOfTotal == Name))
                {
                    if (total.Value is decimal)
                    {
                        decimalTotal += (decimal)total.Value;
                        hasDecimal = true;
                    }
                    else if (total.Value is int)
                    {
                        intTotal += (int)total.Value;
                        hasInt = true;
                    }
                }

                // If any entry was a decimal, only the decimal sum is returned and int entries are
                // dropped from the result. Int entries are returned only when no decimal entry
                // exists.
                if (hasDecimal)
                    return decimalTotal;
                if (hasInt)
                    return intTotal;
            }

            // An empty or missing total returns 0m, so the caller always receives either an int or
            // a decimal.
            return 0m;
        }

        /// <summary>
        /// Compares the value with the accumulated total of the current company
        /// </summary>
        [XmlExecutor.Method("Checks the value against the accumulated total for a given company, if different adds a validation error.")]
        public object ValidateTotal(TotalType Name, object value, int ErrorID = 5015)
        {
            if (value != null)
            {
                string companyID = GetString("CompanyID");
                string totalName = Name.ToString().Replace("_", " ");
                // Without a CompanyID on the stack no comparison is made and no error is raised.
                if (companyID != null)
                {
                    object runningTotal = GetRunningTotal(Name, TotalClassification.Company);
                    decimal accumulated = 0;
                    decimal expected = 0;

                    // GetRunningTotal returns only int or decimal, so these two cases cover every
                    // result.
                    if (runningTotal is int)
                        accumulated = (int)runningTotal;
                    else
                        accumulated = (decimal)runningTotal;

                    // The expected value must be boxed as an int or a decimal. Any other type,
                    // such as a long or a string, throws on the (decimal) cast.
                    if (value is int)
                        expected = (int)value;
                    else
                        expected = (decimal)value;

                    // Both sides are compared as decimals, so an int total of 5 equals an expected
                    // 5.00m. The amounts are shown with two decimals in the message.
                    if (accumulated != expected)
                        Errors.Add(new GALVADORError(string.Format("The specification failed to validate its total '{0}'.  The accumulated total {1} in the file was not equal to the total {2}.", totalName, accumulated.ToString("f2"), expected.ToString("f2")), GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), null, null, ErrorID));
                }
            }

            return value;
        }

        /// <summary>
        /// Compares the value with the accumulated total of the whole file
        /// </summary>
        [XmlExecutor.Method("Checks the value against the accumulated totals in the file (ignoring totals specific to a company), if different adds a validation error.")]
        public object ValidateOverallTotal(TotalType Name, object value, int ErrorID = 5015)
        {
            if (value != null)
            {
                string totalName = Name.ToString().Replace("_", " ");
                // This is compared against the sum of all companies' totals, independent of the
                // company currently on the stack.
                object runningTotal = GetRunningTotal(Name, TotalClassification.Overall);
                decimal accumulated = 0;
                decimal expected = 0;

                if (runningTotal is int)
                    accumulated = (int)runningTotal;
                else
                    accumulated = (decimal)runningTotal;

                if (value is int)
                    expected = (int)value;
                else
                    expected = (decimal)value;

                if (accumulated != expected)
                    Errors.Add(new GALVADORError(string.Format("The specification failed to validate its total '{0}'.  The accumulated total {1} in the file was not equal to the total {2}.", totalName, accumulated.ToString("f2"), expected.ToString("f2")), GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), null, null, ErrorID));
            }

            return value;
        }

        /// <summary>
        /// Validates the text against a regular expression and returns the text
        /// </summary>
        [XmlExecutor.Method("Validates the string against a regular expression, value is used for the error message if there is no match.  The input text is returned no matter the result of the validation")]
        public string ValidateRegEx(string Text, string RegEx, string value, XmlExecutor.Severity Severity = default(XmlExecutor.Severity), int ErrorID = 5015)
        {
            // The pattern is case-insensitive and not anchored. Any match anywhere in the text
            // passes unless the pattern itself uses ^ and $.
            Regex regex = new Regex(RegEx, RegexOptions.IgnoreCase);
            // A null Text is tested as "", but the original null is still returned.
            string input = Text == null ? "" : Text;
            MatchCollection matches = regex.Matches(input);
            if (matches.Count <= 0)
            {
                // The field reported in the error is the last column read through Get, not
                // necessarily the one validated here.
                string field = LastGetValue;
                // The spec's Severity names the error's severity (FatalFileError by default).
                Errors.Add(new GALVADORError(value, GALVADORErrorType.DataMapping, (GALVADORErrorSeverity)Enum.Parse(typeof(GALVADORErrorSeverity), Severity.ToString()), GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), field, null, ErrorID));
            }

            return Text;
        }

        /// <summary>
        /// Validates a 1099-R distribution code (one code or a valid combination of two) and returns the value
        /// </summary>
        public string Validate1099RDistributionCode(string value)
        {
            string code = "";
            // Codes are compared in upper case and trimmed, so " 7b " is treated as "7B". The
            // original value is returned unchanged.
            if (!string.IsNullOrEmpty(value))
                code = value.ToUpper().Trim();

            if (code.Length > 0)
            {
                // Only the first two characters are checked against the combination table. The
                // first must be a key in the table.
                string firstCode = code.Substring(0, 1);
                if (!valid1099RDistributionCodesCombinations.ContainsKey(firstCode))
                {
                    Errors.Add(new GALVADORError("Invalid distribution code  See 1099-R instructions.", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), "DistributionCode"));
                    // An unknown first code stops here, so no combination or length errors are
                    // added for it.
                    return value;
                }

                // A and D are valid only as part of a two-code combination such as "7D", never on
                // their own.
                if (code.Length == 1 && (firstCode == "A" || firstCode == "D"))
                {
                    Errors.Add(new GALVADORError("Distribution Code A and D must be used in combination with another code.  They cannot be used alone.", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), "DistributionCode"));
                }
                else if (code.Length > 1)
                {
                    string secondCode = code.Substring(1, 1);
                    // The second code must appear in the list for the first code. For example,
                    // "7D" passes while "5D" fails because "5" allows no partner.
                    if (!valid1099RDistributionCodesCombinations[firstCode].Contains(secondCode))
                        Errors.Add(new GALVADORError("Distribution code is invalid  An invalid combination was used.", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), "DistributionCode"));

                    // A value longer than two characters can raise both the combination error and
                    // this length error.
                    if (code.Length > 2)
                        Errors.Add(new GALVADORError("A maximum of two distribution codes are allowed per 1099-R.  If more than two codes apply, you must file separate 1099-Rs", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), "DistributionCode"));
                }
            }

            return value;
        }
        #endregion
        #endregion

        #region 1098,1099,1042-S Functions (FF Specific)

        protected static Dictionary<String, String> _validCombinedReportingStates;

        //Dictionary mapping the String state of a 1099 State to its appropriate state FIPS code.
        protected static Dictionary<String, String> ValidCombinedReportingStates
        {
            get
            {
                // The table is static and shared by all creators. It is filled lazily on first use
                // and refilled only if it is found empty.
                if (_validCombinedReportingStates == null || _validCombinedReportingStates.Count == 0)
                {
                    _validCombinedReportingStates = new Dictionary<string, string>();
                    _validCombinedReportingStates.Add("AL", "01");
                    _validCombinedReportingStates.Add("GA", "13");
                    _validCombinedReportingStates.Add("MD", "24");
                    _validCombinedReportingStates.Add("NJ", "34");
                    _validCombinedReportingStates.Add("WI", "55");
                    _validCombinedReportingStates.Add("AZ", "04");
                    _validCombinedReportingStates.Add("HI", "15");
                    _validCombinedReportingStates.Add("MA", "25");
                    _validCombinedReportingStates.Add("NM", "35");
                    _validCombinedReportingStates.Add("VA", "51");
                    _validCombinedReportingStates.Add("AR", "05");
                    _validCombinedReportingStates.Add("ID", "16");
                    _validCombinedReportingStates.Add("MI", "26");
                    _validCombinedReportingStates.Add("NC", "37");
                    _validCombinedReportingStates.Add("CA", "06");
                    _validCombinedReportingStates.Add("IN", "18");
                    _validCombinedReportingStates.Add("MN", "27");
                    _validCombinedReportingStates.Add("ND", "38");
                    _validCombinedReportingStates.Add("CO", "07");
                    _validCombinedReportingStates.Add("IA", "19");
                    _validCombinedReportingStates.Add("MS", "28");
                    _validCombinedReportingStates.Add("OH", "39");
                    _validCombinedReportingStates.Add("CT", "08");
                    _validCombinedReportingStates.Add("KS", "20");
                    _validCombinedReportingStates.Add("MO", "29");
                    _validCombinedReportingStates.Add("SC", "45");
                    _validCombinedReportingStates.Add("DE", "10");
                    _validCombinedReportingStates.Add("LA", "22");
                    _validCombinedReportingStates.Add("MT", "30");
                    _validCombinedReportingStates.Add("UT", "49");
                    _validCombinedReportingStates.Add("DC", "11");
                    _validCombinedReportingStates.Add("ME", "23");
                    _validCombinedReportingStates.Add("NE", "31");
                    _validCombinedReportingStates.Add("VT", "50");
                }

                return _validCombinedReportingStates;
            }
        }


        /// <summary>
        /// Returns the distinct 1099 states for combined reporting.
        /// </summary>
        /// <param name="Type">1099 Type.</param>
        /// <returns>Iterates through a list of states adding them to process their relevant 1099 Form XML.</returns>
        #region ForEach1099State
        [XmlExecutor.LoopingMethod("Retrieves all of the valid Combined Federal State Program States that were reported for the current company, and type.", LoopingMethod.AvailableFieldType.EighteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099State(String Type)
        {
            IEnumerable<Dictionary<string, object>> enumerable;

            switch (Type)
            {
                case ("1099-MISC"):
                    enumerable = this.ForEach1099Misc(null);
                    break;
                case ("1099-DIV"):
                    enumerable = this.ForEach1099Div(null);
                    break;
                case ("1099-INT"):
                    enumerable = this.ForEach1099Int(null);
                    break;
                case ("1099-OID"):
                    enumerable = this.ForEach1099Oid(null);
                    break;
                case ("1099-PATR"):
                    enumerable = this.ForEach1099Patr(null);
                    break;
                case ("1099-B"):
                    enumerable = this.ForEach1099B(null);
                    break;
                case ("1099-K"):
                    enumerable = this.ForEach1099K(null);
                    break;
                case ("1099-R"):
                    enumerable = this.ForEach1099R(null);
                    break;
                // An unrecognized type yields no rows, so the loop returns nothing and
                // Count1099CombinedReportingStates returns 0.
                default:
                    enumerable = new List<Dictionary<string, object>>();
                    break;
            }

            var drCount = new List<string>();
            foreach (Dictionary<string, object> row in enumerable)
            {
                // Rows whose State is missing, null or not a string are skipped.
                if (row.ContainsKey("State") && row["State"] is String)
                {
                    string state = (string)(row["State"]);

                    // A state is included once, at its first qualifying row, and only when it is
                    // in the combined-reporting table. That row must also have positive state tax
                    // withheld or state income. Rows with both at zero or null do not count.
                    if (ValidCombinedReportingStates.Keys.Contains(state) && drCount.Contains(state) == false)
                    {
                        decimal stateTaxWithheld = 0;
                        decimal stateIncome = 0;
                        if (row.ContainsKey("StateTaxWithheld") && row["StateTaxWithheld"] != null)
                            stateTaxWithheld = (decimal)(row["StateTaxWithheld"]);

                        if (row.ContainsKey("StateIncome") && row["StateIncome"] != null)
                            stateIncome = (decimal)(row["StateIncome"]);

                        if (stateTaxWithheld > 0 || stateIncome > 0)
                            drCount.Add(state);
                    }
                }

            }

            // States are yielded in the order they were first found. FipsCode is the two-character
            // string code from the combined-reporting table.
            foreach (string state in drCount)
            {
                var ret = new Dictionary<string, object>();
                ret.Add("State", state);
                // The combined-reporting table uses its own string codes, separate from the
                // numeric StateFipsCodes table. Specs should read this field, not
                // GetStateFipsCode.
                ret.Add("FipsCode", EFileCreator.ValidCombinedReportingStates[state]);
                yield return ret;
            }
        }
        #endregion
        #endregion

        #region Common Loops
        /// <summary>
        /// Retrieves only the submitter company data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachSubmitter
        [XmlExecutor.LoopingMethod("Retrieves only the submitter company data provider for placement on the stack.",LoopingMethod.AvailableFieldType.FirstLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachSubmitter()
        {
            return dataProvider.Submitter;
        }
        #endregion

        /// <summary>
        /// Retrieves only the submitter company data provider for placement on the stack along with the associated state information for the state specified.
        /// </summary>
        /// <param name="State">The state.</param>
        /// <returns></returns>
        #region ForEachStateSubmitter
        [XmlExecutor.LoopingMethod("Retrieves only the submitter company data provider for placement on the stack along with the associated state information for the state specified.", LoopingMethod.AvailableFieldType.SecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachStateSubmitter(String State)
        {
            return dataProvider.SubmitterForState(State);
        }
        #endregion

        /// <summary>
        /// Retrieves only the submitter company data provider for placement on the stack along with the associated canadian information.
        /// </summary>
        /// <returns></returns>
        #region ForEachCanadaSubmitter
        [XmlExecutor.LoopingMethod("Retrieves only the submitter company data provider for placement on the stack along with the associated canadian information.", LoopingMethod.AvailableFieldType.CanadaLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCanadaSubmitter()
        {
            return dataProvider.SubmitterForCanada;
        }
        #endregion

        /// <summary>
        /// Retrieves only the submitter company data provider for placement on the stack along with the associated state and local information for the state and locality specified.
        /// </summary>
        /// <param name="State">The state.</param>
        /// <param name="LocalCode">The locality.</param>
        /// <returns></returns>
        #region ForEachLocalSubmitter
        [XmlExecutor.LoopingMethod("Retrieves only the submitter company data provider for placement on the stack along with the associated state and local information for the state and locality specified.", LoopingMethod.AvailableFieldType.ThirdLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalSubmitter(String State, String LocalCode)
        {
            return dataProvider.SubmitterForLocal(State, LocalCode);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachCompany
        [XmlExecutor.LoopingMethod("Retrieves all of the companies in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.FourthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCompany()
        {
            return dataProvider.Companies;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the canadian companies in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachCanadaCompany
        [XmlExecutor.LoopingMethod("Retrieves all of the canadian companies in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.FifthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCanadaCompany()
        {
            return dataProvider.CompaniesForCanada;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies with 941 data in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach941Company
        [XmlExecutor.LoopingMethod("Retrieves all of the companies with 941 data in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.FourthLoopingMethod)]
        public virtual IEnumerable<Dictionary<string, object>> ForEach941Company()
        {
            // Companies are selected by whether the column is present, not by its value. A company
            // with the column present but zero is still included.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
                if (company.ContainsKey("Total941Wages"))
                    yield return company;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies with 940 data in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach940Company
        [XmlExecutor.LoopingMethod("Retrieves all of the companies with 940 data in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.FourthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach940Company()
        {
            // 940 companies are those whose row carries a TotalPayments column.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
                if (company.ContainsKey("TotalPayments"))
                    yield return company;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies with 945 data in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach945Company
        [XmlExecutor.LoopingMethod("Retrieves all of the companies with 945 data in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.FourthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach945Company()
        {
            // 945 companies are those whose row carries a FederalIncomeTaxWithheldAmount column.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
                if (company.ContainsKey("FederalIncomeTaxWithheldAmount"))
                    yield return company;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 940 state credit reduction information for the current company for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach940StateCreditReduction
        [XmlExecutor.LoopingMethod("Retrieves all of the 940 state credit reduction information for the current company for placement on the stack.", LoopingMethod.AvailableFieldType.TwentiethLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach940StateCreditReduction()
        {
            return dataProvider.Company940StateCreditReductions(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 940 schedule R information for the current company for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach940Schedule R
        [XmlExecutor.LoopingMethod("Retrieves all of the 940 schedule R information for the current company for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyFirstLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach940ScheduleR()
        {
            return dataProvider.Company940ScheduleRs(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1094-C other ALE member information for the current company for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1094COtherALEMember
        [XmlExecutor.LoopingMethod("Retrieves all of the 940 schedule R information for the current company for placement on the stack.", LoopingMethod.AvailableFieldType.NineteethLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1094COtherALEMember()
        {
            return dataProvider.Company1094COtherALEMembers(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies in the data provider for placement on the stack along with the associated state information for the state specified.
        /// </summary>
        /// <param name="State">The state.</param>
        /// <returns></returns>
        #region ForEachStateCompany
        [XmlExecutor.LoopingMethod("Retrieves all of the companies in the data provider for placement on the stack along with the associated state information for the state specified.", LoopingMethod.AvailableFieldType.SixthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachStateCompany(String State)
        {
            return dataProvider.CompaniesForState(State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the companies in the data provider for placement on the stack along with the associated state and local information for the state and local code specified.
        /// </summary>
        /// <param name="State">The state.</param>
        /// <param name="LocalCode">The locality.</param>
        /// <returns></returns>
        #region ForEachLocalCompany
        [XmlExecutor.LoopingMethod("Retrieves all of the companies in the data provider for placement on the stack along with the associated state and local information for the state and local code specified.", LoopingMethod.AvailableFieldType.SeventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalCompany(String State, String LocalCode)
        {
            return dataProvider.CompaniesForLocal(State, LocalCode);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.EighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachEmployee()
        {
            return dataProvider.Employees(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the dependents of the current employee in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachDependent
        [XmlExecutor.LoopingMethod("Retrieves all of the employees in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.EighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachDependent()
        {
            return dataProvider.Dependents(GetString("CompanyID"), GetString("EmployeeID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with federal info in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachFederalEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with federal info in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.EighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachFederalEmployee()
        {
            return dataProvider.FederalEmployees(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with 1094C info in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1094CEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with 1094C info in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.NinthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1094CEmployee()
        {
            return LoopingMethodHelper.ForEach1094CEmployee(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the new hire employees in the data provider for that have hire/rehire dates that fall within the reporting dates.
        /// </summary>
        /// <returns></returns>
        #region ForEachNewHireEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the new hire employees in the data provider for that have hire/rehire dates that fall within the reporting dates.", LoopingMethod.AvailableFieldType.EighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachNewHireEmployee(DateTime StartDate, DateTime EndDate)
        {
            return LoopingMethodHelper.ForEachNewHireEmployee(dataProvider, GetString("CompanyID"), StartDate, EndDate);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state info in the state specified in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachStateEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state info in the state specified in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachStateEmployee(String State, String WorksiteID = null)
        {
            // A null or empty WorksiteID keeps every employee. Otherwise only rows whose
            // WorksiteID text equals it exactly are kept.
            foreach (Dictionary<string, object> data in dataProvider.EmployeesForState(GetString("CompanyID"), State))
                if (WorksiteID == null || WorksiteID == "" || (data.ContainsKey("WorksiteID") && data["WorksiteID"] != null && data["WorksiteID"].ToString() == WorksiteID))
                    yield return data;
        }
        #endregion

        /// <summary>
        /// Retrieves data for each state that an employee has info for in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachStateForEmployee
        [XmlExecutor.LoopingMethod("Retrieves data for each state that an employee has info for in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachStateForEmployee(String State)
        {
            return dataProvider.EmployeeForState(GetString("CompanyID"), GetString("EmployeeID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local info in the state and locality specified in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local info in the state and local reporting jurisdiction specified in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalEmployee(String State, String LocalCode, String MunicipalityCode, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalEmployee(dataProvider, GetString("CompanyID"), State, LocalCode, MunicipalityCode, WorksiteID);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local other info in the state and locality specified in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalOtherEmployee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local other info in the state and local reporting jurisdiction specified in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwelthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalOtherEmployee(String State, String LocalCode, String MunicipalityCode, String TaxType, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalOtherEmployee(dataProvider, GetString("CompanyID"), State, LocalCode, MunicipalityCode, TaxType, WorksiteID);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalCombinedPaAct32Employee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee(String LocalCode, String MunicipalityCode, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalCombinedPaAct32Employee(dataProvider, GetString("CompanyID"), LocalCode, MunicipalityCode, WorksiteID);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalCombinedPaAct32Employee2
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee2(String LocalCode, String MunicipalityCode, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalCombinedPaAct32Employee2(dataProvider, GetString("CompanyID"), LocalCode, MunicipalityCode, WorksiteID);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local other info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalOtherCombinedPaAct32Employee2
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local other info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).", LoopingMethod.AvailableFieldType.TwelthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee2(String LocalCode, String MunicipalityCode, String TaxType, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalOtherCombinedPaAct32Employee2(dataProvider, GetString("CompanyID"), LocalCode, MunicipalityCode, TaxType, WorksiteID);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the employees with state and local other info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalOtherCombinedPaAct32Employee
        [XmlExecutor.LoopingMethod("Retrieves all of the employees with state and local other info in PA (except Philadelphia because it is exempt from Act 32) in the data provider for placement on the stack (should be used for monthly combined PA Act 32 reports).", LoopingMethod.AvailableFieldType.TwelthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee(String LocalCode, String MunicipalityCode, String TaxType, String WorksiteID = null)
        {
            return LoopingMethodHelper.ForEachLocalOtherCombinedPaAct32Employee(dataProvider, GetString("CompanyID"), LocalCode, MunicipalityCode, TaxType, WorksiteID);
        }
        #endregion


        /// <summary>
        /// Retrieves data for each NY Unemployment-Withholding filing.  This is special because itneeds to accomodate Locals in NY but only return on record the state with the sum of the local columnsin that single record.
        /// </summary>
        /// <returns></returns>
        #region ForEachSpecialForNyUnemploymentWithholding
        [XmlExecutor.LoopingMethod("Retrieves data for each NY Unemployment-Withholding filing.  This is special because itneeds to accomodate Locals in NY but only return on record the state with the sum of the local columnsin that single record.", LoopingMethod.AvailableFieldType.TenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachSpecialForNyUnemploymentWithholding()
        {
            return LoopingMethodHelper.ForEachSpecialForNyUnemploymentWithholding(dataProvider, GetString("CompanyID"));           
        }
        #endregion

        /// <summary>
        /// Retrieves data for each employee for an Annual State Withholding filing that includes local rows.  This is special because it needs to accomodate multiple locals in the state, as well as locals the state when there is no state withholding information (due to reciprocity.
        /// </summary>
        /// <returns></returns>
        #region ForEachSpecialStateAnnualWithholdingWithLocalInfo
        [XmlExecutor.LoopingMethod("Retrieves data for each employee for an Annual State Withholding filing that includes local rows.  This is special because it needs to accomodate multiple locals in the state, as well as locals the state when there is no state withholding information (due to reciprocity.", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachSpecialStateAnnualWithholdingWithLocalInfo(String State, String LocalCode = null)
        {
            return LoopingMethodHelper.ForEachSpecialStateAnnualWithholdingWithLocalInfo(dataProvider, GetString("CompanyID"), State, LocalCode);
        }
        #endregion

        /// <summary>
        /// Returns data needed to proper fill OH-Cincinatti spec.  This efile needs OH and KY locals with a special code for each local.
        /// </summary>
        /// <returns></returns>
        #region SpecialCincinnatiAnnualWithholdingWithLocalInfo
        [XmlExecutor.LoopingMethod("Returns data needed to proper fill OH-Cincinatti spec.  This efile needs OH and KY locals with a special code for each local.", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachSpecialCincinnatiAnnualWithholdingWithLocalInfo()
        {
            return LoopingMethodHelper.ForEachSpecialCincinnatiAnnualWithholdingWithLocalInfo(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Returns data needed to proper fill KY-KentonCountyCollection spec.  This efile needs all city codes for jurisdictions that report to Kenton County Collection.
        /// </summary>
        /// <returns></returns>
        #region SpecialKentonCountyWithholdingWithLocalInfo
        [XmlExecutor.LoopingMethod("Returns data needed to proper fill KY-KentonCountyCollection spec.  This efile needs all city codes for jurisdictions that report to Kenton County Collection.", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachSpecialKentonCountyWithholdingWithLocalInfo()
        {
            return LoopingMethodHelper.ForEachSpecialKentonCountyWithholdingWithLocalInfo(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves data for each local that an employee has info for in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachLocalForEmployee
        [XmlExecutor.LoopingMethod("Retrieves data for each local that an employee has info for in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.EleventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachLocalForEmployee(String State, String LocalCode, String MunicipalityCode)
        {
            return dataProvider.EmployeeForLocal(GetString("CompanyID"), GetString("EmployeeID"), State, LocalCode, MunicipalityCode);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Tax Liabilities in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachTaxLiability
        [XmlExecutor.LoopingMethod("Retrieves all of the Tax Liabilities in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.SixteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachTaxLiability(String Jurisdiction, String Type)
        {
            return dataProvider.Liabilities(GetString("CompanyID"), Jurisdiction, Type, null);
        }
        #endregion



        /// <summary>
        /// Retrieves all of the Tax Liabilities and the payment history amount made for that same liability date.
        /// </summary>
        /// <returns></returns>
        #region ForEachTaxLiabilityOrPaymentHistory
        [XmlExecutor.LoopingMethod("Retrieves all of the Tax Liabilities and the payment history amount made for that same liability date.", LoopingMethod.AvailableFieldType.SixteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachTaxLiabilityOrPaymentHistory(String Jurisdiction, String Type, String SubType)
        {
            // Rows are keyed by date, jurisdiction, type and subtype. Dictionary.Add throws if two
            // liability rows share a key, or if a payment row with no liability reuses a key
            // already added by an earlier payment.
            Dictionary<LiabilityKey, Dictionary<string, object>> rts = new Dictionary<LiabilityKey, Dictionary<string, object>>();
            foreach (Dictionary<string, object> row in dataProvider.Liabilities(GetString("CompanyID"), Jurisdiction, Type, SubType))
            {
                // Only liabilities above zero get a row. Zero or negative liabilities can still
                // appear through the payment pass below.
                if (row.GetDecimal("LiabilityAmount") > 0)
                {
                    DateTime liabilityDate = (DateTime)row["LiabilityDate"];
                    // Jurisdiction is read from the column named exactly "Jursidiction", for both
                    // liabilities and payments. The key must use the same column in both passes to
                    // line up.
                    String jurisdiction = row.GetString("Jursidiction");
                    String type = row.GetString("Type");
                    String subType = row.GetString("SubType");

                    Decimal paymentAmount = 0;
                    DateTime? liabilityPaidThroughDate = null;
                    DateTime? paymentDate = null;

                    // Add puts the payment columns onto the provider's own row object. This fails
                    // if the row already carries any of these columns.
                    row.Add("PaymentAmount", paymentAmount);
                    row.Add("LiabilityPaidThroughDate", liabilityPaidThroughDate);
                    row.Add("PaymentDate", paymentDate);

                    LiabilityKey key = new LiabilityKey()
                    {
                        LiabilityDate = liabilityDate,
                        Jurisdiction = jurisdiction,
                        Type = type,
                        SubType = subType,
                    };

                    rts.Add(key, row);
                }
            }


            foreach (Dictionary<string, object> row in dataProvider.PaymentHistories(GetString("CompanyID"), Jurisdiction, Type, SubType))
            {
                Decimal paymentAmount = row.GetDecimal("PaymentAmount");
                // Payments of zero or less are skipped entirely.
                if (paymentAmount > 0)
                {
                    // The payment is matched to the liability whose date equals its
                    // LiabilityPaidThroughDate, not its PaymentDate.
                    DateTime liabilityPaidThroughDate = (DateTime)row["LiabilityPaidThroughDate"];
                    DateTime paymentDate = (DateTime)row["PaymentDate"];

                    String jurisdiction = row.GetString("Jursidiction");
                    String type = row.GetString("Type");
                    String subType = row.GetString("SubType");

                    LiabilityKey key = new LiabilityKey()
                    {
                        LiabilityDate = liabilityPaidThroughDate,  //lining it up with the matching liability date
                        Jurisdiction = jurisdiction,
                        Type = type,
                        SubType = subType,
                    };

                    if (rts.ContainsKey(key))
                    {
                        //found a matching liability row, so fill in the payment information
                        Dictionary<string, object> liabilityRow = rts[key];
                        // When several payments share one paid-through date, each later one
                        // overwrites the previous, so only the last payment is kept.
                        liabilityRow["PaymentAmount"] = paymentAmount;
                        liabilityRow["LiabilityPaidThroughDate"] = liabilityPaidThroughDate;
                        liabilityRow["PaymentDate"] = paymentDate;
                    }
                    else
                    {
                        //no matching liability row, so quick add the current row and fill in empty information in liability amount and date columns

                        Decimal liabilityAmount = 0;
                        Decimal subjectWages = 0;
                        DateTime? liabilityDate = null;

                        // The payment-only row gets zero liability and wages, and a null date, so
                        // the spec sees the same columns as on liability rows.
                        row["LiabilityAmount"] = liabilityAmount;
                        row["SubjectWages"] = subjectWages;
                        row["LiabilityDate"] = liabilityDate;

                        rts.Add(key, row);
                    }
                }
            }

            // The rows are returned in dictionary enumeration order, not sorted by date.
            return rts.Values;
        }
        #endregion

        /// <summary>
        /// Retrieves all of the previous payments made in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachPaymentHistory
        [XmlExecutor.LoopingMethod("Retrieves all of the previous payments made in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.SixteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachPaymentHistory(String Jurisdiction, String Type, String SubType)
        {
            return dataProvider.PaymentHistories(GetString("CompanyID"), Jurisdiction, Type, SubType);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Tax Liabilities for the US Withholding in the Month of the quarter.
        /// </summary>
        #region ForEachMonthly941TaxLiability
        [XmlExecutor.LoopingMethod("Retrieves all of the Tax Liabilities for the US Withholding in the Month of the quarter.", LoopingMethod.AvailableFieldType.SixteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachMonthly941TaxLiability(int Month)
        {
            // Month is the month within the quarter and is measured back from the reporting month.
            // With a reporting date in June, Month 1 gives June + (1 - 3) = April 1 through April
            // 30.
            DateTime dt = GetReportingDate();
            int monthInQuarter = Month - 3; //i.e. -2, -1, 0
            DateTime monthBegin = new DateTime(dt.Year, dt.Month, 1).AddMonths(monthInQuarter); //first day of the month requested
            DateTime monthEnd = monthBegin.AddMonths(1).AddDays(-1.0); //last day of the month requested

            //a pay period CAN span 2 months, so each employee will have 2 result rows when they worked between the two months
            //we don't want that when summing for a monthly liability, so this function will pull the data and sum the liability for each day so that the engine sees single total rows

            var l = new List<Dictionary<string,object>>();

            // Merging only combines rows that arrive next to each other with the same
            // LiabilityDate. It therefore depends on the provider returning rows ordered by date.
            var last = DateTime.MinValue;
            var last_row = new Dictionary<string, object>();
           
            foreach (var row in dataProvider.LiabilitiesBetweenDates(GetString("CompanyID"), "US", "Withholding", null, monthBegin, monthEnd))
            {
                // Rows missing a date or an amount, or holding null in either, are skipped and do
                // not break a run of equal dates.
                if (row.ContainsKey("LiabilityDate") && row.ContainsKey("LiabilityAmount") && row["LiabilityDate"] != null && row["LiabilityAmount"] != null)
                {
                    // Rows with an equal date have their amount added onto the first row of that
                    // date. That row is the provider's own dictionary, so it is modified in place.
                    if (last == (DateTime)row["LiabilityDate"])
                    {
                        last_row["LiabilityAmount"] = (decimal)last_row["LiabilityAmount"] + (decimal)row["LiabilityAmount"];
                    }
                    else
                    {
                        last_row = row;
                        l.Add(last_row);
                    }

                    last = (DateTime)row["LiabilityDate"];
                }
            }

            return l;
        }
        #endregion


        /// <summary>
        /// Retrieves all of the Tax Liabilities for the Month of the quarter.
        /// </summary>
        /// <returns></returns>
        #region ForEachTaxLiabilityForMonthInQuarter
        [XmlExecutor.LoopingMethod("Retrieves all of the Tax Liabilities for the Month of the quarter.")]
        public IEnumerable<Dictionary<string, object>> ForEachTaxLiabilityForMonthInQuarter(int Month, String Jurisdiction, String Type, String SubType)
        {
            DateTime dt = GetReportingDate();
            int monthInQuarter = Month - 3; //i.e. -2, -1, 0
            DateTime monthBegin = new DateTime(dt.Year, dt.Month, 1).AddMonths(monthInQuarter); //first day of the month requested
            DateTime monthEnd = monthBegin.AddMonths(1).AddDays(-1.0); //last day of the month requested

            return dataProvider.LiabilitiesBetweenDates(GetString("CompanyID"), Jurisdiction, Type, SubType, monthBegin, monthEnd);
        }

        #endregion

        /// <summary>
        /// Retrieves all of the Vendor information for the current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachVendor
        [XmlExecutor.LoopingMethod("Retrieves all of the Vendor information for the current company on the data stack.", LoopingMethod.AvailableFieldType.EighteenthLoopingMethod)]
        public IEnumerable<Dictionary<string,object>> ForEachVendor()
        {
            return dataProvider.Vendors(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099Misc Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099Misc
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099Misc Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentythirdLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099Misc(String State)
        {
            return LoopingMethodHelper.ForEach1099Misc(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099Div Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099Div
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099Div Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyfourthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099Div(String State)
        {
            return LoopingMethodHelper.ForEach1099Div(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099Int Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099Int
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099Int Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyfifthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099Int(String State)
        {
            return LoopingMethodHelper.ForEach1099Int(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099Oid Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099Oid
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099Oid Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentysixthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099Oid(String State)
        {
            return LoopingMethodHelper.ForEach1099Oid(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099Patr Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099Patr
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099Patr Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyseventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099Patr(String State)
        {
            return LoopingMethodHelper.ForEach1099Patr(dataProvider, GetString("CompanyID"), State);
        }
        #endregion


        /// <summary>
        /// Retrieves all of the 1099B Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099B
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099B Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyeighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099B(String State)
        {
            return LoopingMethodHelper.ForEach1099B(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099R Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099R
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099R Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.TwentyninthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099R(String State)
        {
            return LoopingMethodHelper.ForEach1099R(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099S Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099S
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099S Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099S()
        {
            return LoopingMethodHelper.ForEach1099S(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099C Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099C
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099C Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyfirstLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099C()
        {
            return LoopingMethodHelper.ForEach1099C(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1099K Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1099K
        [XmlExecutor.LoopingMethod("Retrieves all of the 1099K Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtysecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1099K(String State)
        {
            return LoopingMethodHelper.ForEach1099K(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1098 Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1098
        [XmlExecutor.LoopingMethod("Retrieves all of the 1098C Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtythirdLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1098()
        {
            return LoopingMethodHelper.ForEach1098(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1098C Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1098C
        [XmlExecutor.LoopingMethod("Retrieves all of the 1098C Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyfourthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1098C()
        {
            return LoopingMethodHelper.ForEach1098C(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1098E Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1098E
        [XmlExecutor.LoopingMethod("Retrieves all of the 1098E Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyfifthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1098E()
        {
            return LoopingMethodHelper.ForEach1098E(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1098T Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1098T
        [XmlExecutor.LoopingMethod("Retrieves all of the 1098T Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtysixthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1098T()
        {
            return LoopingMethodHelper.ForEach1098T(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the W2G Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachW2G
        [XmlExecutor.LoopingMethod("Retrieves all of the W2G Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyseventhLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachW2G(String State)
        {
            return LoopingMethodHelper.ForEachW2G(dataProvider, GetString("CompanyID"), State);
        }
        #endregion

        /// <summary>
        /// Retrieves all of the 1042S Forms in the data provider for placement on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEach1042S
        [XmlExecutor.LoopingMethod("Retrieves all of the 1042S Forms in the data provider for placement on the stack.", LoopingMethod.AvailableFieldType.ThirtyeighthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEach1042S()
        {
            return LoopingMethodHelper.ForEach1042S(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Canadian T4 information for the current company on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachCanadaT4
        [XmlExecutor.LoopingMethod("Retrieves all of the Canadian T4 information for the current company on the stack.", LoopingMethod.AvailableFieldType.ThirteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCanadaT4()
        {
            return LoopingMethodHelper.ForEachCanadaT4(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Canadian T4A information for the current company on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachCanadaT4A
        [XmlExecutor.LoopingMethod("Retrieves all of the Canadian T4A information for the current company on the stack.", LoopingMethod.AvailableFieldType.FourteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCanadaT4A()
        {
            return LoopingMethodHelper.ForEachCanadaT4A(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Canadian T5 information for the current company on the stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachCanadaT5
        [XmlExecutor.LoopingMethod("Retrieves all of the Canadian T5 information for the current company on the stack.", LoopingMethod.AvailableFieldType.FifteenthLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachCanadaT5()
        {
            return LoopingMethodHelper.ForEachCanadaT5(dataProvider, GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Worksite information for the current company on the data stack.
        /// </summary>
        /// <returns></returns>
        #region ForEachWorksite
        [XmlExecutor.LoopingMethod("Retrieves all of the Worksite information for the current company on the data stack.", LoopingMethod.AvailableFieldType.TwentiethSecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachWorksite()
        {
            return dataProvider.Worksites(GetString("CompanyID"));
        }
        #endregion

        /// <summary>
        /// Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns
        /// </summary>
        /// <returns></returns>
        #region ForEachPAAct32Worksite
        [XmlExecutor.LoopingMethod("Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns", LoopingMethod.AvailableFieldType.TwentiethSecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite(String NumericEmployeeColumnToCheckFor1, String NumericEmployeeColumnToCheckFor2, String OnlyIncludeWorksitesWithLocalCode)
        {
            return LoopingMethodHelper.ForEachPAAct32Worksite(dataProvider, GetString("CompanyID"), NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode);

        }
        #endregion

        /// <summary>
        /// Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns
        /// </summary>
        /// <returns></returns>
        #region ForEachPAAct32Worksite2
        [XmlExecutor.LoopingMethod("Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns", LoopingMethod.AvailableFieldType.TwentiethSecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite2(String NumericEmployeeColumnToCheckFor1, String NumericEmployeeColumnToCheckFor2, String OnlyIncludeWorksitesWithLocalCode)
        {
            return LoopingMethodHelper.ForEachPAAct32Worksite2(dataProvider, GetString("CompanyID"), NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode);

        }
        #endregion

        /// <summary>
        /// Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns
        /// </summary>
        /// <returns></returns>
        #region ForEachPALSTWorksite
        [XmlExecutor.LoopingMethod("Retrieves all of the Worksite information for the current company on the data stack only if the workspace has employees with positive values in the specified columns", LoopingMethod.AvailableFieldType.TwentiethSecondLoopingMethod)]
        public IEnumerable<Dictionary<string, object>> ForEachPALSTWorksite(String NumericEmployeeColumnToCheckFor1, String NumericEmployeeColumnToCheckFor2, String OnlyIncludeWorksitesWithLocalCode, String OnlyIncludeWorksitesWithTaxType)
        {
            return LoopingMethodHelper.ForEachPALSTWorksite(dataProvider, GetString("CompanyID"), NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode, OnlyIncludeWorksitesWithTaxType);

        }
        #endregion
        #endregion
        #endregion

        #region County Code Mappings

        /// <summary>
        /// Formats the IN State Suta ID into the expected layout
        /// </summary>
        /// <param name="value">IN State Suta ID</param>
        /// <param name="LocationNumber">Optional Three Digit number to be appended to StateId. Defaults to 000</param>
        /// <returns></returns>
        [XmlExecutor.Jurisdiction("US-IN")]
        [XmlExecutor.Method("Formats the State Suta ID of IN properly (its difficult to do).")]
        public string FormatINSutaID(string value, string LocationNumber = "000")
        {
            // A null value throws here, because Trim is called before any check.
            value = value.Trim();

            // An empty location number falls back to "000", the same as the default.
            if (string.IsNullOrEmpty(LocationNumber))
                LocationNumber = "000";

            // A 6-character ID gets two spaces and the location number, for example "123456"
            // becomes "123456  000". A 7-character ID such as "123456A" gets one space and becomes
            // "123456A 000".
            if (value.Length == 6)//Indiana numbers cut 2 spaces sometimes, and we should add them here
                value = value + "  " + LocationNumber;

            if (value.Length == 7)//Indiana numbers cut 1 spaces sometimes, and we should add them here
                value = value + " " + LocationNumber;

            // The pattern is not anchored, so a longer value that contains a valid ID still
            // passes. The value is returned even when the error is added.
            Regex INPattern = new Regex(@"\d{6}([a-zA-Z]|\s)\s\d{3}");
            if (INPattern.IsMatch(value) == false)
            {
                this.Errors.Add(new GALVADORError("Failed attempting to format the IN Suta ID " + value + ".  The format must be 6 digits (000000), 6 digits and a letter (000000A), or 6 digits then a letter or space then another space then three more digits.", GALVADORErrorType.DataMapping, GALVADORErrorSeverity.FatalFileError, GetString("CompanyID"), null, GetFriendlyCompanyName(), "StateSutaID"));
            }


            return value;
        }
        #endregion

        //Helper method to remove suffix values from string
        [XmlExecutor.Method("Removes the following suffix values (PR, MD, III, JR, SR, DVM, LPN) from the end of the string (likely a Last Name).")]
        public string RemoveNameSuffix(string value)
        {
            if (value == null)
                return value;

            List<String> suffixes = new List<string>() { "PR", "Pr", "pr", "MD", "Md", "md", "III", "iii", "JR", "Jr", "jr", "JR.", "Jr.", "jr.", "SR", "Sr", "sr", "SR.", "Sr.", "sr.", "DVM", "Dvm", "dvmr", "LPN", "Lpn", "lpn" };

            value = value.TrimEnd();

            bool anyRemoved = true;
            // Removal repeats until no suffix matches, so stacked suffixes all go. For example,
            // "SMITH JR III" becomes "SMITH".
            while (anyRemoved) //loop while anything is removed
            {
                anyRemoved = false;

                foreach (String suffix in suffixes)
                {
                    // Matching is on the raw string end with no word boundary, so a name that
                    // merely ends in these letters is shortened too. Listed variants are
                    // case-specific, so mixed forms not in the list stay.
                    if (value.EndsWith(suffix))
                    {
                        // Trailing spaces are trimmed after each removal so the next suffix can
                        // match at the new end.
                        value = value.Substring(0, value.Length - suffix.Length).TrimEnd();
                        anyRemoved = true;
                    }
                }
            }
            return value;
        }
    }
}
