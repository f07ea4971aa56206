using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Syvetix.EEO;
using Syvetix.GSUtils;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Builds one filing of the old path: the first creator that claims it writes the e-file into
    /// the filing's output directory; the build is kept there for history (fi.dat, xml.tmp).
    /// </summary>
    public class FileBuilder
    {
        public string CompanyName;
        public string RegistrationKey;
        public FilingInfo FilingInfo;

        public FileBuilder(FilingInfo fi)
        {
            FilingInfo = fi;
        }

        /// <summary>
        /// The creators in the order they are asked; the legacy engine claims nearly everything, so it comes last.
        /// </summary>
        private static ICreator[] Creators()
        {
            return new ICreator[] { new GALVADORCreator(), new EEOCCreator(), new _94xCreator(), new intDLLCreator() };
        }

        public void Build(FilingInfoDelegate callback)
        {
            FilingInfo fi = FilingInfo;
            string dir = fi.OutputDirectory;
            Directory.CreateDirectory(dir);
            foreach (string old in new string[] { "log.tmp", "tot.tmp", "fail.log" })
                File.Delete(dir + old);
            fi.ErrorCount = 0;
            fi.TotalEmployees = 0;
            try
            {
                foreach (ICreator creator in Creators())
                {
                    if (!creator.ClaimResponsibility(fi))
                        continue;
                    string output;
                    creator.Build(fi, callback, out output);
                    fi.OutputFile = output == null || Path.IsPathRooted(output) ? output : dir + output;
                    break;
                }
            }
            catch (Exception e)
            {
                File.WriteAllText(dir + "fail.log", e.ToString());
                throw;
            }
            if (fi.ErrorCount == 0 && fi.OutputFile == null)
                fi.ErrorCount = File.Exists(dir + "log.tmp") ? Math.Max(1, File.ReadAllLines(dir + "log.tmp").Length) : 1;
            if (fi.TotalEmployees == 0 && File.Exists(dir + "tot.tmp"))
                fi.TotalEmployees = TotalEmployees(dir + "tot.tmp");
            if (File.Exists(dir + "tot.tmp"))
                fi.GetTotalsFile();
            // a build from an edit file has no extracted data to keep
            if (fi.InputXML != null)
                Crypto.ZipFile(fi.InputXML, dir + "xml.tmp");
            using (FileStream fs = File.Create(dir + "fi.dat"))
                new BinaryFormatter().Serialize(fs, fi);
        }

        private static int TotalEmployees(string totFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(totFile);
            foreach (XmlElement t in doc.GetElementsByTagName("Total"))
            {
                decimal value;
                string name = t.GetAttribute("Name");
                if ((name.Contains("Total Employees") || name.Contains("Total Vendors") || name.Contains("Total Recipients")) && Decimal.TryParse(t.GetAttribute("Value"), out value))
                    return (int)value;
            }
            return 0;
        }

        /// <summary>
        /// Writes the label for the filing's media (MediaLabel.txt in its output directory).
        /// </summary>
        public static void FillMediaLabel(FilingInfo fi)
        {
            if (fi.OutputFile == null || !Directory.Exists(fi.OutputDirectory))
                return;
            fi.MediaLabel = fi.OutputDirectory + "MediaLabel.txt";
            File.WriteAllLines(fi.MediaLabel, new string[] {
                fi.ActualCompanyName,
                fi.Name,
                "Reporting period ending " + fi.RepDate.ToShortDateString(),
                "File: " + Path.GetFileName(fi.OutputFile),
                "Employees: " + fi.TotalEmployees });
        }

        /// <summary>
        /// Fills the forms that must go with a mailed filing of the selected spec.
        /// </summary>
        public static void FillTransmittalInfos(FilingInfo fi)
        {
            fi.TransmittalFormInfos = new List<TransmittalFormInfo>();
            if (fi.SelectedEFileOption == null)
                return;
            try
            {
                foreach (TransFormInfo t in GSSubmitterUtils.PeldaRel.GetTransForms(fi.SelectedEFileOption.SpecID) ?? new TransFormInfo[0])
                    fi.TransmittalFormInfos.Add(new TransmittalFormInfo(t.Name, t.Instructions, t.Link));
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Could not get the transmittal forms of spec " + fi.SelectedEFileOption.SpecID);
            }
        }
    }
}
