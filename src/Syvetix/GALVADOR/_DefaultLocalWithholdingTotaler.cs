/*
 * Produces per-company local withholding totals for jurisdictions that start with "US-" and are
 * longer than five characters, for atlas type "Withholding" and for Filing or FilingAndPayment
 * submissions. GetTotals takes the state from the jurisdiction and walks the companies the
 * provider returns for local data in that state. For each distinct company it gathers an employee
 * count, local wages, local tax withheld and payments made. It reads monthly columns when the
 * filing's default frequency is "Monthly" and quarterly columns otherwise. For state "PA" those
 * three employee values are replaced by the provider's PA-specific queries. Each company's
 * withheld tax and payments then go to the validation helper with the shared error list.
 */
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class _DefaultLocalWithholdingTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
            {
                return true;
            }
            return false;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Withholding")
            {
                return true;
            }
            return false;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            // A bare state code such as "US-PA" (length 5) is rejected, so only longer local codes
            // pass. A null jurisdiction would throw here.
            if (jurisdiction.StartsWith("US-") && jurisdiction.Length > 5)
            {
                return true;
            }
            return false;
        }
     
        public int Priority
        {
            get
            {
                return 3;
            }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling,
            System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            var jurisdiction = eFiling.Jurisdiction;
            // The state comes from characters 3 and 4. The full jurisdiction is kept for the local
            // column queries and the payment lookup.
            var state = eFiling.Jurisdiction.Substring(3, 2);


            // Guards against a company appearing more than once in the provider's results, which
            // would otherwise add its totals and run its validation twice.
            var companiesProcessed = new List<string>();

            foreach (var companyData in dataProvider.CompaniesForLocal(state,null))
            {
                var companyID = companyData.GetString("CompanyID");
                var companyName = companyData.GetString("CompanyName");

                if (!companiesProcessed.Contains(companyID)) // Only process each company once
                {
                    companiesProcessed.Add(companyID);
                    // Payments are taken for this jurisdiction, so they cover only the company's
                    // withholding payments for this local.
                    var localPayments = dataProvider.TotalPaymentHistory(companyID, jurisdiction, "Withholding",null);
                    // Declared before the branches because both branches assign it and the
                    // validation after them reads it.
                    decimal localTaxWithheld;

                    // Needs an exact "Monthly" match. Any other value, including null, takes the
                    // quarterly columns and quarterly total types.
                    if (eFiling.DefaultFrequency == "Monthly")
                    {
                        var employeeCount = dataProvider.CountEmployeesForLocalColumn(companyID, state, jurisdiction, null, "MonthlyLocalWages");
                        var localWages = dataProvider.TotalEmployeesForLocalColumn(companyID, state, jurisdiction, null, "MonthlyLocalWages");
                        localTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, jurisdiction, null, "MonthlyLocalTaxWithheld");

                        // For PA the three values just read are overwritten by the PA-column
                        // queries. In this monthly path both extra arguments are null.
                        if (state == "PA")
                        {
                            employeeCount = dataProvider.CountEmployeesForLocalPAColumn(companyID, state, null, null, "MonthlyLocalWages");
                            localWages = dataProvider.TotalEmployeesForLocalPAColumn(companyID, state, null, null, "MonthlyLocalWages");
                            localTaxWithheld = dataProvider.TotalEmployeesForLocalPAColumn(companyID, state, null, null, "MonthlyLocalTaxWithheld");
                        }

                        totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.TotalEmployees));
                        // Labels are built from the frequency text, e.g. "Monthly Local Wages".
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Wages", localWages, companyID, TotalType.MonthlyLocalTaxableWages));
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Tax Withheld", localTaxWithheld, companyID, TotalType.MonthlyLocalTaxWithheld));
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Payments Made", localPayments, companyID, TotalType.Monthly_Local_Payments_Made));
                    }
                    else
                    {
                        var employeeCount = dataProvider.CountEmployeesForLocalColumn(companyID, state, jurisdiction, null, "QuarterlyLocalWages");
                        var localWages = dataProvider.TotalEmployeesForLocalColumn(companyID, state, jurisdiction, null, "QuarterlyLocalWages");
                        localTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, jurisdiction, null, "QuarterlyLocalTaxWithheld");

                        // The quarterly PA queries pass the jurisdiction as the third argument.
                        if (state == "PA")
                        {
                            employeeCount = dataProvider.CountEmployeesForLocalPAColumn(companyID, state, jurisdiction, null, "QuarterlyLocalWages");
                            localWages = dataProvider.TotalEmployeesForLocalPAColumn(companyID, state, jurisdiction, null, "QuarterlyLocalWages");
                            localTaxWithheld = dataProvider.TotalEmployeesForLocalPAColumn(companyID, state, jurisdiction, null, "QuarterlyLocalTaxWithheld");
                        }

                        totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.TotalEmployees));
                        // The label uses the actual DefaultFrequency string, e.g. "Semi-Monthly"
                        // gives "Semi-Monthly Local Wages", while the TotalType stays quarterly.
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Wages", localWages, companyID, TotalType.QuarterlyLocalTaxableWages));
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Tax Withheld", localTaxWithheld, companyID, TotalType.QuarterlyLocalTaxWithheld));
                        totals.Add(new GALVADORTotal(eFiling.DefaultFrequency + " Local Payments Made", localPayments, companyID, TotalType.QuarterlyLocalPaymentsMade));
                    }

                    // Only local tax withheld is compared with the local payments. This runs once
                    // per distinct company, after whichever branch was taken.
                    ValidationHelper.ValidatePaymentsEqualLiabilities(localTaxWithheld, localPayments, additionalErrors, companyName);
                }
            }
            // Holds four totals per distinct company, or nothing if no companies were returned.
            return totals;
        }
    }
}
