/*
 * Builds per-company totals for the Pennsylvania "Local Services" filing type: employee count,
 * quarterly wages and quarterly tax withheld. Companies come from a state-wide lookup. The
 * employee figures are then filtered to the filing's own jurisdiction and to "Local Services"
 * columns. The Supports members accept filings with or without payment, the "Local Services" type
 * and any jurisdiction starting with "US-PA-".
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class PA_LocalServicesTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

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
            return atlasType == "Local Services";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction.StartsWith("US-PA-");
        }

        public int Priority
        {
            get { return 2; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // The state is fixed rather than cut from the jurisdiction, which matches the "US-PA-"
            // prefix required above.
            string taxState = "PA";
            // Companies are de-duplicated by CompanyID, so a repeated company adds its totals
            // once.
            HashSet<string> seenCompanies = new HashSet<string>();
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForLocal(taxState, null))
            {
                // Indexing throws if "CompanyID" is absent, and the cast throws if the value is
                // not a string.
                string companyID = (string)company["CompanyID"];
                // HashSet.Add returns false for an ID that is already present.
                if (!seenCompanies.Add(companyID))
                {
                    continue;
                }
                //Get this company's employee wage quarterly data
                int employeeCount = dataProvider.CountEmployeesForLocalOtherColumn(companyID, taxState, eFiling.Jurisdiction, null, "Local Services", "QuarterlyOtherLocalWages");

                // The employee count above uses the wages column as well, so it covers the same
                // employees as this total.
                decimal quarterlyWages = dataProvider.TotalEmployeesForLocalOtherColumn(companyID, taxState, eFiling.Jurisdiction, null, "Local Services", "QuarterlyOtherLocalWages");
                decimal quarterlyWithholding = dataProvider.TotalEmployeesForLocalOtherColumn(companyID, taxState, eFiling.Jurisdiction, null, "Local Services", "QuarterlyOtherLocalTaxWithheld");
                
                totals.Add(new GALVADORTotal("Total Employees", employeeCount, companyID, TotalType.NumberOfEmployees));
                totals.Add(new GALVADORTotal("Quarterly Local Wages", quarterlyWages, companyID, TotalType.Other));
                // Wages and tax use the Other and OtherAmount total types, while the count uses
                // NumberOfEmployees.
                totals.Add(new GALVADORTotal("Quarterly Local Tax Withheld", quarterlyWithholding, companyID, TotalType.OtherAmount)); //Tax
            }
            return totals;
        }

        #endregion
    }
}
