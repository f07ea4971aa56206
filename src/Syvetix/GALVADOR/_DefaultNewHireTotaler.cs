/*
 * Counts newly hired employees per company for any two-letter US state jurisdiction, for plain
 * filings of the new hire and contractor new hire types. GetTotals takes the state code from the
 * filing's jurisdiction. It then adds one Employees total per company, holding the number of new
 * hires the provider reports between the reporting period's start and end dates.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;
using GALVADORWebServiceEF = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class _DefaultNewHireTotaler : IEFPTotaler
    {
        public bool SupportsSubmissionType(SubmissionType submissionType) =>
            submissionType == SubmissionType.Filing;

        public bool SupportsAtlasType(string atlasType) =>
            atlasType == "New Hire" || atlasType == "Contractor New Hire";
        public bool SupportsJurisdiction(string jurisdiction) =>
            jurisdiction.StartsWith("US-") && jurisdiction.Length == 5;

        public int Priority => 3;

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd,
             List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();
            // A jurisdiction accepted by SupportsJurisdiction, such as "US-TX", is exactly five
            // characters long, so Substring(3, 2) yields "TX" without going out of range.
            var state = eFiling.Jurisdiction.Substring(3, 2);
            foreach (var company in dataProvider.CompaniesForState(state))
            {
                var companyID = company.GetString("CompanyID");
                var newHireEmployees = dataProvider.TotalNewHireEmployees(companyID, reportingPeriodStart, reportingPeriodEnd);
                totals.Add(new GALVADORTotal("Total New Hire Employees", newHireEmployees, companyID, TotalType.Employees));
            }

            return totals;
        }
    }
}
