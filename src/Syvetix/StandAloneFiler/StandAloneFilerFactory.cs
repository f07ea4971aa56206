/*
 * Drives the stand-alone filer wizard by reading the shared StandAloneFilerWizardState to choose
 * the first page and each next page by page id. There are two flows: a new-build flow
 * (ProcessingBuild, then ViewTotalsOrErrors) and a classic flow that may start with the SSN
 * verification pages before FileListing and FileSubmission. ShouldSeeEVSOption gates the
 * verification offer on the state, the filing types and a permission request to the service
 * client, and treats any exception as a no. A static helper writes verification problems to an
 * Excel report.
 */
using System;
using Syvetix.WizardControl;
using Syvetix.WizardPages;
using Syvetix.Registration;
using Syvetix.GSUtils;
using System.Collections;
using Syvetix.WizardControl.WizardFactories;
using System.Data;
using System.Windows.Forms;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
	public class StandAloneFilerFactory : StateSavingBaseFactory
	{
		public static string FactoryWebKey = StandAloneFilerWizardState.WebKey;

		/// <summary>
		/// Builds a seven-column table with one row per employee and maps the verification code to
		/// readable text, then hands the table to SqlUtils for the Excel write. A failure while
		/// filling rows is logged and shown to the user, but the write still runs with whatever
		/// rows were added; a failure during the write is only logged.
		/// </summary>
		public static void WriteEmpsToExcel(ArrayList emps, string name, string desc) {
			DataTable dt = new DataTable();
			var outFileName = null as string;
			try {
				dt.Columns.Add("PROBLEM");
				dt.Columns.Add("Employee ID");
				dt.Columns.Add("SSN");
				dt.Columns.Add("Last Name");
				dt.Columns.Add("First Name");
				dt.Columns.Add("Birthdate");
				dt.Columns.Add("Gender");

				foreach (WSBriefTypicaEmployee emp in emps) {
					// Each item must be a WSBriefTypicaEmployee or the foreach cast throws into
					// the catch; IsMale false is written as Female.
					dt.Rows.Add(GetProblemFromEnum(emp.errCode), emp.EmployeeID, emp.SSN, emp.LastName, emp.FirstName, emp.BirthDate.ToShortDateString(), emp.IsMale ? "Male" : "Female");
				}
			} catch (Exception ex) {
				Logger.WriteToLog(ex, "Error while creating " + name + " report from SSNV");
				VisualUtils.ShowError("An error occurred while creating a report.  Please ensure that you have sufficient permissions and try again.  If the error persists, contact support.", "Unable to Create Report");
			}

			try {
				SqlUtils.WriteTableToExcel(dt, outFileName, name, desc);
			} catch (Exception ex) {
				Logger.WriteToLog("Error while creating excel file.", ex);
			}
		}

		/// <summary>
		/// Codes outside the six listed fall through to "Unknown error".
		/// </summary>
		private static string GetProblemFromEnum(SSAVerificationResults vr) {
			switch (vr) {
				case SSAVerificationResults.BirthdayAndGenderIncorrect: return "Both DOB and Gender are Incorrect";
				case SSAVerificationResults.BirthdayIncorrect: return "Date of Birth is Incorrect";
				case SSAVerificationResults.GenderIncorrect: return "Gender is Incorrect";
				case SSAVerificationResults.NameIncorrect: return "Name and SSN do not match";
				case SSAVerificationResults.SSNIncorrect: return "Invalid SSN";
				case SSAVerificationResults.RecordIncorrect: return "Record does not match";
				default: return "Unknown error";
			}
		}

		#region Constructors

		public StandAloneFilerFactory()
			: base(typeof(StandAloneFilerWizardState)) {
		}
		#endregion

		#region Helper Functions


		/// <summary>
		/// overrideFormsBlock lets a caller show the offer even when the wizard was opened from a
		/// form. Returns false when the user chose never to be asked, when there is no
		/// registration, or when neither filing list has entries.
		/// </summary>
		public bool ShouldSeeEVSOption(bool overrideFormsBlock) {
			try {
				var state = (StandAloneFilerWizardState)GetState();
				if (state.FromForm && !overrideFormsBlock) {
					return false;
				}

				if (state.NeverAskAgain
					|| state.RegistrationInfo == null
					|| state.FilingInfos.Count + state.AtlasEFilings.Count == 0) {
					return false;
				}

				//First ensure that the current filing list contains submissions that could contain SSN info
				var containsTaxJurisdiction = false;
				// Legacy filings and Atlas e-filings spell their types differently ("NewHire"
				// versus "New Hire"), and each list has its own accepted set, so the two loops are
				// not interchangeable.
				foreach (FilingInfo f in state.FilingInfos) {
					if (f.TaxType == "Suta" || f.TaxType == "W2"
						|| f.TaxType == "401K" || f.TaxType == "NewHire"
						|| f.TaxType == "LocalW2") {
						containsTaxJurisdiction = true;
						break;
					}
				}

				foreach (var f in state.AtlasEFilings) {
					if (f.Type == "Suta" || f.Type == "W2"
						|| f.Type == "401K" || f.Type == "New Hire"
						|| f.Type == "Withholding") {
						containsTaxJurisdiction = true;
						break;
					}
				}

				if (!containsTaxJurisdiction) {
					return false;
				}

				//Then base on if the registration is authorized to use SSNV
				var answer = StandAloneFiler.peldaRel.RequestSSNVerificationPermission(FactoryWebKey, state.RegistrationInfo.ParentCompanyID);
				if (answer) {
					return true;
				}
			} catch (Exception ex) {
				Logger.WriteToLog(ex, "error while determining if i can show the SSN pages.");
			}

			return false;
		}

		#endregion

		#region Required Interaction Implementations
		public override WizardPage GetFirst() {
			var state = (StandAloneFilerWizardState)GetState();
			// The new-build flow skips the verification offer entirely.
			if (state.NewWizard) {
				return GetCachedPage("ProcessingBuild");
            }

			if (ShouldSeeEVSOption(false)) {
				return new SSNVOption();
			}

			return new FileListing();
		}

		public override WizardPage GetNext(string id) {
			
			var state = (StandAloneFilerWizardState)GetState();
			try {
				// Ids not handled here fall through to the classic switch below.
				if (state.NewWizard) {
					switch (id) {
						case "ProcessingBuild": return GetCachedPage("ViewTotalsOrErrors");
						case "ViewTotalsOrErrors": return null;
					}
				}

				switch (id) {
					// DefaultVerificationChoice is written by the option page when it is left, and
					// willPay decides whether the detailed results page is shown. Example: choice
					// true and willPay false gives SSNVOption, SSNVerify, SSNGenResults,
					// FileListing, FileSubmission.
					case "SSNVOption": return state.DefaultVerificationChoice ? GetCachedPage("SSNVerify") : GetCachedPage("FileListing");
					case "SSNVerify": return GetCachedPage("SSNGenResults");
					case "SSNGenResults": return state.willPay ? GetCachedPage("SSNDetResults") : GetCachedPage("FileListing");
					case "SSNDetResults": return GetCachedPage("FileListing");
					case "FileListing": return GetCachedPage("FileSubmission");
					case "FileSubmission": return null;
				}
			} catch (Exception ex) {
				Logger.WriteToLog(ex, "Unexpected Error in StandAloneFiler GetNext implementation");
			}
			// Null is returned after the last page, for unknown ids and after an exception.
			return null;
		}
		#endregion
	}
}
