/*
 * Routes a submission wizard for US information returns by deciding, after each page, which page
 * comes next. GetNext has two tables keyed by the id of the page being left: one is used when the
 * state holds an AtlasEFiling, and the other works from FilingInfo alone. Automatic formats lead
 * to a submit page, an existing submission leads to the status page, and manual formats lead to an
 * instructions page driven by a PTSEngineSubmitterWizardState. That state is filled with agency,
 * jurisdiction and return details read from an XML file in the output directory. Which file is
 * read, and how, depends on the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using System.Xml.Linq;
using System.IO;
using System.Xml.Serialization;

namespace Syvetix.Submitter.FireSubmitter
{
    class FireSubmitter : ISubmitter
    {
        /// <summary>
        /// One state object is made in the constructor and handed out by GetState, so every page
        /// reads and writes the same instance.
        /// </summary>
        FireSubmitterState state;

        public FireSubmitter()
        {
            this.state = new FireSubmitterState();
        }

        public bool IsSupported(EFileOption efo)
        {
            // check for any US table types we didn't make before
            if (efo.JurisdictionAbbr == "US")
            {
                // Only jurisdiction "US" qualifies. 8027 and 1042S must match exactly, while 1098
                // and 1099 may appear anywhere in the text, so "1099-MISC" passes and "1042" does
                // not.
                if (efo.TaxType == "8027" || efo.TaxType == "1042S" || efo.TaxType.Contains("1098") || efo.TaxType.Contains("1099"))
                {
                    return true;
                }
            }
            return false;
        }

        public WizardPage GetNext(string id)
        {
            #region New
            // When an AtlasEFiling is present this table decides alone, because every case returns
            // and the later switch is never reached.
            if (state.AtlasEFiling != null)
            {
                switch (id)
                {
                    case "ViewFilingInfo":
                        // A recorded SubmissionID means the filing was already sent, so its status
                        // is shown instead of the options.
                        if (!string.IsNullOrEmpty(state.AtlasEFiling.SubmissionID))
                        {
                            return new CommonPages.Status();
                        }

                        // Only tax types containing 1099 or 1098 get the options page, and any
                        // other type returns null.
                        if (state.CrmTaxType.Contains("1099") || state.CrmTaxType.Contains("1098"))
                            return new Ten99SubmissionOptions();
                        else
                            return null;

                    case "Ten99SubmissionOptions":
                        // Any format containing AUTO, in any letter case, goes through contact
                        // verification, and every other format goes to the instructions page.
                        if (state.SelectedEFileOption.Format.ToUpper().Contains("AUTO"))
                        {
                            return new CommonPages.VerifyContactInfo();
                        }
                        else
                        {
                            // The new wizard state carries over the filing, the Atlas record and
                            // the registration, and uses the output directory as its data
                            // directory.
                            PTSEngineSubmitterWizardState ws = new StandAloneFiler.PTSEngineSubmitterWizardState();
                            ws.FilingInfo = state.FilingInfo;
                            ws.AtlasEFiling = state.AtlasEFiling;
                            ws.RegistrationInfo = state.RegistrationInfo;
                            ws.dataDir = state.OutputDirectory;
                            // Reads AtlasEFiling.xml from the output directory, so a missing or
                            // unreadable file throws out of GetNext.
                            XtraInfo xtraInfo = ReadGALVADOREngineXtraInfo(state.OutputDirectory);
                            if (xtraInfo != null)
                            {
                                ws.agencyName = xtraInfo.AgencyName;
                                // The int ID is stored as text, so 1234 becomes "1234".
                                ws.atlasEFileID = xtraInfo.AtlasID.ToString();
                                ws.jur = xtraInfo.Jurisdiction;
                                ws.repDate = xtraInfo.ReportingDate;
                                ws.returnName = xtraInfo.ReturnName;
                                ws.submissiontype = xtraInfo.SubmissionType;
                                ws.type = xtraInfo.Type;
                            }
                            return new WizardPages.InstructionsWithSubmit(ws);
                        }

                    // In this table no page follows FilingOption.
                    case "FilingOption":
                        return null;
                    case "VerifyContactInfo":
                        return new CommonPages.GenericSubmit();
                    default:
                        return null;
                }
            }
            #endregion

            // Routing used when no AtlasEFiling is present.
            switch (id)
            {
                case "ViewFilingInfo":
                    // A filing opened from history whose chosen format is automatic only shows its
                    // status.
                    if (state.FilingInfo.FromHistory && state.FilingInfo.SelectedEFileOption.Format.ToUpper().IndexOf("AUTO") != -1)
                    {
                        return new CommonPages.Status();
                    }
                    // Here the tax type must equal "1099" exactly, unlike the Contains test in the
                    // table above.
                    if (state.FilingInfo.TaxType == "1099")
                    {
                        return new Ten99SubmissionOptions();
                    }
                    // Collects the distinct formats and keeps the first option for each; a null
                    // option list leaves the dictionary empty.
                    Dictionary<string, EFileOption> formats = new Dictionary<string, EFileOption>();
                    if (state.FilingInfo.EFileOptions != null)
                    {
                        foreach (EFileOption option in state.FilingInfo.EFileOptions)
                        {
                            if (!formats.ContainsKey(option.Format))
                            {
                                formats.Add(option.Format, option);
                            }
                        }
                    }
                    // More than one format needs a choice page, exactly one is taken without
                    // asking, and none returns null. Formats "AUTO Internet" and "Paper" give
                    // FilingOption, while "Paper" alone gives its instructions.
                    if (formats.Count > 1)
                    {
                        return new FilingOption();
                    }
                    else if (formats.Count == 1)
                    {
                        // The loop returns on its single key.
                        foreach(string formatValue in formats.Keys)
                        {
                            if (formatValue.ToUpper().IndexOf("AUTO") != -1)
                            {
                                // Overwrites the Format of the existing selected option with
                                // "AUTO", which the later AUTO tests match, so SelectedEFileOption
                                // must already be non-null.
                                state.FilingInfo.SelectedEFileOption.Format = "AUTO";
                                return new CommonPages.VerifyContactInfo();
                            }
                            else
                            {
                                // The instructions get the single option found above, not the
                                // selected option.
                                return new CommonPages.Instructions(formats[formatValue], state.FilingInfo);
                            }
                        }

                    }
                    else
                    {
                        return null;
                    }
                    break;

                case "Ten99SubmissionOptions":
                    // In this table an automatic format goes straight to submit, without the
                    // contact verification that FilingOption leads to below.
                    if (state.FilingInfo.SelectedEFileOption.Format.ToUpper().Contains("AUTO"))
                    {
                        return new CommonPages.GenericSubmit();
                    }
                    else
                    {
                        PTSEngineSubmitterWizardState ws = new StandAloneFiler.PTSEngineSubmitterWizardState();
                        ws.FilingInfo = state.FilingInfo;
                        ws.RegistrationInfo = state.RegistrationInfo;
                        ws.dataDir = state.FilingInfo.OutputDirectory;
                        // This path reads XtraInfo.xml instead of AtlasEFiling.xml.
                        XtraInfo xtraInfo = ReadXtraInfo(state.FilingInfo.OutputDirectory);
                        if (xtraInfo != null)
                        {
                            ws.agencyName = xtraInfo.AgencyName;
                            ws.atlasEFileID = xtraInfo.AtlasID.ToString();
                            ws.jur = xtraInfo.Jurisdiction;
                            ws.repDate = xtraInfo.ReportingDate;
                            ws.returnName = xtraInfo.ReturnName;
                            ws.submissiontype = xtraInfo.SubmissionType;
                            ws.type = xtraInfo.Type;
                        }
                        return new WizardPages.InstructionsWithSubmit(ws);
                    }

                case "FilingOption":
                    // Makes the same choice after the user picked on FilingOption, whose
                    // WizLeavingPage stored the selection.
                    if (state.FilingInfo.SelectedEFileOption.Format.ToUpper().IndexOf("AUTO") != -1)
                    {
                        return new CommonPages.VerifyContactInfo();
                    }
                    else
                    {
                        PTSEngineSubmitterWizardState ws = new StandAloneFiler.PTSEngineSubmitterWizardState();
                        ws.FilingInfo = state.FilingInfo;
                        ws.RegistrationInfo = state.RegistrationInfo;
                        ws.dataDir = state.FilingInfo.OutputDirectory;
                        XtraInfo xtraInfo = ReadXtraInfo(state.FilingInfo.OutputDirectory);
                        if (xtraInfo != null)
                        {
                            ws.agencyName = xtraInfo.AgencyName;
                            ws.atlasEFileID = xtraInfo.AtlasID.ToString();
                            ws.jur = xtraInfo.Jurisdiction;
                            ws.repDate = xtraInfo.ReportingDate;
                            ws.returnName = xtraInfo.ReturnName;
                            ws.submissiontype = xtraInfo.SubmissionType;
                            ws.type = xtraInfo.Type;
                        }
                        return new WizardPages.InstructionsWithSubmit(ws);
                    }

                case "VerifyContactInfo":
                    return new CommonPages.GenericSubmit();

                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Returns the shared instance, not a copy.
        /// </summary>
        public Syvetix.WizardControl.WizardState GetState()
        {
            return state;
        }

        /// <summary>
        /// Common shape for both readers, so the code that fills the state is the same for either
        /// file.
        /// </summary>
        private class XtraInfo
        {
            public string AgencyName { get; set; }
            public int AtlasID { get; set; }
            public string Jurisdiction { get; set; }
            public string Type { get; set; }
            public string SubmissionType { get; set; }
            public string ReturnName { get; set; }
            public DateTime ReportingDate { get; set; }
        }

        /// <summary>
        /// XDocument.Load throws if the file is missing, and the root must be named XtraInfo or the
        /// element lookups hit null. An absent string element becomes null, while an absent AtlasID
        /// or ReportingDate throws from its cast, and a badly formed value throws FormatException.
        /// </summary>
        private XtraInfo ReadXtraInfo(string outputDirectory)
        {
            XtraInfo xtraInfo = new XtraInfo();

            string xtraInfoFile = Path.Combine(outputDirectory, "XtraInfo.xml");
            XDocument xtraInfoDoc = XDocument.Load(xtraInfoFile);

            XElement xtraInfoElement = xtraInfoDoc.Element("XtraInfo");
            xtraInfo.AgencyName = (string)xtraInfoElement.Element("AgencyName");
            xtraInfo.AtlasID = (int)xtraInfoElement.Element("AtlasID");
            xtraInfo.Jurisdiction = (string)xtraInfoElement.Element("Jurisdiction");
            xtraInfo.Type = (string)xtraInfoElement.Element("Type");
            xtraInfo.SubmissionType = (string)xtraInfoElement.Element("SubmissionType");
            xtraInfo.ReturnName = (string)xtraInfoElement.Element("ReturnName");
            xtraInfo.ReportingDate = (DateTime)xtraInfoElement.Element("ReportingDate");

            return xtraInfo;
        }

        /// <summary>
        /// Deserializes AtlasEFiling.xml with XmlSerializer and copies its fields, and
        /// FileShare.Read lets others read the file while it is open. ReportingDate takes the
        /// period end date, and SubmissionType is stored as its ToString text.
        /// </summary>
        private XtraInfo ReadGALVADOREngineXtraInfo(string outputDirectory)
        {
            XtraInfo xtraInfo = new XtraInfo();

            string xtraInfoFile = Path.Combine(outputDirectory, "AtlasEFiling.xml");
            AtlasEFiling atlas = null;
            XmlSerializer xs = new XmlSerializer(typeof(AtlasEFiling));
            using (FileStream fs = new FileStream(xtraInfoFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                atlas = (AtlasEFiling)xs.Deserialize(fs);
            }
            xtraInfo.AgencyName = atlas.AgencyName;
            xtraInfo.AtlasID = atlas.AtlasID;
            xtraInfo.Jurisdiction = atlas.Jurisdiction;
            xtraInfo.Type = atlas.Type;
            xtraInfo.SubmissionType = atlas.SubmissionType.ToString();
            xtraInfo.ReturnName = atlas.ReturnName;
            xtraInfo.ReportingDate = atlas.ReportingPeriodEndDate;

            return xtraInfo;
        }
    }
}
