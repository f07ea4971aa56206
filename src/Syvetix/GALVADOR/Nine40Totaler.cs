/*
 * Builds per-company unemployment totals for a filing. The Supports methods accept only the Filing
 * submission type, the "Unemployment" atlas type and the "US" jurisdiction. GetTotals turns each
 * company's dictionary values into labelled GALVADORTotal entries. Wages, quarterly liabilities,
 * deposits and two tax increases are read from the company dictionary, while the state credit
 * reduction is summed by the data provider. Derived boxes are computed from those reads before
 * anything is added. A company without a "TotalPayments" key yields no totals, so the returned
 * list can be empty.
 */
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class Nine40Totaler : IEFPTotaler
    {
        #region IEFPTotaler implementation

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;
            else
                return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // C# string equality is ordinal and case-sensitive, so "unemployment" or a padded
            // value is rejected.
            if (atlasType == "Unemployment")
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
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> returnList = new List<GALVADORTotal>();
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // The indexer throws if a company dictionary lacks "CompanyID", and the cast
                // throws if the value is not a string, so every company needs it, even one skipped
                // below.
                string companyID = (string)company["CompanyID"];

                // The presence of "TotalPayments" gates the whole company; without it none of the
                // boxes below are read or emitted.
                if (company.ContainsKey("TotalPayments"))
                {
                    decimal totalPayments = company.GetDecimal("TotalPayments");
                    decimal exemptPayments = company.GetDecimal("ExemptPayments");
                    decimal paymentsMoreThan7000 = company.GetDecimal("PaymentsMoreThan7000");
                    // Both the over-limit and the exempt amounts come off total payments: 100000
                    // total, 5000 exempt and 60000 over the limit give 35000 taxable.
                    decimal taxableFutaWages = (totalPayments - (paymentsMoreThan7000 + exemptPayments));
                    
                    decimal quarter1FUTALiability = company.GetDecimal("QuarterFUTALiability1");
                    decimal quarter2FUTALiability = company.GetDecimal("QuarterFUTALiability2");
                    decimal quarter3FUTALiability = company.GetDecimal("QuarterFUTALiability3");
                    decimal quarter4FUTALiability = company.GetDecimal("QuarterFUTALiability4");
                    decimal totalFUTATaxLiability = (quarter1FUTALiability + quarter2FUTALiability + quarter3FUTALiability + quarter4FUTALiability);
                    decimal totalFUTADeposits = company.GetDecimal("TotalDeposits");
                    // The due amount and the overpayment are both computed here, but only the
                    // positive one is reported later; with quarters 50, 60, 70 and 30 (total 210)
                    // and deposits of 200, due is 10 and overpayment is -10.
                    decimal totalFUTAPaymentsDue = (totalFUTATaxLiability - totalFUTADeposits);
                    decimal totalFUTAOverPayment = (totalFUTADeposits - totalFUTATaxLiability);

                    decimal futaTaxAllIncrease = company.GetDecimal("FUTATaxAllIncrease");
                    decimal futaTaxSomeIncrease = company.GetDecimal("FUTATaxSomeIncrease");
                    // Unlike the other figures, the credit reduction comes from the data provider,
                    // queried by company ID and column name, not from the company dictionary.
                    decimal stateCreditReduction = dataProvider.Total940StateCreditReductionColumn(companyID, "CreditReduction");
                    decimal totalAdjustments = (futaTaxAllIncrease + futaTaxSomeIncrease + stateCreditReduction);


                    returnList.Add(new GALVADORTotal("Total Payments (Box 3)", totalPayments, companyID, TotalType.FUTATotalPayments));
                    returnList.Add(new GALVADORTotal("Exempt Payments (Box 4)", exemptPayments, companyID, TotalType.FUTAExemptPayments));
                    returnList.Add(new GALVADORTotal("Payments Over Wage Limit (Box 5)", paymentsMoreThan7000, companyID, TotalType.FUTAPaymentsOverWageLimit));
                    returnList.Add(new GALVADORTotal("Taxable Futa Wages (Box 7)", taxableFutaWages, companyID, TotalType.FUTATaxableWages));

                    // The three adjustment parts are emitted only as this one combined total,
                    // never as separate entries.
                    returnList.Add(new GALVADORTotal("Adjustments to Futa Tax (Box 9 + 10 + 11)", totalAdjustments, companyID, TotalType.FUTAAdjustments));

                    returnList.Add(new GALVADORTotal("Quarter 1 Futa Tax Liability (Box 16a)", quarter1FUTALiability, companyID, TotalType.FUTAQuarter1Liability));
                    returnList.Add(new GALVADORTotal("Quarter 2 Futa Tax Liability (Box 16b)", quarter2FUTALiability, companyID, TotalType.FUTAQuarter2Liability));
                    returnList.Add(new GALVADORTotal("Quarter 3 Futa Tax Liability (Box 16c)", quarter3FUTALiability, companyID, TotalType.FUTAQuarter3Liability));
                    returnList.Add(new GALVADORTotal("Quarter 4 Futa Tax Liability (Box 16d)", quarter4FUTALiability, companyID, TotalType.FUTAQuarter4Liability));
                    returnList.Add(new GALVADORTotal("Total Futa Tax Liability (Box 12,17)", totalFUTATaxLiability, companyID, TotalType.FUTATotalLiability));
                    returnList.Add(new GALVADORTotal("Total Futa Deposits (Box 13)", totalFUTADeposits, companyID, TotalType.FUTATotalDeposits));

                    // When liability equals deposits, neither a balance due nor an overpayment
                    // entry is added, so a company contributes eleven or twelve entries.
                    if (totalFUTATaxLiability > totalFUTADeposits)
                        returnList.Add(new GALVADORTotal("Balance Due (Box 14)", totalFUTAPaymentsDue, companyID, TotalType.FUTABalanceDue));
                    else if (totalFUTADeposits > totalFUTATaxLiability)
                        returnList.Add(new GALVADORTotal("Overpayment (Box 15)", totalFUTAOverPayment, companyID, TotalType.FUTAOverpayment));
                }
            }
            // Entries are grouped by company in provider order, and within a company they follow
            // the order added above.
            return returnList;
        }
        #endregion
    }
}
