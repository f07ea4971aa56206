/*
 * Produces T4A summary totals for Canadian filings. For each company in CompaniesForCanada, it
 * adds a T4A count and twelve amount totals, each summed by the provider from one recipient T4A
 * column. Unlike the T4 totaler, it builds no per-code detail totals; the info-code amounts it
 * reports are tied to specific columns.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class T4ATotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "T4A";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "CA";
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.CompaniesForCanada)
            {
                // ToString turns any CompanyID value into the string ID passed to the provider,
                // but a null entry throws NullReferenceException.
                var companyID = company["CompanyID"].ToString();

                // Summary
                totals.Add(new GALVADORTotal("Total T4As", dataProvider.TotalRecipientT4As(companyID), companyID, TotalType.Canada_Log_Summary_Total_T4As));
                // Some amounts come from named columns while others read InfoAmountT4A<code>
                // columns directly. Renaming a provider column or reporting another code therefore
                // means editing the matching line here.
                totals.Add(new GALVADORTotal("Pension Or Superannuation", dataProvider.TotalRecipientT4AColumn(companyID, "PensionOrSuperannuation"), companyID, TotalType.Canada_Log_Summary_Pension_Or_Superannuation));
                totals.Add(new GALVADORTotal("Lump Sum Payments", dataProvider.TotalRecipientT4AColumn(companyID, "LumpSumPayments"), companyID, TotalType.Canada_Log_Summary_Lump_Sum_Payments));
                totals.Add(new GALVADORTotal("Self Employed Commissions", dataProvider.TotalRecipientT4AColumn(companyID, "SelfEmployedCommissions"), companyID, TotalType.Canada_Log_Summary_Self_Employed_Commissions));
                totals.Add(new GALVADORTotal("Patronage Allocations", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A30"), companyID, TotalType.Canada_Log_Summary_Patronage_Allocations));
                totals.Add(new GALVADORTotal("Pension Plan Contributions", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A32"), companyID, TotalType.Canada_Log_Summary_Pension_Plan_Contributions));
                totals.Add(new GALVADORTotal("Annuities", dataProvider.TotalRecipientT4AColumn(companyID, "Annuities"), companyID, TotalType.Canada_Log_Summary_Annuities));
                totals.Add(new GALVADORTotal("Other Income", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A28"), companyID, TotalType.Canada_Log_Summary_Other_Income));
                // Income Tax Deducted and Pension Adjustment use the same Canada_Log_Summary
                // TotalType members that the T4 totaler uses for its own income tax and pension
                // adjustment totals.
                totals.Add(new GALVADORTotal("Income Tax Deducted", dataProvider.TotalRecipientT4AColumn(companyID, "IncomeTaxDeducted"), companyID, TotalType.Canada_Log_Summary_Income_Tax_Deducted));
                totals.Add(new GALVADORTotal("Pension Adjustment", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A34"), companyID, TotalType.Canada_Log_Summary_Pension_Adjustment));
                totals.Add(new GALVADORTotal("RESP Accumulated Income Payments", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A40"), companyID, TotalType.Canada_Log_Summary_RESP_Accumulated_Income_Payments));
                totals.Add(new GALVADORTotal("RESP Educational Assistance Payments", dataProvider.TotalRecipientT4AColumn(companyID, "InfoAmountT4A42"), companyID, TotalType.Canada_Log_Summary_RESP_Educational_Assistance_Payments));
                // Fees For Services is summed from its own named column and is the last summary
                // total added for each company.
                totals.Add(new GALVADORTotal("Fees For Services", dataProvider.TotalRecipientT4AColumn(companyID, "FeesForServices"), companyID, TotalType.Canada_Log_Summary_Fees_For_Services));
            }

            return totals;
        }

        #endregion
    }
}
