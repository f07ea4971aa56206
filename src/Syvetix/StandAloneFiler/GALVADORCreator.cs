/*
 * Turns a FilingInfo into filing output through GALVADORCore. Build maps the legacy tax type and
 * jurisdiction abbreviation to Atlas names and looks up the Atlas ID. It loads the payroll XML
 * into an XmlDataProvider, lets Advanced Mode users edit that data, then validates it; any
 * error-severity issue stops the run once log.tmp is written. Otherwise it builds and writes the
 * built files, tab-separated side files, a totals XML and XtraInfo.xml into OutputDirectory, then
 * copies the error count and employee total back onto the FilingInfo. Progress goes to the
 * callback in five steps, held in the sendItBack field while Build runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.Editor;
using System.IO;
using Syvetix.GSUtils;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Builds filings through GALVADORCore: maps the old tax type and jurisdiction to Atlas names,
    /// optionally opens the editor, validates, then writes the filing and its side files to the
    /// output folder.
    /// </summary>
    public class GALVADORCreator : ICreator
    {
        /// <summary>
        /// Set at the start of each Build; a no-op stands in when no callback is given, so later
        /// progress calls need no null check.
        /// </summary>
        private FilingInfoDelegate sendItBack;

        /// <summary>
        /// No-op progress target used when Build is given no callback.
        /// </summary>
        private void BogusFeedback(int ticks, int total)
        {
            //Action nothing
        }

        /// <summary>
        /// Maps a legacy tax type and subtype to an Atlas e-file type name. Tax type matches are
        /// exact and case-sensitive. Only the LocalW2 and LocalOther tests read the subtype
        /// case-insensitively, and they call ToLower on it, so a null subtype throws there.
        /// Anything unmatched is returned unchanged. Example: ("LocalW2", "Annual Reconciliation")
        /// gives "Annual Withholding", ("LocalW2", "Quarterly") gives "Withholding", and ("1099",
        /// "MISC") gives "1099-MISC".
        /// </summary>
        internal static string GetAtlasType(string oldTaxType, string oldSubType)
        {
            if (oldTaxType == "LocalW2")
            { 
                if(oldSubType.ToLower().Contains("annual"))
                {
                    return "Annual Withholding";
                }
                return "Withholding";
            }
            // LocalOther subtypes without "lst" fall through and come back as the raw tax type.
            if (oldTaxType == "LocalOther" && oldSubType.ToLower().Contains("lst"))
            {
                return "Local Services";
            }
            if (oldTaxType == "W2")
            {
                return "Annual Withholding";
            }
            if (oldTaxType == "Suta")
            {
                return "Unemployment";
            }
            if (oldTaxType == "NewHire")
            {
                return "New Hire";
            }
            if(oldTaxType == "1099")
            {
                // Exact, case-sensitive subtype match; "misc" or an unlisted subtype falls through
                // and the method returns "1099".
                switch (oldSubType)
                {
                    case "MISC":
                        return "1099-MISC";
                    case "DIV":
                        return "1099-DIV";
                    case "INT":
                        return "1099-INT";
                    case "PATR":
                        return "1099-PATR";
                    case "R":
                        return "1099-R";
                    case "OID":
                        return "1099-OID";
                    case "S":
                        return "1099-S";
                    case "C":
                        return "1099-C";
                    case "K":
                        return "1099-K";
                }
            }
            return oldTaxType;
        }

        /// <summary>
        /// Converts a legacy jurisdiction abbreviation to Atlas form. "US" stays, "CAN" becomes
        /// "CA", any other two-letter code gets the "US-" prefix, and longer codes pass through.
        /// Example: "OH" gives "US-OH", while "US-PA-Philadelphia" is returned as is. Build relies
        /// on the resulting length: five characters means a state, more means a locality.
        /// </summary>
        internal static string GetAtlasJurisdiction(string oldJurisdictionAbbr)
        {
            if (oldJurisdictionAbbr == "US")
            {
                return oldJurisdictionAbbr;
            }
            if (oldJurisdictionAbbr == "CAN")
            {
                return "CA";
            }
            // Runs after the US check, so "US" itself is never prefixed; a null argument throws
            // here.
            if (oldJurisdictionAbbr.Length == 2)
            {
                return "US-" + oldJurisdictionAbbr;
            }
            return oldJurisdictionAbbr;
        }

        /// <summary>
        /// Writes tot.tmp in the given folder as an ASCII XML document with one Total element per
        /// build total, replacing any earlier copy. Square brackets in a total name become
        /// parentheses in the Name attribute, so "Wages [PA]" becomes "Wages (PA)". The Value
        /// attribute holds the unformatted string.
        /// </summary>
        private void WriteTotals(GALVADORTotal[] totals, string path, string companyName)
        {
            System.Xml.Linq.XDocument xdoc = new XDocument();
            
            System.Xml.Linq.XElement totalsNode = new XElement("Totals");
            xdoc.AddFirst(totalsNode);
            foreach (GALVADORTotal total in totals)
            {
                XElement totaNode = new XElement("Total");
                string tn = total.TotalName.Replace('[', '(').Replace(']',')');
                string gn = total.TotalName.Substring((total.TotalName.IndexOf('[') >= 0 ? total.TotalName.IndexOf('[') + 1 : total.TotalName.Length - 1), Math.Max( total.TotalName.IndexOf(']', total.TotalName.IndexOf('[') >= 0 ? total.TotalName.IndexOf('[') : total.TotalName.Length - 1) - (total.TotalName.IndexOf('[') >= 0 ? total.TotalName.IndexOf('[') + 1 : total.TotalName.Length - 1) ,0 ));
                totaNode.Add(new XAttribute("Name", tn));
                totaNode.Add(new XAttribute("Value", total.UnformattedString));
                totalsNode.Add(totaNode);
            }
            // Disposing the writer flushes and closes tot.tmp before Build goes on.
            using(System.Xml.XmlTextWriter wtr = new System.Xml.XmlTextWriter(Path.Combine(path, "tot.tmp"), System.Text.Encoding.ASCII))
            xdoc.WriteTo(wtr);
            
        }

        /// <summary>
        /// OutputFile stays null when validation finds an error-severity issue or the build yields
        /// no file of type "EFile". Otherwise it is the bare file name inside OutputDirectory, not
        /// a full path. Exceptions from the Atlas ID lookup, the input read and the build itself
        /// reach the caller.
        /// </summary>
        public void Build(FilingInfo fiToBuild, FilingInfoDelegate callback, out string OutputFile)
        {
            if (callback == null)
                sendItBack = new FilingInfoDelegate(BogusFeedback);
            else
                sendItBack = callback;
            // The filing date is the moment of the build; the reporting date comes from the
            // FilingInfo.
            DateTime filingDate = DateTime.Now;
            DateTime reportingDate = fiToBuild.RepDate;
            string  atlasJurisdiction = GetAtlasJurisdiction(fiToBuild.JurisdictionAbbr);
            string  atlasEFileType = GetAtlasType(fiToBuild.TaxType, fiToBuild.SubType);
            // The subtype stays empty for non-local tax types. For LocalW2 and LocalOther it is
            // the raw subtype, narrowed to "Quarterly" or "Monthly" when it contains that word in
            // any case. Example: "Monthly Return" becomes "Monthly", while "Annual" stays
            // "Annual".
            string subType = "";
            if (fiToBuild.TaxType == "LocalW2" || fiToBuild.TaxType == "LocalOther")
            {
                subType = fiToBuild.SubType;
                if (subType.ToLower().Contains("quarterly"))
                {
                    subType = "Quarterly";
                }
                // Tested after the quarterly check, so a subtype containing both words ends up as
                // "Monthly".
                if(subType.ToLower().Contains("monthly"))
                {
                    subType = "Monthly";
                }
            }
            // The ID is keyed by jurisdiction, e-file type and the normalized subtype together.
            int atlasEFileID = GALVADORCore.GetAtlasID(SubmissionType.Filing, atlasJurisdiction, atlasEFileType, subType);

            Logger.WriteToLog(string.Format("Atlas Information:...{0}...{1}...{2}...{3}...", atlasJurisdiction, atlasEFileType, subType, atlasEFileID));
            sendItBack(1, 5);
            // Only IDs below -1 abort here, after logging a message that names the jurisdiction
            // and type.
            if (atlasEFileID < -1)
            {
                string temp = string.Format("When attempting to build a file using the GALVADORCreator (the new one) we were unable to retrieve an AtlasID passing ({0}, {1}).  Build will fail.", atlasJurisdiction, atlasEFileType);
                Logger.WriteToLog(temp);
                throw new Exception(temp);
            }
            // Atlas jurisdictions look like "US-XX" or "US-XX-Local", with characters 3 and 4
            // giving the state. Example: "US-PA-Philadelphia" yields LocalCode
            // "US-PA-Philadelphia" and State "PA"; "US-OH" yields State "OH"; "US" and "CA" add
            // nothing.
            List<SearchParameter> attribute = new List<SearchParameter>();
            if (atlasJurisdiction.Length > 5)
            {
                attribute.Add(new SearchParameter("LocalCode", atlasJurisdiction));
                attribute.Add(new SearchParameter("State", atlasJurisdiction.Substring(3, 2)));
            }
            else if (atlasJurisdiction.Length == 5)
            {
                attribute.Add(new SearchParameter("State", atlasJurisdiction.Substring(3, 2)));
            }

            byte[] payrollBytes = File.ReadAllBytes(fiToBuild.InputXML);
            sendItBack(2, 5);
            IDataProvider dp = new XmlDataProvider(payrollBytes);
            // Locality filings have their local data converted to the GALVADOR local layout before
            // editing and validation.
            if (atlasJurisdiction.Length > 5)
            {
                (dp as XmlDataProvider).ConvertOldLocalsToGALVADORLocals();
            }
            // Pennsylvania localities other than Philadelphia get the Act 32 adjustments.
            if (atlasJurisdiction.StartsWith("US-PA-") && atlasJurisdiction != "US-PA-Philadelphia")
            {
                (dp as XmlDataProvider).AlterForPaAct32();
            }
            byte[] editBytes = null;
            bool loadEdits = false;
            List<string> dontUseAdvanced = new List<string>();
            // With the exclusion list empty, AdvancedMode alone decides whether the editor opens.
            if (fiToBuild.AdvancedMode && !dontUseAdvanced.Contains(atlasEFileType))
            {
                // edited.out.xml holds editor output saved by an earlier run; answering Yes
                // replaces the provider with that saved data.
                if (File.Exists(Path.Combine(fiToBuild.OutputDirectory, "edited.out.xml")))
                {
                    if (MessageBox.Show("You have previously made edits to this data.  Would you like to reload those edits?", "Load previous Edits?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        dp = new XmlDataProvider(File.ReadAllBytes(Path.Combine(fiToBuild.OutputDirectory, "edited.out.xml")));
                }
                PTSEditForm editor;
                try
                {
                    editor = new PTSEditForm("Filing", atlasJurisdiction, atlasEFileType, atlasEFileID, dp, fiToBuild.JurisdictionName, fiToBuild.TaxType, fiToBuild.SubType);
                    // Only an OK result captures edits; cancelling keeps the provider as loaded
                    // above, including any reloaded earlier edits.
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        editBytes = DataProviderToXml.GetXmlFile(editor.DataProvider, atlasJurisdiction, atlasEFileType);
                        loadEdits = true;
                    }
                }
                catch (Exception E)
                {
                    // Any failure creating or using the editor falls back to the current provider
                    // instead of stopping the build.
                    loadEdits = false;
                    MessageBox.Show("Advanced Editor could not be loaded.  Proceeding with unedited data.");
                    Logger.WriteToLog("Advanced Editor failed to load or edit", E);
                }
            }

            sendItBack(3, 5);
            // Saved edits overwrite edited.out.xml so a later run can offer to reload them, and
            // they become the data that is validated and built.
            if (editBytes != null)
            {
                if (loadEdits)
                {
                    File.WriteAllBytes(Path.Combine(fiToBuild.OutputDirectory, "edited.out.xml"), editBytes);
                    dp = new XmlDataProvider(editBytes);
                }
            }
            GALVADORCore.ValidationResult validationResult;
            validationResult = GALVADORCore.ValidateForSelfSubmit(dp, SubmissionType.Filing, atlasEFileID, filingDate, reportingDate, SourceWorkspaceType.SubmitterOffline, -1);
            OutputFile = null;
            sendItBack(4, 5);
            // Every validation issue, warnings included, goes to log.tmp as a three-line record: a
            // who tag, a severity and message line, and a location line. Only error-severity
            // issues are counted toward stopping the build.
            if (validationResult.Errors.Count > 0)
            {
                int critErrs = 0;
                using (StreamWriter sw = new StreamWriter(Path.Combine(fiToBuild.OutputDirectory, "log.tmp")))
                {
                    foreach (GALVADORError err in validationResult.Errors)
                    {

                        if (err.Severity == GALVADORErrorSeverity.Error)
                        {
                            critErrs++;
                        }
                        // Both the employee and the company tag use FriendlyWho, so both can
                        // appear together; an issue tied to neither is tagged as a company.
                        string who = "";
                        if (err.EmployeeID != null)
                        {
                            who += string.Format("~Employee[EmployeeName:{0} ,]", err.FriendlyWho);
                        }
                        if (err.CompanyID != null)
                        {
                            who += string.Format("~Company[CompanyName:{0} ,]", err.FriendlyWho);
                        }
                        if (who.Length == 0)
                        {
                            who += string.Format("~Company[CompanyName:{0} ,]", err.FriendlyWho);
                        }
                        sw.WriteLine(who);
                        sw.WriteLine("{0}~  ~ {2} ", err.Severity.ToString(), err.DataColumn, err.Message);
                        sw.WriteLine("You can find this issue in the electronic media file at line number: {0}, position: {1}", 0, 0);

                    }
                }
                // Returning here leaves OutputFile null and skips all output below; warnings alone
                // let the build go ahead.
                if (critErrs > 0)
                {
                    return;
                }
            }

                // Builds from the same provider that passed validation, with the same Atlas ID and
                // dates.
                GALVADORCore.BuildResult buildResult = GALVADORCore.BuildForSelfSubmit(dp, SubmissionType.Filing, atlasEFileID, filingDate, reportingDate, SourceWorkspaceType.SubmitterOffline);
                foreach (EFile file in buildResult.Files)
                {
                    // OutputFile receives the bare name of the e-file; if several files have this
                    // type, the last one wins.
                    if (file.FileType == "EFile")
                    {
                        OutputFile = file.FileName;
                        File.WriteAllBytes(Path.Combine(fiToBuild.OutputDirectory, file.FileName), file.FileBytes);
                    }
                    // The detail file is also saved under the fixed name "Excel Output.xls".
                    if (file.FileType == "DetailFile")
                    {
                        try
                        {
                            File.WriteAllBytes(Path.Combine(fiToBuild.OutputDirectory, "Excel Output.xls"), file.FileBytes);
                        }
                        catch(Exception E)
                        {
                            // A write failure whose message says the file cannot be accessed is
                            // treated as the file being open elsewhere. The user is asked to close
                            // it, and the write is retried after each OK until it succeeds or the
                            // prompt returns something else. Other write failures are dropped and
                            // the build continues.
                            if(E.Message.Contains("cannot access the file"))
                            {
                                bool shouldStop = true;
                                while(shouldStop)
                                {
                                    if (MessageBox.Show("The builder is unable to create the file details because a previous Microsoft Excel output file is currently open. Please close the file then click 'OK' to continue.", "File location locked") == DialogResult.OK)
                                    {
                                        try
                                        {
                                            File.WriteAllBytes(Path.Combine(fiToBuild.OutputDirectory, "Excel Output.xls"), file.FileBytes);
                                            shouldStop = false;
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        shouldStop = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // Writes Errors.txt and, when no build error has Error severity, the file list,
                // the parameters and the totals text files.
                WriteErrorsFilesParametersAndTotals(buildResult, fiToBuild.OutputDirectory);
                WriteTotals(buildResult.Totals.ToArray(), fiToBuild.OutputDirectory, fiToBuild.ActualCompanyName);
                // The agency and friendly return name for XtraInfo.xml come from the web service,
                // looked up by Atlas ID.
                Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fi = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService.Client.GetFilingInfo(atlasEFileID);
                WriteXtraInfo(fiToBuild.OutputDirectory, fi.Agency, atlasEFileID, atlasJurisdiction, atlasEFileType, "Filing", fi.FriendlyName, reportingDate);
                fiToBuild.ErrorCount = buildResult.Errors.Count;
                fiToBuild.TotalEmployees = 0;
                // The first total named "Total Employees", "Total T4s" or "Total T4As" sets the
                // count; with none present the count stays 0.
                foreach(GALVADORTotal header in buildResult.Totals)
                {
                    if(header.TotalName == "Total Employees" || header.TotalName == "Total T4s" || header.TotalName == "Total T4As")
                    {
                        try
                        {
                            fiToBuild.TotalEmployees = (int)header.Value;
                            break;
                        }
                        catch(Exception E)
                        {
                            // If the cast throws, the formatted string is parsed as a plain
                            // integer instead. Text such as "1,234" fails that parse, and the
                            // count stays 0.
                            Logger.WriteToLog("Error trying to cast value of total employees to int", E);
                            int y = 0;
                            if(int.TryParse(header.FormattedString, out y))
                            {
                                fiToBuild.TotalEmployees = y;
                            }
                            break;
                        }
                       
       
                    }
                }
                // The final step is reported only when the build reaches the end; the early
                // validation return stops at 4 of 5.
                sendItBack(5, 5);
        }

        /// <summary>
        /// When there are build errors, writes Errors.txt with one tab-separated row per error. If
        /// none of those errors has Error severity, it also writes BuiltFiles.txt and saves every
        /// built file under its own name, with the detail file saved again as "Excel Output.xls".
        /// It then writes SubmissionParameters.txt and Totals.txt. Each text file starts with a
        /// header row and replaces any earlier copy.
        /// </summary>
        private void WriteErrorsFilesParametersAndTotals(GALVADORCore.BuildResult buildResult, string outputDirectory)
        {
            bool hasCritErrs = false;
            if (buildResult.Errors.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "Errors.txt")))
                {
                    sw.WriteLine("Severity\tErrorType\tErrorID\tMessage\tCompanyID\tEmployeeID\tDataColumn\tAgencyErrorID");
                    foreach (GALVADORError err in buildResult.Errors)
                    {
                        if (err.Severity == GALVADORErrorSeverity.Error)
                        {
                            hasCritErrs = true;
                        }
                        sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
                            err.Severity, err.ErrorType, err.ErrorID, err.Message, err.CompanyID, err.EmployeeID, err.DataColumn, err.AgencyErrorID);
                    }
                }
            }
            if (!hasCritErrs)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "BuiltFiles.txt")))
                {
                    sw.WriteLine("FileName\tFileType\tSubType\tSpecID\tIsPrimary");
                    foreach (EFile ef in buildResult.Files)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}", ef.FileName, ef.FileType, ef.SubType, ef.SpecID, ef.IsPrimary);
                        File.WriteAllBytes(Path.Combine(outputDirectory, ef.FileName), ef.FileBytes);
                        if (ef.FileType == "DetailFile")
                        {
                            File.WriteAllBytes(Path.Combine(outputDirectory, "Excel Output.xls"), ef.FileBytes);
                        }
                    }
                }
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "SubmissionParameters.txt")))
                {
                    sw.WriteLine("Name\tValue\tEncryptionKeyType");
                    foreach (SubmissionParameter sp in buildResult.SubmissionParameters)
                        sw.WriteLine("{0}\t{1}\t{2}", sp.Name, sp.Value, sp.EncryptionKeyType);
                }
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "Totals.txt")))
                {
                    sw.WriteLine("TotalName\tFormattedString\tUnformattedString");
                    foreach (GALVADORTotal t in buildResult.Totals)
                        sw.WriteLine("{0}\t{1}\t{2}", t.TotalName, t.FormattedString, t.UnformattedString);
                }
            }
        }
        /// <summary>
        /// Saves XtraInfo.xml as one XtraInfo element with a child per argument, replacing any
        /// earlier file; the reporting date is written in XML date-time form.
        /// </summary>
        private void WriteXtraInfo(string outputDirectory, string agencyName, int atlasEFileID, string jurisdiction, string type, string submissionType, string returnName, DateTime reportingDate)
        {
            XDocument doc = new XDocument(new object[]
            {
                new XElement("XtraInfo",
                    new XElement("AgencyName", agencyName),
                    new XElement("AtlasID", atlasEFileID),
                    new XElement("Jurisdiction", jurisdiction),
                    new XElement("Type",type),
                    new XElement("SubmissionType",submissionType),
                    new XElement("ReturnName",returnName),
                    new XElement("ReportingDate",reportingDate)
                    )
            });
            doc.Save(Path.Combine(outputDirectory, "XtraInfo.xml"));
        }

        /// <summary>
        /// Claims a filing when the legacy jurisdiction is "CAN" with any tax type, or "US" with
        /// tax type 1099, 1042S, 1098 or W2G. Example: "US" with "W2" is not claimed, and "OH" is
        /// never claimed. The test uses the legacy abbreviation, before GetAtlasJurisdiction maps
        /// it.
        /// </summary>
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            bool valToReturn = false;
            if (fiToBuild.JurisdictionAbbr == "CAN")
                valToReturn = true;
            if (fiToBuild.JurisdictionAbbr == "US")
            {
                if (fiToBuild.TaxType == "1099" || fiToBuild.TaxType == "1042S" || fiToBuild.TaxType == "1098" || fiToBuild.TaxType == "W2G")
                {
                    valToReturn = true;
                }
            }
            return valToReturn;
           
        }
    }
}
