/*
 * Produces T4 totals for Canadian filings, iterating CompaniesForCanada rather than the US company
 * list. Each company first gets a summary: a T4 count plus nine totals that the provider sums from
 * named recipient T4 columns. The code then scans every recipient T4 row for columns whose names
 * start with InfoAmountT4 and sums the positive amounts per code in a dictionary. Finally it adds
 * one detail total for each code that had any positive amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class T4Totaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "T4";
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
                // ToString accepts a CompanyID of any type, unlike the string casts in the US
                // totalers, but it throws NullReferenceException if the value is null.
                var companyID = company["CompanyID"].ToString();

                // Summary
                totals.Add(new GALVADORTotal("Total T4s", dataProvider.TotalRecipientT4s(companyID), companyID, TotalType.Atlas_1_Summary_Total_T4s));
                totals.Add(new GALVADORTotal("Employment Income", dataProvider.TotalRecipientT4Column(companyID, "EmploymentIncome"), companyID, TotalType.Atlas_1_Summary_Employment_Income));
                totals.Add(new GALVADORTotal("Canada Pension Plan Contributions", dataProvider.TotalRecipientT4Column(companyID, "CPPContributions"), companyID, TotalType.Atlas_1_Summary_Canada_Pension_Plan_Contributions));
                totals.Add(new GALVADORTotal("Employment Insurance Premiums", dataProvider.TotalRecipientT4Column(companyID, "EIPremiums"), companyID, TotalType.Atlas_1_Summary_Employment_Insurance_Premiums));
                totals.Add(new GALVADORTotal("Registered Pension Plan Contributions", dataProvider.TotalRecipientT4Column(companyID, "RPPContributions"), companyID, TotalType.Atlas_1_Summary_Registered_Pension_Plan_Contributions));
                totals.Add(new GALVADORTotal("Canadian Pension Plan Earnings", dataProvider.TotalRecipientT4Column(companyID, "CPPQPPPensionableEarnings"), companyID, TotalType.Atlas_1_Summary_Canadian_Pension_Plan_Earnings));
                totals.Add(new GALVADORTotal("Income Tax Deducted", dataProvider.TotalRecipientT4Column(companyID, "CanadaIncomeTax"), companyID, TotalType.Canada_Log_Summary_Income_Tax_Deducted));
                totals.Add(new GALVADORTotal("Pension Adjustment", dataProvider.TotalRecipientT4Column(companyID, "PensionAdjustment"), companyID, TotalType.Canada_Log_Summary_Pension_Adjustment));
                totals.Add(new GALVADORTotal("Employer Canada Pension Plan Contributions", dataProvider.TotalRecipientT4Column(companyID, "EmployerCPPContributions"), companyID, TotalType.Atlas_1_Summary_Employer_Canada_Pension_Plan_Contributions));
                totals.Add(new GALVADORTotal("Employer Employment Insurance Premiums", dataProvider.TotalRecipientT4Column(companyID, "EmployerEIPremiums"), companyID, TotalType.Atlas_1_Summary_Employer_Employment_Insurance_Premiums));

                // Details
                var infoAmounts = new Dictionary<string, decimal>();

                foreach (var recipientT4 in dataProvider.RecipientT4s(companyID))
                {
                    // Matching is by prefix and is case-sensitive, so every InfoAmountT4<code>
                    // column is picked up without the codes being listed here.
                    foreach (var key in recipientT4.Keys.Where(k => k.StartsWith("InfoAmountT4")))
                    {
                        var value = recipientT4.GetDecimal(key);

                        // Zero and negative amounts are skipped, so a code whose amounts are all
                        // zero or negative yields no detail total at all.
                        if (value > 0.0M)
                        {
                            // The code is whatever follows the prefix, e.g. key "InfoAmountT440"
                            // becomes "Code 40". Amounts of 120.00 and 30.00 on two recipients
                            // then sum to 150.00 under that label.
                            var totalKey = "Code " + key.Substring("InfoAmountT4".Length);

                            if (!infoAmounts.ContainsKey(totalKey))
                                infoAmounts[totalKey] = 0.0M;

                            infoAmounts[totalKey] = infoAmounts[totalKey] + value;
                        }
                    }
                }

                // Detail totals follow the dictionary's enumeration order, which Dictionary does
                // not guarantee. They all share the Detail_T4_Info_Amount type, so only the label
                // tells the codes apart.
                foreach (var key in infoAmounts.Keys)
                    totals.Add(new GALVADORTotal(key, infoAmounts[key], companyID, TotalType.Detail_T4_Info_Amount));
            }

            return totals;
        }

        #endregion
    }
}
