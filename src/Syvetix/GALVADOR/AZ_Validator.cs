using System.Collections.Generic;
using static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Arizona-only checks for any submission or tax type; only Unemployment does any work.
    /// </summary>
    public class AZ_Validator : IEFPValidator
    {
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            return true;
        }

        public bool SupportsAtlasType(string atlasType)
        {
            return true;
        }

        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US-AZ")
                return true;
            return false;
        }

        public List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, 
            SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction,
            int atlasID, System.DateTime reportingPeriodStart, System.DateTime reportingPeriodEnd, string companyID,
            string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild)
        {
            List<GALVADORError> result = new List<GALVADORError>();

            // if this is a setup workspace we can't do any of these validations
            if (sourceWorkspaceID == -1)
                return result;

            // Arizona issues a new unemployment password every quarter, so a password left
            // unchanged across quarters is likely to fail at submission.
            if (atlasType == "Unemployment")
            {
                // making sure that they have an arizona password and it's the correct one for the period
                // we get a new password from AZ every quarter.

                // get the AZ password from the parameters for this workspace.
                // there should only be one profile parameter called Password that is the password for this company
                string password = "";
                // If several parameters are named "Password", the last one wins; if there are
                // none, an empty string is sent to the service.
                foreach (Dictionary<string,object> parameter in dataProvider.EParameters)
                {
                    if (parameter.ContainsKey("Name") && parameter.ContainsKey("Value") && (string)parameter["Name"] == "Password")
                    {
                        password = (string)parameter["Value"];
                    }
                }

                // pass that password and sourceWorkspaceID into the webservice method Client.DoesAZPasswordNeedToBeChanged                
                bool passwordNeedsToBeChanged = Client.DoesAZPasswordNeedToBeChanged(sourceWorkspaceType.ToString(), sourceWorkspaceID, password);

                // if it returns true, the password is outdated and we add an error
                if (passwordNeedsToBeChanged)
                {
                    string errorMessage = "The Arizona Department of Economic Security sends each registered employer a new password in the US Postal Service each quarter.  "
                                        + "It appears that you have been using the same password for more than one quarter. "
                                        + "This submission may fail if you have not provided your updated Arizona password on "
                                        + "<a href=\"SetupEntry.aspx?fulljt=US-AZ%20Unemployment\">Syvetix Online's Arizona setup screen</a>.";

                    // Severity ShutdownAfterValidation lets the other validators finish before the
                    // run stops, so the user sees every problem at once.
                    result.Add(new GALVADORError(errorMessage, GALVADORErrorType.PreBuildError, GALVADORErrorSeverity.ShutdownAfterValidation, companyID, null, companyName, "Password", null, 3045));
                }
            }

            return result;
        }                     
    }
}
