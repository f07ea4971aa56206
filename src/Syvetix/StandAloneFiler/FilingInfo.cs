/*
 * Defines the filing record the filer keeps for each build, along with its status and
 * submission-type enums and contact details. FilingInfo holds a build's inputs, submission choices
 * and results. Its constructors can also turn the older stored shapes, OlderFilingInfo and
 * OldFilingInfo, into the current one. The names and the history folder are all derived from
 * SpecGroup, ActualCompanyName and RepDate, so those must be set before OutputDirectory or
 * GetTotalsFile is used. GetTotalsFile reads tot.tmp from that folder, so the totals must be
 * written there before it is called.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Syvetix.GSUtils;
using Syvetix.Registration;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
    public enum FilingStatus { Pending, Error, CriticalError, Complete }

    public enum EFileSubmissionType { Unqualified, EFileOverInternet, EFileOnMedia }

    public delegate void SubmissionCompleteDelegate(bool success);

    [Serializable]
    public class ContactInfo
    {
        public string Name;
        public string Phone;
        public string PhoneExt;
        public string Fax;
        public string Email;
    }

    /// <summary>
    /// One filing of the old (spec) path: what to build it from (InputXML, SpecGroup, RepDate),
    /// how it is submitted (EFileOptions, SelectedEFileOption) and what its build gave (OutputFile,
    /// ErrorCount, TotalEmployees, Status). Its files live in OutputDirectory, which also keeps
    /// the build's history (fi.dat, xml.tmp).
    /// </summary>
    [Serializable]
    public class FilingInfo
    {
        public string InputXML;
        public RegistrationInfo RegistrationInfo;
        public DateTime RepDate;
        public string ActualCompanyName;
        public bool FromHistory;
        public bool AdvancedMode;
        public string EditFile;
        public ContactInfo ContactInfo = new ContactInfo();
        public SpecGroup SpecGroup;
        public string OutputFile;
        public int ErrorCount;
        public int TotalEmployees;
        public int TotalEmployers;
        public FilingStatus Status;
        public bool CombinedReporting;
        public EFileSubmissionType[] SupportedSubmissionMethods;
        public EFileSubmissionType SelectedSubmmissionType;
        public EFileOption[] EFileOptions;
        public EFileOption SelectedEFileOption;
        public string EFileID;
        public string MediaLabel;
        public System.Collections.Generic.List<TransmittalFormInfo> TransmittalFormInfos;

        public FilingInfo()
        {
        }

        public FilingInfo(SpecGroupWS sgws)
        {
            SpecGroup = new SpecGroup(sgws);
        }

        /// <summary>
        /// The cast picks the OlderFilingInfo constructor to copy the shared fields first; this
        /// body then adds EFileID, the only field OldFilingInfo adds.
        /// </summary>
        public FilingInfo(OldFilingInfo old)
            : this((OlderFilingInfo)old)
        {
            EFileID = old.EFileID;
        }

        public FilingInfo(OlderFilingInfo older)
        {
            InputXML = older.InputXML;
            RepDate = older.RepDate;
            ActualCompanyName = older.CompanyName;
            // Only the three identifying strings carry over into SpecGroup; older records stored
            // nothing else about it.
            SpecGroup = new SpecGroup(older.TaxType, older.SubType, older.JurisdictionAbbr);
            OutputFile = older.OutputFile;
            ErrorCount = older.ErrorCount;
            // RegistrationInfo is non-null after this constructor even when the older record had
            // none; only the three fields below are copied.
            RegistrationInfo = new RegistrationInfo();
            if (older.RegistrationInfo != null)
            {
                RegistrationInfo.ParentCompanyID = older.RegistrationInfo.ParentCompanyID;
                RegistrationInfo.RegistrationKey = older.RegistrationInfo.RegistrationKey;
                RegistrationInfo.CompanyName = older.RegistrationInfo.CompanyName;
            }
        }

        /// <summary>
        /// Each of these four properties returns null while SpecGroup is unset instead of throwing.
        /// </summary>
        public string TaxType { get { return SpecGroup == null ? null : SpecGroup.TaxType; } }
        public string SubType { get { return SpecGroup == null ? null : SpecGroup.SubType; } }
        public string JurisdictionAbbr { get { return SpecGroup == null ? null : SpecGroup.JurisdictionAbbr; } }
        public string JurisdictionName { get { return SpecGroup == null ? null : SpecGroup.JurisdictionName; } }

        public string FullTaxType
        {
            // Null parts concatenate as empty strings and Trim drops only the outer spaces. For
            // example, "CA", "W2" and null give "CA W2", while null, "W2", "X" give "W2 X". If all
            // three are null, the result is "".
            get { return (JurisdictionAbbr + " " + TaxType + " " + SubType).Trim(); }
        }

        public string Name
        {
            // Falls back to FullTaxType when SpecGroup is null or has an empty name.
            get { return SpecGroup != null && !String.IsNullOrEmpty(SpecGroup.Name) ? SpecGroup.Name : FullTaxType; }
        }

        public string OutputFileName
        {
            get { return OutputFile; }
        }

        /// <summary>
        /// &lt;data directory&gt;/History/&lt;company&gt;/&lt;filing and reporting date&gt;/, ending in a separator.
        /// </summary>
        public string OutputDirectory
        {
            get
            {
                // The reporting date is formatted yyyy-MM-dd, so one company's folders for the
                // same filing differ only by date.
                string filing = String.Format("{0} {1:yyyy-MM-dd}", FullTaxType, RepDate);
                // "Company" is substituted only for a null name, not an empty one. The trailing
                // separator lets callers append file names by plain concatenation, as
                // GetTotalsFile does.
                return Path.Combine(Path.Combine(Path.Combine(GeneralProperties.GSCDataDirectory, "History"),
                    FileUtils.GetFileSafeName(ActualCompanyName ?? "Company")), FileUtils.GetFileSafeName(filing)) + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Writes the build's totals (tot.tmp: &lt;Total Name= Value= /&gt; lines) as totals.html in
        /// the output directory and returns its path.
        /// </summary>
        public string GetTotalsFile()
        {
            string html = OutputDirectory + "totals.html";
            StringBuilder sb = new StringBuilder("<html><body><h3>" + System.Security.SecurityElement.Escape(Name) + "</h3><table>");
            string tot = OutputDirectory + "tot.tmp";
            // With no tot.tmp, the page holds a single message row instead of totals.
            if (File.Exists(tot))
            {
                XmlDocument doc = new XmlDocument();
                // A malformed tot.tmp throws here and is not caught, so no totals.html is written.
                doc.Load(tot);
                // GetAttribute returns an empty string for a missing attribute, so such a row
                // shows a blank cell. Values are escaped before going into the HTML.
                foreach (XmlElement t in doc.GetElementsByTagName("Total"))
                    sb.AppendFormat("<tr><td>{0}</td><td align=\"right\">{1}</td></tr>", System.Security.SecurityElement.Escape(t.GetAttribute("Name")), System.Security.SecurityElement.Escape(t.GetAttribute("Value")));
            }
            else
                sb.Append("<tr><td>No totals were found in your electronic file.</td></tr>");
            // Replaces any earlier totals.html. This throws if OutputDirectory does not exist yet.
            File.WriteAllText(html, sb.Append("</table></body></html>").ToString());
            return html;
        }
    }

    /// <summary>
    /// The filing as older builds stored it in fi.dat; read from history only.
    /// </summary>
    [Serializable]
    public class OlderFilingInfo
    {
        public string InputXML;
        public DateTime RepDate;
        public string CompanyName;
        public string TaxType;
        public string SubType;
        public string JurisdictionAbbr;
        public string OutputFile;
        public int ErrorCount;
        public OldRegistrationInfo RegistrationInfo;
    }

    [Serializable]
    public class OldFilingInfo : OlderFilingInfo
    {
        /// <summary>
        /// This is the one field OldFilingInfo adds; FilingInfo(OldFilingInfo) copies it.
        /// </summary>
        public string EFileID;
    }
}
