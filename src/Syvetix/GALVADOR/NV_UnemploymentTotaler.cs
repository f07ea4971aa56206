/*
 * Builds the Nevada unemployment totals for each company the data provider returns for "NV",
 * appending them to one flat list tagged by company ID. GetTotals reduces the SUTA rate by the
 * Career Enhancement Program rate and the bond contribution rate when parameters say they are
 * included. It then sums the unemployment, program and bond amounts, two late filing charges and
 * interest, less the prior credit, into a single total payment due. Only that one sum is computed,
 * and it is reported as the TaxDue total. It is then passed with the payment history total to the
 * payment check, along with the caller's additionalErrors list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    class NV_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only plain Filing is accepted; FilingAndPayment and every other submission type return
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == AtlasTypes.Unemployment)
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Exact, case-sensitive string match on the jurisdiction code.
            if (jurisdiction == "US-NV")
                return true;
            return false;
        }

        public int Priority => 1;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            string jurisdiction = "US-NV";
            string state = "NV";

            var results = new List<GALVADORTotal>();

            var companies = dataProvider.CompaniesForState(state);

            foreach (var company in companies)
            {
                // The indexer throws if the key is missing, and the cast throws if the value is
                // not a string.
                string companyId = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                // Starts from the company's own rate; the two optional subtractions below are
                // controlled by separate flags and can both apply.
                decimal sutaTaxRate = company.GetDecimal("SutaTaxRate");
                decimal careerEnhancmentProgramRate = dataProvider.GetEParameterDecimal("CareerEnhancementProgramRate");
                bool includeCep = dataProvider.GetEParameterBoolean("IsCEPRateIncludedInSutaRate");

                // E.g. a SUTA rate of 3.00 with a program rate of 0.05 becomes 2.95; with both
                // flags off, 3.00 is reported as is.
                if (includeCep)
                { 
                    sutaTaxRate = sutaTaxRate - careerEnhancmentProgramRate;
                }

                decimal bondContributionsRate = dataProvider.GetEParameterDecimal("BondContributionsRate");
                bool includeBond = dataProvider.GetEParameterBoolean("IsBondContributionsRateIncludedInSutaRate");
                
                // Applied to the rate as already reduced for the program, so both subtractions
                // accumulate. Continuing the example, a bond rate of 0.25 takes 2.95 down to 2.70.
                if (includeBond)
                {
                    sutaTaxRate = sutaTaxRate - bondContributionsRate;
                }

                decimal unemploymentAmountDue = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employer);
                // The program and bond amounts come from liability lines named by string rather
                // than by a RetrieveSpecialLine value.
                decimal careerEnhancementProgramAmountDue = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Career Enhancement Program");
                decimal bondContributionsAmountDue = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Bond Contribution");

                // Two separate late filing charges are read, and both enter the total payment due;
                // only the first is tagged CollectionFee below.
                decimal chargeForLateFiling = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Late Filing Penalty");
                decimal additionalChargeForLateFiling = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Late Filing After 10 Days Penalty");
                decimal interest = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Interest);
                // Prior credit is taken from the "Credit" liability line under unemployment,
                // and is negated to make it a positive amount.
                decimal priorCredit = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Credit") * -1;
                
                // E.g. unemployment 900, program 45, bond 30, late filing 25, interest 5 and
                // after-10-days 10, less a prior credit of 15, gives 1000.
                decimal totalPaymentDue = unemploymentAmountDue + careerEnhancementProgramAmountDue + bondContributionsAmountDue + chargeForLateFiling + interest + additionalChargeForLateFiling - priorCredit;
                // Sum of recorded unemployment payments; it is used only by the check after the
                // totals are added.
                decimal lastPayment = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                // Put the totals here for summary in the certify list
                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                results.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));
                results.Add(new GALVADORTotal("Total Gross Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Less Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                // Reports the rate after the optional subtractions; the program and bond rates are
                // listed separately below.
                results.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyId, TotalType.TaxRate));
                results.Add(new GALVADORTotal("Unemployment Amount Due", unemploymentAmountDue, companyId, TotalType.ContributionsDue));
                results.Add(new GALVADORTotal("Career Enhancement Program Rate", careerEnhancmentProgramRate, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Career Enhancement Program Amount Due", careerEnhancementProgramAmountDue, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Bond Contributions Rate", bondContributionsRate, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Bond Contributions Amount Due", bondContributionsAmountDue, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Prior Credit", priorCredit, companyId, TotalType.EmployerCredits));
                results.Add(new GALVADORTotal("Charge For Late Filing", chargeForLateFiling, companyId, TotalType.CollectionFee));
                results.Add(new GALVADORTotal("Additional Charge For Late Filing", additionalChargeForLateFiling, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Interest on Past Due Conributions", interest, companyId, TotalType.DelinquenceCharges));
                // This single sum is tagged TaxDue, and no separate net tax due is listed for
                // Nevada.
                results.Add(new GALVADORTotal("Total Payment Due", totalPaymentDue, companyId, TotalType.TaxDue));


                // Runs once per company after that company's totals are added.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalPaymentDue, lastPayment, additionalErrors, companyName);
            }

            // Totals for all companies share this one list; an empty company sequence gives an
            // empty list.
            return results;
        }
    }
}
