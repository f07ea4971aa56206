/*
 * Builds the Arizona unemployment totals for each company the data provider returns for "AZ",
 * collecting them in one flat list where every total carries its company ID. For each company,
 * GetTotals takes the job training rate out of the SUTA rate when a parameter says it is included.
 * It sums five liability lines into a net tax due and a total amount due, and appends the totals
 * in a fixed order. The job training rate and surcharge totals are listed only when the JTTLiable
 * parameter is true. The total amount due and payment history then go to the payment check with
 * the caller's additionalErrors list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    class AZ_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Accepts Filing and FilingAndPayment submissions; any other submission type returns
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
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
            if (jurisdiction == "US-AZ")
                return true;
            return false;
        }

        public int Priority => 1;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            string jurisdiction = "US-AZ";
            string state = "AZ";

            var results = new List<GALVADORTotal>();

            var companies = dataProvider.CompaniesForState(state);

            foreach (var company in companies)
            {
                // The indexer throws if the key is missing, and the cast throws if the value is
                // not a string.
                string companyId = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                decimal sutaTaxRate = company.GetDecimal("SutaTaxRate");
                decimal jobTrainingTaxRate = dataProvider.GetEParameterDecimal("JobTrainingTaxRate");
                bool includeJtt = dataProvider.GetEParameterBoolean("IsJTTIncludedInSutaRate");

                // Removes the job training part so the unemployment rate total excludes it; e.g.
                // 2.00 with a job training rate of 0.10 becomes 1.90.
                if (includeJtt)
                {
                    sutaTaxRate = sutaTaxRate - jobTrainingTaxRate;
                }

                // Read by name like the rate parameters, so it is not keyed to the company.
                bool jobTrainingLiable = dataProvider.GetEParameterBoolean("JTTLiable");
                decimal sutaTax = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employer);
                decimal surcharge = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Surcharge);
                decimal penalty = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Penalty);
                decimal interest = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Interest);
                // Negated, so a credit line totalling -40 becomes 40, which is then subtracted
                // below.
                decimal credit = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Credit) * -1;
                
                // The surcharge is added whether or not JTTLiable is set, and penalty and interest
                // enter only the total amount due. E.g. tax 800, surcharge 20 and credit 40 give
                // 780 net; adding penalty 15 and interest 5 gives 800.
                decimal totalTaxDue = sutaTax + surcharge - credit;
                decimal totalAmountDue = sutaTax + surcharge + penalty + interest - credit;
                decimal lastPayment = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                results.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));
                results.Add(new GALVADORTotal("Quarterly Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                results.Add(new GALVADORTotal("Unemployment Tax Rate", sutaTaxRate, companyId, TotalType.TaxRate));
                results.Add(new GALVADORTotal("Quarterly Suta Tax Liability", sutaTax, companyId, TotalType.TaxDue));

                // Only the listing of the job training rate and surcharge depends on this flag.
                // When it is true, the company gets a second TaxRate total and a second TaxDue
                // total.
                if (jobTrainingLiable)
                {
                    results.Add(new GALVADORTotal("Job Training Tax Rate", jobTrainingTaxRate, companyId, TotalType.TaxRate));
                    results.Add(new GALVADORTotal("Job Training Tax Surcharge", surcharge, companyId, TotalType.TaxDue));
                }

                results.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Credit", credit, companyId, TotalType.EmployerCredits));
                // Gross and excess wages are listed after the charges, while taxable wages were
                // listed before the rate.
                results.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Net Tax Due", totalTaxDue, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyId, TotalType.NoSpecialType));

                // Runs once per company after its totals are added, passing the total amount due
                // (penalty and interest included) with the payment history total.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, lastPayment, additionalErrors, companyName);
            }

            return results;
        }
    }
}
