/*
 * Static checks shared by the validators; the checks append GALVADORError entries to a list the
 * caller supplies. They compare payments with liabilities, liabilities with employees' withheld
 * tax, state account numbers with patterns from the web service, and SSN verification results with
 * warning codes. GetFirstDayOfQuarter is a date helper. Most amounts come from IDataProvider, and
 * the DMF workspace is excluded from the liability comparisons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions; 
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.GALVADOR
{
	internal class ValidationHelper
	{
		/// <summary>
		/// Exact decimal comparison: a liability of 1250.00 against payments of 1200.00 yields one
		/// Medium error naming both amounts, and even a one-cent gap is reported. The error carries
		/// no company ID.
		/// </summary>
		internal static void ValidatePaymentsEqualLiabilities(decimal liabilityAmount, decimal paymentAmount, List<GALVADORError> errorList, string companyName)
		{
			if (liabilityAmount != paymentAmount)
			{
				string message = string.Format("The return that is being filed for {0} is reporting total liabilities in the amount of {1:c}, but it appears that the total payments made are {2:c}.",
								companyName, liabilityAmount, paymentAmount);

				errorList.Add(new GALVADORError(message, GALVADORErrorType.Error, GALVADORErrorSeverity.Medium, null, null, companyName, "Payment", "PaymentLiabilityMismatch"));
			}

		}

		/// <summary>
		/// Runs only for five-character state jurisdictions. Both flags start true, so an atlas
		/// type naming neither tax, or a company not listed for the state, produces no warning.
		/// </summary>
		internal static void ValidateStateEIN(IDataProvider dataprovider, string jurisdiction, string atlasType, string companyID, string companyName, List<GALVADORError> errorList)
		{
			if (jurisdiction.Length == 5)
			{
				string stateAbbrev = jurisdiction.Substring(3, 2);
				var fedIDIsValid = true;
				var stateSUTAIsValid = true;
				// An atlas type containing both words gets both checks.
				if (atlasType.Contains("Unemployment"))
				{
					// Only the company being validated is checked.
					foreach (var c in dataprovider.CompaniesForState(stateAbbrev))
					{
						// If several entries share the company ID, the last one checked decides
						// the flag.
						if (c.GetString("CompanyID") != companyID)
							continue;
						// A company without the key is tested with an empty string, which fails
						// any pattern that requires at least one character.
						var stateEin = "";
						if (c.ContainsKey("StateSutaID"))
						{
							stateEin = (string)c["StateSutaID"];
						}
						stateSUTAIsValid = IsValidStateEIN(stateEin, jurisdiction, "Unemployment");
					}

				}

				if (atlasType.Contains("Withholding"))
				{
					foreach (var c in dataprovider.CompaniesForState(stateAbbrev))
					{
						if (c.GetString("CompanyID") != companyID)
							continue;
						var stateEin = "";
						if (c.ContainsKey("StateW2ID"))
						{
							stateEin = (string)c["StateW2ID"];
						}
						// The withholding result is kept in fedIDIsValid, which drives the
						// StateW2ID warning below.
						fedIDIsValid = IsValidStateEIN(stateEin, jurisdiction, "Withholding"); 
					}
				}
			
				if (!fedIDIsValid)
				{
					errorList.Add(new GALVADORError("An invalid withholding account number was submitted. Please review the information carefully and ensure that a valid withholding account number has been provided.", GALVADORErrorType.Warning, GALVADORErrorSeverity.High, companyID, null, companyName, "StateW2ID", null, 3044));
				}
				if (!stateSUTAIsValid)
				{
					errorList.Add(new GALVADORError("An invalid unemployment account number was submitted. Please review the information carefully and ensure that a valid unemployment account number has been provided.", GALVADORErrorType.Warning, GALVADORErrorSeverity.High, companyID, null, companyName, "StateSutaID", null, 3044));
				}
			}
		}

		/// <summary>
		/// No pattern from the web service means the number is accepted. Regex.Match succeeds on a
		/// match anywhere in the text, so only an anchored pattern checks the whole number.
		/// </summary>
		internal static bool IsValidStateEIN(string EIN, string jurisdiction, string stateEINType)
		{
			bool isValid = true;
			string sRegex = GALVADORWebService.Client.GetRegExForEIN(jurisdiction, stateEINType); 

			// Verify the regular expression
			if (!string.IsNullOrEmpty(sRegex))
			{
				Match match = Regex.Match(EIN, sRegex);
				isValid = match.Success;
			}

			return isValid;

		}

		/// <summary>
		/// Compares total withholding liability with what employees' W-2 columns say was withheld.
		/// A state jurisdiction such as "US-CA" compares State Income Tax liability with
		/// AnnualStateTaxWithheld for "CA". For "US", Federal Income Tax, Medicare and Social
		/// Security are summed on each side. Any other jurisdiction leaves both totals at 0, so no
		/// error is raised.
		/// </summary>
		internal static void CheckAnnualW2sEqualLiabilities(IDataProvider dataProvider, string companyID, string companyName, string jurisdiction, SourceWorkspaceType sourceWorkspaceType, List<GALVADORError> errorList)
		{
			decimal totalLiability = 0M;
			decimal payrollTotal = 0M;


			if (sourceWorkspaceType == SourceWorkspaceType.DMF)
				return; //don't do this in the DMF

			if (jurisdiction.Length == 5)
			{
				totalLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Withholding", "State Income Tax");
				// Substring(3) takes everything after the third character, which is the two-letter
				// state here.
				payrollTotal = dataProvider.TotalEmployeesForStateColumn(companyID, jurisdiction.Substring(3), "AnnualStateTaxWithheld");
			}
			else if (jurisdiction == "US")
			{

				totalLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Withholding", "Federal Income Tax");
				totalLiability += dataProvider.TotalLiability(companyID, jurisdiction, "Withholding", "Medicare");
				totalLiability += dataProvider.TotalLiability(companyID, jurisdiction, "Withholding", "Social Security");

				payrollTotal = dataProvider.TotalFederalEmployeeColumn(companyID, "FederalTaxWithheld");
				payrollTotal += dataProvider.TotalFederalEmployeeColumn(companyID, "SocialSecurityTaxWithheld");
				payrollTotal += dataProvider.TotalFederalEmployeeColumn(companyID, "MedicareTaxWithheld");

			}

			// Example: liabilities of 5000.00 against W-2 withholding of 4990.00 yield error 3046
			// quoting both amounts.
			if (totalLiability != payrollTotal)
			{
				errorList.Add(new GALVADORError(String.Format("The Annual Employee Tax Liability of {0:c} in your payroll system does not match the Annual Employee Tax Withheld of {1:c} on your W-2 forms.",
							totalLiability, payrollTotal), GALVADORErrorType.Error, GALVADORErrorSeverity.High, companyID, null, companyName, "LiabilityAmount", null, 3046));
			}
		}

		/// <summary>
		/// State-only variant for a period: the liability is limited to the reporting dates, while
		/// the employee side sums QuarterlyStateTaxWithheld with no date passed. Unlike the annual
		/// check, the message lists the withheld sum before the liability.
		/// </summary>
		internal static void ValidateStateTaxWithheldEqualLiabilities(IDataProvider dataProvider, string companyID, string companyName, string jurisdiction, SourceWorkspaceType sourceWorkspaceType, List<GALVADORError> errorList, DateTime reportingPeriodStart, DateTime reportingPeriodEnd)
		{
			if (sourceWorkspaceType == SourceWorkspaceType.DMF)
				return; //don't do this in the DMF

			// Any jurisdiction that is not five characters is rejected with an exception instead
			// of an error entry.
			if (jurisdiction.Length != 5)
				throw new Exception("The CheckStateTaxWithheldEqualLiabilities method should only be used for state filings");

			decimal totalLiability = 0M;
			decimal quarterlyTotal = 0M;

			totalLiability = dataProvider.TotalLiabilityBetweenDates(companyID, jurisdiction, "Withholding", "State Income Tax", reportingPeriodStart, reportingPeriodEnd);

			quarterlyTotal = dataProvider.TotalEmployeesForStateColumn(companyID, jurisdiction.Substring(3), "QuarterlyStateTaxWithheld");

			if (totalLiability != quarterlyTotal)
			{
				errorList.Add(new GALVADORError(String.Format("The sum of the state tax withheld for all employees ({0:c}) does not match the total state income tax liability for the company ({1:c}).",
								  quarterlyTotal, totalLiability), GALVADORErrorType.Error, GALVADORErrorSeverity.High, companyID, null, companyName, "LiabilityAmount", null, 3046));
			}
		}


		/// <summary>
		/// Steps back one month at a time until the month is 1, 4, 7 or 10, then returns the first
		/// of that month at midnight. An August date goes back once to July 1. At most two steps
		/// are taken, so the year never changes.
		/// </summary>
		internal static DateTime GetFirstDayOfQuarter(DateTime dt)
		{
			while (dt.Month % 3 != 1)
			{
				dt = dt.AddMonths(-1);
			}
			return new DateTime(dt.Year, dt.Month, 1);
		}

		 

		/// <summary>
		/// Adds one Medium warning, with a code from 3010 to 3015, for each employee whose
		/// verification is missing or reports a problem. EmployeeID, FirstName, LastName and SSN
		/// are read by direct indexing, so each key must exist on every employee.
		/// </summary>
		internal static void ValidateSSNVerifications(IDataProvider dataProvider, string companyID, List<GALVADORError> preBuildValidationErrors)
		{
			foreach (Dictionary<string, object> employee in dataProvider.Employees(companyID))
			{
                string employeeID = (string)employee["EmployeeID"];
                string firstName = (string)employee["FirstName"];
                string lastName = (string)employee["LastName"];
                string ssn = (string)employee["SSN"];

                string employeeName = $"Employee ID #{employeeID}";
                // The name is used only when both parts are non-blank; otherwise the label reads
                // like "Employee ID #1042".
                if (!string.IsNullOrWhiteSpace(firstName) && !string.IsNullOrWhiteSpace(lastName))
                    employeeName = $"{firstName} {lastName}";

                //skip employees with a zero SSN as they will appear as SSNVerificationStatusSent == false
                //since they are unable to be verified
                if (ssn == "000000000")
                    continue;

				if (employee.ContainsKey("SSNVResult"))
				{
					// Unboxes the stored value to the enum; a number outside the defined values
					// reaches the default case.
					SSNVValidationResult resultCode = (SSNVValidationResult)employee["SSNVResult"];
					switch (resultCode)
					{
						// Unverified and OK produce nothing.
						case SSNVValidationResult.Unverified:
							break;
						case SSNVValidationResult.OK:
							break;
						case SSNVValidationResult.SSNInvalid:
							preBuildValidationErrors.Add(new GALVADORError("SSN found invalid found during SSN Verification.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3010));
							break;
						case SSNVValidationResult.NameIncorrect:
							preBuildValidationErrors.Add(new GALVADORError("Incorrect Name found during SSN Verification.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3011));
							break;
						case SSNVValidationResult.DOBIncorrect:
							preBuildValidationErrors.Add(new GALVADORError("Incorrect DOB found during SSN Verification.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3012));
							break;
						case SSNVValidationResult.GenderIncorrect:
							preBuildValidationErrors.Add(new GALVADORError("Incorrect Gender found during SSN Verification.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3013));
							break;
						case SSNVValidationResult.DOBAndGenderIncorrect:
							preBuildValidationErrors.Add(new GALVADORError("Incorrect DOB and Gender found during SSN Verification.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3014));
							break;
						// Both this case and a missing SSNVResult use code 3015, with different
						// messages.
						default:
							preBuildValidationErrors.Add(new GALVADORError("Unable to obtain SSN Verification result.  Unable to interpret SSN Verification status.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3015));
							break;
					}
				}
				else
				{
					preBuildValidationErrors.Add(new GALVADORError("Unable to obtain SSN Verification result.",
								GALVADORErrorType.Warning, GALVADORErrorSeverity.Medium, companyID, employeeID, employeeName,
								"SSN", null, 3015));
				}
			}
		}
	}
}
