/*
 * Turns each company dictionary from the data provider into a fixed set of twelve GALVADORTotal
 * lines for the quarterly withholding filing, each tagged with the company ID. The three Supports
 * methods and Priority let a caller match this totaler to a Filing submission, the "Withholding"
 * atlas type and the "US" jurisdiction. GetTotals then does the work and keeps no state between
 * calls. Every value is read straight from the company dictionary through GetInt or GetDecimal,
 * with no arithmetic, and lines are appended company by company.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for the quarterly federal withholding filing; it is picked for electronic
    /// "Withholding" submissions in "US".
    /// </summary>
    public class Nine41Totaler : IEFPTotaler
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
            // The string comparison is ordinal and case-sensitive, so "withholding" returns false,
            // and a null atlas type returns false instead of throwing.
            if (atlasType == "Withholding")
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
            // Companies are walked in the provider's order, and each company's lines stay together
            // in the result.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The direct cast throws when "CompanyID" is missing or is not a string, which
                // ends the whole call instead of skipping that company.
                string companyID = (string)company["CompanyID"];

                // Only companies holding "Total941Wages" produce totals, and then all twelve lines
                // are added together.
                if (company.ContainsKey("Total941Wages"))
                {
                    // The employee and COBRA recipient counts are read as ints while every other
                    // value here is read as a decimal.
                    returnList.Add(new GALVADORTotal("Total Employees", company.GetInt("Total941Employees"), companyID, TotalType.Number));
                    // Once the guard key is present, the other keys are read with no ContainsKey
                    // check, so an absent key is handled however GetDecimal or GetInt handles it.
                    returnList.Add(new GALVADORTotal("Total 941 Wages", company.GetDecimal("Total941Wages"), companyID, TotalType.PayrollDeduction));
                    returnList.Add(new GALVADORTotal("Total 941 Income Tax Withheld", company.GetDecimal("Total941IncomeTaxWithheld"), companyID, TotalType.PayrollPay));
                    returnList.Add(new GALVADORTotal("Social Security Wages", company.GetDecimal("TaxableSocialSecurityWages"), companyID, TotalType.FCRASS));
                    returnList.Add(new GALVADORTotal("Social Security Tips", company.GetDecimal("TaxableSocialSecurityTips"), companyID, TotalType.FCRASSTip));
                    returnList.Add(new GALVADORTotal("Medicare Wages", company.GetDecimal("TaxableMedicareWagesTips"), companyID, TotalType.FCRAMedTax));
                    returnList.Add(new GALVADORTotal("Medicare Wages Subject to Additional Tax", company.GetDecimal("AdditionalTaxableMedicareWagesTips"), companyID, TotalType.FCRAMedTaxQ2));
                    // The monthly liabilities are tagged with the TotalType values passed here, so
                    // any code matching on type sees them under those values.
                    returnList.Add(new GALVADORTotal("Month 1 Liability", company.GetDecimal("FirstMonthLiability"), companyID, TotalType.FCRAFUTA));
                    returnList.Add(new GALVADORTotal("Month 2 Liability", company.GetDecimal("SecondMonthLiability"), companyID, TotalType.FCRAFWT));
                    returnList.Add(new GALVADORTotal("Month 3 Liability", company.GetDecimal("ThirdMonthLiability"), companyID, TotalType.FCRATaxAdj));
                    returnList.Add(new GALVADORTotal("Cobra Payments", company.GetDecimal("CobraPayments"), companyID, TotalType.FCRACobra));
                    returnList.Add(new GALVADORTotal("Cobra Recipients", company.GetInt("TotalCobraRecipients"), companyID, TotalType.FCRAEmpCobra));
                }
            }
            // An empty Companies collection, or one where no company holds the key, gives an empty
            // list rather than null.
            return returnList;
        }
        #endregion
    }
}
