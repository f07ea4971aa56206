// Part of the web-service stand-in: PeldaRel's e-file operations that the internet filers
// call: the submission log with its duplicate check, and the 940/941 returns the vendor
// transmits. What they receive is kept in the state folder (State.cs): efile-submissions.txt
// holds one line per logged submission, the returns lie beside it.
using System;
using System.IO;
using System.ServiceModel;
using System.Xml;
using TalveNix.PeldaRelSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IPeldaRelService
    {
        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetEmptyEFileInfo", ReplyAction = "*")]
        EFileInfo GetEmptyEFileInfo();

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetLastEFileSubmission", ReplyAction = "*")]
        DateTime GetLastEFileSubmission(string key, EFileInfo einfo);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/StoreEFileSubmission", ReplyAction = "*")]
        void StoreEFileSubmission(string key, EFileInfo einfo);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/Upload94xSubmission", ReplyAction = "*")]
        int Upload94xSubmission(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName);
    }

    public partial class PeldaRelService
    {
        private static string Log { get { return Path.Combine(State.Folder, "efile-submissions.txt"); } }

        public EFileInfo GetEmptyEFileInfo()
        {
            return new EFileInfo();
        }

        /// <summary>
        /// When the same return (tax type, company, reporting period) was last logged, or
        /// DateTime.MaxValue when it never was.
        /// </summary>
        public DateTime GetLastEFileSubmission(string key, EFileInfo einfo)
        {
            DateTime last = DateTime.MaxValue;
            if (File.Exists(Log))
                foreach (string line in File.ReadAllLines(Log))
                {
                    string[] f = line.Split('|');
                    if (f[0] == Return(einfo))
                        last = XmlConvert.ToDateTime(f[1], XmlDateTimeSerializationMode.Unspecified);
                }
            return last;
        }

        public void StoreEFileSubmission(string key, EFileInfo einfo)
        {
            State.Save("submissions", Return(einfo).Replace('/', '-') + "-" + DateTime.Now.Ticks, einfo.ReturnFile);
            File.AppendAllText(Log, string.Join("|", Return(einfo), XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Unspecified),
                einfo.EFileID, einfo.CompanyName, einfo.ContactName, einfo.ContactEmail, einfo.SendTest) + Environment.NewLine);
        }

        /// <summary>
        /// Takes a 940 or 941 return to transmit and answers with the number it was given.
        /// </summary>
        public int Upload94xSubmission(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName)
        {
            int n = State.Count("94x") + 1;
            State.Save("94x", n.ToString(), einfo.ReturnFile);
            return n;
        }

        private static string Return(EFileInfo einfo)
        {
            return einfo.TaxType + "/" + einfo.CompanyID + "/" + einfo.ReportingPeriod.ToString("yyyy-MM-dd");
        }
    }
}
