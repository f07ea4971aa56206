using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Syvetix.Controls;
using Syvetix.GSUtils;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
	// The Dynamics SL payroll extractor that the Export and W2Export pages run. It stands in
	// Syvetix.SolEFileWizard, as the pages name it unqualified and Syvetix.SolIntegration is a
	// namespace. It reads the options the Export page has just saved in gsOptions, so it sees the
	// run the user chose; the maps and worksheets come from the gs* tables.

	/// <summary>
	/// Reads the company's payroll from its Dynamics SL database, with the options the wizard saved.
	/// </summary>
	public class SolIntegration
	{
		private string connStr;
		private string companyId;
		private Hashtable options = new Hashtable();

		/// <summary>server, database, user, password, company id</summary>
		public void Init(string[] args)
		{
			connStr = string.Format("Data Source={0};Integrated Security=no;Database={1};User Id={2};Password={3};", args[0], args[1], args[2], args[3]);
			companyId = args[4];
		}

		private bool Option(string name)
		{
			return (options[name] as string) == "1";
		}

		private static SqlCommand Command(SqlConnection conn, string sql, params object[] nameValues)
		{
			SqlCommand cmd = new SqlCommand(sql, conn);
			for (int i = 0; i < nameValues.Length; i += 2)
				cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
			return cmd;
		}

		public MagDataSet Extract(ProgressBar current, ProgressBar total, GPLabel status)
		{
			MagDataSet ds = new MagDataSet();
			total.Maximum = 6;
			total.Value = 0;
			using (SqlConnection conn = SqlUtils.GetNewConnection(connStr))
			{
				status.Text = "Reading options";
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT Name, ValueData FROM gsOptions WHERE CompanyId=@c", "@c", companyId).ExecuteReader())
					while (r.Read())
						options[r.GetString("Name").Trim()] = r.GetString("ValueData");

				// The reporting period of the run: the year, a quarter of it, or a date range.
				string filingType = options["FilingType"] as string;
				int year = int.Parse((string)options["ReportingYear"]);
				int quarter = filingType == "Yearly" ? 4 : int.Parse((string)options["ReportingQuarter"]);
				DateTime begin, end;
				if (filingType == "DateRange")
				{
					begin = DateTime.Parse((string)options["BeginningDate"]);
					end = DateTime.Parse((string)options["EndingDate"]);
					year = end.Year;
					quarter = (end.Month + 2) / 3;
				}
				else
				{
					end = new DateTime(year, quarter * 3, 1).AddMonths(1).AddDays(-1);
					begin = filingType == "Yearly" ? new DateTime(year, 1, 1) : end.AddDays(1).AddMonths(-3);
				}
				MagDataSet.WriteIfLogging("Company " + companyId + ": " + filingType + " " + begin.ToShortDateString() + " - " + end.ToShortDateString());
				bool annual = filingType == "Yearly";
				bool quarterly = filingType == "Quarterly";

				XmlElement company = ds.Add(ds.Root, "Company", "CompanyID", companyId, "IsSubmitter", "1");
				status.Text = "Reading company";
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT CpnyName, Addr1, City, State, Zip FROM GLSetup WHERE CpnyID=@c", "@c", companyId).ExecuteReader())
					if (r.Read())
					{
						string name = options["CompanyName"] as string;
						ds.Value(company, "CompanyName", string.IsNullOrEmpty(name) ? r.GetString("CpnyName").Trim() : name);
						ds.Value(company, "cAddress1", r.GetString("Addr1").Trim());
						ds.Value(company, "cCity", r.GetString("City").Trim());
						ds.Value(company, "cState", r.GetString("State").Trim());
						ds.Value(company, "cZip", r.GetString("Zip").Trim());
					}
				ds.Value(company, "ContactEmail", options["CompanyEmail"] as string);
				ds.Value(company, "ReportingDate", end.ToString("yyyy-MM-dd"));
				// The SSA PIN of the PIN page is the W-2 file's Business Services Online user ID.
				if (annual && Option("ReportFedW2") && !string.IsNullOrEmpty(options["SSAPin"] as string))
					ds.Add(ds.Add(company, "EParameters"), "EParameter", "Name", "BSOUserID", "DataType", "string", "Value", (string)options["SSAPin"]);

				// Employer numbers from the year's deduction codes: federal (EIN) and state W-2 IDs,
				// the latter as the State W-2 ID page left them on the year-end rows.
				Hashtable stateIds = new Hashtable();
				Hashtable localStates = new Hashtable();
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT DedId, DedType, State, CpnyTaxNbr FROM Deduction WHERE CpnyID=@c AND CalYr=@y", "@c", companyId, "@y", year.ToString()).ExecuteReader())
					while (r.Read())
					{
						string type = r.GetString("DedType").Trim();
						if (type == "F")
							ds.Value(company, "EIN", r.GetString("CpnyTaxNbr").Replace("-", "").Trim());
						else if (type == "S")
							stateIds[r.GetString("State").Trim()] = r.GetString("CpnyTaxNbr").Trim();
						else if (type == "T")
							localStates[r.GetString("DedId").Trim()] = r.GetString("State").Trim();
					}
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT State, MAX(State_EmployerID) AS Id FROM W2StateLocal WHERE CalYr=@y AND SLType='S' GROUP BY State", "@y", year.ToString()).ExecuteReader())
					while (r.Read())
						if (r.GetString("Id").Trim() != "")
							stateIds[r.GetString("State").Trim()] = r.GetString("Id").Trim();
				if ((annual && Option("ReportStateW2")) || quarterly)
					foreach (DictionaryEntry e in stateIds)
						ds.Value(ds.Add(company, "CompanyStateW2Info", "State", (string)e.Key), "StateW2ID", (string)e.Value);

				// Local W-2: the SL local tax codes as the mapping page mapped them, with their IDs. The
				// Local W-2 IDs page keeps each ID under the state and the locality the service
				// reports the mapped code under (its reporting jurisdiction, else its local code).
				Dictionary<string, LocalW2Mapping> localMaps = new Dictionary<string, LocalW2Mapping>();
				if (Option("ReportYearlyLocalW2") || Option("ReportQuarterlyLocalW2"))
				{
					Dictionary<string, GSLocalTaxCodeMappingForReporting> reporting = new Dictionary<string, GSLocalTaxCodeMappingForReporting>();
					foreach (GSLocalTaxCodeMappingForReporting g in new PeldaRelSoapClient().GetLocalTaxMappingsForReporting(LocalW2IDs.ServicePassword, null, null, null, null, null))
						reporting[g.GSLocalTaxCode] = g;
					Hashtable localIds = new Hashtable();
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT STATE, LOCALITY, LOCALID FROM GSLOCALIDS WHERE COMPANYID=@c", "@c", companyId).ExecuteReader())
						while (r.Read())
							localIds[r.GetString("STATE").Trim() + "|" + r.GetString("LOCALITY").Trim()] = r.GetString("LOCALID").Trim();
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT sllocaltax, gslocaltax FROM gslmapping WHERE CompanyID=@c", "@c", companyId).ExecuteReader())
						while (r.Read())
						{
							string ded = r.GetString("sllocaltax").Trim();
							LocalW2Mapping m = new LocalW2Mapping(ded, r.GetString("gslocaltax").Trim(), "", localStates[ded] as string ?? "", "", quarterly);
							if (reporting.TryGetValue(m.Locality, out m.GSLocalTaxCodeMapping))
							{
								m.Municipality = m.GSLocalTaxCodeMapping.MunicipalityCode;
								m.LocalW2ID = localIds[m.GSLocalTaxCodeMapping.State + "|" + (m.GSLocalTaxCodeMapping.ReportingJurisdiction ?? m.GSLocalTaxCodeMapping.LocalCode)] as string ?? "";
							}
							localMaps[ded] = m;
						}
					foreach (LocalW2Mapping m in localMaps.Values)
						if (m.LocalW2ID != "")
							ds.Value(ds.Add(company, "CompanyLocalW2Info", "State", m.StateAbbreviation, "LocalCode", m.Locality), "LocalW2ID", m.LocalW2ID);
				}
				total.Value = 1;

				// State unemployment: the worksheet totals of the quarter (gsSutaTotals) and their rows.
				if (quarterly && Option("ReportSUTA"))
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT n.Abbr, t.SUTAId, t.TaxRate, t.StateWageLimit, t.TotQTDTaxableWages, t.TotSUTATax FROM gsSutaTotals t JOIN gsStateNames n ON n.StateName = t.StateName WHERE t.CpnyID=@c AND t.RptYr=@y AND t.RptQtr=@q AND t.Active=1", "@c", companyId, "@y", year, "@q", quarter).ExecuteReader())
						while (r.Read())
						{
							string st = r.GetString("Abbr").Trim();
							XmlElement si = ds.Add(company, "CompanySutaInfo", "State", st);
							ds.Value(si, "StateSutaID", r.GetString("SUTAId").Trim());
							ds.Value(si, "SutaTaxRate", r.GetDecimal("TaxRate").ToString(CultureInfo.InvariantCulture));
							ds.Money(si, "SutaWageBase", r.GetDecimal("StateWageLimit"));
							ds.Liability(company, "US-" + st, "Unemployment", end, r.GetDecimal("TotSUTATax"), r.GetDecimal("TotQTDTaxableWages"));
						}

				// 941: Dynamics SL's 941 worksheet, one row per quarter end.
				if (quarterly && Option("ReportQuarterly941"))
				{
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT QtrEndDate, NbrOfEmployees, TotFedWithHeld, TotSubjWithHold FROM Wrk941R WHERE CpnyID=@c AND QtrEndDate >= @b AND QtrEndDate <= @e ORDER BY QtrEndDate", "@c", companyId, "@b", begin, "@e", end).ExecuteReader())
						while (r.Read())
						{
							DateTime qe = r.GetDate("QtrEndDate");
							if (qe.Date == end)
							{
								XmlElement q941 = ds.Add(company, "Company941Info");
								ds.Value(q941, "Total941Employees", r.GetInt("NbrOfEmployees").ToString());
								ds.Money(q941, "Total941Wages", r.GetDecimal("TotSubjWithHold"));
								ds.Money(q941, "Total941IncomeTaxWithheld", r.GetDecimal("TotFedWithHeld"));
							}
							ds.Liability(company, "US", "Withholding", qe, r.GetDecimal("TotFedWithHeld"), r.GetDecimal("TotSubjWithHold"));
						}
					// The 941 page's "I am a semi-weekly depositor" (unchecked says only that the
					// company is not one, so no frequency is written then).
					if (Option("SemiWeeklyDepositor"))
						ds.Value(company, "PaymentFrequency", "Semi-Weekly");
				}
				total.Value = 2;

				// 940: each employee's social security wages by quarter from the SUTA rows of the year,
				// balanced to the year-end amount; the FUTA liability is 0.6% of the first 7,000, or
				// 6.0% when the 940 page says all of those wages were excluded from state
				// unemployment tax (Form 940 line 9 then adds 5.4% of the taxable FUTA wages).
				if (annual && Option("Report940"))
				{
					List<Employee940Info> e940;
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT EmployeeId, EmployeeEndDate, RptYr, RptQtr, QTDFICAWages, YTDFICAWages FROM gsSutaInfo WHERE CpnyID=@c AND RptYr=@y ORDER BY EmployeeId, RptQtr", "@c", companyId, "@y", year).ExecuteReader())
						e940 = Employee940Info.Fill940Employees(r);
					decimal[] wages = new decimal[4], taxable = new decimal[4];
					foreach (Employee940Info e in e940)
					{
						decimal[] q = { e.Qtr1FICA, e.Qtr2FICA, e.Qtr3FICA, e.Qtr4FICA };
						decimal left = 7000m;
						for (int i = 0; i < 4; i++)
						{
							decimal t = Math.Min(q[i], left);
							left -= t;
							wages[i] += q[i];
							taxable[i] += t;
						}
					}
					bool allExcluded = Option("FUTATaxAllIncrease");
					XmlElement f940 = ds.Add(company, "Company940Info");
					decimal totalWages = 0m, totalTaxable = 0m;
					for (int i = 0; i < 4; i++)
					{
						decimal liability = Math.Round(taxable[i] * (allExcluded ? 0.06m : 0.006m), 2);
						ds.Money(f940, "QuarterFUTALiability" + (i + 1), liability);
						totalWages += wages[i];
						totalTaxable += taxable[i];
						if (wages[i] != 0m)
							ds.Liability(company, "US", "Unemployment", new DateTime(year, i * 3 + 3, 1).AddMonths(1).AddDays(-1), liability, wages[i]);
					}
					ds.Money(f940, "TotalPayments", totalWages);
					ds.Money(f940, "PaymentsMoreThan7000", totalWages - totalTaxable);
					ds.Money(f940, "FUTATaxAllIncrease", allExcluded ? Math.Round(totalTaxable * 0.054m, 2) : 0m);
				}

				// 401(k): the provider the 401(k) options page chose, with the plan number.
				if (filingType == "DateRange" && Option("Report401k"))
					ds.Value(ds.Add(company, "CompanyContribution401kInfo", "Type", options["Four01kBank"] as string ?? ""), "PlanNumber", options["Four01KPlanNumber"] as string);

				// The new hire range: a new hire run's, or a SUTA quarter's (its contractor new hire report).
				if ((filingType == "DateRange" && Option("ReportNewHire")) || (quarterly && Option("ReportSUTA")))
				{
					ds.Value(company, "NewHireStartDate", begin.ToString("yyyy-MM-dd"));
					ds.Value(company, "NewHireEndDate", end.ToString("yyyy-MM-dd"));
				}
				total.Value = 3;

				status.Text = "Reading employees";
				ExtractEmployees(conn, ds, company, year, quarter, begin, end, filingType, localMaps);
				total.Value = 5;

				if (annual && Option("Report1099"))
				{
					status.Text = "Reading 1099 vendors";
					ExtractVendors(conn, ds, company);
				}
				total.Value = 6;
			}
			return ds;
		}

		private void ExtractEmployees(SqlConnection conn, MagDataSet ds, XmlElement company, int year, int quarter, DateTime begin, DateTime end, string filingType, Dictionary<string, LocalW2Mapping> localMaps)
		{
			bool annual = filingType == "Yearly";
			bool newHires = filingType == "DateRange";
			Dictionary<string, XmlElement> employees = new Dictionary<string, XmlElement>();
			// 401(k): each employee's amounts of the range under the provider's fields, as the 401(k)
			// map page mapped them to SL deduction and benefit codes.
			Dictionary<string, Dictionary<string, decimal>> contributions = new Dictionary<string, Dictionary<string, decimal>>();
			string bank = options["Four01kBank"] as string ?? "";
			if (newHires && Option("Report401k"))
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT t.EmpId, m.MDSField, SUM(t.TranAmt) AS Amount FROM PRTran t JOIN gs401kMap m ON m.Deduction = t.EarnDedId WHERE m.Bank=@k AND t.CpnyID=@c AND t.TranDate >= @b AND t.TranDate <= @e GROUP BY t.EmpId, m.MDSField ORDER BY m.MDSField", "@k", bank, "@c", companyId, "@b", begin, "@e", end).ExecuteReader())
					while (r.Read())
					{
						string id = r.GetString("EmpId").Trim();
						if (!contributions.ContainsKey(id))
							contributions[id] = new Dictionary<string, decimal>();
						contributions[id][r.GetString("MDSField").Trim()] = r.GetDecimal("Amount");
					}
			XmlElement list = ds.Add(company, "Employees");
			using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT EmpId, Name, SSN, StrtDate, EndDate, State, Status FROM Employee WHERE CpnyID=@c ORDER BY EmpId", "@c", companyId).ExecuteReader())
				while (r.Read())
				{
					DateTime hired = r.GetDate("StrtDate");
					string id = r.GetString("EmpId").Trim();
					// A new hire report holds the employees hired in its range; SSN verification
					// those or every employee, the ones SL marks inactive only when asked; a 401(k)
					// file the employees with amounts in the range.
					bool inRange = hired >= begin && hired <= end;
					bool verified = Option("ReportSSNV") && (inRange || Option("SSNVReportAllEmps")) && (r.GetString("Status").Trim() != "I" || Option("SSNVReportInactive"));
					if (newHires && !(inRange && Option("ReportNewHire")) && !verified && !contributions.ContainsKey(id))
						continue;
					XmlElement e = ds.Add(list, "Employee", "EmployeeID", id);
					// SL keeps "Last, First".
					string[] name = r.GetString("Name").Split(',');
					ds.Value(e, "FirstName", name.Length > 1 ? name[1].Trim() : "");
					ds.Value(e, "LastName", name[0].Trim());
					ds.Value(e, "SSN", r.GetString("SSN").Trim());
					ds.Value(e, "eState", r.GetString("State").Trim());
					if (hired != DateTime.MinValue)
						ds.Value(e, "HireDate", hired.ToString("yyyy-MM-dd"));
					if (r.GetDate("EndDate") != DateTime.MinValue)
						ds.Value(e, "TerminationDate", r.GetDate("EndDate").ToString("yyyy-MM-dd"));
					Dictionary<string, decimal> amounts;
					if (contributions.TryGetValue(id, out amounts))
					{
						XmlElement c = ds.Add(e, "Contribution401k", "Type", bank);
						foreach (KeyValuePair<string, decimal> a in amounts)
							ds.Money(c, a.Key, a.Value);
					}
					employees[id] = e;
				}

			if (annual)
			{
				if (Option("ReportFedW2"))
					using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT EmpId, FedWages, FedTax, SSWages, MedWages FROM W2Federal WHERE CalYr=@y", "@y", year.ToString()).ExecuteReader())
						while (r.Read())
						{
							XmlElement e;
							if (!employees.TryGetValue(r.GetString("EmpId").Trim(), out e))
								continue;
							XmlElement w2 = ds.Add(e, "FederalW2");
							ds.Money(w2, "FederalWages", r.GetDecimal("FedWages"));
							ds.Money(w2, "FederalTaxWithheld", r.GetDecimal("FedTax"));
							ds.Money(w2, "SocialSecurityWages", r.GetDecimal("SSWages"));
							ds.Money(w2, "SocialSecurityTaxWithheld", Math.Round(r.GetDecimal("SSWages") * 0.062m, 2));
							ds.Money(w2, "MedicareWages", r.GetDecimal("MedWages"));
							ds.Money(w2, "MedicareTaxWithheld", Math.Round(r.GetDecimal("MedWages") * 0.0145m, 2));
						}
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT EmpId, State, SLType, Locality, Wages, Tax FROM W2StateLocal WHERE CalYr=@y ORDER BY EmpId", "@y", year.ToString()).ExecuteReader())
					while (r.Read())
					{
						XmlElement e;
						if (!employees.TryGetValue(r.GetString("EmpId").Trim(), out e))
							continue;
						string type = r.GetString("SLType").Trim();
						LocalW2Mapping m;
						if (type == "S" && Option("ReportStateW2"))
						{
							XmlElement s = ds.Add(e, "StateW2", "State", r.GetString("State").Trim());
							ds.Money(s, "AnnualStateWages", r.GetDecimal("Wages"));
							ds.Money(s, "AnnualStateTaxWithheld", r.GetDecimal("Tax"));
						}
						else if (type == "L" && Option("ReportYearlyLocalW2") && localMaps.TryGetValue(r.GetString("Locality").Trim(), out m))
						{
							XmlElement l = ds.Add(e, "LocalW2", "State", r.GetString("State").Trim(), "LocalCode", m.Locality, "MunicipalityCode", m.Municipality);
							ds.Money(l, "AnnualLocalWages", r.GetDecimal("Wages"));
							ds.Money(l, "AnnualLocalTaxWithheld", r.GetDecimal("Tax"));
						}
					}
			}

			// The quarter's state and mapped local withholding: wages subject to each state or local
			// tax deduction and its amount.
			if (filingType == "Quarterly")
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT e.EmpId, d.DedId, d.DedType, d.State, e.QtdRptEarnSubjDed0" + (quarter - 1) + " AS Wages, e.QtdCalcAmt0" + (quarter - 1) + " AS Tax FROM EarnDed e JOIN Deduction d ON d.DedId = e.EarnDedId AND d.CalYr = e.CalYr WHERE d.CpnyID=@c AND d.DedType IN ('S', 'T') AND e.CalYr=@y ORDER BY e.EmpId", "@c", companyId, "@y", year.ToString()).ExecuteReader())
					while (r.Read())
					{
						XmlElement e;
						LocalW2Mapping m;
						if (!employees.TryGetValue(r.GetString("EmpId").Trim(), out e) || r.GetDecimal("Wages") == 0m)
							continue;
						if (r.GetString("DedType").Trim() == "S")
						{
							XmlElement s = ds.Add(e, "StateW2", "State", r.GetString("State").Trim());
							ds.Money(s, "QuarterlyStateWages", r.GetDecimal("Wages"));
							ds.Money(s, "QuarterlyStateTaxWithheld", r.GetDecimal("Tax"));
						}
						// The local tax code the SUTA options page names as CA SDI is California's
						// state disability insurance, not a local tax.
						else if (r.GetString("DedId").Trim() == ((options["CASDICode"] as string) ?? "").Trim())
						{
							XmlElement o = ds.Add(e, "StateOther", "State", "CA");
							ds.Money(o, "QuarterlyDisabilityWages", r.GetDecimal("Wages"));
							ds.Money(o, "QuarterlyDisabilityTaxWithheld", r.GetDecimal("Tax"));
						}
						else if (Option("ReportQuarterlyLocalW2") && localMaps.TryGetValue(r.GetString("DedId").Trim(), out m))
						{
							XmlElement l = ds.Add(e, "LocalW2", "State", r.GetString("State").Trim(), "LocalCode", m.Locality, "MunicipalityCode", m.Municipality);
							ds.Money(l, "QuarterlyLocalWages", r.GetDecimal("Wages"));
							ds.Money(l, "QuarterlyLocalTaxWithheld", r.GetDecimal("Tax"));
						}
					}

			// The quarter's tips: the earning codes the SUTA options page names as tips. They go with
			// the employee's first SUTA state.
			Dictionary<string, decimal> tips = new Dictionary<string, decimal>();
			if (filingType == "Quarterly" && Option("ReportSUTA"))
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT t.EmpId, SUM(t.TranAmt) AS Tips FROM PRTran t JOIN gsSutaTips s ON s.TipID = t.EarnDedId WHERE s.CompanyID=@c AND t.CpnyID=@c AND t.TranDate >= @b AND t.TranDate <= @e GROUP BY t.EmpId", "@c", companyId, "@b", begin, "@e", end).ExecuteReader())
					while (r.Read())
						tips[r.GetString("EmpId").Trim()] = r.GetDecimal("Tips");

			// The quarter's SUTA rows, with the states' abbreviations; the SUTA options page adds the
			// worksheet's non-wage income and pensions to the gross wages (as excess wages: the
			// worksheet's taxable wages stay).
			if (filingType == "Quarterly" && Option("ReportSUTA"))
				using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT i.EmployeeId, n.Abbr, i.QTDStateWages, i.QTDTaxableWages, i.QTDNonWageIncome, i.QTDPensionAmount, i.YTDFICAWages FROM gsSutaInfo i JOIN gsStateNames n ON n.StateName = i.StateName WHERE i.CpnyID=@c AND i.RptYr=@y AND i.RptQtr=@q", "@c", companyId, "@y", year, "@q", quarter).ExecuteReader())
					while (r.Read())
					{
						XmlElement e;
						if (!employees.TryGetValue(r.GetString("EmployeeId").Trim(), out e))
							continue;
						decimal gross = r.GetDecimal("QTDStateWages") + (Option("IncludeNonWage") ? r.GetDecimal("QTDNonWageIncome") : 0m) + (Option("IncludePensionInSUTA") ? r.GetDecimal("QTDPensionAmount") : 0m);
						XmlElement s = ds.Add(e, "Suta", "State", r.GetString("Abbr").Trim());
						ds.Money(s, "QuarterlySutaWages", gross);
						ds.Money(s, "QuarterlySutaExcessWages", gross - r.GetDecimal("QTDTaxableWages"));
						ds.Money(s, "AnnualSutaWages", r.GetDecimal("YTDFICAWages"));
						if (tips.ContainsKey(r.GetString("EmployeeId").Trim()))
							ds.Money(ds.Add(e, "StateOther", "State", r.GetString("Abbr").Trim()), "QuarterlySutaTips", tips[r.GetString("EmployeeId").Trim()]);
						tips.Remove(r.GetString("EmployeeId").Trim());
					}
		}

		/// <summary>The 1099 vendors the 1099 pages loaded into gs1099, each box under its form.</summary>
		private void ExtractVendors(SqlConnection conn, MagDataSet ds, XmlElement company)
		{
			XmlElement list = ds.Add(company, "Vendors");
			using (GSSqlDataReader r = (GSSqlDataReader)Command(conn, "SELECT * FROM gs1099 ORDER BY VendorID").ExecuteReader())
				while (r.Read())
				{
					XmlElement v = ds.Add(list, "Vendor", "VendorID", r.GetString("VendorID").Trim());
					ds.Value(v, "VendorName", r.GetString("VendorName").Trim());
					ds.Value(v, "VendorTIN", r.GetString("TIN").Replace("-", "").Trim());
					ds.Value(v, "vAddress1", r.GetString("Address1").Trim());
					ds.Value(v, "vCity", r.GetString("City").Trim());
					ds.Value(v, "vState", r.GetString("State").Trim());
					ds.Value(v, "vZip", r.GetString("Zip").Trim());
					string type = r.GetString("Ten99Type").Trim().ToUpper();
					// NEC is the old MISC box 7 (nonemployee compensation).
					string form = type == "NEC" || type == "MISC" ? "Form1099Misc" : "Form1099" + type.Substring(0, 1) + type.Substring(1).ToLower();
					XmlElement f = ds.Add(v, form);
					for (int i = 0; i < r.FieldCount; i++)
					{
						string col = r.GetName(i);
						decimal amount;
						if (!col.StartsWith("BOX", StringComparison.OrdinalIgnoreCase) || !decimal.TryParse(r.GetString(i), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount == 0m)
							continue;
						if (type == "NEC" && col.ToUpper() == "BOX1")
							ds.Money(f, "NonEmployeeCompensation", amount);
						else
							ds.Add(f, "Box1099", "Number", col.Substring(3), "Value", amount.ToString("0.00", CultureInfo.InvariantCulture));
					}
				}
		}
	}

	/// <summary>
	/// The extracted payroll, written out as the payroll XML (out.xml); and the extraction log.
	/// </summary>
	public class MagDataSet
	{
		public static TextWriter logwriter;
		private XmlDocument doc = new XmlDocument();

		public MagDataSet()
		{
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			doc.AppendChild(doc.CreateElement("NewDataSet"));
		}

		internal XmlElement Root
		{
			get { return doc.DocumentElement; }
		}

		/// <summary>A child element with these attributes (name, value pairs).</summary>
		internal XmlElement Add(XmlElement parent, string name, params string[] attributes)
		{
			XmlElement e = doc.CreateElement(name);
			for (int i = 0; i < attributes.Length; i += 2)
				e.SetAttribute(attributes[i], attributes[i + 1]);
			parent.AppendChild(e);
			return e;
		}

		/// <summary>A field: a child element carrying its value; empty values are left out.</summary>
		internal void Value(XmlElement parent, string name, string value)
		{
			if (!string.IsNullOrEmpty(value))
				Add(parent, name, "Value", value);
		}

		internal void Money(XmlElement parent, string name, decimal value)
		{
			Value(parent, name, value.ToString("0.00", CultureInfo.InvariantCulture));
		}

		internal XmlElement Liability(XmlElement company, string jurisdiction, string type, DateTime date, decimal amount, decimal wages)
		{
			XmlElement list = (XmlElement)company.SelectSingleNode("Liabilities") ?? Add(company, "Liabilities");
			XmlElement l = Add(list, "Liability", "Jurisdiction", jurisdiction, "Type", type, "SubType", "Employer");
			Value(l, "LiabilityDate", date.ToString("yyyy-MM-dd"));
			Money(l, "LiabilityAmount", amount);
			Money(l, "SubjectWages", wages);
			return l;
		}

		/// <summary>Opens the extraction log, &lt;pathPrefix&gt;.log.</summary>
		public static void MakeLog(string pathPrefix)
		{
			logwriter = new StreamWriter(pathPrefix + ".log");
		}

		public static void WriteIfLogging(string line)
		{
			if (logwriter != null)
				logwriter.WriteLine(line);
		}

		public void XMLExport(string path, ProgressBar current, ProgressBar total, GPLabel status)
		{
			status.Text = "Writing " + Path.GetFileName(path);
			doc.Save(path);
		}
	}
}
