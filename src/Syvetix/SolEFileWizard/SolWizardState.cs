/*
 * Holds the options the e-file wizard collects, stores them per company as name/value rows in
 * gsOptions, and derives the reporting date and report selection from them. The constructor sets
 * defaults through InitState, LoadDefaultsFromDB overwrites them from the rows matching CompanyID,
 * and SaveOptionsToDb deletes those rows and writes the current values back. Booleans are stored
 * as the strings "1" and "0" through ConvertBool and GetBool, so both sides must keep that
 * encoding. Every database call goes through the ConnectionString property, which is built from
 * the login fields on first read and then cached, so those fields must be set before any query
 * runs. Get1099Totals summarizes the rows in the GS1099 table, and BankInfo is a read-only record
 * for the 401k bank.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using Syvetix.Registration;
using Syvetix.GSUtils;
using Syvetix.WizardControl;

namespace Syvetix.SolEFileWizard
{
	public class SolWizardState : WizardState
	{
        public const string WebKey = "YOUR_WEB_KEY";

		Registration.RegistrationInfo ri;
		public int FormsetToReplace;
        public int FormsetToAppend;
		public int ImportID;
		bool useForms;
        /// <summary>
        /// Created empty in the constructor; InitState does not touch it.
        /// </summary>
        public Hashtable PickFilingHash;
        public bool eFilerStarted;
		

		public RegistrationInfo RegistrationInfo
		{
			get { return ri; }
			set { ri = value; }
		}
		public bool UseForms
		{
			get { return useForms; }
			set { useForms = value; }
		}

		string companyName;
		FilingTypes filingType;
		/// <summary>
		/// Null means not yet read; the DefaultCompanyID getter fills it from GLSetup on first use,
		/// and InitState sets it back to null to force a new read.
		/// </summary>
		string defaultCompanyID = null;
		/// <summary>
		/// Cache for ConnectionString; null or empty makes the getter rebuild it from the login
		/// fields.
		/// </summary>
		string connectionString;

		/// <summary>
		/// Used as the Data Source (server) of the connection string, while Catalog supplies the
		/// Database part.
		/// </summary>
		public string Database;
		public string Username;
		public string Password;
		public string Catalog;
		public string CompanyID;

		public bool ReportFedW2;
		public bool ReportStateW2;
		public bool ReportYearlyLocalW2;
		public bool Report940;
		public bool Report1099;
        public bool FUTATaxAllIncrease;

        public bool ReportSUTA;
        public bool ReportQuarterlyLocalW2;
        public bool ReportQuarterly941;
        public bool ReportSSNV;
        public bool Report401k;
        public bool ReportNewHire;
		public bool ADPFiling;

		/// <summary>
		/// Set to -1 by InitState until a year is chosen or loaded; ReportingDate appends it to the
		/// month and day it builds.
		/// </summary>
		public int ReportingYear;
		public string SSAPin;

		public string Ten99TCCNumber;
		public bool Ten99IncludeUnderThreshhold;
		public string Ten99Source;
		public string Ten99DefaultType;
		public bool Ten99RemapDefaultBoxes;
		public string Ten99DefaultTINType;
        public bool Ten99TryRegistrationNumberForTIN;
    	public bool Ten99MapVendorClasses;
		public bool Ten99ExcludeUnmapped;
		public string Ten99AddressSource;

		/// <summary>
		/// Quarter number 1 to 4 when set, and -1 after InitState; ReportingDate multiplies it by 3
		/// to get the quarter's last month.
		/// </summary>
		public int ReportingQuarter;
		/// <summary>
		/// Not stored in gsOptions; LoadDefaultsFromDB sets it to true when RecalculatePayPeriods
		/// or IncludeNonWage is loaded as true.
		/// </summary>
		public bool AdvancedSUTA;
		public bool RecalculatePayPeriods;
		public bool IncludeNonWage;
		public bool IncludePensionInSUTA;
        public bool SemiWeeklyDepositor;
		public bool NonProfitSutaFiling;
		public string CASDICode;
		/// <summary>
		/// Both start at DateTime.MinValue; EndingDate becomes the ReportingDate for a DateRange
		/// filing.
		/// </summary>
		public DateTime BeginningDate;
		public DateTime EndingDate;

        public string SSNVRequesterID;
        public bool SSNVReportAllEmps;
        public bool SSNVReportInactive;
        public string Four01KPlanNumber;
        /// <summary>
        /// Only its Jurisdiction is saved, under the name "Four01kBank"; a null bank is saved as an
        /// empty string.
        /// </summary>
        public BankInfo Bank401k;
        public bool Four01kUseDeds;

		public string ExportXMLPath;

		public string CompanyName
		{
			// Null is read as empty and surrounding spaces are removed, so callers never get null.
			get { return (companyName ?? "").Trim(); }
			set { companyName = value; }
		}

		public FilingTypes FilingType
		{
			get { return filingType; }
			set { filingType = value; }
		}

		/// <summary>
		/// Returns an empty string when CompanyID is the default company, compared
		/// case-insensitively after trimming, and otherwise the trimmed CompanyID; for example, a
		/// default of "ABC" and a CompanyID of " abc " gives "". Reading it can run the GLSetup
		/// query through DefaultCompanyID, and it needs CompanyID to be non-null.
		/// </summary>
		public string WorkingCompanyID
		{
			get
			{
				if(this.DefaultCompanyID.ToUpper().Trim() == CompanyID.ToUpper().Trim())
				{
					return "";
				}
				else
				{
					return CompanyID.Trim();
				}
			}
		}

		/// <summary>
		/// Loads lazily, so the first read opens a connection with ConnectionString and later reads
		/// use the cached value.
		/// </summary>
		public string DefaultCompanyID
		{
			get 
			{
				if(defaultCompanyID == null)
				{
					SetDefaultCompanyID();
				}
				return defaultCompanyID; 
			}
		}

		/// <summary>
		/// Because the string is cached, changing Database, Catalog, Username or Password after the
		/// first read has no effect until InitState clears the cache. Integrated Security=no makes
		/// the connection use the SQL login given in User Id and Password.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				if(connectionString == null || connectionString == "")
				{
					connectionString = 
						string.Format("Data Source={0};Integrated Security=no;Database={1};User Id={2};Password={3};", Database, Catalog, Username, Password);
				}
				return connectionString; 
			}
		}
		
		/// <summary>
		/// Yearly filings end on 12/31 of ReportingYear. Quarterly filings use month = quarter × 3,
		/// with day 30 for quarters 2 and 3 (June, September) and day 31 for quarters 1 and 4
		/// (March, December); for example, quarter 3 builds "9/30/" followed by the year. DateRange
		/// returns EndingDate.
		/// </summary>
		public DateTime ReportingDate
		{
			get
			{
				switch (filingType)
				{
					case FilingTypes.Yearly:
						return DateTime.Parse("12/31/" + this.ReportingYear);
					case FilingTypes.Quarterly:
						string date = (this.ReportingQuarter*3).ToString();
						if (this.ReportingQuarter == 2 || this.ReportingQuarter == 3)
						{
							date += "/30/";
						}
						else
						{
							date += "/31/";
						}
						date += this.ReportingYear.ToString();
						return DateTime.Parse(date);
					case FilingTypes.DateRange:
						return this.EndingDate;
					default:
						// Reached for any filing type other than the three handled above.
						throw new Exception("No filing period was selected");
				}
			}
		}
		/// <summary>
		/// PickFilingHash is created here rather than in InitState, so resetting the other fields
		/// does not clear it.
		/// </summary>
		public SolWizardState()
		{
            PickFilingHash = new Hashtable();
			this.InitState();
		}

		/// <summary>
		/// Most report flags start false, while SemiWeeklyDepositor and FUTATaxAllIncrease start
		/// true; -1 marks a year or quarter as unset. Clearing both caches makes the next database
		/// access rebuild the connection string and look up the default company again.
		/// </summary>
		private void InitState()
		{
			ReportFedW2 = false;
			ReportStateW2 = false;
			ReportYearlyLocalW2 = false;
			Report940 = false;
			Report1099 = false;
            ReportSUTA = false;
            ReportQuarterlyLocalW2 = false;
            ReportSSNV = false;
            Report401k = false;
            ReportNewHire = false;
			
			ReportingYear = -1;
			SSAPin = string.Empty;

			ReportingQuarter = -1;
			AdvancedSUTA = false;
			RecalculatePayPeriods = false;
			IncludeNonWage = false;
            IncludePensionInSUTA = false;
            NonProfitSutaFiling = false;
            SemiWeeklyDepositor = true;
			
			BeginningDate = DateTime.MinValue;
			EndingDate = DateTime.MinValue;

			SSNVRequesterID = string.Empty;
            SSNVReportAllEmps = false;
            SSNVReportInactive = false;
            Four01KPlanNumber = string.Empty;
            Bank401k = null;
            Four01kUseDeds = false;

            FUTATaxAllIncrease = true;

			connectionString = null;
			defaultCompanyID = null;

			ExportXMLPath = null;

			ADPFiling = false;
		}

		/// <summary>
		/// Reads every gsOptions row for CompanyID into a hashtable keyed by option name, then
		/// assigns the fields in order. If no rows match, the fields keep their current values.
		/// </summary>
		public void LoadDefaultsFromDB()
		{
			using(SqlConnection conn = SqlUtils.GetNewConnection(ConnectionString))
			{
				using(SqlCommand cmd = conn.CreateCommand())
				{
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "SELECT Name, ValueData FROM gsOptions WHERE CompanyID=@CompanyID";
					cmd.Parameters.AddWithValue("@CompanyID", CompanyID);
					using(SqlDataReader reader = cmd.ExecuteReader())
					{
						Hashtable outputHash = new Hashtable();
						while(reader.Read())
						{
							try
							{
                                // A second row with the same name makes Hashtable.Add throw; the
                                // error is logged and the first value is kept.
                                outputHash.Add(reader[0].ToString(), reader[1].ToString());
							}
							catch (Exception ex)
							{
								Logger.WriteToLog("Error adding value from gsoptions to hash", ex);
							}
						}
						if (outputHash.Count == 0)
							return;
						// Keys read without a null check throw on ToString when missing; this
						// catch ends the loading at that point, so fields assigned before the
						// missing key keep their new values and later fields keep their old ones.
						try
						{
							ReportFedW2 = GetBool(outputHash["ReportFedW2"].ToString());
							ReportStateW2 = GetBool(outputHash["ReportStateW2"].ToString());
							ReportYearlyLocalW2 = GetBool(outputHash["ReportYearlyLocalW2"].ToString());
							// A missing Report1099 key reads as false, whereas a missing
							// SemiWeeklyDepositor key reads as true, which matches the InitState
							// default.
							Report1099 = outputHash["Report1099"] != null && GetBool(outputHash["Report1099"].ToString());
                            SemiWeeklyDepositor = outputHash["SemiWeeklyDepositor"] == null || GetBool(outputHash["SemiWeeklyDepositor"].ToString());

							ReportSUTA = GetBool(outputHash["ReportSUTA"].ToString());
							ReportQuarterlyLocalW2 = GetBool(outputHash["ReportQuarterlyLocalW2"].ToString());
							ReportSSNV = GetBool(outputHash["ReportSSNV"].ToString());
							// The option is stored under the name "ADP", the same name
							// SaveOptionsToDb writes.
							ADPFiling = outputHash["ADP"] != null && GetBool(outputHash["ADP"].ToString());
							Report401k = GetBool(outputHash["Report401k"].ToString());
							ReportNewHire = GetBool(outputHash["ReportNewHire"].ToString());
							FUTATaxAllIncrease = GetBool(outputHash["FUTATaxAllIncrease"].ToString());

							ReportingYear = int.Parse(outputHash ["ReportingYear"].ToString());
							SSAPin = outputHash ["SSAPin"].ToString();
						
							ReportingQuarter = int.Parse(outputHash["ReportingQuarter"].ToString());
							// The inner try lets a missing CASDICode be logged without stopping
							// the fields that follow.
							try
							{
                                CASDICode = outputHash["CASDICode"].ToString();
							}
							catch (Exception ex)
							{
								Logger.WriteToLog("Error while loading CASDICode", ex);
							}
							RecalculatePayPeriods = GetBool(outputHash["RecalculatePayPeriods"].ToString());
							IncludeNonWage = GetBool(outputHash["IncludeNonWage"].ToString());
							IncludePensionInSUTA = GetBool(outputHash["IncludePensionInSUTA"].ToString());
							NonProfitSutaFiling = GetBool(outputHash["NonProfitSutaFiling"].ToString());
							if(RecalculatePayPeriods || IncludeNonWage)
							{
								AdvancedSUTA = true;
							}

							// Dates are read back from the short-date strings that SaveOptionsToDb
							// writes.
							BeginningDate = DateTime.Parse(outputHash["BeginningDate"].ToString());
							EndingDate = DateTime.Parse(outputHash["EndingDate"].ToString());

							SSNVRequesterID = outputHash["SSNVRequesterID"].ToString();
							SSNVReportAllEmps = GetBool(outputHash["SSNVReportAllEmps"].ToString());
							SSNVReportInactive = GetBool(outputHash["SSNVReportInactive"].ToString());

							Four01KPlanNumber = outputHash["Four01KPlanNumber"].ToString();
							Four01kUseDeds = GetBool(outputHash ["Four01kUseDeds"].ToString());


							// The 1099 options are all optional: missing keys give "", false,
							// "MISC" for the default type, or "Main" for the address source, the
							// same fallbacks SaveOptionsToDb uses for null values.
							Ten99TCCNumber = outputHash["Ten99TCCNumber"] == null?"":outputHash["Ten99TCCNumber"].ToString();
							Ten99IncludeUnderThreshhold = outputHash["Ten99IncludeUnderThreshhold"] != null && GetBool(outputHash["Ten99IncludeUnderThreshhold"].ToString());
							Ten99Source = outputHash["Ten99Source"] == null?"":outputHash["Ten99Source"].ToString();
							Ten99DefaultType = outputHash["Ten99DefaultType"] == null?"MISC":outputHash["Ten99DefaultType"].ToString();
							Ten99RemapDefaultBoxes = outputHash ["Ten99RemapDefaultBoxes"] != null && GetBool(outputHash["Ten99RemapDefaultBoxes"].ToString());
							Ten99DefaultTINType = outputHash["Ten99DefaultTINType"] == null ? "" : outputHash["Ten99DefaultTINType"].ToString();
							Ten99TryRegistrationNumberForTIN = outputHash["Ten99TryRegistrationNumberForTIN"] != null && GetBool(outputHash["Ten99TryRegistrationNumberForTIN"].ToString());
							Ten99MapVendorClasses = outputHash["Ten99MapVendorClasses"] != null && GetBool(outputHash["Ten99MapVendorClasses"].ToString());
							Ten99ExcludeUnmapped = outputHash["Ten99ExcludeUnmapped"] != null && GetBool(outputHash["Ten99ExcludeUnmapped"].ToString());
							Ten99AddressSource = outputHash["Ten99AddressSource"] == null?"Main":outputHash["Ten99AddressSource"].ToString();
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches to a yearly filing with federal and yearly local W-2 on and 940 and 1099 off;
		/// ReportStateW2 keeps its current value, whereas Set1099Only clears it.
		/// </summary>
		public void SetW2Only()
		{
			ReportFedW2 = true;
			ReportYearlyLocalW2 = true;
			Report940 = false;
			Report1099 = false;
			FilingType = FilingTypes.Yearly;
		}
		public void Set1099Only()
		{
			ReportFedW2 = false;
			ReportYearlyLocalW2 = false;
			ReportStateW2 = false;
			Report940 = false;
			Report1099 = true;
			FilingType = FilingTypes.Yearly;
		}

		/// <summary>
		/// Takes the first column of the first GLSetup row as the default company and trims it.
		/// </summary>
		private void SetDefaultCompanyID()
		{
			using(SqlConnection conn = SqlUtils.GetNewConnection(ConnectionString))
			{
				using(SqlCommand cmd = new SqlCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "SELECT CpnyID FROM GLSetup";
					defaultCompanyID = cmd.ExecuteScalar().ToString().Trim();
				}
			}
		}

		/// <summary>
		/// Copies only the flags that belong to the current filing type, so flags for other types
		/// stay at the SelectedReports defaults. DateRange sets neither ReportingAnnual nor
		/// ReportingQuarterly.
		/// </summary>
		public StandAloneFiler.SelectedReports GetSelectedReports()
		{
			StandAloneFiler.SelectedReports selectedReports = new StandAloneFiler.SelectedReports();
			switch (filingType)
			{
				case FilingTypes.Yearly:
					selectedReports.FederalW2 = ReportFedW2;
					selectedReports.StateW2 = ReportStateW2;
					selectedReports.LocalW2 = ReportYearlyLocalW2;
					selectedReports._940 = Report940;
					selectedReports._1099 = Report1099;

					selectedReports.ReportingAnnual = true;
					break;
				case FilingTypes.Quarterly:
					selectedReports.SUTA = ReportSUTA;
					selectedReports.LocalW2 = ReportQuarterlyLocalW2;
					selectedReports._941 = ReportQuarterly941;

					selectedReports.ReportingQuarterly = true;
					break;
				case FilingTypes.DateRange:
					selectedReports._401K = Report401k;
					selectedReports.SSNV = ReportSSNV;
					selectedReports.NewHireMultiState = ReportNewHire;
					break;
			}
			return selectedReports;
		}

		public void SaveOptionsToDb()
		{
			using(SqlConnection conn = SqlUtils.GetNewConnection(ConnectionString))
			{
				using(SqlCommand cmd = conn.CreateCommand())
				{
					try
					{
						cmd.CommandType = CommandType.Text;
						// Trimming both sides removes rows whose CompanyID is padded with spaces.
						// One row is then inserted for each option; the company's e-mail (first
						// page) and the logon's current company are not among them and stay.
						cmd.CommandText = "DELETE FROM gsOptions WHERE RTRIM(LTRIM(CompanyID))=LTRIM(RTRIM(@CompanyID)) AND [Name] NOT IN ('CompanyEmail', 'CurrentCompany')";
						cmd.Parameters.AddWithValue("@CompanyID", this.CompanyID);
						cmd.ExecuteNonQuery();

						// Changing CommandText keeps the existing parameters, so the insert reuses
						// the @CompanyID value bound for the delete.
						cmd.CommandText = "INSERT INTO gsOptions(CompanyId, Name, ValueData) VALUES(@CompanyID, @Name, @Value)";
						cmd.Parameters.AddWithValue("@Name", "ReportFedW2");
						cmd.Parameters.AddWithValue("@Value", ConvertBool(ReportFedW2));
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportStateW2";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportStateW2);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportYearlyLocalW2";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportYearlyLocalW2);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportSUTA";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportSUTA);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "FUTATaxAllIncrease";
						cmd.Parameters["@Value"].Value = ConvertBool(FUTATaxAllIncrease);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportQuarterlyLocalW2";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportQuarterlyLocalW2);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportQuarterly941";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportQuarterly941);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Report1099";
						cmd.Parameters["@Value"].Value = ConvertBool(Report1099);
						cmd.ExecuteNonQuery();

                        cmd.Parameters["@Name"].Value = "SemiWeeklyDepositor";
                        cmd.Parameters["@Value"].Value = ConvertBool(SemiWeeklyDepositor);
                        cmd.ExecuteNonQuery();

                        cmd.Parameters["@Name"].Value = "Report940";
                        cmd.Parameters["@Value"].Value = ConvertBool(Report940);
                        cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportSSNV";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportSSNV);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "FromFormsWizard";
						cmd.Parameters["@Value"].Value = ConvertBool(UseForms);
						cmd.ExecuteNonQuery();

						// A quarterly filing clears ADPFiling in memory as well as in the saved
						// row.
						if(this.FilingType == FilingTypes.Quarterly)
						{
							ADPFiling = false;
						}
						cmd.Parameters["@Name"].Value = "ADP";
						cmd.Parameters["@Value"].Value = ConvertBool(ADPFiling);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Report401k";
						cmd.Parameters["@Value"].Value = ConvertBool(Report401k);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportNewHire";
						cmd.Parameters["@Value"].Value = ConvertBool(ReportNewHire);
						cmd.ExecuteNonQuery();

						// Integers are saved as text, so an unset year or quarter is stored as
						// "-1" and int.Parse reads it back as -1.
						cmd.Parameters["@Name"].Value = "ReportingYear";
						cmd.Parameters["@Value"].Value = this.ReportingYear.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "SSAPin";
						cmd.Parameters["@Value"].Value = SSAPin == null?"":SSAPin;
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "ReportingQuarter";
						cmd.Parameters["@Value"].Value = this.ReportingQuarter.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "RecalculatePayPeriods";
						cmd.Parameters["@Value"].Value = ConvertBool(RecalculatePayPeriods);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "IncludeNonWage";
						cmd.Parameters["@Value"].Value = ConvertBool(IncludeNonWage);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "IncludePensionInSUTA";
						cmd.Parameters["@Value"].Value = ConvertBool(IncludePensionInSUTA);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "NonProfitSutaFiling";
						cmd.Parameters["@Value"].Value = ConvertBool(NonProfitSutaFiling);
						cmd.ExecuteNonQuery();

						// Saved with ToShortDateString so that LoadDefaultsFromDB can read the
						// value back with DateTime.Parse.
						cmd.Parameters["@Name"].Value = "BeginningDate";
						cmd.Parameters["@Value"].Value = BeginningDate.ToShortDateString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "EndingDate";
						cmd.Parameters["@Value"].Value = EndingDate.ToShortDateString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "SSNVRequesterID";
						// ToString on these strings throws if the field is null, and the catch
						// below then stops the save at this option.
						cmd.Parameters["@Value"].Value = SSNVRequesterID.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "SSNVReportAllEmps";
						cmd.Parameters["@Value"].Value = ConvertBool(SSNVReportAllEmps);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "SSNVReportInactive";
						cmd.Parameters["@Value"].Value = ConvertBool(SSNVReportInactive);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Four01KPlanNumber";
						cmd.Parameters["@Value"].Value = Four01KPlanNumber.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Four01kBank";
						if (Bank401k == null)
						{
							cmd.Parameters["@Value"].Value = string.Empty;
						}
						else
						{
							cmd.Parameters["@Value"].Value = Bank401k.Jurisdiction == null ? "" : Bank401k.Jurisdiction;
						}
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Four01kUseDeds";
						cmd.Parameters["@Value"].Value = ConvertBool(Four01kUseDeds);
						cmd.ExecuteNonQuery();

						// Saved by enum name, for example "Quarterly".
						cmd.Parameters["@Name"].Value = "FilingType";
						cmd.Parameters["@Value"].Value = filingType.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "CompanyName";
						cmd.Parameters["@Value"].Value = CompanyName == null ? "" : CompanyName;
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99IncludeUnderThreshhold";
						cmd.Parameters["@Value"].Value = ConvertBool(Ten99IncludeUnderThreshhold);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99TCCNumber";
						cmd.Parameters["@Value"].Value = Ten99TCCNumber == null?"":Ten99TCCNumber;
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99Source";
						cmd.Parameters["@Value"].Value = Ten99Source == null?"":Ten99Source;
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99DefaultType";
						cmd.Parameters["@Value"].Value = Ten99DefaultType == null ? "MISC" : Ten99DefaultType.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99DefaultTINType";
						cmd.Parameters["@Value"].Value = Ten99DefaultTINType == null ? "" : Ten99DefaultTINType.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99AddressSource";
						cmd.Parameters["@Value"].Value = Ten99AddressSource == null ? "Main" : Ten99AddressSource.ToString();
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99RemapDefaultBoxes";
						cmd.Parameters["@Value"].Value = ConvertBool(Ten99RemapDefaultBoxes);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99TryRegistrationNumberForTIN";
						cmd.Parameters["@Value"].Value = ConvertBool(Ten99TryRegistrationNumberForTIN);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99MapVendorClasses";
						cmd.Parameters["@Value"].Value = ConvertBool(Ten99MapVendorClasses);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "Ten99ExcludeUnmapped";
						cmd.Parameters["@Value"].Value = ConvertBool(Ten99ExcludeUnmapped);
						cmd.ExecuteNonQuery();

						cmd.Parameters["@Name"].Value = "CASDICode";
						cmd.Parameters["@Value"].Value = CASDICode??"";
						cmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						Logger.WriteToLog("Error saving information", ex);
					}
				}
			}
		}

		/// <summary>
		/// Encodes true as "1" and false as "0", the only forms GetBool accepts.
		/// </summary>
		private string ConvertBool(bool theBool)
		{
			if (theBool)
				return "1";
			else
				return "0"; 
		}
		/// <summary>
		/// Only the exact string "1" is true; "0", "True", "1 " and empty strings all read as
		/// false.
		/// </summary>
		private bool GetBool(string theString)
		{
			return (theString == "1" ? true : false);
		}

		/// <summary>
		/// Builds one aggregate query over GS1099 that has a column for every column whose name
		/// matches BOX%, then writes a text block per data source and 1099 type. Returns the total
		/// row count of GS1099 and passes the text back through totals.
		/// </summary>
		public int Get1099Totals(out string totals)
		{
			int vendorCount = 0;
			try
			{
				using (SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					string sql = "SELECT TEN99TYPE, DATASOURCE, COUNT(*) AS [Total Vendors], ";
					// The system catalog lists GS1099's BOX columns in name order, and each one
					// becomes a SUM column in the query.
					using (GSSqlDataReader rdr = SqlUtils.GetReader("SELECT SC.name FROM syscolumns SC JOIN sysobjects SO ON SO.id = SC.id WHERE SO.name = 'GS1099' AND SC.name LIKE 'BOX%' ORDER BY SC.name", conn))
					{
						while (rdr.Read())
						{
							// Doubling ']' escapes the name for use inside square brackets.
							string columnName = rdr.GetString(0).Replace("]", "]]");
							// Values that ISNUMERIC rejects count as 0, and the rest are cast to
							// MONEY before summing.
							sql += "SUM (CASE ISNUMERIC([" + columnName + "]) WHEN 1 THEN (CAST ([" + columnName + "] AS MONEY)) ELSE 0 END) AS [Total " + columnName + "], ";
						}
					}
					// chop off the final ", "
					sql = sql.Substring(0, sql.Length - 2);

					sql += " FROM GS1099 GROUP BY TEN99TYPE, DATASOURCE ORDER BY DATASOURCE, TEN99TYPE";
					ArrayList boxList = new ArrayList();
					totals = "";

					using(SqlCommand cmd = new SqlCommand(sql, conn))
					{
						using (GSSqlDataReader rdr = (GSSqlDataReader)cmd.ExecuteReader())
						{
							while (rdr.Read())
							{
								// Each group opens with a header such as "Payroll MISC Totals:",
								// with the data source first and the type in upper case.
								string dataSourceAndType = rdr[1] + " " + rdr[0].ToString().ToUpper() + " Totals:\r\n";
								totals += dataSourceAndType;

								// Starts at index 2, so [Total Vendors] is listed along with the
								// box totals. Only nonzero values appear; names containing BOX are
								// formatted as currency and renamed, for example "Total BOX1"
								// becomes "Total Box 1", while the vendor count prints as a plain
								// number.
								for (int i = 2; i < rdr.FieldCount; i++)
								{
									string value = rdr.GetString(i);
									decimal result = 0;
									if (MathUtils.TryDecimal(value, out result) && result != 0)
									{
										boxList.Add(rdr.GetName(i));
										string formatString = (rdr.GetName(i).ToUpper().IndexOf("BOX") != -1 ? "c" : null);
										totals += "\t" + rdr.GetName(i).Replace("BOX", "Box ") + "\t" + result.ToString(formatString) + "\r\n";
									}
								}
								totals += "\r\n";
							}
						}

						// Counts all GS1099 rows across every group; when the count is zero, the
						// totals text is replaced with a fixed message.
						vendorCount = SqlUtils.ExecuteScalarInt("SELECT COUNT(*) FROM GS1099", conn);

						if (vendorCount == 0)
							totals = "There is no 1099 data.";
						
						Logger.WriteToLog("Imported " + vendorCount + " vendors.");
					}
				}
			}
			catch (UserFriendlyException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new UserFriendlyException("Error while totaling vendor information within the imported file.", ex);
			}

			return vendorCount;
		}
	}

	/// <summary>
	/// Values can be set only through the three-argument constructor; the parameterless one leaves
	/// all three null.
	/// </summary>
	public class BankInfo
	{
		private string jurisdiction;
		private string name;
		private string specid;

		public BankInfo()
		{
	
		}

		public BankInfo(string juris, string name, string specid)
		{
			this.jurisdiction = juris;
			this.name = name;
			this.specid = specid;
		}

		public string Jurisdiction
		{
			get
			{
				return this.jurisdiction;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public string SpecID
		{
			get
			{
				return this.specid;
			}
		}
	}
}
