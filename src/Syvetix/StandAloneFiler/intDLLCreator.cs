/*
 * Builds filings through InternalDll, either straight from the input XML or, in Advanced Mode,
 * through a merged data file the user edits in the Editor form. Build stores the FilingInfo and
 * the progress callback in fields that IntDllFeedback, produceFromAdvancedMode and retotalDelegate
 * read, so those run only after Build has set them. The advanced path merges the data, lets the
 * user edit it, decrypts the edited file when needed, re-totals it and extracts the final file.
 * Failures are logged and rethrown, wrapped with a user-facing message.
 */
using SyveTix;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    public class intDLLCreator : ICreator
    {
        /// <summary>
        /// Set by Build; the helper methods read it for paths, registration data and spec IDs.
        /// </summary>
        private FilingInfo fiToBuild;
        private FilingInfoDelegate senditback;
        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces it with a new
        /// InternalDll.
        /// </summary>
        private static InternalDll intdll;

        /// <summary>
        /// Claims every filing except LocalW2 filings for Pennsylvania or Ohio localities,
        /// CanadaWageReporting, and 94X in any case or with surrounding spaces. Example: LocalW2
        /// for "US-PA-Pittsburgh" is refused, while LocalW2 for "US-PA" is claimed. A null TaxType
        /// throws at the final Trim.
        /// </summary>
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            if (fiToBuild.TaxType == "LocalW2")
            {
                if (fiToBuild.JurisdictionAbbr.StartsWith("US-PA-") || fiToBuild.JurisdictionAbbr.StartsWith("US-OH-"))
                {
                    return false;
                }
            }
            if (fiToBuild.TaxType == "CanadaWageReporting")
                return false;
            return (!fiToBuild.TaxType.Trim().ToUpper().Equals("94X"));
        }

        public intDLLCreator()
        {
            intdll = new InternalDll();
        }

        public void Build(FilingInfo fi, FilingInfoDelegate callback, out string OutputName)
        {
            if (callback != null)
                senditback = callback;
            else
                senditback = new FilingInfoDelegate(BogusFeedback);
            fiToBuild = fi;
            // True only for a filing reopened from history whose edit file still exists; it then
            // reuses that file instead of merging again.
            bool isEdit = fiToBuild.FromHistory && File.Exists(fiToBuild.EditFile);
            OutputName = null;
            if (fiToBuild.AdvancedMode)
            {
                try
                {
                    Logger.WriteToLog("Attempting to produce file from advanced mode to " + fiToBuild.OutputDirectory);
                    // The returned name is joined to OutputDirectory by plain concatenation, so
                    // the directory must end with a separator; the same holds for merged.mgd
                    // below.
                    OutputName = fiToBuild.OutputDirectory + produceFromAdvancedMode(isEdit);
                    return;
                }
                catch (Exception E)
                {
                    Logger.WriteToLog(E, "Error running Advanced Mode.");
                    throw new UserFriendlyException("An error occurred building your electronic file from Advanced Mode.", E);
                }
            }
            else
            {
                try
                {
                    Logger.WriteToLog("Attempting to have intdll build normal file to " + fiToBuild.OutputDirectory);
                    // Normal mode builds with the first e-file option's spec ID and writes its log
                    // to log.tmp in the output folder.
                    fiToBuild.OutputFile = fiToBuild.OutputDirectory + intdll.ProduceMM("<FORMSLITE_REGISTRATION_KEY>", "FormsLite",  fiToBuild.InputXML, fiToBuild.EFileOptions[0].SpecID, fiToBuild.OutputDirectory, "log.tmp", null);
                    OutputName = fiToBuild.OutputFileName;
                }
                catch (Exception E)
                {
                    Logger.WriteToLog(E, "Error building magnetic media file for specid #" + fiToBuild.EFileOptions[0].SpecID + ".");
                    throw new UserFriendlyException("An error occurred building your electronic file.", E);
                }
            }
        }

        /// <summary>
        /// Maps InternalDll phase progress onto a single 0–100 scale: Initializing 0–4, Downloading
        /// 4–10, Merging Data 10–40, calculations 40–65, Extracting 65–95, Cleaning Up 95–100.
        /// Example: Merging Data at 50 of 200 gives 10 + 1500/200 = 17. Unknown phases are ignored,
        /// and a total of 0 throws on the long division.
        /// </summary>
        private void IntDllFeedback(string phase, long ticks, long total)
        {
            switch (phase)
            {
                case "Initializing":
                    senditback((int)(ticks * 4 / total), 100);
                    return;

                case "Downloading":
                    senditback((int)(4 + ticks * 6 / total), 100);
                    return;

                case "Merging Data":
                    senditback((int)(10 + ticks * 30 / total), 100);
                    return;

                case "Performing Calculations on Data":
                    senditback((int)(40 + ticks * 25 / total), 100);
                    return;

                case "Extracting Data":
                    senditback((int)(65 + ticks * 30 / total), 100);
                    return;

                case "Cleaning Up":
                    senditback((int)(95 + ticks * 5 / total), 100);
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// No-op progress target used when Build is given no callback.
        /// </summary>
        private void BogusFeedback(int ticks, int total)
        {
            //Action nothing
        }

        /// <summary>
        /// Runs the advanced-mode flow and returns the file name that InternalDll.Extract reports.
        /// With useEditFile the existing edit file is used directly. Otherwise the merged data is
        /// first written to merged.mgd in the output folder, replacing any earlier copy. The editor
        /// works on that file in place and calls retotalDelegate for totals.
        /// </summary>
        private string produceFromAdvancedMode(bool useEditFile)
        {
            string outputFile = useEditFile ? fiToBuild.EditFile : fiToBuild.OutputDirectory + "merged.mgd";
            if (!useEditFile)
            {
                try
                {
                    using (FileStream fs = new FileStream(outputFile, FileMode.Create))
                    {
                        // Unlike normal mode, merging uses the selected e-file option's spec ID
                        // and reports progress through IntDllFeedback.
                        byte[] data = intdll.ProduceMerged("<REGISTRATION_KEY>", "Sample Vendor Co.", fiToBuild.InputXML, fiToBuild.OutputDirectory, fiToBuild.SelectedEFileOption.SpecID, new ProgressDelegate(IntDllFeedback));
                        fs.Write(data, 0, data.Length);
                    }
                }
                catch (Exception E)
                {
                    Logger.WriteToLog(E, "Error writing out merged file for advanced mode.");
                    throw new Exception("An error occurred creating the necessary temporary files in order to allow you to edit your data.", E);
                }
            }

            Editor edit = null;
            try
            {
                edit = new Editor(outputFile, fiToBuild.RegistrationInfo.RegistrationKey, fiToBuild.RegistrationInfo.CompanyName, new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), Color.Black);
                // The dialog result is not checked, so the steps after the editor run however the
                // dialog is closed.
                edit.ShowDialog();
            }
            catch (COMException E)
            {
                // A "not registered" COM error is handled by silently registering the grid control
                // with regsvr32 and then opening the editor again. The control is taken from the
                // GSC core folder if it holds the file, otherwise from the system folder. Other
                // COM errors are wrapped and rethrown.
                if (E.Message.ToUpper().IndexOf("NOT REGISTERED") != -1)
                {
                    try
                    {
                        //regsvr the OCX and try again.
                        string gsc = GeneralProperties.GSCCorePath;
                        // Adds a trailing backslash so the control file name can be appended.
                        if ((gsc != null) && (!gsc.Trim().EndsWith("\\")))
                            gsc = gsc.Trim() + "\\";
                        ProcessStartInfo psi = new ProcessStartInfo("regsvr32", "/s msflxgrd.ocx");
                        psi.WorkingDirectory = File.Exists(gsc + "msflxgrd.ocx") ? gsc : (File.Exists(Environment.SystemDirectory + "\\msflxgrd.ocx") ? Environment.SystemDirectory : null);
                        if (psi.WorkingDirectory == null)
                            throw new Exception("Unable to register the file msflxgrd.ocx.  The file could not be found.");
                        Process.Start(psi);
                    }
                    catch (Exception Ex)
                    {
                        Logger.WriteToLog("Could not manually register OCX.", Ex);
                        // If registration cannot be started, the original COM exception is
                        // rethrown, not the registration error.
                        throw E;
                    }
                    try
                    {
                        // Reuses the editor when its constructor succeeded and only ShowDialog
                        // failed.
                        if (edit == null)
                            edit = new Editor(outputFile, fiToBuild.RegistrationInfo.RegistrationKey, fiToBuild.RegistrationInfo.CompanyName, new TotalDelegate(retotalDelegate), Color.LemonChiffon, Color.PowderBlue, Color.FromKnownColor(KnownColor.Control), Color.Black);
                        edit.ShowDialog();
                        
                    }
                    catch (Exception E5)
                    {
                        Logger.WriteToLog(E5, "Error using the Advanced Mode Editor after registering OCX.");
                        throw new Exception("An error occurred while using the Advanced Mode Editor.", E5);
                    }
                }
                else
                {
                    Logger.WriteToLog(E, "Error using the Advanced Mode Editor.");
                    throw new Exception("An error occurred while using the Advanced Mode Editor.", E);
                }
            }
            catch (Exception E2)
            {
                // Handles non-COM failures from the first attempt; exceptions thrown inside the
                // COMException handler are not caught here, since sibling catch clauses do not
                // catch each other's throws.
                Logger.WriteToLog(E2, "Error using the Advanced Mode Editor.");
                throw new Exception("An error occurred while using the Advanced Mode Editor.", E2);
            }
            try
            {
                byte[] bytes = new byte[2] ;
                using(FileStream fs = new FileStream(outputFile, FileMode.Open))
                {
                    fs.Read(bytes, 0, 2);
                }
                
                // A file whose first byte is not '<' is taken as encrypted. It is renamed to .enc,
                // decrypted back to the original name, and the .enc copy is removed; a decryption
                // failure is only logged before continuing.
                if (bytes[0] != '<')
                {
                    File.Move(outputFile, outputFile + ".enc");
                    try
                    {
                        SyveTix.Utils.Decrypt64(outputFile + ".enc", "<REGISTRATION_KEY>", outputFile);
                        File.Delete(outputFile + ".enc");
                    }
                    catch (Exception E)
                    {
                        Logger.WriteToLog(E, "Trouble decrypting advanced mode file.");
                    }
                    
                }
                // Totals are recomputed once more after editing, then the re-totaled file is
                // passed to Extract, which logs to log.tmp.
                retotalDelegate(outputFile, "Sample Vendor Co.", "<REGISTRATION_KEY>");
                byte[] edittedBytes = File.ReadAllBytes(outputFile);
                return intdll.Extract(edittedBytes, fiToBuild.RegistrationInfo.CompanyName, "<REGISTRATION_KEY>", fiToBuild.OutputDirectory, "log.tmp", new ProgressDelegate(IntDllFeedback));
            }
            catch (Exception E)
            {
                Logger.WriteToLog(E, "Error re-totaling data from Advanced Mode.");
                throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", E);
            }
        }        

        /// <summary>
        /// Reads the whole file, re-totals it through InternalDll with the filing's registered
        /// company name, and writes the result back over the same file. If that fails, it retries
        /// once with the company and key passed in; if both fail, the thrown exception wraps the
        /// first failure. The Editor calls it through TotalDelegate, and produceFromAdvancedMode
        /// calls it again after editing.
        /// </summary>
        private void retotalDelegate(string filename, string company, string regkey)
        {
            byte[] dataToSend = null;
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    dataToSend = new byte[fs.Length];
                    fs.Read(dataToSend, 0, (int)fs.Length);
                }
            }
            catch (Exception E)
            {
                Logger.WriteToLog(E, "Error reading merged file from Advanced Mode.");
                throw new Exception("An error occurred reading the temporary files necessary to allow you to edit your data.", E);
            }
            try
            {
                
                dataToSend = intdll.ReTotal(dataToSend, fiToBuild.RegistrationInfo.CompanyName, "<REGISTRATION_KEY>", fiToBuild.OutputDirectory);
            }
            catch (Exception E)
            {
                Logger.WriteToLog("Advanced mode had a error retotalling; going to try with other company info.", E);
                try
                {
                    dataToSend = intdll.ReTotal(dataToSend, company, regkey, fiToBuild.OutputDirectory);
                }
                catch (Exception E2)
                {
                    Logger.WriteToLog(E2, "Error re-totaling data from Advanced Mode.");
                    throw new Exception("An error occurred re-totaling edits made using the Advanced Mode Editor.", E);
                }
            }

            try
            {
                // FileMode.Create truncates, so the re-totaled bytes fully replace the old
                // contents.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    fs.Write(dataToSend, 0, dataToSend.Length);
                }
            }
            catch (Exception E)
            {
                Logger.WriteToLog(E, "Error saving updated merged file from the Advanced Mode Editor.");
                throw new Exception("An error occurred saving the current user edits to disk.", E);
            }
        }
    }
}
