/*
 * Checks Pennsylvania local (Act 32) withholding data before the file is built; after the build it
 * returns an empty list. It first maps each worksite ID to its PSD code. It then walks the
 * employees' local rows and, for each one with a non-Philadelphia code and non-zero wages or tax,
 * checks the worksite, a six-character PSD code and an address that is not a P.O. box. Finally it
 * checks the PSD code of every valid worksite that at least one such employee uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{

    public class PAAct32LocalFilingValidator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "Withholding" || atlasType == "Annual Withholding")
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

            // All checks run only before the file build.
            if (!validateAfterFileBuild)
            {

                // Maps worksite ID to the worksite's PSD code. Rows with an empty ID are skipped,
                // and a repeated ID makes Dictionary.Add throw.
                Dictionary<string, string> worksitePSDs = new Dictionary<string, string>();

                foreach (Dictionary<string, object> worksite in dataProvider.Worksites(companyID))
                {
                    string worksiteId = worksite.GetString("WorksiteID");
                    string psdCode = worksite.GetString("wPSDCode");


                    if (!string.IsNullOrEmpty(worksiteId))
                        worksitePSDs.Add(worksiteId, psdCode);
                }

                string localCode;
                string employeeID;
                string eWorksiteID;
                string ePSDCode;
                string eAddress;
                string fullName;
                decimal mWages;
                decimal mWH;
                decimal qWages;
                decimal qWH;


                // Once an employee has any error, their later rows are skipped, so each employee
                // is checked on at most one failing row; that row can still yield several errors.
                List<string> errorEmployees = new List<string>();
                List<string> worksitesWithEmployees = new List<string>();

                // With a monthly default frequency, the employee query below receives null instead
                // of this validator's jurisdiction.
                if (fileInfo.DefaultFrequency == "Monthly")
                    jurisdiction = null;


                foreach (Dictionary<string, object> eLocal in dataProvider.EmployeeForLocal(companyID, null, "PA", jurisdiction, null))
                {
                    localCode = eLocal.GetString("LocalCode");
                    employeeID = eLocal.GetString("EmployeeID");
                    eWorksiteID = eLocal.GetString("lWorksiteID");
                    ePSDCode = eLocal.GetString("lhPSDCode");
                    eAddress = eLocal.GetString("lhAddress1");
                    fullName = eLocal.GetString("FirstName") + " " + eLocal.GetString("LastName");
                    mWages = eLocal.GetDecimal("MonthlyLocalWages");
                    mWH = eLocal.GetDecimal("MonthlyLocalTaxWithheld");
                    qWages = eLocal.GetDecimal("QuarterlyLocalWages");
                    qWH = eLocal.GetDecimal("QuarterlyLocalTaxWithheld");

                    // The four amounts are summed, so a row whose local wages and tax are all zero
                    // is not checked. A row with a null code or a code starting with
                    // "US-PA-Philadelphia" is also skipped.
                    if (localCode != null &&
                        !localCode.StartsWith("US-PA-Philadelphia") &&
                        (mWages + mWH + qWH + qWages > 0) &&
                        !errorEmployees.Contains(employeeID))
                    {
                        // A worksite is invalid if it is empty or absent from the worksite map.
                        // Valid worksites are recorded once each for the worksite PSD pass after
                        // the loop.
                        if (string.IsNullOrEmpty(eWorksiteID) || !worksitePSDs.ContainsKey(eWorksiteID))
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

                        else if (!worksitesWithEmployees.Contains(eWorksiteID))
                            worksitesWithEmployees.Add(eWorksiteID);

                        // The PSD code must be exactly six characters. "990000" passes this length
                        // test and, as the message shows, is reported as unknown with Warning
                        // rather than Error severity.
                        if (string.IsNullOrEmpty(ePSDCode) || ePSDCode.Length != 6)
                        {
                            errors.Add(new GALVADORError("An employee has not been assigned a valid Political Subdivision Code", 
                                GALVADORErrorType.PayrollMappingIssue, 
                                GALVADORErrorSeverity.Error, 
                                companyID, 
                                employeeID, 
                                fullName, 
                                "lhPSDCode"));

                            errorEmployees.Add(employeeID);
                        }

                        else if (ePSDCode == "990000")
                        {                            
                            errors.Add(new GALVADORError("This employee has an been assigned an unknown Political Subdivision Code", 
                                GALVADORErrorType.PayrollMappingIssue, 
                                GALVADORErrorSeverity.Warning, 
                                companyID, 
                                employeeID, 
                                fullName, 
                                "lhPSDCode"));
                            errorEmployees.Add(employeeID);
                        }                        

                        // Dots are removed and the text is uppercased before matching. "P.O. Box
                        // 12" and "po box" both match, but "POBox" does not.
                        if ((eAddress ?? "").Replace(".", "").ToUpper().Contains("PO BOX"))
                        {
                            errors.Add(new GALVADORError("This employee has a P.O. Box as an address which is not valid for Act32",
                                GALVADORErrorType.PayrollMappingIssue,
                                GALVADORErrorSeverity.Error,
                                companyID,
                                employeeID,
                                fullName,
                                "eAddress1"));
                            errorEmployees.Add(employeeID);
                        }
                            
                    }                    
                }

                // Only worksites reached through a valid employee row are checked here, and the
                // same six-character and "990000" rules apply as for employees.
                foreach (string worksiteID in worksitesWithEmployees)
                    if (worksitePSDs.ContainsKey(worksiteID))
                    {
                        ePSDCode = worksitePSDs[worksiteID];

                        if (string.IsNullOrEmpty(ePSDCode) || ePSDCode.Length != 6)
                            errors.Add(new GALVADORError(
                                string.Format("Worksite {0} has not been assigned a valid Political Subdivision Code", worksiteID),
                                GALVADORErrorType.PayrollMappingIssue,
                                GALVADORErrorSeverity.Error,
                                companyID,
                                null,
                                worksiteID,
                                "wPSDCode"));
                        else if (ePSDCode == "990000")
                            errors.Add(new GALVADORError(
                                string.Format("Worksite {0} has been assigned an unknown Political Subdivision Code", worksiteID),
                                GALVADORErrorType.PayrollMappingIssue,
                                GALVADORErrorSeverity.Warning,
                                companyID,
                                null,
                                worksiteID,
                                "wPSDCode"));
                    }                                                    
            }
            return errors;
        }
    }
}
