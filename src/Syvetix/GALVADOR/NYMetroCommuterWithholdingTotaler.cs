/*
 * Produces per-company totals for New York's Metropolitan Commuter Transportation Mobility filing.
 * GetTotals goes through every company the data provider holds. It reads employee count and
 * payroll from the QuarterlyOtherLocalWages column and takes the stored employer liability. When
 * payroll exists but no liability was recorded, it computes one from a tiered rate fetched through
 * the web service client. The liability is then netted against payments and prior credits, any
 * negative balance becomes an overpayment, and seven totals are emitted per company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class NYMetroCommuterWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            // The atlas type must equal the full tax name exactly; the same string is passed to
            // every provider and rate call below.
            if (atlasType == "Metropolitan Commuter Transportation Mobility")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Only the state-level "US-NY" jurisdiction matches, compared exactly.
            if (jurisdiction == "US-NY")
                return true;
            return false;
        }

        public int Priority => 2;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
            List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            List<String> companies = new List<string>();

            // Unlike the local totalers, this iterates dataProvider.Companies with no state or
            // local filter. The companies list still drops repeated ids.
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                /* Because employees might have more than one tax, the employee companies might repeat,
                    so we want to avoid having duplicates. */
                if (!companies.Contains(companyId))
                {
                    companies.Add(companyId);
                    int employees = dataProvider.CountEmployeesForLocalOtherColumn(companyId, "NY", "US-NY", null, "Metropolitan Commuter Transportation Mobility", "QuarterlyOtherLocalWages");
                    decimal payrollExpense = dataProvider.TotalEmployeesForLocalOtherColumn(companyId, "NY", "US-NY", null, "Metropolitan Commuter Transportation Mobility", "QuarterlyOtherLocalWages");
                    decimal liabilityDue = dataProvider.TotalLiability(companyId, "NY", "Metropolitan Commuter Transportation Mobility", "Employer");
                    
                    // The computed fallback runs only when payroll is positive and the stored
                    // liability is zero. A nonzero stored liability is used as it stands.
                    if(payrollExpense > 0 && liabilityDue == 0)
                    {
                        TaxRate[] taxRates = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService.Client.GetTaxRates(
                           "US-NY", "Metropolitan Commuter Transportation Mobility", "Employer", reportingPeriodEnd);
                        // Any number of returned rates other than one leaves the liability at
                        // zero.
                        if (taxRates.Count() == 1)
                        {
                            TaxRate taxRate = taxRates[0];

                            // The first tier whose maximum covers the payroll sets the rate, and
                            // that rate applies to the whole payroll rather than only to the slice
                            // above the previous tier. With illustrative tiers of 100,000 at 0.001
                            // and 500,000 at 0.002, payroll of 200,000 falls in tier 2 and gives
                            // 400.00. Tiers 2 to 4 are used only when both their maximum and their
                            // rate are non-null. Payroll above every usable maximum leaves the
                            // liability at zero.
                            if (payrollExpense <= taxRate.Tier1MaxAmount)
                            {
                                // Math.Round with two digits uses banker's rounding by default, so
                                // 12.345 becomes 12.34.
                                liabilityDue = Math.Round(payrollExpense * taxRate.Tier1TaxRate, 2);
                            }
                            else if (taxRate.Tier2MaxAmount != null && taxRate.Tier2TaxRate != null && payrollExpense <= taxRate.Tier2MaxAmount)
                            {
                                liabilityDue = Math.Round((payrollExpense) * (decimal)taxRate.Tier2TaxRate, 2);
                            }
                            else if (taxRate.Tier3MaxAmount != null && taxRate.Tier3TaxRate != null && payrollExpense <= taxRate.Tier3MaxAmount)
                            {
                                liabilityDue = Math.Round((payrollExpense) * (decimal)taxRate.Tier3TaxRate, 2);
                            }
                            else if (taxRate.Tier4MaxAmount != null && taxRate.Tier4TaxRate != null && payrollExpense <= taxRate.Tier4MaxAmount)
                            {
                                liabilityDue = Math.Round((payrollExpense) * (decimal)taxRate.Tier4TaxRate, 2);
                            }
                        }
                    }

                    decimal paymentsMade = dataProvider.TotalPaymentHistory(companyId, "NY", "Metropolitan Commuter Transportation Mobility", null);
                    // The summed Credit liability is negated, so a sum of -50 becomes a positive
                    // credit of 50 that lowers the balance.
                    decimal previousQuarterCredit = -dataProvider.TotalLiability(companyId, "NY", "Metropolitan Commuter Transportation Mobility", "Credit");
                    decimal balanceDue = liabilityDue - paymentsMade - previousQuarterCredit;
                    decimal overpayment = 0;
                    // A negative balance is reported as an overpayment, with the balance set to
                    // zero. For example, liability 400, payments 300 and credit 150 give -50, so
                    // Overpayment is 50 and Balance Due is 0. The two are never both nonzero.
                    if (balanceDue < 0)
                    {
                        overpayment = -balanceDue;
                        balanceDue = 0;
                    }
                    totals.Add(new GALVADORTotal("Total Employees", employees, companyId, TotalType.TotalRecords));
                    totals.Add(new GALVADORTotal("Payroll Expense", payrollExpense, companyId, TotalType.GrossPayroll));
                    totals.Add(new GALVADORTotal("Liability Due", liabilityDue, companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Payments Made", paymentsMade, companyId, TotalType.PaymentsMade));
                    totals.Add(new GALVADORTotal("Credit From Previous Quarter", previousQuarterCredit, companyId, TotalType.CreditForPreviousPayment));
                    totals.Add(new GALVADORTotal("Balance Due", balanceDue, companyId, TotalType.BalanceDue));
                    totals.Add(new GALVADORTotal("Overpayment", overpayment, companyId, TotalType.Overpayment));
                }
            }

            return totals;
        }
    }
}
