using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter
{
    /// <summary>
    /// A submitter state with the contact the agency gets with an automatic submission.
    /// </summary>
    public class CommonSubmitterWizardState : SubmitterWizardState
    {
        public string ContactName;
        public string ContactPhone;
        public string ContactPhoneExt;
        public string ContactEmail;
    }
}
