/*
 * Declares the totaler that claims US filings of atlas type "8027". When asked for totals, it
 * walks each company from the data provider, reads that company's CompanyID and returns the list
 * it built.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
namespace Syvetix.GALVADOR
{
    public class Eighty27Totaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return submissionType == SubmissionType.Filing;
        }

        /// <summary>
        /// The match is an exact, case-sensitive string comparison, so "8027" matches but " 8027"
        /// or null does not.
        /// </summary>
        public bool SupportsAtlasType(string atlasType)
        {
            return atlasType == "8027";
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            return jurisdiction == "US";
        }

        public int Priority
        {
            get { return 1; }
        }

        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totals = new List<GALVADORTotal>();

            foreach (var company in dataProvider.Companies)
            {
                // The cast expects the CompanyID entry to hold a string: a value of another type
                // throws InvalidCastException, while null passes through.
                var companyID = (string) company["CompanyID"];
            }

            return totals;
        }

        #endregion
    }
}
