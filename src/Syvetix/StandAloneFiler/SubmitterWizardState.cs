using System;
using System.Collections.Generic;
using Syvetix.Registration;
using Syvetix.WizardControl;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// What a submitter's pages share: the filing (an old FilingInfo or a new AtlasEFiling with its
    /// build folder), how it is submitted, and the event that tells the wizard's host it was.
    /// </summary>
    public class SubmitterWizardState : WizardState
    {
        public FilingInfo FilingInfo;
        public RegistrationInfo RegistrationInfo;
        public AtlasEFiling AtlasEFiling;
        public EFileOption[] EFileOptions;
        public EFileOption SelectedEFileOption;
        public List<TransmittalFormInfo> TransmittalFormInfos;
        public string CrmJurisdiction;
        public string CrmTaxType;
        public int AtlasID;
        public string SubmissionType;
        public DateTime ReportingPeriodEndDate;
        public string MediaLabelPath;
        public string OutputDirectory;
        public string EFileFilePath;
        public string TotalsHtmlFilePath;
        public string MessagesFilePath;
        public int FormRecordCount;
        public bool FromStandAloneFiler;
        public bool Submitted;

        public event SubmissionCompleteDelegate SubmissionCompleteEvent;

        public void OnSubmissionComplete(bool success)
        {
            Submitted = success;
            if (SubmissionCompleteEvent != null)
                SubmissionCompleteEvent(success);
        }
    }

    /// <summary>
    /// The state of the internet submitter's pages.
    /// </summary>
    public class InternetSubmitterWizardState : Syvetix.Submitter.CommonSubmitterWizardState
    {
    }
}
