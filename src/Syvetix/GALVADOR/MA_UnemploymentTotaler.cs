/*
 * Produces the per-company figures for a Massachusetts unemployment filing, including state wages
 * and state tax withheld alongside the unemployment amounts. The reported contribution rate is
 * lowered by the workforce training and health insurance rates when provider parameters say the
 * stored rate includes them. The amount due adds those two contributions and the prior
 * underpayment and takes off the current deferral, and the credit is subtracted afterwards. The
 * Supports methods accept only Filing or FilingAndPayment submissions, the "Unemployment" type and
 * "US-MA", and Priority returns 1, where the other totalers shown return 2. For each company
 * listed for MA, GetTotals reads rates, flags, liabilities and payments, appends the labelled
 * totals, and passes the net amount due, payments, additionalErrors and company name to
 * ValidationHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Builds the Massachusetts totals. These cover the workforce training fund, health insurance,
    /// deferrals and an approved credit.
    /// </summary>
    class MA_UnemploymentTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment return true; every other submission type returns false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            switch (submissionType)
            {
                case SubmissionType.Filing:
                case SubmissionType.FilingAndPayment:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Case-sensitive match on "Unemployment"; null or other text returns false.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            switch (atlasType)
            {
                case "Unemployment":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Matches only the full "US-MA" code.
        /// </summary>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-MA":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns 1, lower than the 2 returned by the Connecticut, Delaware, District of Columbia
        /// and Hawaii totalers.
        /// </summary>
        public int Priority
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns one flat list for all Massachusetts companies in provider order, each entry
        /// tagged with its company ID. With no companies the list is empty, the parameters are
        /// never read and no validation call is made.
        /// </summary>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider,
                                                        GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
                                                        DateTime reportingPeriodStart,
                                                        DateTime reportingPeriodEnd,
                                                        List<GALVADORTotal> totalsFromCreator,
                                                        List<GALVADORError> additionalErrors,
                                                        SourceWorkspaceType sourceWorkspaceType)
        {

            // The two rates and two flags are declared outside the loop but are set again for
            // every company.
            string jurisdiction = "US-MA";
            // Two-letter code for the company, employee and state wage lookups; the parameter
            // reads take only a name.
            string state = "MA";
            // Keeps the parameter value as read and is reported on its own rate line whether or
            // not its flag is set.
            decimal workForceTrainingFundRate;
            decimal unemploymentHealthInsuranceRate;
            // The flags decide only whether each rate is taken out of the reported SUTA rate; the
            // liabilities are read from stored entries either way.
            bool includeWtf;
            bool includeUhi;

            // Entries for each company are appended in one block, in the order the Add calls
            // appear.
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            // The loop order decides the order of companies in the result and in additionalErrors.
            foreach (Dictionary<string, object> companyInfo in dataProvider.CompaniesForState(state))
            {
                // Throws if the key is missing or the value is not a string.
                string companyID = (string)companyInfo["CompanyID"];
                string companyName = (string)companyInfo["CompanyName"];
                // Starts as the stored rate and may be lowered by the two subtractions below
                // before it is reported as the Unemployment Insurance Tax Rate.
                decimal taxRate = companyInfo.GetDecimal("SutaTaxRate");

                //massachusetts special code

                workForceTrainingFundRate = dataProvider.GetEParameterDecimal("WorkforceTrainingFundRate");
                // Both rates are read again for each company, but they do not depend on the
                // company.
                unemploymentHealthInsuranceRate = dataProvider.GetEParameterDecimal("UnemploymentHealthInsuranceRate");

                // Each flag is compared with true on its own, so either subtraction can happen
                // without the other.
                includeWtf = dataProvider.GetEParameterBoolean("IsWtfRateIncludedInSutaTaxRate");
                includeUhi = dataProvider.GetEParameterBoolean("IsUhiRateIncludedInSutaTaxRate");

                // When the rates are included in the stored rate, each one is subtracted. For
                // example, 2.42 minus 0.056 minus 0.12 gives 2.244. The training deduction happens
                // first, then the health deduction.
                if (includeWtf == true)
                    taxRate = taxRate - workForceTrainingFundRate;

                // With only the health flag set, 2.42 becomes 2.30; with neither set, the stored
                // rate is reported as is.
                if (includeUhi == true)
                    taxRate = taxRate - unemploymentHealthInsuranceRate;
                //massachusetts special code complete

                decimal employerLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Employer");
                // No penalty or interest liability is read in this totaler, so neither appears in
                // the amount due or in the list.
                decimal employmentTraningLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Workforce Training Fund");
                decimal healthInsuranceLiability = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Health Insurance");
                // Sign-flipped like the other states' credits, but it is left out of
                // totalLiability and taken off only in netTotalLiability.
                decimal Credit = -dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Credit");
                // Last quarter's underpayment is added, and this quarter's deferral, which is read
                // from payment history, is subtracted.
                decimal deferredAmount = dataProvider.TotalLiability(companyID, jurisdiction, "Unemployment", "Previous Underpayment");
                // This is the only payment-history call with a fourth category argument;
                // paidAmount below uses the three-argument form.
                decimal currentDeferredAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment", "Deferrment");
                // For example, employer 1000, training 20, health 50, prior underpayment 100 and
                // current deferral 30 give 1140.
                decimal totalLiability = employerLiability +
                                                                employmentTraningLiability +
                                                                healthInsuranceLiability +
                                                                deferredAmount -
                                                                currentDeferredAmount;

                // Subtracting a credit of 40 from 1140 gives 1100, which is the payment due.
                decimal netTotalLiability = totalLiability - Credit;
                // As in the other totalers, the payments here are filtered to unemployment.
                // They cover the unemployment payments recorded for the jurisdiction.
                decimal paidAmount = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Unemployment");


                // Counts employees on the QuarterlySutaWages column, which is summed again for the
                // gross wages line.
                totals.Add(new GALVADORTotal("Total Employees",
                              dataProvider.CountEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                              companyID,
                              TotalType.EmployeeCount));

                // The three 12th-of-month counts differ only in the column name and the TotalType.
                totals.Add(new GALVADORTotal("Worked On 12th of Month 1",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th1"),
                                	companyID,
                                    TotalType.EmployeeCount_12th1));

                totals.Add(new GALVADORTotal("Worked On 12th of Month 2",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th2"),
                                    companyID,
                                    TotalType.EmployeeCount_12th2));

                totals.Add(new GALVADORTotal("Worked On 12th of Month 3",
                                    dataProvider.CountEmployeesForStateColumn(companyID, state, "WorkedOn12th3"),
                                    companyID,
                                    TotalType.EmployeeCount_12th3));

                // Sums the same column that the employee count uses.
                totals.Add(new GALVADORTotal("Total Gross Wages Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaWages"),
                                                        companyID,
                                                        TotalType.GrossWages));

                // Read from its own column and not derived from gross or taxable wages.
                totals.Add(new GALVADORTotal("Excess Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlySutaExcessWages"),
                                                        companyID,
                                                        TotalType.ExcessWages));

                // Taken directly from QuarterlyTaxableWages rather than computed from the gross
                // and excess lines.
                totals.Add(new GALVADORTotal("Wages Subject to Contribution",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyTaxableWages"),
                                                        companyID,
                                                        TotalType.TaxableWages));

                // Listed even when the training flag is false; in that case the reported UI rate
                // still contains this rate.
                totals.Add(new GALVADORTotal("Workforce Training Tax Rate",
                                                       workForceTrainingFundRate,		
                                                       companyID,
                                                       TotalType.NotAdded));

                // Tagged NotAdded here, but the amount is part of totalLiability.
                totals.Add(new GALVADORTotal("Workforce Training Fund Contribution",
                                                       employmentTraningLiability,
                                                       companyID,
                                                       TotalType.NotAdded));

               // Listed whether or not the health insurance flag removed it from the UI rate.
               totals.Add(new GALVADORTotal("Unemployment Health Insurance Tax Rate",
                                                       unemploymentHealthInsuranceRate,
                                                       companyID,
                                                       TotalType.NotAdded));

                // Tagged NotAdded, but it is included in the Sub Total and in the payment due.
                totals.Add(new GALVADORTotal("Unemployment Health Insurance Contribution",
                                                       healthInsuranceLiability,
                                                       companyID,
                                                       TotalType.NotAdded));


                // Reports taxRate after any subtractions made above.
                totals.Add(new GALVADORTotal("Unemployment Insurance Tax Rate",
                                                        taxRate,
                                                        companyID,
                                                        TotalType.TaxRate));

                // The employer share is tagged EmployerContribution here rather than TaxLiab as in
                // the other states, because TaxLiab goes to the net payment due below.
                totals.Add(new GALVADORTotal("Unemployment Insurance Contribution",
                                                        employerLiability,
                                                        companyID,
                                                        TotalType.EmployerContribution));

                // Added into totalLiability, so it raises the Sub Total.
                totals.Add(new GALVADORTotal("Previous Quarter Deferral Amount",
                                                        deferredAmount,
                                                        companyID,
                                                        TotalType.NotAdded));

                 // Subtracted from totalLiability, so a larger current deferral lowers the Sub
                 // Total.
                 totals.Add(new GALVADORTotal("Current Quarter Deferral Amount",
                                                        currentDeferredAmount,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Amount before the credit, which is 1140 in the earlier example.
                totals.Add(new GALVADORTotal("Sub Total",
                                                        totalLiability,
                                                        companyID,
                                                        TotalType.NotAdded));

                // Shows the sign-flipped credit, so a stored -40 appears here as 40.
                totals.Add(new GALVADORTotal("DUA Approved Credit",
                                                      Credit,
                                                      companyID,
                                                      TotalType.Credit));



                // The net amount after the credit carries the TaxLiab type. The Sub Total is only
                // shown.
                totals.Add(new GALVADORTotal("Total UI/UHI/WFT Payment Due",
                                                      netTotalLiability,
                                                       companyID,
                                                       TotalType.TaxLiab));

                // State wages and withholding are reported together with the unemployment figures
                // in this filing.
                totals.Add(new GALVADORTotal("Quarterly State Wages",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateWages"),
                                                        companyID,
                                                        TotalType.MA_StateWages));

                // Both state lines are summed from employee columns with the two-letter code and
                // play no part in the amount due or the payment check.
                totals.Add(new GALVADORTotal("Quarterly State Tax Withheld",
                                                        dataProvider.TotalEmployeesForStateColumn(companyID, state, "QuarterlyStateTaxWithheld"),
                                                        companyID,
                                                        TotalType.MA_StateTaxWithheld));

                // The payment check uses the net amount against the unemployment payments for the jurisdiction.
                ValidationHelper.ValidatePaymentsEqualLiabilities(netTotalLiability, paidAmount, additionalErrors, companyName);
            }
            // Payment mismatches go only to additionalErrors, not into this list.
            return totals;
        }
    }
}
