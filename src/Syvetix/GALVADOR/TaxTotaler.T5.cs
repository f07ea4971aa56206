/*
 * Produces T5 summary totals for Canadian filings. For each company in CompaniesForCanada, it adds
 * a T5 count and fourteen amount totals, each obtained by asking the provider to sum one recipient
 * T5 column for that company. The method does no arithmetic of its own. It adds fifteen totals per
 * company in the order written, so every company's block has the same sequence.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class T5Totaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "T5";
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
                // ToString gives the string ID whatever type is stored, but a null CompanyID
                // throws NullReferenceException before any total is added for that company.
                var companyID = company["CompanyID"].ToString();

                // Summary
                totals.Add(new GALVADORTotal("Total T5s", dataProvider.TotalRecipientT5s(companyID), companyID, TotalType.Canada_Log_Summary_Total_T5s));
                // Eligible dividends and other dividends each get three parallel totals (actual,
                // taxable and tax credit) from separate columns. The taxable and credit amounts
                // are read as stored, not derived here from the actual amount.
                totals.Add(new GALVADORTotal("Interest From Canadian Sources", dataProvider.TotalRecipientT5Column(companyID, "CanadianInterest"), companyID, TotalType.Canada_Log_Summary_Interest_From_Canadian_Sources));
                totals.Add(new GALVADORTotal("Actual Amount Of Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "EligibleActualDividends"), companyID, TotalType.Canada_Log_Summary_Actual_Amount_Of_Eligible_Dividends));
                totals.Add(new GALVADORTotal("Taxable Amount Of Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "EligibleTaxableDividends"), companyID, TotalType.Canada_Log_Summary_Taxable_Amount_Of_Eligible_Dividends));
                totals.Add(new GALVADORTotal("Dividend Tax Credit For Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "EligibleDividendTaxCredit"), companyID, TotalType.Canada_Log_Summary_Dividend_Tax_Credit_For_Eligible_Dividends));
                totals.Add(new GALVADORTotal("Actual Amount Of Dividends Other Than Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "ActualDividends"), companyID, TotalType.Canada_Log_Summary_Actual_Amount_Of_Dividends_Other_Than_Eligible_Dividends));
                totals.Add(new GALVADORTotal("Taxable Amount Of Dividends Other Than Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "TaxableDividends"), companyID, TotalType.Canada_Log_Summary_Taxable_Amount_Of_Dividends_Other_Than_Eligible_Dividends));
                totals.Add(new GALVADORTotal("Dividend Tax Credit For Dividends Other Than Eligible Dividends", dataProvider.TotalRecipientT5Column(companyID, "DividendTaxCredit"), companyID, TotalType.Canada_Log_Summary_Dividend_Tax_Credit_For_Dividends_Other_Than_Eligible_Dividends));
                // Several totals read InfoAmountT5<code> columns directly, from InfoAmountT514
                // through InfoAmountT520, while Capital Gains Dividends uses a named column. Each
                // column string must match one the provider can sum.
                totals.Add(new GALVADORTotal("Income From Canadian Sources", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT514"), companyID, TotalType.Canada_Log_Summary_Income_From_Canadian_Sources));
                totals.Add(new GALVADORTotal("Foreign Income", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT515"), companyID, TotalType.Canada_Log_Summary_Foreign_Income));
                totals.Add(new GALVADORTotal("Foreign Tax Paid", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT516"), companyID, TotalType.Canada_Log_Summary_Foreign_Tax_Paid));
                totals.Add(new GALVADORTotal("Royalties From Canadian Sources", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT517"), companyID, TotalType.Canada_Log_Summary_Royalties_From_Canadian_Sources));
                totals.Add(new GALVADORTotal("Capital Gains Dividends", dataProvider.TotalRecipientT5Column(companyID, "CapitalGainsDividends"), companyID, TotalType.Canada_Log_Summary_Capital_Gains_Dividends));
                totals.Add(new GALVADORTotal("Accrued Income Annuities", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT519"), companyID, TotalType.Canada_Log_Summary_Accrued_Income_Annuities));
                // Like the other summary totals, this one uses a Canada_Log_Summary TotalType
                // member, so adding a total here also needs a matching member in that enum.
                totals.Add(new GALVADORTotal("Amount Eligible For Resource Allowance Deduction", dataProvider.TotalRecipientT5Column(companyID, "InfoAmountT520"), companyID, TotalType.Canada_Log_Summary_Amount_Eligible_For_Resource_Allowance_Deduction));
            }

            return totals;
        }

        #endregion
    }
}
