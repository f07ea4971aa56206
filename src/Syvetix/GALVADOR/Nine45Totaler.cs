/*
 * Builds per-company totals for US "945" filings. For each company that carries a
 * FederalIncomeTaxWithheldAmount entry, it adds six tax-return totals read straight from the
 * company record, then twelve monthly liability totals queried from the data provider. Companies
 * lacking that entry are skipped outright, so they contribute neither the return totals nor the
 * monthly ones. Totals come back in company order, with each company's return totals before its
 * months.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class Nine45Totaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "945";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US";
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.Companies)
            {
                var companyID = (string) company["CompanyID"];

                // This will only run for the legacy forms where these totals do exist
                if (!company.ContainsKey("FederalIncomeTaxWithheldAmount"))
                    continue;

                // Total Tax Return Info
                totals.Add(new GALVADORTotal("Federal Income Tax Withheld", company.GetDecimal("Total941Wages"), companyID, TotalType.Atlas_4_Tax_Return_Info_Federal_Income_Tax_Withheld));
                totals.Add(new GALVADORTotal("Backup Withholding", company.GetDecimal("Total941IncomeTaxWithheld"), companyID, TotalType.Atlas_4_Tax_Return_Info_Backup_Withholding));
                totals.Add(new GALVADORTotal("Total Taxes", company.GetDecimal("TaxableSocialSecurityWages"), companyID, TotalType.Atlas_4_Tax_Return_Info_Total_Taxes));
                totals.Add(new GALVADORTotal("Total Deposits", company.GetDecimal("TaxableSocialSecurityTips"), companyID, TotalType.Atlas_4_Tax_Return_Info_Total_Deposits));
                totals.Add(new GALVADORTotal("Balance Due", company.GetDecimal("TaxableMedicareWagesTips"), companyID, TotalType.Atlas_4_Tax_Return_Info_Balance_Due));
                totals.Add(new GALVADORTotal("Overpayment", company.GetDecimal("AdditionalTaxableMedicareWagesTips"), companyID, TotalType.Atlas_4_Tax_Return_Info_Overpayment));
                
                // Total Monthly Info
                for (int i = 1; i <= 12; i++)
                {
                    // Months are always taken from the year of reportingPeriodEnd, whatever
                    // reportingPeriodStart holds. DaysInMonth sets the last day, so month 2 ends
                    // on day 29 in a leap year and on day 28 otherwise.
                    var startDate = new DateTime(reportingPeriodEnd.Year, i, 1);
                    var endDate = new DateTime(reportingPeriodEnd.Year, i, DateTime.DaysInMonth(reportingPeriodEnd.Year, i));
                    // Asks the provider for the company's US 945 liability within that one
                    // calendar month, passing null as the fourth argument.
                    var value = dataProvider.TotalLiabilityBetweenDates(companyID, "US", "945", null, startDate, endDate);

                    // The label uses the current thread culture's month name, so it changes with
                    // culture. The total type is resolved by name, e.g. i = 3 parses
                    // "Month_3_Liability", and Enum.Parse throws ArgumentException if no such
                    // member exists.
                    totals.Add(new GALVADORTotal(String.Format("{0} Liability", Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetMonthName(i)), value, companyID, (TotalType)Enum.Parse(typeof(TotalType), String.Format("Month_{0}_Liability", i))));
                }
            }

            return totals;
        }

        #endregion
    }
}
