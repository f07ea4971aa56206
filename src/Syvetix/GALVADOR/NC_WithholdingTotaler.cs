/*
 * Builds North Carolina withholding totals for each company the data provider returns for "NC".
 * From the company's liabilities it reads income tax withheld, penalty and interest, and adds
 * their sum as the amount due. From the employee state columns it adds annual state wages and
 * annual state tax withheld. Six totals per company, each tagged with the company ID, are gathered
 * into one list.
 */
using System;
using System.Collections.Generic;


namespace Syvetix.GALVADOR
{
    public class NC_WithholdingTotaler : IEFPTotaler
    {        
        /// <summary>
        /// Only Filing and FilingAndPayment are accepted.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            return (atlasType == "Withholding");
        }


        public bool SupportsJurisdiction(string jurisdiction)
        {
            return (jurisdiction == "US-NC");
        }


        public int Priority 
        {
            get { return 1; } 
        }


        public List<GALVADORTotal> GetTotals(
            IDataProvider dataProvider, 
            GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            List<GALVADORTotal> totalsFromCreator,
            List<GALVADORError> additionalErrors,
            SourceWorkspaceType sourceWorkspaceType)
        {

            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            foreach (Dictionary<string, object> comp in dataProvider.CompaniesForState("NC"))
            {
                string companyID = (string)comp["CompanyID"];


                // The liability queries take "US-NC" and no dates, while the employee column
                // queries below take "NC".
                decimal incomeTaxWitheld = dataProvider.TotalLiability(companyID, "US-NC", "Withholding", "State Income Tax");
                decimal penalty = dataProvider.TotalLiability(companyID, "US-NC", "Withholding", "Penalty");
                decimal interest = dataProvider.TotalLiability(companyID, "US-NC", "Withholding", "Interest");

                totals.Add(new GALVADORTotal(
                    "Income Tax Withheld",
                    incomeTaxWitheld,
                    companyID,
                    TotalType.Submission));


                totals.Add(new GALVADORTotal(
                    "Penalty",
                    penalty,
                    companyID,
                    TotalType.Submission));


                totals.Add(new GALVADORTotal(
                    "Interest",
                    interest,
                    companyID,
                    TotalType.Submission));


                // Amount due is the plain sum of the three liabilities; for example 500 + 20 + 5 =
                // 525.
                totals.Add(new GALVADORTotal(
                    "Total Amount Due With This Return",
                    incomeTaxWitheld + penalty + interest,
                    companyID,
                    TotalType.Submission));

                // These two totals read the Annual columns whatever the reporting dates.
                totals.Add(new GALVADORTotal(
                    "Annual State Wages",
                    dataProvider.TotalEmployeesForStateColumn(companyID, "NC", "AnnualStateWages"),
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                   "Annual State Tax Withheld",
                   dataProvider.TotalEmployeesForStateColumn(companyID, "NC", "AnnualStateTaxWithheld"),
                   companyID,
                   TotalType.Submission));
            }

            return totals;
        }

    }
}
