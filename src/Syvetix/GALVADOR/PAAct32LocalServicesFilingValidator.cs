/*
 * Checks Pennsylvania Local Services data before the file is built, and only for GSC source
 * workspaces; all other cases return an empty list. It maps worksite IDs to PSD codes. It then
 * flags employees from the "Local Services" rows whose worksite is empty or unknown. Finally it
 * flags each used worksite whose PSD code is not six characters long.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    public class PAAct32LocalServicesFilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)            
                return true;
            return false;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            // Only the exact atlas type "Local Services" is accepted.
            if (atlasType == "Local Services")
                return true;

            return false;
        }


        public bool SupportsJurisdiction(string jurisdiction)
        {
            // Every "US-PA-" jurisdiction except exactly "US-PA-Philadelphia" is accepted.
            if (jurisdiction.StartsWith("US-PA-") && jurisdiction != "US-PA-Philadelphia")
                return true;
            return false;
        }



        public List<GALVADORError> Validate(
            IDataProvider dataProvider,
            SubmissionType submissionType,
            SourceWorkspaceType sourceWorkspaceType,
            int sourceWorkspaceID,
            string atlasType,
            string jurisdiction,
            int atlasID,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            string companyID,
            string companyName,
            Dictionary<string, object> company,
            GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fileInfo,
            GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo payInfo,
            bool validateAfterFileBuild)
        {

            List<GALVADORError> errors = new List<GALVADORError>();

            if (!validateAfterFileBuild)
            {

                // Same worksite ID to PSD code map as the Act 32 withholding check. It is built
                // for every source type, and a repeated worksite ID makes Add throw.
                Dictionary<string, string> worksitePSDs = new Dictionary<string, string>();

                foreach (Dictionary<string, object> worksite in dataProvider.Worksites(companyID))
                {
                    string worksiteId = worksite.GetString("WorksiteID");
                    string psdCode = worksite.GetString("wPSDCode");


                    if (!string.IsNullOrEmpty(worksiteId))
                        worksitePSDs.Add(worksiteId, psdCode);
                }

                string employeeID;
                string posWorksiteID;
                string posPSDCode;
                string fullName;


                List<string> errorEmployees = new List<string>();
                List<string> worksitesWithEmployees = new List<string>();

                // With a monthly default frequency, the employee query receives null instead of
                // this validator's jurisdiction.
                if (fileInfo.DefaultFrequency == "Monthly")
                    jurisdiction = null;

                // Only GSC source workspaces are checked; for every other type the list stays
                // empty.
                if (sourceWorkspaceType == SourceWorkspaceType.GSC)
                {
                    // These rows are read through the "o"-prefixed worksite and PSD keys, not the
                    // local-row keys.
                    foreach (Dictionary<string, object> oEmployee in dataProvider.EmployeeForLocalOther(companyID, null, "PA", jurisdiction, null, "Local Services"))
                    {
                        employeeID = oEmployee.GetString("EmployeeID");
                        posWorksiteID = oEmployee.GetString("oWorksiteID");
                        posPSDCode = oEmployee.GetString("ohPSDCode");
                        fullName = oEmployee.GetString("FirstName") + " " + oEmployee.GetString("LastName");

                        // An employee who appears on several rows is flagged at most once, because
                        // flagged IDs are skipped afterwards.
                        if (!errorEmployees.Contains(employeeID))
                        {
                            if (string.IsNullOrEmpty(posWorksiteID) || !worksitePSDs.ContainsKey(posWorksiteID))
                            {
                                errors.Add(new GALVADORError("An employee has not been assigned to a valid work location", 
                                    GALVADORErrorType.PayrollMappingIssue,
                                    GALVADORErrorSeverity.Error,
                                    companyID, 
                                    employeeID, 
                                    fullName, 
                                    "WorksiteID"));
                                errorEmployees.Add(employeeID);
                            }

                            else if (!worksitesWithEmployees.Contains(posWorksiteID))
                                worksitesWithEmployees.Add(posWorksiteID);
                        }                        
                    }

                    foreach (string worksiteID in worksitesWithEmployees)
                        if (worksitePSDs.ContainsKey(worksiteID))
                        {
                            posPSDCode = worksitePSDs[worksiteID];
                            // Only the length is checked here, so "990000" passes without a
                            // warning.
                            if(string.IsNullOrEmpty(posPSDCode) || posPSDCode.Length != 6)
                                errors.Add(new GALVADORError(
                                    string.Format("Worksite {0} has not been assigned a valid PSDCode", worksiteID),
                                    GALVADORErrorType.PayrollMappingIssue,
                                    GALVADORErrorSeverity.Error,
                                    companyID,
                                    null,
                                    worksiteID,
                                    "wPSDCode"));
                        }
                }



            }
            return errors;
        }
    }
}
