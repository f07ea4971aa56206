/*
 * Pre-build checks for state unemployment filings, chosen for any five-character jurisdiction
 * whose atlas type mentions Unemployment but not Annual. Validate looks up the company's state
 * record. Only before the file is built, it checks payroll columns, compares the company's
 * unemployment wage base with the web service's figures for the period, and adds an Illinois
 * monthly-filer note. Errors go into one returned list, which comes back empty after the build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;


namespace Syvetix.GALVADOR
{
	public class StateUIValidator : IEFPValidator
	{
		#region IEFPValidator Members

		public bool SupportsSubmissionType(SubmissionType submissionType)
		{
			return ((submissionType == SubmissionType.Filing) || (submissionType == SubmissionType.FilingAndPayment));
		}

		public bool SupportsAtlasType(string atlasType)
		{
			// Case-sensitive substring test: "Unemployment" qualifies, while a type also
			// containing "Annual" does not.
			return ((atlasType.Contains("Unemployment")) && (!atlasType.Contains("Annual")));
		}

		public bool SupportsJurisdiction(string jurisdiction)
		{
			// Only the length is checked. Validate reads characters 3 and 4 as the state, so
			// "US-IL" gives "IL".
			return jurisdiction.Length == 5;
		}

		public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID, string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
		{
			List<GALVADORError> preBuildValidationErrors = new List<GALVADORError>();

			string stateAbbrev = jurisdiction.Substring(3, 2);

			// May be null; CheckSutaWageBase then skips the wage base check.
			Dictionary<string, object> stateCompany = GALVADORCore.GetStateCompany(dataProvider, companyID, stateAbbrev);


			//first see if payroll columns have data present
			if (validateAfterFileBuild == false)
			{
                List<string> columnsToCheck = new List<string>() { "QuarterlySutaWages", "MonthlySutaWages" };
                // Withholding atlas types also require quarterly state wages.
                if (atlasType.Contains("Withholding"))
                    columnsToCheck.Add("QuarterlyStateWages");

                preBuildValidationErrors.AddRange(GALVADORCore.CheckPayrollColumns(
                    companyID,
                    companyName,
                    stateAbbrev,
                    "State",
                    null,
                    dataProvider,
                    columnsToCheck,
                    fileInfo.ZeroWageFilingRequired));

				// Passed by value, so the non-profit flag read inside CheckSutaWageBase does not
				// change this local.
				bool isNonProfit = false;
				CheckSutaWageBase(jurisdiction, reportingPeriodStart, isNonProfit, stateCompany, companyID, companyName, preBuildValidationErrors);

				//show warning if IL monthly filer is doing a 3rd month in a quarter (they should be using row for 3rd month in quarter)
				if (jurisdiction == "US-IL" && atlasType == "Unemployment" &&
					(reportingPeriodEnd.Month % 3) == 0 && company.ContainsKey("PaymentFrequency") &&
						(string)company["PaymentFrequency"] == "Monthly")
				{
					// Month % 3 == 0 means a period ending in March, June, September or December;
					// PaymentFrequency must hold a string for the cast.
					preBuildValidationErrors.Add(new GALVADORError("These totals represent the full quarter's data because Illinois requires that monthly filers include the full quarter's information when reporting the last month in the quarter", GALVADORErrorType.Warning, GALVADORErrorSeverity.Low, companyID, null, companyName, null, null));
				}
			}

			return preBuildValidationErrors;
		}

		/// <summary>
		/// Adds at most one error: 3008 when no wage base is stored, and 3007 when it matches
		/// neither service rate. Non-profits and missing state records are skipped.
		/// </summary>
		private static void CheckSutaWageBase(string jurisdiction, DateTime reportingPeriodStart, bool isNonProfit, Dictionary<string, object> stateCompany, string companyID, string companyName, List<GALVADORError> preBuildValidationErrors)
		{
			if (stateCompany == null)
				return; //doing a third party filing so don't check staff
			if (stateCompany.ContainsKey("IsNonProfit") && stateCompany["IsNonProfit"] != null)
			{
				isNonProfit = (bool)stateCompany["IsNonProfit"];
				if (stateCompany.ContainsKey("EIN") && ((string)stateCompany["EIN"] == "77-0166289")) //special case for one employer
				{
					isNonProfit = true;
				}
			}

			// Fetched before the non-profit exit, so the service is called even for non-profits;
			// entry 0 is the main wage base and must not be null.
			List<decimal?> wageBaseTwoRates =
				GALVADORWebService.Client.GetWageBasesForJurisdictionAndStartDate(jurisdiction, reportingPeriodStart).ToList();
			decimal stateWageBaseMain = wageBaseTwoRates[0].Value;

			if (isNonProfit)
				return;

			if (stateCompany.ContainsKey("SutaWageBase") && stateCompany["SutaWageBase"] != null)
			{
				if ((decimal)stateCompany["SutaWageBase"] != stateWageBaseMain)
				{

					// A null second rate becomes 0. Example: with rates 7000 and 14000, a stored
					// 14000 is accepted silently, while a stored 9000 falls through to the error.
					decimal stateWageBaseOtherRate = wageBaseTwoRates[1] ?? 0.00M;

					if ((decimal)stateCompany["SutaWageBase"] == stateWageBaseOtherRate)
						return; //they entered the higher wagebase 

					string descriptionOtherRate = "";
					// Only a nonzero second rate is mentioned in the message.
					if (stateWageBaseOtherRate != 0.00M)
					{
						descriptionOtherRate = $" for most employers or {stateWageBaseOtherRate:c}";
					}
					string descriptionOtherRate2 = "";
					if (jurisdiction == "US-RI")
					{
						descriptionOtherRate2 = " for employers with an experience rate of 9.79 or higher";
					}
					string stateName = GALVADORWebService.Client.GetLocalJurisdictionNameFromLocalJurisdiction(jurisdiction);
					string[] vowels = { "A", "E", "I", "O", "U" };
					// The article follows the state name's first letter, e.g. "an Illinois" but "a
					// Texas".
					string preposition = vowels.Contains(stateName[0].ToString().ToUpper()) ? "an" : "a";

					// Amounts use the C currency format of the current culture.
					string message = $"Syvetix Online found {preposition} {stateName} unemployment wagebase of {stateCompany["SutaWageBase"]:C} within your payroll system but the {stateName} wagebase for {reportingPeriodStart.Year.ToString()} is actually {wageBaseTwoRates[0]:C}{descriptionOtherRate}{descriptionOtherRate2}.  Please either correct the wagebase within your accounting package and re-run any applicable SUTA report or else click \"View\" to directly alter the wagebase that will be included in your return without adjusting any other data.";
					preBuildValidationErrors.Add(new GALVADORError(message,
						GALVADORErrorType.Error, GALVADORErrorSeverity.High, companyID, null, companyName, "SutaWageBase", null, 3007));
				}
			}
			else
			{
				// Reached when the key is missing or null and the company is not a non-profit.
				preBuildValidationErrors.Add(new GALVADORError("No wage base was found for this state filing.",
									GALVADORErrorType.Error, GALVADORErrorSeverity.High, companyID, null, companyName, "SutaWageBase", null, 3008));
			}
		}

		#endregion
	}
}
