/*
 * Builds per-company totals for the annual wage filing from provider calls: an employee count,
 * sums of wage and withholding columns, two employer liabilities and a payment history total. The
 * three employee withholding sums feed a total tax line, and the two employer shares are added to
 * it for the total liability line. The workspace type passed to GetTotals decides how many lines
 * each company gets: ten for DMF and fourteen for any other type. No state is kept between calls.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for the annual wage statement filing; it is picked for electronic "Annual
    /// Withholding" submissions in "US".
    /// </summary>
    public class W2Totaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Any submission type other than Filing returns false.
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // Matches only the exact string "Annual Withholding", with its space and capitals; a
            // null value gives false.
            if (atlasType == "Annual Withholding")
                return true;
            else
                return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;
            else
                return false;
        }

        public int Priority
        {
            // A fixed value; the other totalers here also return 1.
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            // Companies are walked in the provider's order, and each company's lines stay
            // together.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, which
                // stops the whole call.
                string companyID = (string)company["CompanyID"];

                // The three employee withholding sums are kept in locals because each is both
                // reported and added into totalTax.
                decimal incomeTax = dataProvider.TotalFederalEmployeeColumn(companyID, "FederalTaxWithheld");
                decimal medicare = dataProvider.TotalFederalEmployeeColumn(companyID, "MedicareTaxWithheld");
                decimal socialSecurity = dataProvider.TotalFederalEmployeeColumn(companyID, "SocialSecurityTaxWithheld");

                // The employer shares come from recorded liabilities, not employee columns, and
                // are only reported outside DMF workspaces.
                decimal empMedicare = dataProvider.TotalLiability(companyID, "US", "Withholding", "Employer Medicare");
                // Both liability lookups pass the same "US" and "Withholding" strings that this
                // totaler matches on, and differ only in the liability name.
                decimal empSS = dataProvider.TotalLiability(companyID, "US", "Withholding", "Employer Social Security");
                // This sum is used only by the total liability line, e.g. 300 + 70 = 370.
                decimal employerPortion = empMedicare + empSS;

                // Employee tax only, e.g. 1000 income + 145 Medicare + 620 Social Security = 1765.
                decimal totalTax = incomeTax + medicare + socialSecurity;

                // The employee count comes from its own provider call rather than a column sum,
                // and is tagged Number.
                returnList.Add(new GALVADORTotal("Total Employees", dataProvider.TotalFederalEmployees(companyID), companyID, TotalType.Number));
                returnList.Add(new GALVADORTotal("Federal Wages", dataProvider.TotalFederalEmployeeColumn(companyID, "FederalWages"), companyID, TotalType.WithholdingIncome));
                // Allocated tips are reported but are not added into any total below.
                returnList.Add(new GALVADORTotal("Allocated Tips", dataProvider.TotalFederalEmployeeColumn(companyID, "AllocatedTips"), companyID, TotalType.Basic));
                returnList.Add(new GALVADORTotal("Federal Tax Withheld", incomeTax, companyID, TotalType.FederalIncomeTaxWithheld));
                returnList.Add(new GALVADORTotal("Social Security Wages", dataProvider.TotalFederalEmployeeColumn(companyID, "SocialSecurityWages"), companyID, TotalType.FCRASS));
                returnList.Add(new GALVADORTotal("Social Security Tips", dataProvider.TotalFederalEmployeeColumn(companyID, "SocialSecurityTips"), companyID, TotalType.FCRASSTip));
                returnList.Add(new GALVADORTotal("Social Security Tax Withheld", socialSecurity, companyID, TotalType.FCRASSTax));
                returnList.Add(new GALVADORTotal("Medicare Wages", dataProvider.TotalFederalEmployeeColumn(companyID, "MedicareWages"), companyID, TotalType.FCRAMedTax));
                returnList.Add(new GALVADORTotal("Medicare Tax Withheld", medicare, companyID, TotalType.FCRAMedTaxWitheld));

                // This line and the four employer lines all carry IRSOther, so the type alone does
                // not tell them apart.
                returnList.Add(new GALVADORTotal("Total Annual Tax Withheld", totalTax, companyID, TotalType.IRSOther));

                // DMF workspaces get only the employee-side lines; the employer liability and
                // payment lines are added only for other workspace types.
                if (sourceWorkspaceType != SourceWorkspaceType.DMF)
                {
                    returnList.Add(new GALVADORTotal("Employer Social Security Tax Liability", empSS, companyID, TotalType.IRSOther));
                    returnList.Add(new GALVADORTotal("Employer Medicare Tax Liability", empMedicare, companyID, TotalType.IRSOther));
                    // With employer shares of 620 and 145 added, the earlier 1765 becomes a total
                    // liability of 2530.
                    returnList.Add(new GALVADORTotal("Total Annual Tax Liability", (totalTax + employerPortion), companyID, TotalType.IRSOther));
                    // Payments come from the payment history with a null fourth argument and are
                    // not compared with the liability here.
                    returnList.Add(new GALVADORTotal("Annual Withholding Payments Made", dataProvider.TotalPaymentHistory(companyID, "US", "Withholding", null), companyID, TotalType.IRSOther));
                }
            }
            // An empty provider gives an empty list; otherwise each company adds ten or fourteen
            // entries, depending on the workspace type.
            return returnList;
        }
        #endregion
    }
}
