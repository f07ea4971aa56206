/*
 * Builds the Missouri unemployment filing totals for each company registered in the state and
 * checks each company's payments against what it owes. The three Supports methods and Priority let
 * the caller decide whether to use this totaler for a request. GetTotals then loops over the
 * companies and reads liability amounts by subdivision, payment history and employee counts and
 * wages from the data provider. From these it derives an outstanding amount and a total amount
 * due. It appends a fixed sequence of GALVADORTotal rows per company to one flat list, and each
 * row is tagged with its companyID.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Has no fields and keeps no state between calls, so one instance can serve any number of
    /// GetTotals calls. Every value it uses comes from the IDataProvider passed in.
    /// </summary>
    internal class MO_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular submission type.
        /// </summary>
        /// <param name="submissionType"></param>
        /// <returns></returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            // Only Filing and FilingAndPayment are accepted, and every other SubmissionType value
            // returns false.
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular atlas type.
        /// </summary>
        /// <param name="atlasType"></param>
        /// <returns></returns>
        public bool SupportsAtlasType(string atlasType)
        {
            // The C# == operator on strings compares ordinally and is case-sensitive, so an atlas
            // type that differs from the constant only in case is rejected, and a null value also
            // returns false.
            if ((atlasType == Constants.ATLAS_TYPE_UNEMPLOYMENT))
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method is used to determine whether or not a totaler supports a particular jurisdiction.
        /// </summary>
        /// <param name="jurisdiction"></param>
        /// <returns></returns>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            // String.Compare with two arguments is a case-sensitive, culture-aware comparison. A
            // result of 0 means the strings are equal, and a null jurisdiction compared with a
            // non-null constant gives a non-zero result and therefore false.
            if (String.Compare(jurisdiction, Constants.JURISDICTION_MO) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A priority used to alert the caller about which totaler is best when multiple may be applicable.
        /// Lower is chosen first, ahead of the default state totaler (3).
        /// </summary>
        public int Priority
        {
            get
            {
                // The value is fixed and does not depend on the request.
                return 2;
            }
        }
        /// <summary>
        /// This method handles the CoreTotalers logic for MO fileChange.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="eFiling"></param>
        /// <param name="reportingPeriodStart"></param>
        /// <param name="reportingPeriodEnd"></param>
        /// <param name="totalsFromCreator"></param>
        /// <returns></returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            // The hyphenated code is passed to every liability and payment-history call, and the
            // two-letter code is passed to the company and employee queries. Changing one without
            // the other would make the two sets of figures come from different places.
            string jurisdiction = "US-MO";
                string state = "MO";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // A state with no companies produces an empty list. Otherwise rows for every company
            // are added to the same list in the order the provider returns the companies.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                // Indexing the dictionary throws if the column is missing, and the cast throws if
                // the stored value is not a string.
                string companyID = (string)company[Constants.COLUMN_COMPANY_ID];
                string companyName = (string)company[Constants.COLUMN_COMPANY_NAME];
                decimal suta = DictionaryExtensions.GetDecimal(company, "SutaTaxRate");
                decimal contributionDue = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_EMPLOYER);
                decimal penalty = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PENALTY);
                decimal interest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_INTEREST);
                // The credit liability is negated here so that it becomes a positive amount to
                // subtract. For example, a stored credit of -40 gives crdit = 40.
                decimal crdit = -dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_CREDIT);
                decimal automationSurcharge = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_AUTO_SURCHARGE);
                decimal prevBalancePaymentAndInterest = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_PUP);
                decimal fedAdvancesInterestAssessment = dataProvider.TotalLiability(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, Constants.SUB_DIVISION_FIAP);

                // Outstanding Amount is the sum of contribution, penalty, previous balance,
                // federal advance interest and interest, before the surcharge and the credit. For
                // example, 500 + 10 + 0 + 25 + 5 gives 540.
                decimal totalTaxDue = contributionDue + penalty + prevBalancePaymentAndInterest + fedAdvancesInterestAssessment + interest;
                decimal balanceDue = totalTaxDue + automationSurcharge;
                // This is the outstanding amount plus the automation surcharge, minus the credit.
                // Continuing the example, 540 + 3 - 40 gives 503.
                decimal totalAmountDue = contributionDue + penalty + prevBalancePaymentAndInterest + fedAdvancesInterestAssessment + automationSurcharge + interest - crdit;
                // Payment history is read for the whole unemployment atlas type with a null
                // subdivision, whereas each liability figure above is read by its own subdivision.
                decimal contributionPaid = dataProvider.TotalPaymentHistory(companyID, jurisdiction, Constants.ATLAS_TYPE_UNEMPLOYMENT, null);

                // The employee count is taken from the SUTA wages column, as are the wages total
                // on the Total Wages Paid row below.
                totals.Add(new GALVADORTotal("Total Employees", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.ANNUAL));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_1), companyID, Constants.WORKED_ON_12TH_M1));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 2", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_2), companyID, Constants.WORKED_ON_12TH_M2));
                totals.Add(new GALVADORTotal("Worked On 12th of Month 3", dataProvider.CountEmployeesForStateColumn(companyID, state, Constants.WORKED_ON_12TH_3), companyID, Constants.WORKED_ON_12TH_M3));

                totals.Add(new GALVADORTotal("Total Wages Paid", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_WAGES), companyID, Constants.QUARTERLY));
                totals.Add(new GALVADORTotal("Excess Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.SUTA_EXCESS_WAGES), companyID, Constants.EXCESS_WAGES));

                totals.Add(new GALVADORTotal("Taxable Wages", dataProvider.TotalEmployeesForStateColumn(companyID, state, Constants.QUARTERLY_TAXABLE_WAGES), companyID, Constants.TAXABLE_WAGES));
                totals.Add(new GALVADORTotal("Unemployment Tax Rate", suta, companyID, Constants.UNEMPLOY_TAX_RATE));

                totals.Add(new GALVADORTotal("Contributions Due", contributionDue, companyID, Constants.CONTRIBUTION_DUE));
                // Several rows share one category code: both interest rows use INTEREST_DUE, and
                // three rows use TOTAL_DUE. Only the label tells these rows apart.
                totals.Add(new GALVADORTotal("Federal Advances Interest Assesment", fedAdvancesInterestAssessment, companyID, Constants.INTEREST_DUE));
                totals.Add(new GALVADORTotal("Interest", interest, companyID, Constants.INTEREST_DUE));
                totals.Add(new GALVADORTotal("Penalty", penalty, companyID, Constants.PENALTY_DUE));
                totals.Add(new GALVADORTotal("Outstanding Amount", totalTaxDue, companyID, Constants.TOTAL_DUE));
                totals.Add(new GALVADORTotal("Automation Surcharge", automationSurcharge, companyID, Constants.TOTAL_DUE));
                // A Credit row appears only when the credit is positive. However, the credit has
                // already been subtracted in totalAmountDue whatever its sign.
                if (crdit > 0)
                    totals.Add(new GALVADORTotal("Credit", crdit, companyID, Constants.CREDIT_DUE));

                totals.Add(new GALVADORTotal("Total Amount Due", totalAmountDue, companyID, Constants.TOTAL_DUE));

                // The helper receives the computed amount due, the amount paid, the caller's
                // additionalErrors list and the company name, once for each company.
                ValidationHelper.ValidatePaymentsEqualLiabilities(totalAmountDue, contributionPaid, additionalErrors, companyName);
            }
            // The list holds the rows for every company in the loop and carries no grouping beyond
            // each row's companyID.
            return totals;
        }
    }
}
