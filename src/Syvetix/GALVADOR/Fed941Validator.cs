/*
 * Pre-build check for withholding filings of type Filing with jurisdiction US. It copies up to
 * nine totals out of the company dictionary under readable labels and reports every negative one
 * as a high-severity error. Zero is allowed, and a company without Total941Wages gets no check at
 * all.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
	public class Fed941Validator : IEFPValidator
	{
		#region IEFPValidator Members
		public bool SupportsSubmissionType(SubmissionType submissionType)
		{
			return ((submissionType == SubmissionType.Filing));
		}

		public bool SupportsAtlasType(string atlasType)
		{
			return ((atlasType == "Withholding"));
		}

		public bool SupportsJurisdiction(string jurisdiction)
		{
			return jurisdiction == "US";
		}

		public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID, string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
		{
			List<GALVADORError> preBuildValidationErrors = new List<GALVADORError>();

			//Check for negative values
			var valueList = new Dictionary<string, decimal>();
			// Total941Wages gates the whole check; when it is missing, an empty list is returned
			// even if other totals are present.
			if (company.ContainsKey("Total941Wages"))
			{
				// Values are unboxed as decimal, so a total stored as another numeric type throws
				// InvalidCastException.
				valueList.Add("Total 941 Wages", (decimal)company["Total941Wages"]);
			}
			else
			{
				return preBuildValidationErrors;
			}
			if (company.ContainsKey("Total941IncomeTaxWithheld"))
			{
				valueList.Add("Total 941 Income Tax Withheld", (decimal)company["Total941IncomeTaxWithheld"]);
			}

			if (company.ContainsKey("TaxableSocialSecurityWages"))
			{
				valueList.Add("Social Security Wages", (decimal)company["TaxableSocialSecurityWages"]);
			}
			if (company.ContainsKey("TaxableSocialSecurityTips"))
			{
				valueList.Add("Social Security Tips", (decimal)company["TaxableSocialSecurityTips"]);
			}
			if (company.ContainsKey("TaxableMedicareWagesTips"))
			{
				valueList.Add("Medicare Wages Tips", (decimal)company["TaxableMedicareWagesTips"]);
			}

			if (company.ContainsKey("Total941Deposits"))
			{
				valueList.Add("Total Deposits", (decimal)company["Total941Deposits"]);
			}
			if (company.ContainsKey("FirstMonthLiability"))
			{
				valueList.Add("Month 1 Liability", (decimal)company["FirstMonthLiability"]);
			}
			if (company.ContainsKey("SecondMonthLiability"))
			{
				valueList.Add("Month 2 Liability", (decimal)company["SecondMonthLiability"]);
			}
			if (company.ContainsKey("ThirdMonthLiability"))
			{
				valueList.Add("Month 3 Liability", (decimal)company["ThirdMonthLiability"]);
			}
			// One error per negative field. For example, a Month 2 Liability of -5.00 produces
			// "Month 2 Liability can not have a negative value...".
			foreach (KeyValuePair<string, decimal> kvp in valueList)
			{
				if (kvp.Value < 0)
				{
					var message = String.Format("{0} can not have a negative value. Please verify all the information is correct.", kvp.Key);
					// The name shown comes from the dictionary's CompanyName entry rather than the
					// companyName parameter, so that key must exist whenever an error is raised.
					preBuildValidationErrors.Add(new GALVADORError(message, GALVADORErrorType.Error, GALVADORErrorSeverity.High, companyID, null, company["CompanyName"].ToString(), kvp.Key.ToString(), null));
				}
			}

			return preBuildValidationErrors;
		}
		#endregion

	}
}
