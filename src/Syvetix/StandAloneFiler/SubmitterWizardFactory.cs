/*
 * Builds the submitter wizard for a filing: each constructor picks an ISubmitter, takes its
 * SubmitterWizardState, and fills that state from an old FilingInfo, a new AtlasEFiling build or a
 * data folder. The wizard opens on ViewFilingInfo, and every later page comes from the chosen
 * submitter. GetNext ties each page to the one shared state, so a submission on any page is
 * reported through it and read back by the status methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Syvetix.Diskette;
using Syvetix.Registration;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// The pages of the submitter wizard: first ViewFilingInfo, then those of the submitter that
    /// supports the selected e-file option (diskette/CD, FIRE or the online instructions).
    /// </summary>
    public class SubmitterWizardFactory : IWizardFactory
    {
        private ISubmitter submitter;
        private SubmitterWizardState state;

        /// <summary>
        /// For a filing of the old path, built by FileBuilder.
        /// </summary>
        public SubmitterWizardFactory(FilingInfo fi, RegistrationInfo ri)
        {
            // Choose must run first because it creates state. With no online submitter, an option
            // that neither the diskette nor the FIRE submitter supports falls back to
            // DisketteSubmitter.
            Choose(fi.SelectedEFileOption, null);
            state.FilingInfo = fi;
            state.RegistrationInfo = ri ?? fi.RegistrationInfo;
            state.EFileOptions = fi.EFileOptions;
            state.SelectedEFileOption = fi.SelectedEFileOption;
            state.TransmittalFormInfos = fi.TransmittalFormInfos;
            state.CrmJurisdiction = fi.JurisdictionAbbr;
            state.CrmTaxType = fi.TaxType;
            state.ReportingPeriodEndDate = fi.RepDate;
            state.OutputDirectory = fi.OutputDirectory;
            // Plain concatenation, as in FileBuilder.FillMediaLabel, so OutputDirectory must end
            // with a separator: "out\" gives "out\MediaLabel.txt".
            state.MediaLabelPath = fi.OutputDirectory + "MediaLabel.txt";
            state.EFileFilePath = fi.OutputFile;
            string xtraInfo = fi.OutputDirectory + "XtraInfo.xml";
            // When XtraInfo.xml is present, it must hold both XtraInfo/AtlasID and
            // XtraInfo/SubmissionType, and AtlasID must parse as an int, or the constructor
            // throws.
            if (File.Exists(xtraInfo))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xtraInfo);
                state.AtlasID = int.Parse(doc.SelectSingleNode("XtraInfo/AtlasID").InnerText);
                state.SubmissionType = doc.SelectSingleNode("XtraInfo/SubmissionType").InnerText;
            }
        }

        /// <summary>
        /// For a filing of the new path, from its build folder.
        /// </summary>
        public SubmitterWizardFactory(AtlasEFiling eFiling, RegistrationInfo ri, string outputDirectory, string efileFilePath,
            string totalsHtmlFilePath, string messagesFilePath, string mediaLabelFilePath, EFileOption[] eFileOptions,
            int formRecordCount, List<TransmittalFormInfo> transmittalFormInfos)
        {
            // Only the first option is offered to Choose. The PTS engine submitter is the
            // fallback, used when that option is absent or no earlier submitter supports it.
            // eFileOptions must not be null.
            Choose(eFileOptions.Length > 0 ? eFileOptions[0] : null, new PTSEngineSubmitter(eFiling.Type, eFiling.Jurisdiction,
                eFiling.ReportingPeriodEndDate, ri, outputDirectory, eFiling.SubmissionType.ToString(), eFiling.AtlasID, eFiling.ReturnName, eFiling.AgencyName));
            state.AtlasEFiling = eFiling;
            state.RegistrationInfo = ri;
            state.OutputDirectory = outputDirectory;
            state.EFileFilePath = efileFilePath;
            state.TotalsHtmlFilePath = totalsHtmlFilePath;
            state.MessagesFilePath = messagesFilePath;
            state.MediaLabelPath = mediaLabelFilePath;
            state.EFileOptions = eFileOptions;
            state.SelectedEFileOption = eFileOptions.Length > 0 ? eFileOptions[0] : null;
            state.FormRecordCount = formRecordCount;
            state.TransmittalFormInfos = transmittalFormInfos;
            state.CrmJurisdiction = eFiling.CrmJurisdiction;
            state.CrmTaxType = eFiling.CrmMagMediaType;
            state.AtlasID = eFiling.AtlasID;
            state.SubmissionType = eFiling.SubmissionType.ToString();
            state.ReportingPeriodEndDate = eFiling.ReportingPeriodEndDate;
        }

        /// <summary>
        /// For a return built elsewhere, submitted online from its data folder.
        /// </summary>
        public SubmitterWizardFactory(string type, string jur, string dataDir, RegistrationInfo ri, DateTime repDate,
            string submissionType, int atlasID, string returnName, string agencyName)
        {
            // There is no Choose here: the online submitter is used directly, and its state
            // becomes the shared one.
            submitter = new PTSEngineSubmitter(type, jur, repDate, ri, dataDir, submissionType, atlasID, returnName, agencyName);
            state = (SubmitterWizardState)submitter.GetState();
            state.OutputDirectory = dataDir;
            // Path.Combine works whether or not dataDir ends with a separator.
            state.TotalsHtmlFilePath = Path.Combine(dataDir, "totals.html");
        }

        /// <summary>
        /// The first submitter that supports the option; the online one when none does.
        /// </summary>
        private void Choose(EFileOption option, ISubmitter online)
        {
            // Submitters are asked in this order, so the diskette submitter wins over FIRE and
            // online when several support the option; a null online entry is skipped.
            foreach (ISubmitter s in new ISubmitter[] { new DisketteSubmitter(), new Syvetix.Submitter.FireSubmitter.FireSubmitter(), online })
            {
                if (s != null && option != null && s.IsSupported(option))
                {
                    submitter = s;
                    break;
                }
            }
            if (submitter == null)
                submitter = online ?? new DisketteSubmitter();
            state = (SubmitterWizardState)submitter.GetState();
        }

        public WizardState GetState()
        {
            return state;
        }

        public WizardPage GetFirst()
        {
            WizardPage page = new ViewFilingInfo();
            page.WizLoadState(state);
            return page;
        }

        public WizardPage GetNext(string pageId)
        {
            WizardPage page = submitter.GetNext(pageId);
            // A page without state gets the shared one. A page carrying its own
            // SubmitterWizardState instead has its SubmissionCompleteEvent forwarded to the shared
            // OnSubmissionComplete, so Submitted is set either way.
            if (page != null && page.State == null)
                page.WizLoadState(state);
            else if (page != null && page.State != state && page.State is SubmitterWizardState)
                ((SubmitterWizardState)page.State).SubmissionCompleteEvent += state.OnSubmissionComplete;
            return page;
        }

        public bool GetSubmissionStatus()
        {
            PTSEngineSubmitterWizardState pts = state as PTSEngineSubmitterWizardState;
            // The PTS engine's state reports through its own filingComplete flag; any other state
            // reports through Submitted, which OnSubmissionComplete sets.
            return pts != null ? pts.filingComplete : state.Submitted;
        }

        public bool GetClickedFinishedStatus()
        {
            PTSEngineSubmitterWizardState pts = state as PTSEngineSubmitterWizardState;
            return pts != null && pts.clickedFinish;
        }
    }
}
