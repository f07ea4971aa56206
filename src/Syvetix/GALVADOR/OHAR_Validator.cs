/*
 * Validates state withholding filings for the eight listed jurisdictions, but only after the file
 * has been built; before that it returns an empty list. It flags each negative single-day state
 * income tax liability. It checks the required payroll wage and tax columns. It then compares the
 * sum of employees' state tax withheld with the company's state income tax liability over
 * year-to-date for annual filings, or quarter-to-date for others. The two static date helpers give
 * the start of those windows.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Syvetix.GALVADOR
{
    public class OHAR_Validator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            
            return false;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            // Matched with Contains, so any atlas type that includes "Withholding", such as
            // "Annual Withholding", is accepted.
            if (atlasType.Contains("Withholding"))
                return true;
            
            return false;
        }


        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-OH" || jurisdiction == "US-AR" || jurisdiction == "US-MO" || jurisdiction == "US-IN"
                || jurisdiction == "US-CO" || jurisdiction == "US-IL" || jurisdiction == "US-MA" || jurisdiction == "US-DC")
                return true;

            return false;
        }



        public List<GALVADORError> Validate(
            IDataProvider dataProvider,
            SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType,
            int sourceWorkspaceID,
            string atlasType,
            string jurisdiction,
            int atlasID,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            string companyID,
            string companyName,
            Dictionary<string, object> company,
            GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fileInfo,
            GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo payInfo,
            bool validateAfterFileBuild)
        {
            List<GALVADORError> errors = new List<GALVADORError>();

            // Every check sits inside this branch, so a call made before the file build returns no
            // errors.
            if (validateAfterFileBuild)
            {
                // A new CultureInfo built from the current culture's name gives a NumberFormatInfo
                // that can be changed without altering the thread's own culture.
                string cultureName = Thread.CurrentThread.CurrentCulture.ToString();
                NumberFormatInfo nfi = new CultureInfo(cultureName).NumberFormat;

                //Changes negative values to display with negative sign in front of amount, instead of parentheses, which causes formatting issues in error message.
                nfi.CurrencyNegativePattern = 1;


                foreach (Dictionary<string, object> liability in dataProvider.Liabilities(companyID, jurisdiction, "Withholding", "State Income Tax"))
                {
                    decimal amount = 0;
                    DateTime date = DateTime.MinValue;

                    // A row missing either key keeps amount 0 and is never flagged.
                    if (liability.ContainsKey("LiabilityAmount") && liability.ContainsKey("LiabilityDate"))
                    {
                        // Direct casts, so the row values must already be a decimal and a
                        // DateTime.
                        amount = (decimal)liability["LiabilityAmount"];
                        date = (DateTime)liability["LiabilityDate"];
                    }

                    // Only strictly negative amounts are errors; a zero liability passes.
                    if (amount < 0)
                        errors.Add(new GALVADORError(
                            string.Format("Your information contains a {0} liability on {1}.  There cannot be a negative state income tax liability amount on any single day.",
                                amount.ToString("c", nfi), date.ToShortDateString()),
                            GALVADORErrorType.PayrollMappingIssue,
                            GALVADORErrorSeverity.Error,
                            companyID,
                            null,
                            company["CompanyName"].ToString(),
                            "LiabilityAmount"
                        ));
                }


                // Takes the two letters after "US-", e.g. "US-OH" gives "OH". The jurisdiction
                // must be at least five characters.
                string stateCode = jurisdiction.Substring(3, 2);
                string submissionFrequency = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
               
                // qFiling is true when either the default frequency or the frequency derived from
                // the reporting dates is "Annual", and it selects the year-to-date branch.
                bool qFiling = fileInfo.DefaultFrequency == "Annual" || submissionFrequency == "Annual";
                
                decimal totalStateLiability = 0;
                decimal totalEmployeeTaxWithheld = 0;


                if (qFiling)
                {
                    // The window runs from January 1 of reportingPeriodEnd's year to
                    // reportingPeriodEnd, so a period ending in May covers January through May.
                    totalStateLiability = dataProvider.TotalLiabilityBetweenDates(companyID, jurisdiction, "Withholding", "State Income Tax", GetFirstDayOfYear(reportingPeriodEnd), reportingPeriodEnd);
                    totalEmployeeTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, jurisdiction.Substring(3), "AnnualStateTaxWithheld");

                    errors.AddRange(GALVADORCore.CheckPayrollColumns(companyID, companyName, stateCode, "State", null, dataProvider,
                                new List<string>() {"AnnualStateWages", "AnnualStateTaxWithheld"}, fileInfo.ZeroWageFilingRequired));
                }
                else
                {
                    // The window starts on the first day of the calendar quarter that holds
                    // reportingPeriodEnd; see GetFirstDayOfQuarter.
                    totalStateLiability = dataProvider.TotalLiabilityBetweenDates(companyID, jurisdiction, "Withholding", "State Income Tax", GetFirstDayOfQuarter(reportingPeriodEnd), reportingPeriodEnd);
                    totalEmployeeTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, jurisdiction.Substring(3), "QuarterlyStateTaxWithheld");

                    errors.AddRange(GALVADORCore.CheckPayrollColumns(companyID, companyName, stateCode, "State", null, dataProvider,
                                new List<string>() { "QuarterlyStateWages", "QuarterlyStateTaxWithheld" }, fileInfo.ZeroWageFilingRequired));
                }

                // For non-annual filings a quarter-to-date mismatch triggers a second attempt over
                // the exact reporting period, so an error follows only if that figure also
                // disagrees.
                if (totalStateLiability != totalEmployeeTaxWithheld && !qFiling)
                    totalStateLiability = dataProvider.TotalLiabilityBetweenDates(companyID, jurisdiction, "Withholding", "State Income Tax", reportingPeriodStart, reportingPeriodEnd);

                // DMF source workspaces never get this mismatch error. This message formats with
                // {0:c} under the thread culture, not with nfi.
                if (totalStateLiability != totalEmployeeTaxWithheld && sourceWorkspaceType != SourceWorkspaceType.DMF)
                    errors.Add(new GALVADORError(
                        string.Format("The sum of the state tax withheld for all employees ({0:c}) does not match the total state income tax liability for the company ({1:c}).",
                            totalEmployeeTaxWithheld, totalStateLiability),
                        GALVADORErrorType.PayrollMappingIssue,
                        GALVADORErrorSeverity.Error,
                        companyID,
                        null,
                        companyName,
                        "LiabilityAmount",
                        null,
                        3046
                    ));

            }
            return errors;
        }


        internal static DateTime GetFirstDayOfYear(DateTime dt)
        {
            return new DateTime(dt.Year, 1, 1);
        }


        /// <summary>
        /// Steps back one month at a time until the month is 1, 4, 7 or 10. For example, May 31
        /// becomes April 30, which returns April 1. Clamping to a shorter month is harmless because
        /// the result is rebuilt on day 1.
        /// </summary>
        internal static DateTime GetFirstDayOfQuarter(DateTime dt)
        {
            while (dt.Month % 3 != 1)
                dt = dt.AddMonths(-1);

            return new DateTime(dt.Year, dt.Month, 1);
        }



    }
}
