/*
 * Supplies annual local withholding totals for a fixed list of local jurisdictions, which here
 * holds only "US-MI-Lansing". GetTotals takes the state from the jurisdiction and visits each
 * company listed for that state and local once. For each company it reads the employee count,
 * annual wages and withheld tax, the recorded payments, and the liability for each calendar
 * quarter of the reporting year. After emitting the totals, it passes the withheld tax and
 * payments to ValidationHelper along with the caller's additionalErrors list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class _DefaultLocalAnnualWithholdingNoUSTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Annual Withholding")
                return true;
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // All three conditions must hold. Supporting another jurisdiction means adding its
            // exact string to validJurs.
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length > 5 && validJurs.Contains(jurisdiction))
                return true;
            return false;
        }

        /// <summary>
        /// Membership is tested through List.Contains, which uses case-sensitive string equality.
        /// </summary>
        private List<string> validJurs = new List<string>() { "US-MI-Lansing" };

        /// <summary>
        /// Priority is 3 here, against 2 for the specific totalers in this set.
        /// </summary>
        public int Priority => 3;

        public List<GALVADORTotal> GetTotals(
            IDataProvider dataProvider,
            FilingInfo eFiling,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            List<GALVADORTotal> totalsFromCreator,
            List<GALVADORError> additionalErrors,
            SourceWorkspaceType sourceWorkspaceType
        )
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            string entityName = eFiling.Jurisdiction;
            string state = eFiling.Jurisdiction.Substring(3, 2);

            List<String> companies = new List<string>();

            // Unlike the Ohio and Kentucky totalers, this passes the full jurisdiction as the
            // local filter, so only companies tied to that local are returned.
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(
                state, entityName))
            {
                string companyId = company.GetString("CompanyID");
                string companyName = company.GetString("CompanyName");

                /* Because employees might have more than one tax, the employee companies might repeat,
                    so we want to avoid having duplicates. */
                if (!companies.Contains(companyId))
                {
                    companies.Add(companyId);

                    int employeeTotal = dataProvider.TotalEmployeesForLocal(companyId, state, entityName, null);

                    decimal annualWages = dataProvider.TotalEmployeesForLocalColumn(companyId, state, entityName, null, "AnnualLocalWages");

                    decimal annualWithholding = dataProvider.TotalEmployeesForLocalColumn(companyId, state, entityName, null, "AnnualLocalTaxWithheld");

                    decimal paymentsMade = dataProvider.TotalPaymentHistory(companyId, entityName, "Withholding", null);

                    // The quarter bounds use only reportingPeriodEnd's year, giving the four
                    // calendar quarters of that year regardless of reportingPeriodStart. Each end
                    // bound is midnight at the start of the quarter's last day.
                    decimal firstQuarterTax = dataProvider.TotalLiabilityBetweenDates(companyId, entityName, "Withholding", null,
                        new DateTime(reportingPeriodEnd.Year, 1, 1), new DateTime(reportingPeriodEnd.Year, 3, 31));
                    decimal secondQuarterTax = dataProvider.TotalLiabilityBetweenDates(companyId, entityName, "Withholding", null,
     new DateTime(reportingPeriodEnd.Year, 4, 1), new DateTime(reportingPeriodEnd.Year, 6, 30));
                    decimal thirdQuarterTax = dataProvider.TotalLiabilityBetweenDates(companyId, entityName, "Withholding", null,
     new DateTime(reportingPeriodEnd.Year, 7, 1), new DateTime(reportingPeriodEnd.Year, 9, 30));
                    decimal fourthQuarterTax = dataProvider.TotalLiabilityBetweenDates(companyId, entityName, "Withholding", null,
     new DateTime(reportingPeriodEnd.Year, 10, 1), new DateTime(reportingPeriodEnd.Year, 12, 31));

                    totals.Add(new GALVADORTotal("Total Employees", employeeTotal,
                        companyId, TotalType.TotalRecords));
                    totals.Add(new GALVADORTotal("Annual Local Wages", annualWages,
                        companyId, TotalType.Wages));
                    totals.Add(new GALVADORTotal("First Quarter Tax Withheld", firstQuarterTax,
companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Second Quarter Tax Withheld", secondQuarterTax,
companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Third Quarter Tax Withheld", thirdQuarterTax,
companyId, TotalType.BackingData));
                    totals.Add(new GALVADORTotal("Fourth Quarter Tax Withheld", fourthQuarterTax,
companyId, TotalType.BackingData));
                    // The annual tax total comes from the employee AnnualLocalTaxWithheld column,
                    // not from the four quarterly liabilities above, so the two can differ.
                    totals.Add(new GALVADORTotal("Total Annual Local Tax Withheld", annualWithholding,
                        companyId, TotalType.TaxWithheld));
                    totals.Add(new GALVADORTotal("Annual Local Payments Made", paymentsMade,
companyId, TotalType.BackingData));
                    // The check compares employee-level withheld tax with recorded payments; the
                    // quarterly liabilities take no part in it.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(annualWithholding, paymentsMade,
                        additionalErrors, companyName);
                }
            }
            return totals;
        }
    }
}
