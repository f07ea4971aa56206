/*
 * Builds the Alabama unemployment totals for the certify list, one block per company the data
 * provider returns for "AL". GetTotals reads each company's SUTA rate and three rate parameters.
 * It sums seven liability lines into a net tax due and a total amount due, then appends nineteen
 * labelled totals to one flat list. That list is shared by all companies, and each total carries
 * its company ID. Each company's total amount due and payment history total are then passed to the
 * payment check together with the caller's additionalErrors list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    class AL_UnemploymentTotaler : IEFPTotaler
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
            // Plain string == is an exact, case-sensitive comparison, so "us-al" or a bare "AL"
            // does not match.
            if (jurisdiction == "US-AL")
                return true;
            return false;
        }

        public int Priority => 1;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // jurisdiction keys the liability and payment lookups, while state keys the company
            // and employee-column lookups; both name Alabama in the form each lookup takes.
            string jurisdiction = "US-AL";
            string state = "AL";

            var results = new List<GALVADORTotal>();

            var companies = dataProvider.CompaniesForState(state);

            foreach (var company in companies)
            {
                // The indexer throws if the key is missing, and the cast throws if the value is
                // not a string; a null value passes through as null.
                string companyId = (string)company["CompanyID"];
                string companyName = (string)company["CompanyName"];

                decimal sutaTaxRate = company.GetDecimal("SutaTaxRate");
                // These three parameters are looked up by name only, not by company, yet they are
                // read again on every pass of the loop.
                decimal employeeTaxRate = dataProvider.GetEParameterDecimal("EmployeeTaxRate");
                decimal employmentSecurityAssessmentRate = dataProvider.GetEParameterDecimal("EmploymentsecurityAssessmentRate");
                bool includeEsar = dataProvider.GetEParameterBoolean("IsESARateIncludedInSutaTaxRate");
                
                // When the company's SUTA rate already contains the ESA rate, the ESA part is
                // taken out so the reported employer rate excludes it. For example, 2.70 with an
                // ESA rate of 0.06 becomes 2.64; with the flag off the rate is reported unchanged.
                if (includeEsar)
                {
                    sutaTaxRate = sutaTaxRate - employmentSecurityAssessmentRate;
                }

                decimal employerTax = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employer);
                decimal employeeTax = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Employee);
                decimal employmentSecurityAssessment = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Employment Security Assessment");
                decimal penalty = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Penalty);
                decimal interest = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Interest);
                // The credit line is negated, so a line totalling -50 becomes 50, and both sums
                // below then subtract that 50.
                decimal credit = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, RetrieveSpecialLine.Credit) * -1;
                decimal previousUnderpayment = dataProvider.TotalLiability(companyId, jurisdiction, AtlasTypes.Unemployment, "Previous Underpayment");

                // Net tax due leaves out penalty, interest and previous underpayment, which only
                // enter the total amount due. E.g. employer 1000, employee 200, ESA 30 and credit
                // 50 give 1180 net; adding penalty 10, interest 5 and underpayment 20 gives a
                // total of 1215.
                decimal totalTaxDue = employerTax + employeeTax + employmentSecurityAssessment - credit;
                decimal totalAmountDue = employerTax + employeeTax + employmentSecurityAssessment + penalty + previousUnderpayment + interest - credit;
                // Sum of recorded unemployment payments for the company; it is used only by the
                // check after the totals are added.
                decimal lastPayment = dataProvider.TotalPaymentHistory(companyId, jurisdiction, AtlasTypes.Unemployment);

                // Put the totals here for summary in the certify list
                results.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.EmployeeCount));
                results.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th1"), companyId, TotalType.Worked12thbMonth1));
                results.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th2"), companyId, TotalType.Worked12thbMonth2));
                results.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyId, state, "WorkedOn12th3"), companyId, TotalType.Worked12thbMonth3));
                results.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaWages"), companyId, TotalType.GrossWages));
                results.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlySutaExcessWages"), companyId, TotalType.ExcessWages));
                results.Add(new GALVADORTotal("Net Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyId, state, "QuarterlyTaxableWages"), companyId, TotalType.TaxableWages));
                // Reports the rate after the optional ESA removal above, not the raw company
                // value.
                results.Add(new GALVADORTotal("Employer Tax Rate", sutaTaxRate, companyId, TotalType.TaxRate));
                results.Add(new GALVADORTotal("Employer Tax", employerTax, companyId, TotalType.TaxDue));
                results.Add(new GALVADORTotal("Employee Tax Rate", employeeTaxRate, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Employee Tax", employeeTax, companyId, TotalType.EmployeeWithholdings));
                results.Add(new GALVADORTotal("Employment Security Assessment Rate", employmentSecurityAssessmentRate, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Employment Security Assessment", employmentSecurityAssessment, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Credit", credit, companyId, TotalType.EmployerCredits));
                results.Add(new GALVADORTotal("Net Tax Due", totalTaxDue, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Previous Underpayment", previousUnderpayment, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Interest", interest, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Penalty", penalty, companyId, TotalType.NoSpecialType));
                results.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyId, TotalType.NoSpecialType));

                // Runs once per company, after that company's totals are in the list. It is given
                // the full amount due, including penalty, interest and underpayment, together with
                // the payment history total.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, lastPayment, additionalErrors, companyName);
            }

            // One list holds every company's totals in the order they were added; an empty company
            // sequence gives an empty list.
            return results;
        }
    }
}
